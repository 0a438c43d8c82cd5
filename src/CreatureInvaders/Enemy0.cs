/*
 * SteelBall enemy with a 3.5-wide square texture, a bounding circle of radius 1.75, 50 hit points
 * and no experience. create returns a new Enemy0, so one instance can spawn more of its kind.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    class Enemy0 : Enemy
    {
        public Enemy0() : base()
        {
            type = 0;
            bulletType = BulletType.SteelBall;
            texture.Texture = "enemy0";
            texture.Width = 3.5f;
            texture.Height = texture.Width;
            boundingCircle.Radius = texture.Width / 2.0f;

            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 50, Color.Red, Color.GreenYellow);
            experience = 0;
        }
        public override Enemy create()
        {
            return new Enemy0();
        }
    };
}

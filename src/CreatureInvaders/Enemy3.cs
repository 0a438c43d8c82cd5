/*
 * WaterDrop-bullet enemy with a 4-wide square texture, a circle of radius 2, 123 hit points and 31
 * experience. create returns a new Enemy3, so one instance can spawn more of its kind.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    class Enemy3 : Enemy
    {
        public Enemy3() : base()
        {
            type = 3;
            bulletType = BulletType.WaterDrop;
            texture.Texture = "enemy3";
            texture.Width = 4;
            texture.Height = texture.Width;
            boundingCircle.Radius = texture.Width / 2.0f;

            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 123, Color.Red, Color.GreenYellow);
            experience = 31;
        }
        public override Enemy create()
        {
            return new Enemy3();
        }
    };
}

/*
 * Fireball-bullet enemy with a 4-wide texture, a circle of radius 2, 87 hit points and 35
 * experience. The 0.1 y offset draws the texture slightly above its collision circle. create
 * returns a new Enemy2.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    class Enemy2 : Enemy
    {
        public Enemy2() : base()
        {
            type = 2;
            bulletType = BulletType.Fireball;
            texture.Texture = "enemy2";
            texture.Width = 4;
            texture.Height = texture.Width;
            boundingCircle.Radius = texture.Width / 2.0f;
            boundingCircleOffset = new Vector2(0.0f, 0.1f);
            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 87, Color.Red, Color.GreenYellow);

            experience = 35;
        }
        public override Enemy create()
        {
            return new Enemy2();
        }
    };
}

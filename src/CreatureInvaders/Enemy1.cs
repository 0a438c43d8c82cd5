/*
 * Leaf-bullet enemy with a 4-wide square texture, a circle of radius 2, 100 hit points and 33
 * experience. create returns a new Enemy1, so one instance can spawn more of its kind.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    class Enemy1 : Enemy
    {
        public Enemy1() : base()
        {
            type = 1;
            bulletType = BulletType.Leaf;
            texture.Texture = "enemy1";
            texture.Width = 4;
            texture.Height = texture.Width;
            boundingCircle.Radius = texture.Width / 2.0f;
            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 100, Color.Red, Color.GreenYellow);
            experience = 33;
        }
        public override Enemy create()
        {
            return new Enemy1();
        }

    };
}

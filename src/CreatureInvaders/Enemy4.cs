/*
 * Sets up a 4-unit square enemy that fires Spider bullets, deriving its collision radius and
 * health bar position from the texture size.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders {
    class Enemy4 : Enemy {
        public Enemy4() {
            type = 4;
            BulletType = BulletType.Spider;
            texture.Texture = "enemy4";
            texture.Width = 4f;
            texture.Height = texture.Width;
            boundingCircleOffset = new Vector2(0f, 0.2f);
            // Half the 4-unit width gives radius 2, so the circle spans the sprite.
            boundingCircle.Radius = texture.Width/2f;
            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 94, Color.Red, Color.GreenYellow);
            experience = 37;
        }
        public override Enemy create() {
            return new Enemy4();
        }
    }
}

/*
 * A plain enemy type whose constructor only sets its look and stats (type 4, spider bullets, a
 * 4-unit texture with a matching hit circle) and leaves all behavior to Enemy.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace testShooterv1 {
    class Enemy4:Enemy {
        public Enemy4() {
            type = 4;
            BulletType = BulletType.Spider;
            
            texture.Texture = "enemy4";
            texture.Width = 4f;
            texture.Height = texture.Width;
            boundingCircleOffset = new Vector2(0, 0.2f);
            boundingCircle.Radius = texture.Width / 2f;
            // The bar holds 94, is 2.5 by 0.3 units, and sits half a unit under the texture's top
            // edge as it stands at construction.
            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 94, Color.Red, Color.GreenYellow);
            experience = 37;
        }

        public override Enemy create() {
            return new Enemy4();
        }
    }
}

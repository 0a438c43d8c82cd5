/*
 * Sets up enemy type 6, which fires spider bullets and flees from both bullets and the player;
 * create hands out fresh instances of it.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders
{
    class Enemy6 : Enemy
    {
        public Enemy6()
        {
            type = 6;
            BulletType = BulletType.Spider;
            texture.Texture = "enemy6";
            texture.Width = 3.55f;
            texture.Height = texture.Width;
            // Half the 3.55 width gives a radius of 1.775, fitting the circle to the square
            // sprite.
            boundingCircle.Radius = texture.Width / 2f;
            hp = new StatusBar(new XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f), 20, Color.Red, Color.GreenYellow);
            experience = 4;

            ActionFlee flee = new ActionFlee();
            flee.FleeSpeed = 0.5f;
            // Both reactions share this one ActionFlee object, so changing its settings affects
            // both.
            bulletReaction = flee;
            playerReaction = flee;
        }

        public override Enemy create()
        {
            return new Enemy6();
        }
    }
}

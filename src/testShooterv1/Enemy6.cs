/*
 * A type-6 enemy that fires Spider bullets, gives 4 experience, and flees at speed 0.5 from both a
 * nearby bullet and a nearby player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace testShooterv1
{
    class Enemy6:Enemy
    {
        public Enemy6():base()
        {
            //This is the enemy type that it will be in character type with player types
            type = 6;

            BulletType = BulletType.Spider;

            texture.Texture = "enemy6";
            texture.Width = 3.55f;
            texture.Height = texture.Width;
            boundingCircle.Radius = texture.Width / 2;

            hp = new StatusBar(new XNACS1Lib.XNACS1Rectangle(new Vector2(texture.Center.X, texture.MaxBound.Y - 0.5f), 2.5f, 0.3f),
                20, Color.Red, Color.GreenYellow);

            experience = 4;



            ActionFlee flee = new ActionFlee();
            flee.FleeSpeed = 0.5f;

            // One ActionFlee object serves both reactions, so any state it keeps, such as
            // Finished, is shared between them.
            bulletReaction = flee;
            playerReaction = flee;
        }

        public override Enemy create()
        {
            return new Enemy6();
        }
    }
}

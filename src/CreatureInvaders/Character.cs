/*
 * Gives a GameObject a health bar and tests its bounding circle against CreatureGame.PlayWindow.
 * clampToPlayWindow moves the circle so it lies fully inside the window. outOfPlayBounds checks
 * only the center, with or without a margin.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
namespace CreatureInvaders
{
    class Character : GameObject
    {
        protected StatusBar hp;

        public Character() : base()
        {
            hp = new StatusBar();
        }

        public void clampToPlayWindow()
        {
            if (boundingCircle.CenterX + boundingCircle.Radius > CreatureGame.PlayWindow.Max.X)
            {
                // Shifts by the overshoot: with Max.X 100, center 99 and radius 2, the overshoot
                // is 1, which leaves the center at 98.
                boundingCircle.CenterX -= boundingCircle.CenterX - CreatureGame.PlayWindow.Max.X + boundingCircle.Radius;
            }
            // Runs after the max-side check, so a circle wider than the window ends up touching
            // the min edge.
            if (boundingCircle.CenterX - boundingCircle.Radius < CreatureGame.PlayWindow.Min.X)
            {
                boundingCircle.CenterX += CreatureGame.PlayWindow.Min.X - boundingCircle.CenterX + boundingCircle.Radius;
            }
            if (boundingCircle.CenterY + boundingCircle.Radius > CreatureGame.PlayWindow.Max.Y)
            {
                boundingCircle.CenterY -= boundingCircle.CenterY - CreatureGame.PlayWindow.Max.Y + boundingCircle.Radius;
            }
            if (boundingCircle.CenterY - boundingCircle.Radius < CreatureGame.PlayWindow.Min.Y)
            {
                boundingCircle.CenterY += CreatureGame.PlayWindow.Min.Y - boundingCircle.CenterY + boundingCircle.Radius;
            }
        }

        public bool outOfPlayBounds()
        {
            // Only the center is tested, so up to half the circle can be outside before this
            // returns true. A center exactly on an edge counts as inside.
            if (boundingCircle.CenterX > CreatureGame.PlayWindow.Max.X || boundingCircle.CenterX < CreatureGame.PlayWindow.Min.X
                || boundingCircle.CenterY > CreatureGame.PlayWindow.Max.Y || boundingCircle.CenterY < CreatureGame.PlayWindow.Min.Y)
            {
                return true;
            }
            return false;
        }
        public bool outOfPlayBounds(float buffer)
        {
            // buffer widens the window on every side: with buffer 5 and Max.X 100, the center must
            // pass 105.
            if (boundingCircle.CenterX > CreatureGame.PlayWindow.Max.X + buffer || boundingCircle.CenterX < CreatureGame.PlayWindow.Min.X - buffer
                || boundingCircle.CenterY > CreatureGame.PlayWindow.Max.Y + buffer || boundingCircle.CenterY < CreatureGame.PlayWindow.Min.Y - buffer)
            {
                return true;
            }
            return false;
        }

        //Getters, setters--------------------------------------
        public StatusBar Hp
        {
            get { return hp; }
            set { hp = value; }
        }
    };

}

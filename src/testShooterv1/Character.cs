/*
 * Adds a status bar to GameObject and keeps a character's bounding circle relative to
 * CreatureGame.PlayWindow. It can push the circle back inside the window, or report whether its
 * centre has left the window, optionally with a margin.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace testShooterv1
{
    class Character:GameObject
    {
        protected StatusBar hp;

        public Character() : base()
        {
            hp = new StatusBar();

        }

        /// <summary>
        /// Shifts the circle so its whole disc lies inside the window. For example, with Max.X 100,
        /// CenterX 99 and Radius 2, the test 99 + 2 &gt; 100 is true, so CenterX drops by (99 −
        /// 100) + 2 = 1 to 98 and the right edge sits on 100. Only the circle moves; the texture is
        /// not touched here.
        /// </summary>
        public void clampToPlayWindow()
        {
            if (boundingCircle.CenterX + boundingCircle.Radius > CreatureGame.PlayWindow.Max.X)
            {
                boundingCircle.CenterX -= ((boundingCircle.CenterX - CreatureGame.PlayWindow.Max.X) + boundingCircle.Radius);
            }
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

        //This function is used to determine when enemies out of playwindow bounds should be removed
        public bool outOfPlayBounds()
        {
            // Tests the centre only, so a circle still half visible across an edge counts as
            // inside.
            if (boundingCircle.CenterX > CreatureGame.PlayWindow.Max.X ||
                boundingCircle.CenterX < CreatureGame.PlayWindow.Min.X ||
                boundingCircle.CenterY > CreatureGame.PlayWindow.Max.Y ||
                boundingCircle.CenterY < CreatureGame.PlayWindow.Min.Y)
            {
                return true;
            }

            return false;
        }

        //this function with buffer is for situations where the enemy has a response when it goes off playwindow bounds
        public bool outOfPlayBounds(float buffer)
        {
            // A positive buffer widens the window on all four sides; for example, 2 lets the
            // centre go 2 units past Max.X before this returns true. A negative buffer shrinks the
            // window instead.
            if (boundingCircle.CenterX > CreatureGame.PlayWindow.Max.X+buffer ||
                boundingCircle.CenterX < CreatureGame.PlayWindow.Min.X-buffer ||
                boundingCircle.CenterY > CreatureGame.PlayWindow.Max.Y+buffer ||
                boundingCircle.CenterY < CreatureGame.PlayWindow.Min.Y-buffer)
            {
                return true;
            }

            return false;
        }

        public StatusBar Hp
        {
            get { return hp; }
            set { hp = value; }
        }
    }
}

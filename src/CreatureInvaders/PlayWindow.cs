/*
 * An axis-aligned rectangle given by its min and max corners, with tests for whether a point lies
 * outside it.
 */
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class PlayWindow
    {
        Vector2 min;
        Vector2 max;
        public PlayWindow()
        {
            min = Vector2.Zero;
            max = Vector2.Zero;
        }
        public PlayWindow(Vector2 newMin, Vector2 newMax)
        {
            min = newMin;
            max = newMax;
        }

        public Vector2 Min
        {
            get { return min; }
            set { min = value; }
        }
        public Vector2 Max
        {
            get { return max; }
            set { max = value; }
        }

        /// <summary>
        /// The comparisons are strict, so a point exactly on an edge counts as inside.
        /// </summary>
        public bool outOfPlayBounds(Vector2 pos)
        {
            if (pos.X > Max.X || pos.X < Min.X || pos.Y > Max.Y || pos.Y < Min.Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The buffer widens every side by the same amount. For example, with Max.X 10 and buffer
        /// 2, x 11 is inside and x 12.5 is outside. A negative buffer shrinks the rectangle.
        /// </summary>
        public bool outOfPlayBounds(Vector2 pos, float buffer)
        {
            if (pos.X > Max.X + buffer || pos.X < Min.X - buffer || pos.Y > Max.Y + buffer || pos.Y < Min.Y - buffer)
            {
                return true;
            }
            return false;
        }
    }
}

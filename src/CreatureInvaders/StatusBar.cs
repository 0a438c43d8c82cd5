/*
 * Draws a value as a colored bar over a full-size backing bar. The remaining bar starts with the
 * same center and size as the backing bar. Each time Remaining is set, alignRemaining scales its
 * width to remaining/total of the full width and clamps it. It then lines up its lower-left corner
 * with the backing bar, so the bar empties from the right.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace CreatureInvaders
{
    class StatusBar
    {
        XNACS1Rectangle barTotal;
        float total;
        XNACS1Rectangle barRemaining;
        float remaining;

        /// <summary>
        /// The default bar has total 0 and both rectangles transparent, so nothing visible is
        /// drawn.
        /// </summary>
        public StatusBar()
        {
            barTotal = new XNACS1Rectangle();
            total = 0;
            barRemaining = new XNACS1Rectangle();
            remaining = total;
            barTotal.CenterColor = Color.Transparent;
            barTotal.OutsideColor = Color.Transparent;
            barRemaining.CenterColor = Color.Transparent;
            barRemaining.OutsideColor = Color.Transparent;
        }
        public StatusBar(XNACS1Rectangle newBarTotal, int newTotal, Color totalColor, Color remainingColor)
        {
            barTotal = newBarTotal;
            total = newTotal;
            barRemaining = new XNACS1Rectangle(barTotal.Center, barTotal.Width, barTotal.Height);
            remaining = total;
            barTotal.CenterColor = totalColor;
            barTotal.OutsideColor = totalColor;
            barRemaining.CenterColor = remainingColor;
            barRemaining.OutsideColor = remainingColor;
        }

        /***************/
        /*GET/SET*/
        /**********/
        public XNACS1Rectangle BarTotal
        {
            get { return barTotal; }
        }
        public XNACS1Rectangle BarRemaining
        {
            get { return barRemaining; }
            set { barRemaining = value; }
        }
        public float Total
        {
            get { return total; }
            // Setting Total does not call alignRemaining, so the drawn width keeps the old ratio
            // until Remaining is set again.
            set { total = value; }
        }
        public float Remaining
        {
            get { return remaining; }
            set
            {
                remaining = value;
                alignRemaining();
            }
        }

        public void alignRemaining() //forces the interior to respect the boundaries of the surroundings bar
        {
            // Example: a full width of 10 with total 100 and remaining 25 gives a width of 2.5.
            barRemaining.Width = barTotal.Width * (remaining / total);
            // The width is capped at full, and a negative remaining draws an empty bar.
            if (barRemaining.Width > barTotal.Width)
            {
                barRemaining.Width = barTotal.Width;
            }
            if (barRemaining.Width < 0)
            {
                barRemaining.Width = 0;
            }
            // Width changes leave the bar centered on its old center, so this moves it back flush
            // with the backing bar's left edge.
            BarRemaining.LowerLeft = barTotal.LowerLeft;
        }
        public void resetHP()
        {
            // This sets only the number and does not call alignRemaining. The drawn width stays as
            // it was until Remaining is next assigned.
            remaining = total;
        }
    }
}

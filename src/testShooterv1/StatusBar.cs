/*
 * Keeps a HUD bar whose filled part shows remaining out of total. Setting Remaining rescales the
 * fill rectangle to the same fraction of the full bar's width and pins it to the full bar's
 * lower-left corner.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    /**
     * This class handles the creation and movement of status bars used in the HUD.
     * */
    class StatusBar
    {
        private XNACS1Rectangle barTotal;
        private float total;

        private XNACS1Rectangle barRemaining;
        private float remaining;

        public StatusBar()
        {
            barTotal = new XNACS1Rectangle();
            total = 0;

            barRemaining = new XNACS1Rectangle();
            remaining = total;

            barTotal.CenterColor = Color.TransparentWhite;
            barTotal.OutsideColor = Color.TransparentWhite;

            barRemaining.CenterColor = Color.TransparentWhite;
            barRemaining.OutsideColor = Color.TransparentWhite;
        }
        // passes in the total health of the player as newTotal
        public StatusBar(XNACS1Rectangle newBarTotal,int newTotal,Color totalColor, Color remainingColor)
        {
            barTotal = newBarTotal;
            total = newTotal;

            // The fill starts with the full bar's size and position, so a new bar reads as full
            // until Remaining is set.
            barRemaining = new XNACS1Rectangle(barTotal.Center, barTotal.Width, barTotal.Height);
            remaining = total;

            barTotal.CenterColor = totalColor;
            barTotal.OutsideColor = totalColor;

            barRemaining.CenterColor = remainingColor;
            barRemaining.OutsideColor = remainingColor;
 
            
        }

        public XNACS1Rectangle BarTotal
        {
            get
            {
                return barTotal;
            }
        }
        public XNACS1Rectangle BarRemaining
        {
            get { return barRemaining; }
            set { barRemaining = value; }
        }
        public float Total
        {
            get { return total; }
            set { total = value; }
        }
        public float Remaining {
            set {
                remaining = value;
                alignRemaining();
            }
            get { return remaining; }

        }

        public void alignRemaining()
        {
            // Total 100, remaining 25 and width 40 give a fill width of 10. With total 0 the
            // division gives NaN or infinity, and a NaN width passes both checks below unchanged.
            barRemaining.Width = barTotal.Width * (remaining / total);
            // Overheal is capped at full width, and a negative remaining value draws an empty bar.
            if (barRemaining.Width > barTotal.Width)
            {
                barRemaining.Width = barTotal.Width;
            }
            if (barRemaining.Width < 0)
            {
                barRemaining.Width = 0;
            }
            // Aligning the lower-left corners keeps the fill's left edge fixed, so the bar shrinks
            // from the right.
            BarRemaining.LowerLeft = barTotal.LowerLeft;

        }
        public void resetHP()
        {
            // Only the field is reset; the fill width changes at the next alignRemaining call,
            // which the Remaining setter runs.
            remaining = total;
        }
    }
}

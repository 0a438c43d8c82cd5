/*
 * Shows a centered 22.5 by 7.5 image for 65 Update calls after screenOn, pausing the world and
 * drawing the box on top during each of those calls. On the last tick it clears the label, hides
 * the box and unpauses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace CreatureInvaders
{
    class fadeBox : XNACS1Rectangle
    {
        int tickCount;
        const int totalTicks = 65;
        bool on;
        public fadeBox()
        {
            tickCount = 0;
            this.Height = 7.5f;
            this.Width = 22.5f;
            this.CenterX = XNACS1Base.World.WorldMax.X / 2;
            this.CenterY = XNACS1Base.World.WorldMax.Y / 2;
            on = false;

        }
        public void Update()
        {
            // Update must keep being called while the world is paused. The countdown runs only
            // while the box is on and the count is above zero, and tick 1 is the one that
            // unpauses.
            if (tickCount > 0 && on)
            {
                XNACS1Base.World.Paused = true;
                this.AddToAutoDrawSet();
                this.TopOfAutoDrawSet();
                if (tickCount == 1)
                {
                    this.Label = "";
                    screenOff();
                    XNACS1Base.World.Paused = false;
                }
                tickCount--;
                
            }
        }

        public void screenOn(string txInput)
        {
            on = true;
            this.Texture = txInput;
            tickCount = totalTicks;
        }

        public void screenOff()
        {
            on = false;
            this.RemoveFromAutoDrawSet();
        }
    }
}

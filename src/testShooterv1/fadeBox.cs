using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace testShooterv1 {
    /// <summary>
    /// Timed popup shown over play. It pauses the world while it counts down.
    /// </summary>
    class fadeBox:XNACS1Rectangle {
        /// <summary>
        /// The popup stays up for 65 Update calls.
        /// </summary>
        const int totalTicks = 65;
        int tickCount;
        bool on; // this keeps track of whether the pop-over is to be on or off

        public fadeBox() {
            tickCount = 0;
            Height = 7.5f;
            Width = 22.5f;
            CenterX = XNACS1Base.World.WorldMax.X/2.0f;
            CenterY = XNACS1Base.World.WorldMax.Y/2.0f;
            on = false;
        }

        // update function for this class
        public void Update() {
            // Pause and redraw order are reapplied every tick while shown, keeping the box drawn
            // over everything added later.
            if (tickCount > 0 && on) {
                XNACS1Base.World.Paused = true;
                AddToAutoDrawSet();
                TopOfAutoDrawSet();
                // On the last tick the label is cleared, the box removed and play resumed before
                // the count hits zero, so resuming happens once.
                if (tickCount == 1) {
                    Label = "";
                    screenOff();
                    XNACS1Base.World.Paused = false;
                }
                tickCount--;
            }
        }

        // this turn on the fadeBox class with the string input being the contents of the fadebox
        public void screenOn(string txInput) {
            // Calling again while shown restarts the 65-tick countdown with the new image.
            on = true;
            Texture = txInput;
            tickCount = totalTicks;
        }

        // this turns off the class fadeBox
        public void screenOff() {
            on = false;
            RemoveFromAutoDrawSet();
        }
        /*  - This is the fadeBox Class
         *  - This class purpose is to create a timed popup for dialogue, pauses, etc
         *  - this code in the constructor initizes the object with a certain dimension. The dimension should be 1:3 ratio
         *  for the purpose of a dialogue box
         *
         *  - in order to use it, first use the screenOn("String") where the string is a png resource image. Then call
         *  Update(); every tick. While shown it pauses the World; however it is mutually exclusive
         *  with any object which requests the pause as well
         */
    }
}

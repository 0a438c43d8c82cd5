/*
 * A gray overlay the size of the world that fades in when the player's HP runs out. Each frame,
 * Update checks the player's HP. On the first frame that HP is at or below zero while the home
 * menu is closed, it starts a countdown, stops the music and plays a death cue. Over the following
 * frames the overlay's alpha rises. On the last tick it ends the game and shows the home menu.
 */
using XNACS1Lib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace CreatureInvaders
{
    class DeathScreen : XNACS1Rectangle
    {
        /// <summary>
        /// Alpha is 1 - tickCount*0.02. It runs from 1-50*0.02 = 0 at the first tick up to 0.98 at
        /// tick 1.
        /// </summary>
        const int totalTicks = 50;
        int tickCount;
        bool on;

        HomeMenu homeMenu;
        CreatureGame cGame;
        public DeathScreen(HomeMenu hMenu, CreatureGame cgInput)
        {
            cGame = cgInput;
            homeMenu = hMenu;
            on = false;
            tickCount = 0;

            this.Height = XNACS1Base.World.WorldMax.Y;
            this.Width = XNACS1Base.World.WorldMax.X;
            
            this.CenterX = XNACS1Base.World.WorldMax.X / 2;
            this.CenterY = XNACS1Base.World.WorldMax.Y / 2;
        }

        public void Update()
        {
            // After screenOff, on is false again and HP is not restored here. Only
            // homeMenu.menuOpen() keeps this from starting again.
            if (cGame.player.Hp.Remaining <= 0 && on == false && !homeMenu.menuOpen())
            {
                screenOn();
                MediaPlayer.Stop();
                XNACS1Base.PlayBackgroundAudio(null, 0.8f);
                XNACS1Base.PlayACue("SMBdeathsound");
            }
            if (tickCount > 0 && on == true)
            {
                this.Label = "You have fainted!";

                Color newColor = new Color(0.6f, 0.6f, 0.6f, 1 - (tickCount * 0.02f));

                // The overlay is added and raised every tick so it stays drawn above everything
                // else.
                this.AddToAutoDrawSet();
                this.TopOfAutoDrawSet();

                if (tickCount == 1) //right before disappearing
                {
                    this.Label = "";
                    // On the final tick the alpha byte is forced to 255, so the overlay is fully
                    // opaque when the menu appears.
                    newColor.A = 255;
                    screenOff();
                    cGame.gameActive = false;
                    homeMenu.display();

                }
                this.CenterColor = newColor;
                this.OutsideColor = newColor;
                tickCount--;
            }
            else if (!on)
            {
                this.Label = "";
                this.RemoveFromAutoDrawSet();
            }
        }

        public void screenOn()
        {
            on = true;
            tickCount = totalTicks;
        }
        public void screenOff()
        {
            on = false;
        }
    }
}

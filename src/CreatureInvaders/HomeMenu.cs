/*
 * Drives the title screen. Start resets and activates the CreatureGame, the second button hands
 * control to the DifficultyMenu, and exit sets quit for the caller to read. While the menu is
 * visible it keeps the logo drawn on top, and while hidden it removes the logo.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using XNACS1Lib;

namespace CreatureInvaders
{
    class HomeMenu : Menu
    {
        const string b1Tx = "btn_start",
                     b1TxSel = "btn_start_sel",
                     b2Tx = "btn_diff",
                     b2TxSel = "btn_diff_sel",
                     b3Tx = "btn_exit",
                     b3TxSel = "btn_exit_sel",
                     logoText = "creaturelogo";
                     

        private bool dMenuOpen;
        public bool quit;


        private CreatureGame cGame;
        private DifficultyMenu dMenu;
        private XNACS1Rectangle logo;
        private Main main;
    

        public HomeMenu(CreatureGame gameInput, DifficultyMenu dInput, Main mainInput) : base(b1Tx, b1TxSel, b2Tx, b2TxSel, b3Tx, b3TxSel)
        {
            logo = new XNACS1Rectangle(new Vector2(XNACS1Base.World.WorldMax.X / 2, XNACS1Base.World.WorldMax.Y * 0.75f), 46.5f, 20.66f);
            main = mainInput;
            quit = false;
            dMenu = dInput;
            cGame = gameInput;
            dMenuOpen = false;
            logo.Texture = logoText;
        }

        public override void Update()
        {
            // Runs before the visibility check, so the home menu comes back in the same frame the
            // difficulty menu hides itself.
            if (dMenuOpen && !dMenu.isVisible())
            {
                display();
                dMenu.close();
                dMenuOpen = false;
            }
            if (visible)
            {
                base.Update();
                logo.AddToAutoDrawSet();
                logo.TopOfAutoDrawSet();
                if (btn1.hasClick())
                {
                    // The game is rebuilt by reset before gameActive is set, because reset sets
                    // gameActive to false.
                    close();
                    cGame.reset();
                    cGame.gameActive = true;
                    visible = false;
                    main.currentLevel = 0;
                }
                if (btn2.hasClick())
                {
                    dMenuOpen = true;
                    dMenu.display();
                    close();
                }
                if (btn3.hasClick())
                    quit = true;
            }
            else
            {
                logo.RemoveFromAutoDrawSet();
            }

        }
        public bool menuOpen()
        {
            // True while either this menu or the difficulty menu it opened is showing, so the
            // caller can tell a menu is still up during the handoff.
            return visible || dMenuOpen;
        }
    }
}

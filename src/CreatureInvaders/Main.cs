/*
 * Runs the game loop. InitializeWorld builds the game and its menus and shows the home menu. Each
 * UpdateWorld advances to the next level once the current one is finished, then updates the fade
 * box, game, death screen, difficulty menu and home menu in that order. It exits on the back
 * button or when the home menu sets quit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace CreatureInvaders
{
    public class Main : XNACS1Base
    {
        /// <summary>
        /// This is the index of the level last loaded here, separate from cGame.currentLevel, which
        /// holds the running level.
        /// </summary>
        public int currentLevel;
        CreatureGame cGame;
        HomeMenu homeMenu;
        DifficultyMenu dMenu;
        DeathScreen dScreen;
        fadeBox fBox;

        protected override void InitializeWorld()
        {
            // World coordinates start at (0,0) with a width of 100 units.
            World.SetWorldCoordinate(new Vector2(0, 0), 100);
            cGame = new CreatureGame();
            cGame.mode = 2;

            dMenu = new DifficultyMenu(cGame);

            // The construction order matters: the difficulty menu needs the game, the home menu
            // needs both, and the death screen needs the home menu.
            homeMenu = new HomeMenu(cGame, dMenu, this);
            dScreen = new DeathScreen(homeMenu, cGame);
            fBox = new fadeBox();
            homeMenu.display();
            currentLevel = 0;
        } 

        protected override void UpdateWorld()
        {
            // This is read every frame, so the game must already hold a level before the first
            // update.
            if (cGame.currentLevel.Finished)
            {
                // The counter is raised before the switch. The first finished level leads to
                // Level1, the next to Level2, and any other value restarts with Level0 and sets the
                // counter back to 0, so the three levels repeat in turn.
                currentLevel++;
                switch (currentLevel)
                {
                    case 1:                        
                        Level1 lv1 = new Level1("level1");
                        fBox.screenOn("box_lv1");
                        cGame.changeLevel(lv1);
                        break;
                    case 2:
                        Level2 lv2 = new Level2("level2");
                        fBox.screenOn("box_lv2");
                        cGame.changeLevel(lv2);
                        break;
                    default:
                        currentLevel = 0;
                        Level0 lv0 = new Level0("level0");
                        fBox.screenOn("box_lv0");
                        cGame.changeLevel(lv0);
                        break;

                }
            }

            fBox.Update();
            cGame.Update();
            dScreen.Update();
            dMenu.Update();
            homeMenu.Update();
            if (GamePad.ButtonBackClicked() || homeMenu.quit)
                this.Exit();
        }
    }
}

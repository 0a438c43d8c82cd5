/*
 * Provides a three-button difficulty menu. While shown, it lets the base class update the buttons,
 * then writes the game's mode as 1, 2 or 3 for the clicked button and hides itself.
 */
using XNACS1Lib;

namespace CreatureInvaders {
    class DifficultyMenu : Menu {
        CreatureGame cGame;
        const string b1Tx = "btn_easy";
        const string b1TxSel = "btn_easy_sel";
        const string b2Tx = "btn_medium";
        const string b2TxSel = "btn_medium_sel";
        const string b3Tx = "btn_hard";
        const string b3TxSel = "btn_hard_sel";
        public DifficultyMenu(CreatureGame gameInput)
            : base(
            b1Tx, b1TxSel,
            b2Tx, b2TxSel,
            b3Tx, b3TxSel ) {
                cGame = gameInput;
                visible = false;
        }
        
        public override void Update() {
            if (visible) {
                base.Update();
                // The checks run in sequence, so if several buttons report a click in the same
                // frame, the last one checked wins; btn3 would leave mode at 3.
                if (btn1.hasClick()) {
                    cGame.mode = 1;
                    visible = false;
                }

                if (btn2.hasClick()) {
                    cGame.mode = 2;
                    visible = false;
                }

                if (btn3.hasClick()) {
                    cGame.mode = 3;
                    visible = false;
                }
            }
        }
    }
}

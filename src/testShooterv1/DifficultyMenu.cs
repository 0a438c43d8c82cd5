/*
 * Shows three buttons that set CreatureGame's mode to 1, 2 or 3 and then hide the menu. It starts
 * hidden and reacts only once visible is set true elsewhere.
 */
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace testShooterv1
{
    class DifficultyMenu:Menu
    {
        private const string b1Tx = "btn_jordan";
        private const string b1TxSel = "btn_jordan_sel";

        private const string b2Tx = "btn_medium";
        private const string b2TxSel = "btn_medium_sel";

        private const string b3Tx = "btn_hard";
        private const string b3TxSel = "btn_hard_sel";

        private CreatureGame cGame;

        public DifficultyMenu(CreatureGame gameInput):base(b1Tx, b1TxSel, b2Tx, b2TxSel, b3Tx, b3TxSel)
        {
            cGame = gameInput;
            visible = false;
        }

        public override void Update()
        {
            if (visible)
            {
                // base.Update runs before the clicks are read. If several buttons report a click
                // in one update, the later checks still run, so the highest mode wins.
                base.Update();
                if (btn1.hasClick())
                {
                    cGame.mode = 1;
                    visible = false;
                }

                if (btn2.hasClick())
                {
                    cGame.mode = 2;
                    visible = false;
                }

                if (btn3.hasClick())
                {
                    cGame.mode = 3;
                    visible = false;
                }
            }
        }
    }
}

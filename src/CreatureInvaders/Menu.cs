/*
 * Stacks three textured buttons vertically around the world's center over a full-screen grey
 * backdrop, and lets them update only while a visibility flag is set. display adds the backdrop
 * and buttons to the auto-draw set and raises the flag, and close clears it and removes them.
 * Subclasses override Update, call the base first, and then react to clicks.
 */
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace CreatureInvaders {
    class Menu {
        protected bool visible {get;set;}
        const int maxBtn = 3;
        const float btnHeight = 5;
        const float yOffset = -10;
        protected Color bgColor;
        const float padding = 2;
        const float btnWidth = 23.75f;

        protected Button btn1;
        protected Button btn2;
        protected Button btn3;

        protected List<Button> btnList;

        XNACS1Rectangle background;
        public Menu(
            string b1Tx, string b1TxSel,
            string b2Tx, string b2TxSel,
            string b3Tx, string b3TxSel
            ) {

            // Each button receives this shared list, which is filled only after all three exist.
            btnList = new List<Button>();
            btn1 = new Button(b1Tx, b1TxSel, btnList, btnHeight, btnWidth, 1);
            btn2 = new Button(b2Tx, b2TxSel, btnList, btnHeight, btnWidth, 2);
            btn3 = new Button(b3Tx, b3TxSel, btnList, btnHeight, btnWidth, 3);
            float centerX = XNACS1Base.World.WorldMax.X / 2;
            float centerY = XNACS1Base.World.WorldMax.Y / 2;
            btn1.CenterX = centerX;
            // Buttons are spaced one height plus padding apart and shifted 10 below center. If
            // WorldMax.Y were 60, the centers would be 30+2+5-10 = 27, then 20, then 13.
            btn1.CenterY = centerY + padding + btnHeight + yOffset;
            btn2.CenterX = centerX;
            btn2.CenterY = centerY + yOffset;
            btn3.CenterX = centerX;
            btn3.CenterY = centerY - padding - btnHeight + yOffset;

            btnList.Add(btn1);
            btnList.Add(btn2);
            btnList.Add(btn3);
            // The first button starts selected, and the menu stays hidden until display is called.
            btn1.select();
            visible = false;

            background = new XNACS1Rectangle();
            background.CenterX = centerX;
            background.CenterY = centerY;
            bgColor = new Color(0.6f, 0.6f, 0.6f, 1.0f);
            background.CenterColor = bgColor;
            background.OutsideColor = bgColor;
            background.Height = XNACS1Base.World.WorldMax.Y;
            background.Width = XNACS1Base.World.WorldMax.X;
        }

        public void display() {
            background.AddToAutoDrawSet();
            foreach(Button b in btnList) {
                b.AddToAutoDrawSet();
            }
            visible = true;
        }

        public void close() {
            visible = false;
            foreach (Button b in btnList) {
                background.RemoveFromAutoDrawSet();
                b.RemoveFromAutoDrawSet();
            }
        }

        /// <summary>
        /// Buttons update only while visible, so a hidden menu ignores input.
        /// </summary>
        public virtual void Update() {
            if (visible) {
                foreach (Button b in btnList) {
                    b.Update();
                }
            }
        }

        public bool isVisible() {
            return visible;
        }
    }
}

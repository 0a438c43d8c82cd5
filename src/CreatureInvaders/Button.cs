/*
 * A selectable menu button drawn as a textured rectangle, ordered among the buttons of a shared
 * list by locNum. In Update, a selected and unlocked button hands the selection to the button with
 * locNum one higher when the left stick points down, and one lower when it points up. The newly
 * selected button is locked for a few updates, so one stick push moves only one step. A click is
 * recorded when the selected button sees an A press, and hasClick consumes it.
 */
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    // Call Update() each frame, then check hasClick() to react to a click.
    class Button:XNACS1Rectangle
    {
        protected int locNum { get; set; }
        private bool locked;
        private int delayCount;
        /// <summary>
        /// After select, the button's own Update skips navigation nine times (eight decrements plus
        /// the one that unlocks), so the tenth can move again.
        /// </summary>
        private const int selectDelay = 8;
        protected bool clicked { get; set; }
        protected bool selected { get; set; }

        private string baseTexture = "";
        private string selTexture = "";

        private List<Button> btnList;
        public Button(string bTexture, string sTexture, List<Button> listInput, float heightInput, float widthInput, int locInput)
        {
            baseTexture = bTexture;

            base.Texture = baseTexture;
            selTexture = sTexture;
            locNum = locInput;
            delayCount = 0;
            locked = false;
            clicked = false;
            selected = false;

            base.Height = heightInput;
            base.Width = widthInput;
            btnList = listInput;
            this.AddToAutoDrawSet();
        }

        public void Update()
        {
            this.TopOfAutoDrawSet();
            if (selected && !locked)
            {
                // If two other buttons share the neighbouring locNum, both become selected. At the
                // first or last locNum nothing matches, and the selection stays.
                foreach (Button btn in btnList)
                {
                    if (ReferenceEquals(this, btn))
                    {
                        continue;
                    }
                    if (XNACS1Base.GamePad.ThumbSticks.Left.Y < 0)
                    {
                        if (btn.locNum == (locNum + 1))
                        {
                            deselect();
                            btn.select();
                        }
                    }
                    else if (XNACS1Base.GamePad.ThumbSticks.Left.Y > 0)
                    {
                        if (btn.locNum == (locNum - 1))
                        {
                            deselect();
                            btn.select();
                        }
                    }

                }
            }


            if (locked)
            {
                if (delayCount == 0)
                {
                    locked = false;
                }
                else
                {
                    delayCount--;
                }
            }
            // Recomputed on every Update, so a click that hasClick has not read before the next
            // Update is lost.
            clicked = selected && XNACS1Base.GamePad.ButtonAClicked();
        }

        public void select()
        {
            locked = true;
            selected = true;
            delayCount = selectDelay;
            base.Texture = selTexture;
        }

        public void deselect()
        {
            selected = false;
            base.Texture = baseTexture;
        }

        public bool hasClick()
        {
            if (clicked)
            {
                clicked = false;
                return true;
            }
            return false;
        }
    }
}

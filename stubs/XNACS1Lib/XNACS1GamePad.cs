// Stands in for XNACS1Lib: the pad, read once a frame; without a connected pad the keyboard stands in.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNACS1Lib
{
    public class XNACS1GamePad
    {
        // A, B, Start, Back
        readonly bool[] down = new bool[4];
        readonly bool[] clicked = new bool[4];

        public GamePadThumbSticks ThumbSticks { get; private set; }
        public GamePadTriggers Triggers { get; private set; }

        /// <summary>
        /// Takes this frame's state. A button is clicked in the frame it goes down, and only the
        /// first call that asks in that frame is told so.
        /// </summary>
        public void Update(KeyboardState keys, GamePadState pad)
        {
            bool[] now;
            if (pad.IsConnected)
            {
                ThumbSticks = pad.ThumbSticks;
                Triggers = pad.Triggers;
                now = new[] { pad.Buttons.A == ButtonState.Pressed, pad.Buttons.B == ButtonState.Pressed,
                    pad.Buttons.Start == ButtonState.Pressed, pad.Buttons.Back == ButtonState.Pressed };
            }
            else
            {
                ThumbSticks = new GamePadThumbSticks(Stick(keys, Keys.Left, Keys.Right, Keys.Down, Keys.Up),
                    Stick(keys, Keys.A, Keys.D, Keys.S, Keys.W));
                Triggers = new GamePadTriggers(keys.IsKeyDown(Keys.LeftShift) ? 1 : 0, keys.IsKeyDown(Keys.LeftControl) ? 1 : 0);
                now = new[] { keys.IsKeyDown(Keys.Space), keys.IsKeyDown(Keys.B), keys.IsKeyDown(Keys.Enter), keys.IsKeyDown(Keys.Escape) };
            }
            for (int i = 0; i < now.Length; i++)
            {
                clicked[i] = now[i] && !down[i];
                down[i] = now[i];
            }
        }

        static Vector2 Stick(KeyboardState keys, Keys left, Keys right, Keys down, Keys up)
        {
            return new Vector2((keys.IsKeyDown(right) ? 1 : 0) - (keys.IsKeyDown(left) ? 1 : 0),
                (keys.IsKeyDown(up) ? 1 : 0) - (keys.IsKeyDown(down) ? 1 : 0));
        }

        bool Clicked(int button)
        {
            bool c = clicked[button];
            clicked[button] = false;
            return c;
        }

        public bool ButtonAClicked() { return Clicked(0); }
        public bool ButtonBClicked() { return Clicked(1); }
        public bool ButtonStartClicked() { return Clicked(2); }
        public bool ButtonBackClicked() { return Clicked(3); }
    }
}

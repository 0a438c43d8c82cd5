/*
 * A movement step that halts the circle by turning off ShouldTravel and applies no pull or speed
 * change, so the circle keeps its place for the step's interval.
 */
using XNACS1Lib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace CreatureInvaders
{
    class MovementBehaviorStop : MovementBehavior
    {
        public MovementBehaviorStop()
        {
        }

        public override void update(ref XNACS1Circle boundingCircle)
        {
            boundingCircle.ShouldTravel = false;
        }
    }
}

/*
 * Halts an object by clearing ShouldTravel on each update, leaving its speed and direction
 * untouched.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    class MovementBehaviorStop:MovementBehavior
    {
        public MovementBehaviorStop() { }

        public override void update(ref XNACS1Circle boundingCircle)
        {
            boundingCircle.ShouldTravel = false;
        }
    }
}

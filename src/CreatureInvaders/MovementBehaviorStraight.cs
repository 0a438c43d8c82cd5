/*
 * Moves a bounding circle in one stored direction, reapplied on every update, and then runs the
 * base class's pull and speed updates.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders {
    class MovementBehaviorStraight : MovementBehavior {
        private Vector2 velocityDirection;
		
		public MovementBehaviorStraight( float newSpeedChange, int newSpeedChangeInterval, Vector2 newVectorDirection ) : base( newSpeedChange, newSpeedChangeInterval ) {
			velocityDirection = newVectorDirection;
		}
		
		public MovementBehaviorStraight( float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, Vector2 newVelocityDirection ) : base( newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin ) {
			velocityDirection = newVelocityDirection;
		}

        public override void update( ref XNACS1Circle boundingCircle ) {
			boundingCircle.ShouldTravel = true;
			// The direction is overwritten each frame, so only this stored vector, which the
			// VelocityDirection property can change, sets the heading.
			boundingCircle.VelocityDirection = velocityDirection;
			updatePull( ref boundingCircle );
			updateSpeed( ref boundingCircle );
        }

		public Vector2 VelocityDirection {
			set { velocityDirection = value; }
			get { return velocityDirection; }
		}
    }
}

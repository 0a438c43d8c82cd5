/*
 * Turns a bounding circle's heading a little each update, by spiralInterval divided by a growing
 * step count, so the path curls tighter at first and then straightens; the base class's pull and
 * speed updates run after each turn.
 */
using System;
using XNACS1Lib;

namespace CreatureInvaders {
    class MovementBehaviorSpiralRight : MovementBehavior {
        private float spiralCount;
        private float spiralInterval;

		public MovementBehaviorSpiralRight() : base() {
			spiralCount = 0;
            spiralInterval = 0;
		}

        public MovementBehaviorSpiralRight( float newSpeedChange, float newSpiralCount, float newSpiralInterval ) : base( newSpeedChange ) {
            spiralCount = newSpiralCount;
			spiralInterval = newSpiralInterval;
        }
		
		public MovementBehaviorSpiralRight( float newSpeedChange, int newSpeedChangeInterval, float newSpiralCount, float newSpiralInterval ) : 
		base( newSpeedChange, newSpeedChangeInterval ) {
			spiralCount = newSpiralCount;
			spiralInterval = newSpiralInterval;
		}

        public MovementBehaviorSpiralRight( float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newSpiralCount, float newSpiralInterval ) :
            base( newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin ) {
            spiralCount = newSpiralCount;
            spiralInterval = newSpiralInterval;
        }

        public override void update( ref XNACS1Circle boundingCircle ) {
			boundingCircle.ShouldTravel = true;
			// Incremented before the division, so a count starting at 0 gives a first divisor of
			// 1, not 0.
			spiralCount++;
			float angle = ( float )Math.Atan2( boundingCircle.VelocityDirection.Y, boundingCircle.VelocityDirection.X );
			// Example: interval 1 and count 0 turn the heading by 1, then 0.5, then about 0.33
			// radians; subtracting the turn rotates against increasing Atan2 angle.
			boundingCircle.VelocityDirection = new Microsoft.Xna.Framework.Vector2( (float)Math.Cos( angle - (spiralInterval / spiralCount) ), (float)Math.Sin( angle - (spiralInterval / spiralCount) ) );
			updatePull( ref boundingCircle );
            updateSpeed( ref boundingCircle );
        }
    }
}

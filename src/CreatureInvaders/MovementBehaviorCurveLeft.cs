/*
 * Steers a bullet in a steady turn. Each update rotates the circle's heading by curveDegree
 * radians, rebuilds a unit vector from the new angle, and then applies the base class's pull and
 * speed changes.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders {
    class MovementBehaviorCurveLeft : MovementBehavior{
        float curveDegree;
        public MovementBehaviorCurveLeft(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newCurveDegree) : base(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin) {
            this.curveDegree = newCurveDegree;
        }
        public override void update(ref XNACS1Circle boundingCircle) {
            boundingCircle.ShouldTravel = true;
            float angle = (float)Math.Atan2(boundingCircle.VelocityDirection.Y, boundingCircle.VelocityDirection.X);
            // Positive values turn counterclockwise. For example, heading (1, 0) with 0.1 becomes
            // about (0.995, 0.0998).
            boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(angle + curveDegree), (float)Math.Sin(angle + curveDegree));

            updatePull(ref boundingCircle);
            updateSpeed(ref boundingCircle);
        }
    }
}

/*
 * Bends a bounding circle's path at a constant rate. Each update lowers its heading angle by
 * curveDegree and rebuilds a unit direction, then applies the base pull and speed updates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace CreatureInvaders
{
    class MovementBehaviorCurveRight : MovementBehavior
    {
        /// <summary>
        /// Used as radians by Math.Cos and Math.Sin; the default of 0 keeps the path straight.
        /// </summary>
        float curveDegree;

        public MovementBehaviorCurveRight()
        {
            curveDegree = 0;
        }

        public MovementBehaviorCurveRight(float newSpeedChange, float newCurveDegree)
            : base(newSpeedChange)
        {
            curveDegree = newCurveDegree;
        }

        public MovementBehaviorCurveRight(float newSpeedChange, int newSpeedChangeInterval, float newCurveDegree)
            : base(newSpeedChange, newSpeedChangeInterval)
        {
            curveDegree = newCurveDegree;
        }

        public MovementBehaviorCurveRight(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newCurveDegree)
            : base(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin)
        {
            curveDegree = newCurveDegree;
        }

        public override void update(ref XNACS1Circle boundingCircle)
        {
            boundingCircle.ShouldTravel = true;

            float angle = (float)Math.Atan2(boundingCircle.VelocityDirection.Y, boundingCircle.VelocityDirection.X);

            // With heading (1, 0) and curveDegree .1, the new direction is about (0.995, -0.0998),
            // a clockwise turn when y points up.
            boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(angle - curveDegree), (float)Math.Sin(angle - curveDegree));

            updatePull(ref boundingCircle);
            updateSpeed(ref boundingCircle);
        }
    }
}

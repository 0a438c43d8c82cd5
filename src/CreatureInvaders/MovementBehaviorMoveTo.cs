/*
 * A movement step that steers a bounding circle toward a fixed end point. It sizes the per-update
 * speed so the whole trip takes interval updates. Without slowdown the speed stays constant. With
 * slowdown, each update's speed is the previous one times the multiplier, and the first speed is
 * chosen so these shrinking steps still add up to the full distance. Each update re-aims at the
 * end point before the base class pull is applied.
 */
using System;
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
    class MovementBehaviorMoveTo : MovementBehavior
    {
        Vector2 endLocation;

        bool doesSlowDown;
        float slowDownMultiplier;
        float travelSpeed;

        public MovementBehaviorMoveTo(Vector2 newBeginLocation, Vector2 newEndLocation, int newInterval,
            bool slowDown, float newSlowDownMult)
            : base()
        {
            endLocation = newEndLocation;
            interval = newInterval;
            doesSlowDown = slowDown;
            slowDownMultiplier = newSlowDownMult;

            // The multiplier is clamped to [0, 1]. At 0 all the travel happens in the first
            // update; at 1 the speed never shrinks.
            if (slowDownMultiplier < 0)
            {
                slowDownMultiplier = 0;
            }
            if (slowDownMultiplier > 1)
            {
                slowDownMultiplier = 1;
            }
            if (doesSlowDown)
            {
                // interval and slowDownMultiplier must already be set, because getTopSpeedMult
                // reads them. Example: distance 10, interval 3 and multiplier 0.5 give a divisor
                // of 1.75, so the speed is about 5.71. The steps are then 5.71 + 2.86 + 1.43 = 10.
                travelSpeed = (endLocation - newBeginLocation).Length() / getTopSpeedMult();
            }
            else
            {
                // Example: distance 10 over interval 4 gives 2.5 per update.
                travelSpeed = (endLocation - newBeginLocation).Length() / (interval);
            }
        }

        /// <summary>
        /// Unlike the constructor above, this one does not clamp the multiplier to [0, 1].
        /// </summary>
        public MovementBehaviorMoveTo(Vector2 newBeginLocation, Vector2 newEndLocation, int newInterval,
            bool slowDown, float newSlowDownMult, float newSpeedMax, float newSpeedMin)
            : base()
        {
            endLocation = newEndLocation;
            interval = newInterval;
            doesSlowDown = slowDown;
            slowDownMultiplier = newSlowDownMult;

            if (doesSlowDown)
            {
                travelSpeed = (endLocation - newBeginLocation).Length() / getTopSpeedMult();
            }
            else
            {
                travelSpeed = (endLocation - newBeginLocation).Length() / (interval);
            }
        }
        public override void update(ref XNACS1Circle boundingCircle)
        {
            boundingCircle.ShouldTravel = true;
            // The aim is taken from the circle's current position each update, so drift from an
            // earlier update is corrected.
            boundingCircle.VelocityDirection = endLocation - boundingCircle.Center;

            if (doesSlowDown)
            {
                // The first update moves at the full travelSpeed; each later one at the
                // multiplier times the last, as getTopSpeedMult sums them.
                boundingCircle.Speed = travelSpeed;
                // travelSpeed is never restored. If the same instance runs again, as in a looping
                // MovementPattern, it starts from the reduced speed.
                travelSpeed *= slowDownMultiplier;
            }
            else
            {
                boundingCircle.Speed = travelSpeed;
            }
            updatePull(ref boundingCircle);
        }

        /// <summary>
        /// Returns 1 + m + m² + … + m^(interval-1). For an interval of 1 or less it returns 1.
        /// </summary>
        float getTopSpeedMult()
        {
            float topSpeedMult = 1;
            for (int i = 1; i < interval; i++)
            {
                topSpeedMult += (float)Math.Pow(slowDownMultiplier, i);
            }

            return topSpeedMult;
        }

        /*GET/SET*/
        public Vector2 EndLocation
        {
            get { return endLocation; }
            set { endLocation = value; }
        }
    }
}

/*
 * Moves an object toward a fixed end point over a set number of update steps, either at constant
 * speed or with a geometric slowdown. The constructors size the starting speed from the distance.
 * Each update then re-aims at the end point, applies the speed, optionally shrinks it, and calls
 * updatePull.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    class MovementBehaviorMoveTo:MovementBehavior
    {
        private Vector2 endLocation;
        private bool doesSlowDown;
        private float slowDownMultiplier;
        private float travelSpeed;

        //constructor without variable slowdown functionality
        public MovementBehaviorMoveTo(Vector2 newBeginLocation, Vector2 newEndLocation, int newInterval, bool slowDown, float newSlowDownMult)
        {
            endLocation = newEndLocation;
            interval = newInterval;
            doesSlowDown = slowDown;
            slowDownMultiplier = newSlowDownMult;
            // The multiplier is clamped to the range 0 to 1 so speeds never grow; the second
            // constructor keeps the multiplier as given.
            if (slowDownMultiplier < 0f)
            {
                slowDownMultiplier = 0f;
            }
            else if (slowDownMultiplier > 1f)
            {
                slowDownMultiplier = 1f;
            }

            if (doesSlowDown == true)
            {
                // interval and slowDownMultiplier must be set first, because getTopSpeedMult reads
                // both. With distance 10, interval 3 and multiplier 0.5, the sum is 1.75 and the
                // top speed about 5.71. The next speeds are 2.86 and 1.43, which add back to 10.
                travelSpeed = (endLocation - newBeginLocation).Length() / getTopSpeedMult();
            }
            else
            {
                // Without slowdown the speed is distance over steps, so 10 over 5 gives 2 per
                // step. An interval of 0 makes the speed infinite.
                travelSpeed = (endLocation - newBeginLocation).Length() / interval;
            }
        }

        //constructor with variable slowdown functionality
        public MovementBehaviorMoveTo(Vector2 newBeginLocation, Vector2 newEndLocation, int newInterval, bool slowDown, float newSlowDownMult, float newSpeedMax, float newSpeedMin)
        {
            endLocation = newEndLocation;
            interval = newInterval;
            doesSlowDown = slowDown;
            slowDownMultiplier = newSlowDownMult;

            if (doesSlowDown == true)
            {
                travelSpeed = (endLocation - newBeginLocation).Length() / getTopSpeedMult();
            }
            else
            {
                travelSpeed = (endLocation - newBeginLocation).Length() / interval;
            }
        }



        public override void update(ref XNACS1Circle boundingCircle)
        {
            boundingCircle.ShouldTravel = true;
            // The direction is recomputed from the current center on each call, so the object
            // keeps heading for endLocation even if its center moved by other means.
            boundingCircle.VelocityDirection = endLocation - boundingCircle.Center;

            if (doesSlowDown == true)
            {
                // The first step moves at top speed and each later one at m times the last, as
                // the sum in getTopSpeedMult assumes.
                boundingCircle.Speed = travelSpeed;
                travelSpeed = travelSpeed * slowDownMultiplier;
            }
            else
            {
                boundingCircle.Speed = travelSpeed;
            }

            updatePull(ref boundingCircle);
        }

        //gets the top speed multipler
        private float getTopSpeedMult()
        {
            float totalTravelMult = 1;

            // Sums 1 + m + m² + ... + m^(interval-1). For an interval of 0 or 1 the loop does
            // nothing and the sum stays 1.
            for (int counter = 1; counter < interval; counter++)
            {
                totalTravelMult = totalTravelMult + (float)Math.Pow(slowDownMultiplier, counter);
            }

            return totalTravelMult;
        }

        public Vector2 EndLocation
        {
            get
            {
                return endLocation;
            }
            // Changing the end point does not recompute travelSpeed, so the remaining speeds stay
            // sized for the old distance.
            set
            {
                endLocation = value;
            }
        }
    }
}

/*
 * Adjusts an XNACS1Circle's motion on each call to update. update first runs updateMovement, an
 * empty hook for subclasses. Next, updatePull steps pullStrength by pullStrengthChange, clamps it,
 * and shifts the center along pullVector. Last, updateSpeed adds speedChange to Speed once every
 * speedChangeInterval calls, keeping it within speedMin and speedMax. The constructors differ only
 * in the speed settings; pull strength and vector start at zero, so nothing is pulled until they
 * are set.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders
{
    class MovementBehavior
    {
        protected float speedChange;   //positive or negative
        /// <summary>
        /// Counted in update calls. With 0 or 1, speed changes on every call. With 3 it changes on
        /// calls 3, 6 and 9, because the count starts at 0 and is incremented before the test.
        /// </summary>
        protected int speedChangeInterval;
        protected int speedChangeCount;
        protected float speedMax;
        protected float speedMin;
        protected Vector2 pullVector;
        protected float pullStrength;
        protected float pullStrengthChange;
        protected int pullStrengthChangeCount;
        protected float pullStrengthMax;
        protected float pullStrengthMin;
        protected int interval;

        public MovementBehavior()
        {
            speedChange = 0;
            speedChangeInterval = 0;
            // int.MaxValue as a float acts as no upper bound.
            speedMax = int.MaxValue;
            // A floor of 0 keeps a negative speedChange from driving Speed below zero.
            speedMin = 0;
            pullStrengthChange = 0;
            pullStrengthChangeCount = 0;
            pullStrengthMax = int.MaxValue;
            pullStrengthMin = 0;
            interval = 0;
        }
        public MovementBehavior(float newSpeedChange)
        {
            speedChange = newSpeedChange;
            speedChangeInterval = 0;
            speedMax = int.MaxValue;
            speedMin = 0;
            pullStrengthChange = 0;
            pullStrengthChangeCount = 0;
            pullStrengthMax = int.MaxValue;
            pullStrengthMin = 0;
            interval = 0;
        }
        public MovementBehavior(float newSpeedChange, int newSpeedChangeInterval)
        {
            speedChange = newSpeedChange;
            speedChangeInterval = newSpeedChangeInterval;
            speedMax = int.MaxValue;
            speedMin = 0;
            pullStrengthChange = 0;
            pullStrengthChangeCount = 0;
            pullStrengthMax = int.MaxValue;
            pullStrengthMin = 0;
            interval = 0;
        }
        public MovementBehavior(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin)
        {
            speedChange = newSpeedChange;
            speedChangeInterval = newSpeedChangeInterval;
            speedMax = newSpeedMax;
            speedMin = newSpeedMin;
            pullStrengthChange = 0;
            pullStrengthChangeCount = 0;
            pullStrengthMax = int.MaxValue;
            pullStrengthMin = 0;
            interval = 0;
        }
        public virtual void update(ref XNACS1Circle boundingCircle)
        {
            updateMovement(ref boundingCircle);
            updatePull(ref boundingCircle);
            updateSpeed(ref boundingCircle);
        }
        public virtual void updateMovement(ref XNACS1Circle boundingCircle)
        {

        }

        public void updateSpeed(ref XNACS1Circle boundingCircle)
        {
            speedChangeCount++;
            if (speedChangeCount >= speedChangeInterval)
            {
                speedChangeCount = 0;
                // The bound replaces the sum instead of adding part of the change: speed 4.8,
                // change 0.5 and max 5 give 5. A speed already above speedMax is pulled down to it
                // even when speedChange is 0.
                if (boundingCircle.Speed + speedChange > speedMax)
                {
                    boundingCircle.Speed = speedMax;
                }
                else if (boundingCircle.Speed + speedChange < speedMin)
                {
                    boundingCircle.Speed = speedMin;
                }
                else
                {
                    boundingCircle.Speed += speedChange;
                }
            }
        }
        public void updatePull(ref XNACS1Circle boundingCircle)
        {
            pullStrengthChangeCount++;
            // Strength changes on every call, not on an interval. From 0.1, with change 0.05 and
            // max 0.2, it goes to 0.15, then 0.2, then stays there.
            pullStrength += pullStrengthChange;
            if (pullStrength > pullStrengthMax)
            {
                pullStrength = pullStrengthMax;
            }
            if (pullStrength < pullStrengthMin)
            {
                pullStrength = pullStrengthMin;
            }
            // With Enemy's scroll pull, (0,-1) times 0.1 moves the center down 0.1 per call.
            boundingCircle.Center += pullVector * pullStrength;
        }

        //------Getters, setters----------------------
        public float SpeedChange
        {
            get { return speedChange; }
            set { speedChange = value; }
        }
        public float SpeedMax
        {
            get { return speedMax; }
            set { speedMax = value; }
        }
        public float SpeedMin
        {
            get { return speedMin; }
            set { speedMin = value; }
        }
        public Vector2 PullVector
        {
            get { return pullVector; }
            // Normalizing makes pullStrength alone set the distance per call. The zero vector is
            // left as it is, since it has no direction to normalize.
            set { pullVector = value; if (pullVector != Vector2.Zero) pullVector.Normalize(); }
        }
        public float PullStrength
        {
            get { return pullStrength; }
            set { pullStrength = value; }
        }
        public float PullStrengthChange
        {
            get { return pullStrengthChange; }
            set { pullStrengthChange = value; }
        }
        public float PullStrengthMax
        {
            get { return pullStrengthMax; }
            set { pullStrengthMax = value; }
        }
        public float PullStrengthMin
        {
            get { return pullStrengthMin; }
            set { pullStrengthMin = value; }
        }
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }
    };
}

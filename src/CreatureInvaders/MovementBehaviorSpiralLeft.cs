/*
 * A movement step that turns a circle's heading counterclockwise by a shrinking amount each
 * update, tracing an opening spiral. The turn on each update is spiralInterval divided by the
 * running spiralCount. After the turn, the base class applies pull and then speed changes.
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
    class MovementBehaviorSpiralLeft : MovementBehavior
    {
        float spiralCount;
        float spiralInterval;

        /// <summary>
        /// With spiralInterval at 0 the heading never changes.
        /// </summary>
        public MovementBehaviorSpiralLeft()
        {
            spiralCount = 0;
            spiralInterval = 0;
        }

        public MovementBehaviorSpiralLeft(float newSpeedChange, float newSpiralCount, float newSpiralInterval)
            :base (newSpeedChange)
        {
            // spiralCount is only a starting value. A larger start makes the turns gentler from
            // the first update.
            spiralCount = newSpiralCount;
            spiralInterval = newSpiralInterval;
        }
        public MovementBehaviorSpiralLeft(float newSpeedChange, int newSpeedChangeInterval, float newSpiralCount, float newSpiralInterval)
            :base (newSpeedChange, newSpeedChangeInterval)
        {
            spiralCount = newSpiralCount;
            spiralInterval = newSpiralInterval;
        }
        public MovementBehaviorSpiralLeft(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin,
            float newSpiralCount, float newSpiralInterval) :
            base (newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin)
        {
            spiralCount = newSpiralCount;
            spiralInterval = newSpiralInterval;
        }

        public override void update(ref XNACS1Circle boundingCircle)
        {
            boundingCircle.ShouldTravel = true;
            spiralCount++;

            // Example: with spiralInterval 0.5 and a starting count of 0, the turns are 0.5, 0.25,
            // then about 0.167 radians.
            float currentDirection = (float)Math.Atan2(boundingCircle.VelocityDirection.Y, boundingCircle.VelocityDirection.X);
            // The new direction is built from cos and sin, so it has unit length whatever the old
            // vector's length was.
            boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(currentDirection + (spiralInterval / spiralCount)),
                (float)Math.Sin(currentDirection + (spiralInterval / spiralCount)));
            updatePull(ref boundingCircle);
            updateSpeed(ref boundingCircle);
        }
    }
}

/*
 * Wraps one looping straight-line movement behaviour as an enemy action. The three constructors
 * differ only in whether a duration and speed bounds are given, and movement itself is done by the
 * base Action update.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class ActionRunStraight : Action
    {
        public ActionRunStraight(float newSpeedChange, int newSpeedChangeInterval, Vector2 newVelocityDirection)
        {
            finished = false;
            removeFromField = true;

            // movementPattern comes from the base constructor, which runs first. This overload
            // passes no speed bounds, so the shorter MovementBehaviorStraight constructor is
            // called.
            movementPattern.addMovement(new MovementBehaviorStraight(newSpeedChange, newSpeedChangeInterval, newVelocityDirection));
            movementPattern.DoesLoop = true;
            movementPattern.start();
        }

        public ActionRunStraight(float newSpeedChange, int newSpeedChangeInterval, Vector2 newVelocityDirection, int newDuration)
        {
            finished = false;
            removeFromField = true;

            movementPattern.addMovement(new MovementBehaviorStraight(newSpeedChange, newSpeedChangeInterval, newVelocityDirection));
            movementPattern.DoesLoop = true;
            movementPattern.start();
            // Only the overloads taking newDuration set duration; the first one leaves the base
            // value.
            duration = newDuration;
        }

        public ActionRunStraight(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, Vector2 newVelocityDirection, int newDuration)
        {
            finished = false;
            removeFromField = true;

            // Speed change, change interval, max, min and direction are passed in the same order
            // ActionCurveRight uses for its behaviour.
            movementPattern.addMovement(new MovementBehaviorStraight(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin, newVelocityDirection));
            movementPattern.DoesLoop = true;
            movementPattern.start();
            duration = newDuration;
        }

        public override void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            // Travel is switched on every frame before the base update steps the movement pattern.
            boundingCircle.ShouldTravel = true;

            //Movement Logic
            base.update(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);

        }
    }
}

/*
 * Wraps one looping curve-right movement behaviour as an enemy action, and all movement is done by
 * the base Action update.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class ActionCurveRight : Action
    {
        public ActionCurveRight(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newCurveDegree)
        {
            finished = false;
            removeFromField = true;

            // movementPattern is used directly, so the base constructor, which runs first, must
            // already have created it.
            movementPattern.addMovement(new MovementBehaviorCurveRight(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin, newCurveDegree));
            movementPattern.DoesLoop = true;
            movementPattern.start();
        }

        public ActionCurveRight(float newSpeedChange, int newSpeedChangeInterval, float newSpeedMax, float newSpeedMin, float newCurveDegree, int newDuration)
        {
            finished = false;
            removeFromField = true;

            movementPattern.addMovement(new MovementBehaviorCurveRight(newSpeedChange, newSpeedChangeInterval, newSpeedMax, newSpeedMin, newCurveDegree));
            movementPattern.DoesLoop = true;
            movementPattern.start();
            // Only this overload sets duration; the other leaves the base value.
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

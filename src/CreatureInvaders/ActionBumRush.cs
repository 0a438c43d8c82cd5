/*
 * Makes an enemy charge the target: every update re-aims the bounding circle straight at the
 * target at a fixed rush speed. When constructed with attack set, it also fires. shoot starts a
 * pattern from the texture center toward the target once the timer reaches its interval inside the
 * play area, steps it until Finished, then drops it. The wait between patterns is re-rolled from
 * 50 to 120 ticks.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class ActionBumRush : Action
    {
        EventTimer attackTimer;
        float rushSpeed;
        bool attack;

        public ActionBumRush(float newRushSpeed, bool newDoesAttack)
        {
            finished = false;
            removeFromField = true;

            attackTimer = new EventTimer();
            rushSpeed = newRushSpeed;
            attack = newDoesAttack;
        }

        public override void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            boundingCircle.ShouldTravel = true;
            attackTimer.incrementTimer();

            //Movement Logic
            move(ref boundingCircle, ref texture, target);

            if (attack)
                shoot(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
        }

        public void move(ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, Vector2 target)
        {
            // This is recomputed every update, so the charge follows a moving target instead of
            // keeping its first heading.
            boundingCircle.VelocityDirection = target - boundingCircle.Center;
            boundingCircle.Speed = rushSpeed;
        }

        public void shoot(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            if (attackPattern == null)
            {
                if (!CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center))
                {
                    if (attackTimer.time >= attackTimer.Interval)
                    {
                        attackTimer.Interval = XNACS1Base.RandomInt(50, 120);
                        attackTimer.reset();
                        // The pattern aims from texture.Center, while move aims from the circle's
                        // center. The timer reset here counts the gap from this pattern's start,
                        // not its end.
                        attackPattern = attackPatternHash.createIt(target, texture.Center, type);
                    }
                }
            }
            else
            {
                if (!attackPattern.Finished)
                    attackPattern.update(texture.Center, enemyBulletList);
                else
                    attackPattern = null;
            }
        }

    }
}

/*
 * Drives an enemy that follows an optional movement pattern and fires attack patterns along a
 * fixed direction, not at the target. Each update ticks the attack timer, steps movement, then
 * calls shoot. shoot either starts a new pattern, once the timer reaches its interval inside the
 * play area, or steps the current pattern until it reports Finished. The wait between patterns is
 * re-rolled from 30 to 70 ticks.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class ActionAttackWithDirection : Action
    {
        EventTimer attackTimer;
        private Vector2 attackDirection;

        public ActionAttackWithDirection(Vector2 newDirection)
        {
            finished = false;
            removeFromField = true;
            attackTimer = new EventTimer();
            attackDirection = newDirection;
        }

        public override void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            boundingCircle.ShouldTravel = true;
            attackTimer.incrementTimer();

            //Movement Logic
            if (movementPattern != null)
                movementPattern.update(ref boundingCircle);

            shoot(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
        }

        public void shoot(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture, ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            if (attackPattern == null)
            {
                if (!CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center))
                {
                    if (attackTimer.time >= attackTimer.Interval)
                    {
                        attackTimer.Interval = XNACS1Base.RandomInt(30, 70);
                        attackTimer.reset();
                        // Center plus attackDirection as the target makes target minus origin
                        // equal attackDirection, up to rounding. For example, direction (0,-1)
                        // fires toward negative Y wherever the player is.
                        attackPattern = attackPatternHash.createIt(boundingCircle.Center + attackDirection, boundingCircle.Center, type);
                    }
                }
            }
            else
            {
                // A running pattern is stepped from texture.Center each update. Once it is
                // Finished it is dropped, and the timer, which was reset when the pattern started,
                // decides when the next one begins.
                if (!attackPattern.Finished)
                    attackPattern.update(texture.Center, enemyBulletList);
                else
                    attackPattern = null;
            }

        }

        public Vector2 AttackDirection
        {
            get
            {
                return attackDirection;
            }
            set
            {
                attackDirection = value;
            }
        }
    }
}

/*
 * Runs one frame of a game object's behaviour at a time. An Action owns an optional movement
 * pattern and an optional attack pattern, and its update advances each one until that pattern
 * reports Finished. The movement pattern moves the bounding circle, and the attack pattern adds
 * bullets to the shared enemy list. Enemy's state machine keeps several Actions and calls update
 * on the current one every frame, so whatever an Action changes carries over between frames.
 * ActionAttackStill overrides update to hold the object in place and fire attack patterns on a
 * randomised timer instead of running the base patterns.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace testShooterv1
{
    class Action
    {
        //We feed this specific information to the distance, attack, and movement
        //elements of the action. This class can now change based on the needs
        //of it
        protected MovementPattern movementPattern;
        protected AttackPattern attackPattern;

        protected bool finished;
        protected bool removeFromField;
        /// <summary>
        /// Number of frames this action lasts as an idle step, since Enemy compares its idle
        /// counter to this value. The default int.MaxValue keeps the first idle action running
        /// indefinitely.
        /// </summary>
        protected int duration;

        public Action()
        {

            movementPattern = new MovementPattern();
            attackPattern = new AttackPattern();

            finished = false;
            removeFromField = false;
            duration = int.MaxValue;
        }

        /// <summary>
        /// Each pattern is skipped on its own when null or finished, so a finished movement does
        /// not stop an attack that is still running.
        /// </summary>
        public virtual void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture,
            ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            if (movementPattern != null)
            {
                if (!movementPattern.Finished)
                {
                    movementPattern.update(ref boundingCircle);
                }
            }

            if (attackPattern != null)
            {
                if (!attackPattern.Finished)
                {
                    attackPattern.update(boundingCircle.Center, enemyBulletList);
                }
            }
        }

        public MovementPattern MovementPattern
        {
            get { return movementPattern; }
            set { movementPattern = value; }
        }

        public AttackPattern AttackPattern
        {
            get { return attackPattern; }
            set { attackPattern = value; }
        }

        public bool Finished
        {
            get { return finished; }
        }

        public virtual void removeTextures()
        {

        }

        public virtual void arrangeTextures(XNACS1Rectangle texture)
        { }

        public bool RemoveFromField
        {
            get { return removeFromField; }
            set { removeFromField = value; }
        }

        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }
        
    }

    /// <summary>
    /// Starts with the default AttackPattern from the base constructor. The first frames therefore
    /// run that pattern until it is Finished, and only then does any timed attack begin.
    /// </summary>
    class ActionAttackStill:Action
    {
        private EventTimer attackTimer;

        public ActionAttackStill()
            : base()
        {
            finished = false;
            removeFromField = true;
            attackTimer = new EventTimer();

        }


        public override void update(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture,
            ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            // Clears the circle's own travel every frame so the object stays put; the base
            // movement pattern is never run here.
            boundingCircle.ShouldTravel = false;
            attackTimer.incrementTimer();
            shoot(type, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
        }


        public void shoot(BulletType type, ref XNACS1Circle boundingCircle, ref XNACS1Rectangle texture,
            ref AttackPatternHash attackPatternHash, Vector2 target, ref List<Bullet> enemyBulletList)
        {
            // Only one pattern runs at a time. While the slot is null, a new pattern is created
            // only when the centre is inside the play window and the timer has reached its
            // interval. The interval is then redrawn between 50 and 120, so volleys are
            // irregularly spaced; for example, an interval of 80 makes the next volley wait until
            // the timer counts to 80 after the reset.
            if (attackPattern == null)
            {
                if (!CreatureGame.PlayWindow.outOfPlayBounds(boundingCircle.Center))
                {
                    if (attackTimer.time >= attackTimer.Interval)
                    {
                        attackTimer.Interval = XNACS1Base.RandomInt(50, 120);
                        attackTimer.reset();
                        attackPattern = attackPatternHash.createIt(target, texture.Center, type);
                    }
                }
            }
            else
            {
                if (!attackPattern.Finished)
                {
                    attackPattern.update(texture.Center, enemyBulletList);
                }
                else
                {
                    // Dropping the finished pattern lets the next frame's null branch run the
                    // timer check again.
                    attackPattern = null;
                }
            }
        }
    }
}

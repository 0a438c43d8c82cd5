/*
 * Plays an ordered list of frames as a timed volley sequence. Subclasses build frames in their
 * constructor, add them with addFrame, and call start. The owner then calls update once per tick
 * until Finished is true. Each time the shared timer reaches the current frame's interval, that
 * frame's bullets go into the enemy list and the next frame's interval is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    abstract class AttackPattern
    {
        protected List<AttackFrame> attackPattern;
        protected EventTimer attackTimer;
        protected int currentAttackIndex;
        protected bool finished;
        protected BulletType bulletType;

        protected AttackPattern()
        {
            attackPattern = new List<AttackFrame>();
            attackTimer = new EventTimer();
        }

        public virtual void start()
        {
            // This reads frame 0, so at least one frame must have been added first.
            attackTimer.Interval = attackPattern[0].Interval;
            currentAttackIndex = 0;
            finished = false;
        }
        public virtual void update(Vector2 shootingOrigin, List<Bullet> bEnemyList)
        {
            attackTimer.incrementTimer();

            // At most one frame fires per update, so frames with interval 0 fire on consecutive
            // updates rather than together.
            if (attackTimer.time >= attackTimer.Interval)
            {
                foreach (Bullet bullet in attackPattern[currentAttackIndex].BulletList)
                {
                    bEnemyList.Add(bullet);
                    bullet.Origin = shootingOrigin;
                }
                currentAttackIndex++;
                // After the last frame the index equals Count, so update must not run again once
                // Finished is set. Callers check Finished first.
                if (currentAttackIndex == attackPattern.Count)
                {
                    finished = true;
                    attackTimer.Interval = 0;
                }
                else
                {
                    attackTimer.Interval = attackPattern[currentAttackIndex].Interval;
                    attackTimer.reset();
                }
            }
        }

        public BulletType BulletType
        {
            get
            {
                return bulletType;
            }
            set
            {
                bulletType = value;
            }
        }

        public bool Finished
        {
            get
            {
                return finished;
            }
        }

        public List<AttackFrame> AttackPatternFrames
        {
            get
            {
                return attackPattern;
            }
        }

        public void addFrame(AttackFrame addFrame)
        {
            attackPattern.Add(addFrame);
            // start overwrites this with frame 0's interval.
            attackTimer.Interval = addFrame.Interval;
        }

        public void removeFrame(AttackFrame removeFrame)
        {
            attackPattern.Remove(removeFrame);
            attackTimer.Interval = attackPattern[0].Interval;
        }

        public abstract AttackPattern create(Vector2 target, Vector2 origin, BulletType type);
    }
}

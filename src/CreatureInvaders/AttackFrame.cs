/*
 * Holds one volley of an attack pattern: the bullets released together, and the number of timer
 * ticks to wait before releasing them.
 */
using System.Collections.Generic;

namespace CreatureInvaders
{
    class AttackFrame
    {
        protected List<Bullet> bulletList;
        /// <summary>
        /// The wait is counted by the owning pattern's timer, which restarts after the previous
        /// frame fires.
        /// </summary>
        protected int interval;

        public AttackFrame(int newInterval)
        {
            bulletList = new List<Bullet>();
            interval = newInterval;
        }

        public void addBullet(Bullet addBullet)
        {
            bulletList.Add(addBullet);
        }

        public void removeBullet(Bullet removeBullet)
        {
            bulletList.Remove(removeBullet);
        }

        public int Interval
        {
            get
            {
                return interval;
            }
        }

        public List<Bullet> BulletList
        {
            get
            {
                return bulletList;
            }
        }

    }
}

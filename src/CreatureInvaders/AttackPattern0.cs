/*
 * Fires one bullet straight from origin toward target on the first update, using a single frame
 * with interval 0.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders
{
    class AttackPattern0 : AttackPattern
    {
        public AttackPattern0(Vector2 target, Vector2 origin, BulletType type)
        {
            BulletType = type;

            AttackFrame frame1 = new AttackFrame(0);
            Bullet bullet = new Bullet();
            bullet.Type = BulletType;
            // This is the unnormalized target minus origin, and the behaviour gets the same
            // vector, so both agree on heading.
            bullet.VelocityDirection = (target - origin);
            bullet.Speed = 0.6f;
            bullet.ShouldTravel = true;
            // The arguments follow ActionRunStraight's order: no speed change, no change interval,
            // max 0.6, min 0.
            bullet.Behavior = new MovementBehaviorStraight(0, 0, 0.6f, 0, bullet.VelocityDirection);
            frame1.addBullet(bullet);

            addFrame(frame1);
            start();
        }
        public AttackPattern0(Vector2 target, Vector2 origin, BulletType type, float speed)
        {
            BulletType = type;
            AttackFrame frame1 = new AttackFrame(0);
            Bullet bullet = new Bullet();
            bullet.Type = BulletType;
            bullet.VelocityDirection = (target - origin);
            bullet.Speed = speed;
            bullet.ShouldTravel = true;
            // Max and min both receive speed here, unlike the first constructor's 0.6 and 0.
            bullet.Behavior = new MovementBehaviorStraight(0, 0, speed, speed, bullet.VelocityDirection);
            frame1.addBullet(bullet);

            addFrame(frame1);
            start();
        }

        /// <summary>
        /// This always calls the 0.6 constructor, so patterns made through create cannot choose
        /// their speed.
        /// </summary>
        public override AttackPattern create(Vector2 target, Vector2 origin, BulletType type)
        {
            return new AttackPattern0(target, origin, type);
        }
    }
}

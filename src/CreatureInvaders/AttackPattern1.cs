/*
 * Fires a three-volley fan at the target. Each of three frames holds four pooled bullets splayed
 * symmetrically about the origin-to-target angle, and the frames fire after 0, then 10, then
 * another 10 ticks. All twelve bullets are taken from the pool and configured here, before any
 * fires. Each bullet starts at speed 1.5 with a straight behaviour along its own splayed heading.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders
{
    class AttackPattern1 : AttackPattern
    {
        public AttackPattern1(Vector2 target, Vector2 origin, BulletType type)
        {
            BulletType = type;

            // This is the angle in radians from origin to target, measured from +X. For example,
            // target (10,10) from origin (0,0) gives about 0.785.
            double orientation = Math.Atan2(target.Y - origin.Y, target.X - origin.X);

            AttackFrame aFrame1 = new AttackFrame(0);
            // Bullets are taken from CreatureGame.BulletPool rather than constructed, as in
            // AttackPattern2 and AttackPattern3.
            Bullet bullet1 = CreatureGame.BulletPool.GetItem();
            bullet1.Type = BulletType;
            // Cos and sin of one angle give a unit vector. With orientation 0, this bullet heads
            // at 0.07 rad, about 4 degrees above +X, and its partner heads at -0.07.
            bullet1.VelocityDirection = (new Vector2((float)Math.Cos(orientation + .07), (float)Math.Sin(orientation + .07)));
            // The starting speed of 1.5 is the same value later passed as the behaviour's max.
            bullet1.Speed = 1.5f;
            bullet1.ShouldTravel = true;
            // The behaviour gets the same unit vector as the velocity, so the bullet keeps its
            // splayed heading. The values -0.2 and 2 sit where ActionRunStraight passes speed
            // change and change interval, and 1.5 and 0.25 sit where it passes max and min.
            bullet1.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation + .07), (float)Math.Sin(orientation + .07)));

            Bullet bullet2 = CreatureGame.BulletPool.GetItem();
            bullet2.Type = BulletType;
            bullet2.VelocityDirection = (new Vector2((float)Math.Cos(orientation - .07), (float)Math.Sin(orientation - .07)));
            bullet2.Speed = 1.5f;
            bullet2.ShouldTravel = true;
            bullet2.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation - .07), (float)Math.Sin(orientation - .07)));

            Bullet bullet3 = CreatureGame.BulletPool.GetItem();
            bullet3.Type = BulletType;
            // The outer pair at ±0.2 rad, about 11.5 degrees, widens the fan. With orientation 0
            // the four headings are 0.07, -0.07, 0.2 and -0.2.
            bullet3.VelocityDirection = (new Vector2((float)Math.Cos(orientation + .2), (float)Math.Sin(orientation + .2)));
            bullet3.Speed = 1.5f;
            bullet3.ShouldTravel = true;
            bullet3.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation + .2), (float)Math.Sin(orientation + .2)));

            Bullet bullet4 = CreatureGame.BulletPool.GetItem();
            bullet4.Type = BulletType;
            bullet4.VelocityDirection = (new Vector2((float)Math.Cos(orientation - .2), (float)Math.Sin(orientation - .2)));
            bullet4.Speed = 1.5f;
            bullet4.ShouldTravel = true;
            bullet4.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation - .2), (float)Math.Sin(orientation - .2)));

            // All four bullets in one frame fire in the same update, from the same shooting
            // origin.
            aFrame1.addBullet(bullet1);
            aFrame1.addBullet(bullet2);
            aFrame1.addBullet(bullet3);
            aFrame1.addBullet(bullet4);


            // With interval 10, this volley fires about 10 ticks after the first, since the base
            // timer resets after each frame.
            AttackFrame aFrame2 = new AttackFrame(10);
            Bullet bullet5 = CreatureGame.BulletPool.GetItem();
            bullet5.Type = BulletType;
            bullet5.VelocityDirection = (new Vector2((float)Math.Cos(orientation + .07), (float)Math.Sin(orientation + .07)));
            bullet5.Speed = 1.5f;
            bullet5.ShouldTravel = true;
            bullet5.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation + .07), (float)Math.Sin(orientation + .07)));

            Bullet bullet6 = CreatureGame.BulletPool.GetItem();
            bullet6.Type = BulletType;
            bullet6.VelocityDirection = (new Vector2((float)Math.Cos(orientation - .07), (float)Math.Sin(orientation - .07)));
            bullet6.Speed = 1.5f;
            bullet6.ShouldTravel = true;
            bullet6.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation - .07), (float)Math.Sin(orientation - .07)));

            Bullet bullet7 = CreatureGame.BulletPool.GetItem();
            bullet7.Type = BulletType;
            bullet7.VelocityDirection = (new Vector2((float)Math.Cos(orientation + .2), (float)Math.Sin(orientation + .2)));
            bullet7.Speed = 1.5f;
            bullet7.ShouldTravel = true;
            bullet7.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation + .2), (float)Math.Sin(orientation + .2)));

            Bullet bullet8 = CreatureGame.BulletPool.GetItem();
            bullet8.Type = BulletType;
            bullet8.VelocityDirection = (new Vector2((float)Math.Cos(orientation - .2), (float)Math.Sin(orientation - .2)));
            bullet8.Speed = 1.5f;
            bullet8.ShouldTravel = true;
            bullet8.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation - .2), (float)Math.Sin(orientation - .2)));

            aFrame2.addBullet(bullet5);
            aFrame2.addBullet(bullet6);
            aFrame2.addBullet(bullet7);
            aFrame2.addBullet(bullet8);

            // The third volley is identical to the first two and fires about 10 ticks after the
            // second.
            AttackFrame aFrame3 = new AttackFrame(10);
            Bullet bullet9 = CreatureGame.BulletPool.GetItem();
            // This uses the type parameter rather than BulletType. They hold the same value,
            // because BulletType was set from type at the start of the constructor.
            bullet9.Type = type;
            bullet9.VelocityDirection = (new Vector2((float)Math.Cos(orientation + .07), (float)Math.Sin(orientation + .07)));
            bullet9.Speed = 1.5f;
            bullet9.ShouldTravel = true;
            bullet9.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation + .07), (float)Math.Sin(orientation + .07)));


            Bullet bullet10 = CreatureGame.BulletPool.GetItem();
            bullet10.Type = type;
            bullet10.VelocityDirection = (new Vector2((float)Math.Cos(orientation - .07), (float)Math.Sin(orientation - .07)));
            bullet10.Speed = 1.5f;
            bullet10.ShouldTravel = true;
            bullet10.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation - .07), (float)Math.Sin(orientation - .07)));

            Bullet bullet11 = CreatureGame.BulletPool.GetItem();
            bullet11.Type = type;
            bullet11.VelocityDirection = (new Vector2((float)Math.Cos(orientation + .2), (float)Math.Sin(orientation + .2)));
            bullet11.Speed = 1.5f;
            bullet11.ShouldTravel = true;
            bullet11.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation + .2), (float)Math.Sin(orientation + .2)));

            Bullet bullet12 = CreatureGame.BulletPool.GetItem();
            bullet12.Type = type;
            bullet12.VelocityDirection = (new Vector2((float)Math.Cos(orientation - .2), (float)Math.Sin(orientation - .2)));
            bullet12.Speed = 1.5f;
            bullet12.ShouldTravel = true;
            bullet12.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(orientation - .2), (float)Math.Sin(orientation - .2)));

            aFrame3.addBullet(bullet9);
            aFrame3.addBullet(bullet10);
            aFrame3.addBullet(bullet11);
            aFrame3.addBullet(bullet12);


            // The order of the addFrame calls is the firing order. start then loads the first
            // frame's interval of 0, so the first volley fires on the first update.
            addFrame(aFrame1);
            addFrame(aFrame2);
            addFrame(aFrame3);
            start();
        }

        /// <summary>
        /// Builds a fresh pattern with newly pooled bullets, aimed from the given origin.
        /// </summary>
        public override AttackPattern create(Vector2 target, Vector2 origin, BulletType type)
        {
            return new AttackPattern1(target, origin, type);
        }
    }
}

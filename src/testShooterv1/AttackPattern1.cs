/*
 * Builds a fixed three-volley spread aimed from origin toward target. The constructor turns the
 * aim into one angle, then fills three AttackFrame objects with four pool bullets each, fanned at
 * ±0.07 and ±0.2 radians around that angle. Every bullet has speed 1.5 and identical
 * MovementBehaviorStraight settings. The frames are added in order and start is called last, so
 * the pattern is already started when construction returns. The create override builds another
 * instance the same way.
 */
using System;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    class AttackPattern1:AttackPattern
    {
        /// <summary>
        /// All twelve bullets are taken from CreatureGame.BulletPool here in the constructor, so
        /// every new pattern draws twelve pool items before start is called.
        /// </summary>
        public AttackPattern1(Vector2 target, Vector2 origin, BulletType type)
        {
            // BulletType is assigned first because each bullet below copies it.
            BulletType = type;

            // Atan2 takes Y before X and returns radians between -π and π. For origin (0,0) and
            // target (0,5) it gives π/2, which points along +Y. When target equals origin it
            // returns 0, so the spread then faces +X.
            double targetAngle = Math.Atan2((target - origin).Y, (target - origin).X);

            // Each frame holds an inner pair at ±0.07 rad (about 4°) and an outer pair at ±0.2 rad
            // (about 11.5°) around the aim angle.
            AttackFrame frame1 = new AttackFrame(0);
            
            Bullet bullet = CreatureGame.BulletPool.GetItem();
            bullet.Type = BulletType;
            // Cos and sin of one angle give a unit vector; with aim angle 0 this is about (0.998,
            // 0.070). The same vector goes to the behavior, so both directions agree.
            bullet.VelocityDirection = new Vector2((float)Math.Cos(targetAngle+0.07), (float)Math.Sin(targetAngle+0.07));
            bullet.Speed = 1.5f;
            bullet.ShouldTravel = true;
            bullet.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle + 0.07), (float)Math.Sin(targetAngle + 0.07)));

            Bullet bullet2 = CreatureGame.BulletPool.GetItem();
            bullet2.Type = BulletType;
            bullet2.VelocityDirection = new Vector2((float)Math.Cos(targetAngle - 0.07), (float)Math.Sin(targetAngle - 0.07));
            bullet2.Speed = 1.5f;
            bullet2.ShouldTravel = true;
            bullet2.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle -0.07), (float)Math.Sin(targetAngle -0.07)));

           

            // Outer pair: with aim angle 0 the direction is about (0.980, 0.199).
            Bullet bullet3 = CreatureGame.BulletPool.GetItem();
            bullet3.Type = BulletType;
            bullet3.VelocityDirection = new Vector2((float)Math.Cos(targetAngle + 0.2), (float)Math.Sin(targetAngle + 0.2));
            bullet3.Speed = 1.5f;
            bullet3.ShouldTravel = true;
            bullet3.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle + 0.2), (float)Math.Sin(targetAngle + 0.2)));

            Bullet bullet4 = CreatureGame.BulletPool.GetItem();
            bullet4.Type = BulletType;
            bullet4.VelocityDirection = new Vector2((float)Math.Cos(targetAngle - 0.2), (float)Math.Sin(targetAngle - 0.2));
            bullet4.Speed = 1.5f;
            bullet4.ShouldTravel = true;
            bullet4.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle - 0.2), (float)Math.Sin(targetAngle - 0.2)));


            // Bullets are listed in the frame in the order +0.07, -0.07, +0.2, -0.2.
            frame1.addBullet(bullet);
            frame1.addBullet(bullet2);
            frame1.addBullet(bullet3);
            frame1.addBullet(bullet4);


            // frame2 and frame3 repeat frame1's four directions with four more pool bullets each,
            // and unlike frame1 they are built with 10 instead of 0.
            AttackFrame frame2 = new AttackFrame(10);

            Bullet bullet5 = CreatureGame.BulletPool.GetItem();
            bullet5.Type = BulletType;
            bullet5.VelocityDirection = new Vector2((float)Math.Cos(targetAngle + 0.07), (float)Math.Sin(targetAngle + 0.07));
            bullet5.Speed = 1.5f;
            bullet5.ShouldTravel = true;
            bullet5.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle + 0.07), (float)Math.Sin(targetAngle + 0.07)));

            Bullet bullet6 = CreatureGame.BulletPool.GetItem();
            bullet6.Type = BulletType;
            bullet6.VelocityDirection = new Vector2((float)Math.Cos(targetAngle - 0.07), (float)Math.Sin(targetAngle - 0.07));
            bullet6.Speed = 1.5f;
            bullet6.ShouldTravel = true;
            bullet6.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle - 0.07), (float)Math.Sin(targetAngle - 0.07)));

            Bullet bullet7 = CreatureGame.BulletPool.GetItem();
            bullet7.Type = BulletType;
            bullet7.VelocityDirection = new Vector2((float)Math.Cos(targetAngle + 0.2), (float)Math.Sin(targetAngle + 0.2));
            bullet7.Speed = 1.5f;
            bullet7.ShouldTravel = true;
            bullet7.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle + 0.2), (float)Math.Sin(targetAngle + 0.2)));

            Bullet bullet8 = CreatureGame.BulletPool.GetItem();
            bullet8.Type = BulletType;
            bullet8.VelocityDirection = new Vector2((float)Math.Cos(targetAngle - 0.2), (float)Math.Sin(targetAngle - 0.2));
            bullet8.Speed = 1.5f;
            bullet8.ShouldTravel = true;
            bullet8.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle - 0.2), (float)Math.Sin(targetAngle - 0.2)));


            frame2.addBullet(bullet5);
            frame2.addBullet(bullet6);
            frame2.addBullet(bullet7);
            frame2.addBullet(bullet8);



            AttackFrame frame3 = new AttackFrame(10);

            Bullet bullet9 = CreatureGame.BulletPool.GetItem();
            bullet9.Type = BulletType;
            bullet9.VelocityDirection = new Vector2((float)Math.Cos(targetAngle + 0.07), (float)Math.Sin(targetAngle + 0.07));
            bullet9.Speed = 1.5f;
            bullet9.ShouldTravel = true;
            bullet9.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle + 0.07), (float)Math.Sin(targetAngle + 0.07)));

            Bullet bullet10 = CreatureGame.BulletPool.GetItem();
            bullet10.Type = BulletType;
            bullet10.VelocityDirection = new Vector2((float)Math.Cos(targetAngle - 0.07), (float)Math.Sin(targetAngle - 0.07));
            bullet10.Speed = 1.5f;
            bullet10.ShouldTravel = true;
            bullet10.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle - 0.07), (float)Math.Sin(targetAngle - 0.07)));

            Bullet bullet11 = CreatureGame.BulletPool.GetItem();
            bullet11.Type = BulletType;
            bullet11.VelocityDirection = new Vector2((float)Math.Cos(targetAngle + 0.2), (float)Math.Sin(targetAngle + 0.2));
            bullet11.Speed = 1.5f;
            bullet11.ShouldTravel = true;
            bullet11.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle + 0.2), (float)Math.Sin(targetAngle + 0.2)));

            Bullet bullet12 = CreatureGame.BulletPool.GetItem();
            bullet12.Type = BulletType;
            bullet12.VelocityDirection = new Vector2((float)Math.Cos(targetAngle - 0.2), (float)Math.Sin(targetAngle - 0.2));
            bullet12.Speed = 1.5f;
            bullet12.ShouldTravel = true;
            bullet12.Behavior = new MovementBehaviorStraight(-0.2f, 2, 1.5f, 0.25f, new Vector2((float)Math.Cos(targetAngle - 0.2), (float)Math.Sin(targetAngle - 0.2)));

            frame3.addBullet(bullet9);
            frame3.addBullet(bullet10);
            frame3.addBullet(bullet11);
            frame3.addBullet(bullet12);
            

            // addFrame is called in build order (frame1, frame2, frame3), and start follows only
            // after all three are added.
            this.addFrame(frame1);
            
            this.addFrame(frame2);
            this.addFrame(frame3);

            this.start();
        }

        /// <summary>
        /// Builds a new, already started AttackPattern1 from the given aim, so a caller holding any
        /// AttackPattern can get a fresh copy with its own twelve pool bullets.
        /// </summary>
        public override AttackPattern create(Vector2 target, Vector2 origin,Enemy.BulletType type)
        {
            return new AttackPattern1(target, origin, type);
        }
    }
}

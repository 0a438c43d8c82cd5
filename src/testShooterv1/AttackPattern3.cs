/*
 * Builds a double-file stream from origin toward target. It makes eight frames, and each holds two
 * pool bullets that travel along the raw target-minus-origin vector at speed 0.6. The two bullets
 * in a frame get opposite unit-length Origin vectors taken from the aim's perpendicular. Only
 * frame5 is built with 20; all the others use 0. The frames are added in order one to eight and
 * start is called last, so sixteen bullets leave the pool per construction.
 */
using System;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    class AttackPattern3:AttackPattern
    {
        public AttackPattern3(Vector2 target, Vector2 origin, Enemy.BulletType type)
        {
            BulletType = type;

            double targetAngle = Math.Atan2((target - origin).Y, (target - origin).X);
 

            // targetVector keeps its length, so VelocityDirection and the behavior vector carry
            // the full distance. For target (3,4) from origin (0,0) it is (3,4), with length 5.
            Vector2 targetVector = (target - origin);
            // Swapping the components and negating the new Y turns the vector a quarter turn:
            // (3,4) becomes (4,-3), which Normalize scales to (0.8,-0.6).
            Vector2 targetVectorPerp = new Vector2(targetVector.Y, targetVector.X * -1);
            // With target equal to origin the vector is zero, and XNA's Normalize then yields NaN
            // components, so every Origin below becomes NaN.
            targetVectorPerp.Normalize();

            // Each frame adds one bullet at -perp first and one at +perp second. With the example
            // above, these Origins are (-0.8,0.6) and (0.8,-0.6).
            AttackFrame frame1 = new AttackFrame(0);
            
            Bullet bullet = CreatureGame.BulletPool.GetItem();
            bullet.Type = BulletType;
            // VelocityDirection is the unnormalized aim vector here, not the unit vector used by
            // the angle-based patterns.
            bullet.VelocityDirection = targetVector;
            // Origin comes from the normalized perpendicular, so its length is 1 whatever the
            // distance to the target.
            bullet.Origin = (targetVectorPerp * -1);
            bullet.Speed = 0.6f;
            bullet.ShouldTravel = true;
            // Every bullet in this pattern gets the three-argument MovementBehaviorStraight
            // overload with two zeros and the same aim vector.
            bullet.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet2 = CreatureGame.BulletPool.GetItem();
            bullet2.Type = BulletType;
            bullet2.VelocityDirection = targetVector;
            bullet2.Origin = (targetVectorPerp);
            bullet2.Speed = 0.6f;
            bullet2.ShouldTravel = true;
            bullet2.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            frame1.addBullet(bullet);
            frame1.addBullet(bullet2);


            // frame2 to frame4 repeat frame1 exactly, using new pool bullets.
            AttackFrame frame2 = new AttackFrame(0);

            Bullet bullet3 = CreatureGame.BulletPool.GetItem();
            bullet3.Type = BulletType;
            bullet3.VelocityDirection = targetVector;
            bullet3.Origin = (targetVectorPerp * -1);
            bullet3.Speed = 0.6f;
            bullet3.ShouldTravel = true;
            bullet3.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet4 = CreatureGame.BulletPool.GetItem();
            bullet4.Type = BulletType;
            bullet4.VelocityDirection = targetVector;
            bullet4.Origin = (targetVectorPerp);
            bullet4.Speed = 0.6f;
            bullet4.ShouldTravel = true;
            bullet4.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame2.addBullet(bullet3);
            frame2.addBullet(bullet4);

            AttackFrame frame3 = new AttackFrame(0);

            Bullet bullet5 = CreatureGame.BulletPool.GetItem();
            bullet5.Type = BulletType;
            bullet5.VelocityDirection = targetVector;
            bullet5.Origin = (targetVectorPerp * -1);
            bullet5.Speed = 0.6f;
            bullet5.ShouldTravel = true;
            bullet5.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet6 = CreatureGame.BulletPool.GetItem();
            bullet6.Type = BulletType;
            bullet6.VelocityDirection = targetVector;
            bullet6.Origin = (targetVectorPerp);
            bullet6.Speed = 0.6f;
            bullet6.ShouldTravel = true;
            bullet6.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame3.addBullet(bullet5);
            frame3.addBullet(bullet6);


            AttackFrame frame4 = new AttackFrame(0);

            Bullet bullet7 = CreatureGame.BulletPool.GetItem();
            bullet7.Type = BulletType;
            bullet7.VelocityDirection = targetVector;
            bullet7.Origin = (targetVectorPerp * -1);
            bullet7.Speed = 0.6f;
            bullet7.ShouldTravel = true;
            bullet7.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet8 = CreatureGame.BulletPool.GetItem();
            bullet8.Type = BulletType;
            bullet8.VelocityDirection = targetVector;
            bullet8.Origin = (targetVectorPerp);
            bullet8.Speed = 0.6f;
            bullet8.ShouldTravel = true;
            bullet8.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame4.addBullet(bullet7);
            frame4.addBullet(bullet8);


            // frame5 is the only frame built with 20 instead of 0; its bullets match those of
            // every other frame.
            AttackFrame frame5 = new AttackFrame(20);

            Bullet bullet9 = CreatureGame.BulletPool.GetItem();
            bullet9.Type = BulletType;
            bullet9.VelocityDirection = targetVector;
            bullet9.Origin = (targetVectorPerp * -1);
            bullet9.Speed = 0.6f;
            bullet9.ShouldTravel = true;
            bullet9.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet10 = CreatureGame.BulletPool.GetItem();
            bullet10.Type = BulletType;
            bullet10.VelocityDirection = targetVector;
            bullet10.Origin = (targetVectorPerp);
            bullet10.Speed = 0.6f;
            bullet10.ShouldTravel = true;
            bullet10.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame5.addBullet(bullet9);
            frame5.addBullet(bullet10);


            // frame6 to frame8 repeat the same pair again after frame5.
            AttackFrame frame6 = new AttackFrame(0);

            Bullet bullet11 = CreatureGame.BulletPool.GetItem();
            bullet11.Type = BulletType;
            bullet11.VelocityDirection = targetVector;
            bullet11.Origin = (targetVectorPerp * -1);
            bullet11.Speed = 0.6f;
            bullet11.ShouldTravel = true;
            bullet11.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet12 = CreatureGame.BulletPool.GetItem();
            bullet12.Type = BulletType;
            bullet12.VelocityDirection = targetVector;
            bullet12.Origin = (targetVectorPerp);
            bullet12.Speed = 0.6f;
            bullet12.ShouldTravel = true;
            bullet12.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame6.addBullet(bullet11);
            frame6.addBullet(bullet12);


            AttackFrame frame7 = new AttackFrame(0);

            Bullet bullet13 = CreatureGame.BulletPool.GetItem();
            bullet13.Type = BulletType;
            bullet13.VelocityDirection = targetVector;
            bullet13.Origin = (targetVectorPerp * -1);
            bullet13.Speed = 0.6f;
            bullet13.ShouldTravel = true;
            bullet13.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet14 = CreatureGame.BulletPool.GetItem();
            bullet14.Type = BulletType;
            bullet14.VelocityDirection = targetVector;
            bullet14.Origin = (targetVectorPerp);
            bullet14.Speed = 0.6f;
            bullet14.ShouldTravel = true;
            bullet14.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame7.addBullet(bullet13);
            frame7.addBullet(bullet14);

            AttackFrame frame8 = new AttackFrame(0);

            Bullet bullet15 = CreatureGame.BulletPool.GetItem();
            bullet15.Type = BulletType;
            bullet15.VelocityDirection = targetVector;
            bullet15.Origin = (targetVectorPerp * -1);
            bullet15.Speed = 0.6f;
            bullet15.ShouldTravel = true;
            bullet15.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);

            Bullet bullet16 = CreatureGame.BulletPool.GetItem();
            bullet16.Type = BulletType;
            bullet16.VelocityDirection = targetVector;
            bullet16.Origin = (targetVectorPerp);
            bullet16.Speed = 0.6f;
            bullet16.ShouldTravel = true;
            bullet16.Behavior = new MovementBehaviorStraight(0f, 0, targetVector);


            frame8.addBullet(bullet15);
            frame8.addBullet(bullet16);


            // addFrame runs in numeric order, so frame5's different value sits between the fourth
            // and sixth pairs.
            this.addFrame(frame1);
            this.addFrame(frame2);
            this.addFrame(frame3);
            this.addFrame(frame4);
            this.addFrame(frame5);
            this.addFrame(frame6);
            this.addFrame(frame7);
            this.addFrame(frame8);

            this.start();
        }

        /// <summary>
        /// Returns a new, started AttackPattern3 from the given aim, which draws another sixteen
        /// pool bullets.
        /// </summary>
        public override AttackPattern create(Vector2 target, Vector2 origin, Enemy.BulletType type)
        {
            return new AttackPattern3(target, origin, type);
        }
    }
}

/*
 * Builds a randomized burst aimed from origin toward target. It makes a random number of frames
 * from RandomInt(4, 10), each built with 2 and holding one pool bullet at speed 1. Each bullet's
 * direction strays by offsets between -0.5 and 0.5 radians from the aim, and start runs at the end
 * of the constructor.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace testShooterv1
{
    class AttackPattern2:AttackPattern
    {
        public AttackPattern2(Vector2 target, Vector2 origin, Enemy.BulletType type)
        {
            BulletType = type;

            double angle = Math.Atan2((target - origin).Y, (target - origin).X);

            int randomNumber = XNACS1Base.RandomInt(4, 10);

            for (int i = 0; i < randomNumber; i++)
            {
                AttackFrame frame = new AttackFrame(2);

                Bullet bulletRandomized= CreatureGame.BulletPool.GetItem();
                bulletRandomized.Type = type;
                // X and Y each draw their own offset, and the behavior's vector draws two more, so
                // it need not match VelocityDirection.
                bulletRandomized.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                bulletRandomized.Speed = 1f;
                bulletRandomized.ShouldTravel = true;
                bulletRandomized.Behavior = new MovementBehaviorStraight(-0.1f, 3, 1f, 0.25f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f))));

                frame.addBullet(bulletRandomized);

                this.addFrame(frame);
            }

            this.start();
        }

        public override AttackPattern create(Vector2 target, Vector2 origin, Enemy.BulletType type)
        {
            return new AttackPattern2(target, origin, type);
        }
    }
}

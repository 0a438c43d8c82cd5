/*
 * Fires a ragged stream at the target. It uses a random count of between 4 and 10 one-bullet
 * frames, each 2 ticks after the last, and scatters every bullet within half a radian of the aim.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders
{
    class AttackPattern2 : AttackPattern
    {
        public AttackPattern2(Vector2 target, Vector2 origin, BulletType type)
        {
            BulletType = type;

            double orientation = Math.Atan2(target.Y - origin.Y, target.X - origin.X);

            // The count sets both the number of frames and the number of pooled bullets taken.
            int iterations = XNACS1Base.RandomInt(4, 10);

            for (int i = 0; i < iterations; i++)
            {
                AttackFrame aFrame = new AttackFrame(2);
                Bullet bullet = CreatureGame.BulletPool.GetItem();
                bullet.Type = type;
                // Cos and sin take one random offset, so the direction is a unit vector within
                // ±0.5 rad.
                double spread = orientation + XNACS1Base.RandomFloat(-0.5f, 0.5f);
                bullet.VelocityDirection = (new Vector2((float)Math.Cos(spread), (float)Math.Sin(spread)));
                bullet.Speed = 1;
                bullet.ShouldTravel = true;
                // This is a second, independent offset, so the behaviour's heading can differ from
                // the starting velocity by up to 1 rad. For example, the first draw could be +0.4
                // and this one -0.3.
                spread = orientation + XNACS1Base.RandomFloat(-0.5f, 0.5f);
                bullet.Behavior = new MovementBehaviorStraight(-0.1f, 3, 1f, 0.25f, new Vector2((float)Math.Cos(spread), (float)Math.Sin(spread)));

                aFrame.addBullet(bullet);

                addFrame(aFrame);
            }
            start();
        }

        public override AttackPattern create(Vector2 target, Vector2 origin, BulletType type)
        {
            return new AttackPattern2(target, origin, type);
        }
    }
}

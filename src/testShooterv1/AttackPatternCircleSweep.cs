/*
 * Builds a rotating ring barrage that ignores any target. It makes thirty frames, each with twelve
 * pool bullets arranged as three crosses of four directions. The base angle grows by 0.5 radians
 * per frame, so the ring turns. Every bullet comes from GetCircleSweepShell with speed 0.5 and an
 * Origin of twice its unit direction, and start is called after the last frame.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace testShooterv1
{
    class AttackPatternCircleSweep : AttackPattern
    {
        /// <summary>
        /// With depth frames of twelve bullets each, 360 pool items are drawn per construction.
        /// </summary>
        private const int depth = 30;

        public AttackPatternCircleSweep(BulletType type)
        {
            // Atan2(-1, 0) is -π/2, so the first frame's base direction is (0, -1).
            double targetAngle = Math.Atan2(-1, 0);

            // BulletType must be set before the loop, because GetCircleSweepShell reads it.
            BulletType = type;

            for (int i = 0; i < depth; i++)
            {
                AttackFrame frame = new AttackFrame(0);

                Vector2 targetVector = new Vector2((float)Math.Cos(targetAngle), (float)Math.Sin(targetAngle));
                // (y, -x) is the vector turned by -π/2. Together with the negations, each cross
                // covers θ, θ-π/2, θ+π and θ+π/2.
                Vector2 targetVectorPerp = new Vector2(targetVector.Y, targetVector.X * -1);

                // The three crosses sit at base, base+π/4 and base+3π/8, which gives twelve
                // distinct directions per frame.
                double targetAngle2 = targetAngle + Math.PI / 4;
                Vector2 targetVector2 = new Vector2((float)Math.Cos(targetAngle2), (float)Math.Sin(targetAngle2));
                Vector2 targetVectorPerp2 = new Vector2(targetVector2.Y, targetVector2.X * -1);

                double targetAngle3 = targetAngle2 + Math.PI / 8;
                Vector2 targetVector3 = new Vector2((float)Math.Cos(targetAngle3), (float)Math.Sin(targetAngle3));
                Vector2 targetVectorPerp3 = new Vector2(targetVector3.Y, targetVector3.X * -1);


                frame.addBullet(GetCircleSweepShell(targetVector));
                frame.addBullet(GetCircleSweepShell(targetVector * -1));
                frame.addBullet(GetCircleSweepShell(targetVectorPerp));
                frame.addBullet(GetCircleSweepShell(targetVectorPerp * -1));
                frame.addBullet(GetCircleSweepShell(targetVector2));
                frame.addBullet(GetCircleSweepShell(targetVector2 * -1));
                frame.addBullet(GetCircleSweepShell(targetVectorPerp2));
                frame.addBullet(GetCircleSweepShell(targetVectorPerp2 * -1));
                frame.addBullet(GetCircleSweepShell(targetVector3));
                frame.addBullet(GetCircleSweepShell(targetVector3 * -1));
                frame.addBullet(GetCircleSweepShell(targetVectorPerp3));
                frame.addBullet(GetCircleSweepShell(targetVectorPerp3 * -1));
                
                this.addFrame(frame);


                // After frame i the base angle is -π/2 + 0.5·(i+1), so the last frame uses -π/2 +
                // 14.5.
                targetAngle += 0.5;
            }


            this.start();
        }


        private Bullet GetCircleSweepShell(Vector2 direction)
        {
            Bullet bullet = CreatureGame.BulletPool.GetItem();
            bullet.Type = this.BulletType;
            bullet.VelocityDirection = direction;
            bullet.Speed = 0.5f;
            bullet.ShouldTravel = true;
            bullet.Origin = bullet.VelocityDirection * 2;
            bullet.Behavior = new MovementBehaviorStraight(0f, 0, direction);
            return bullet;
        }
    }
}

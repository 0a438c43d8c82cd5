/*
 * Builds a ready-made spray of enemy bullets of thirty frames, each firing twelve straight-moving
 * shells outward from the shooter, with the whole fan turned 0.5 radians further each frame so the
 * spray sweeps around. Every shell is taken from the shared CreatureGame.BulletPool while the
 * pattern is being built. The pattern is started as soon as it is built.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    class AttackPatternCircleSweep : AttackPattern
    {
        /// <summary>
        /// Number of frames in the sweep. Each frame takes twelve bullets from the pool, so one
        /// pattern draws 360.
        /// </summary>
        const int depth = 30;
        public AttackPatternCircleSweep(BulletType type)
        {
            // Atan2(-1, 0) is -π/2, so the first frame's base direction points straight down.
            double angle = Math.Atan2(-1, 0);
            this.BulletType = type;
            for (int x = 0; x < depth; x++)
            {
                AttackFrame temp = new AttackFrame(0);
                Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                // (y, -x) turns a direction by -90°. With the negated copies this gives four shots
                // 90° apart, and the set at +π/4 fills the gaps between them. The result is eight
                // shots 45° apart, plus four more at +3π/8.
                Vector2 direction2 = new Vector2(direction.Y, -direction.X);
                double angle2 = angle + Math.PI / 4;
                Vector2 direction3 = new Vector2((float)Math.Cos(angle2), (float)Math.Sin(angle2));
                Vector2 direction4 = new Vector2(direction3.Y, -direction3.X);
                double angle3 = angle2 + Math.PI / 8;
                Vector2 direction5 = new Vector2((float)Math.Cos(angle3), (float)Math.Sin(angle3));
                Vector2 direction6 = new Vector2(direction5.Y, -direction5.X);
                temp.addBullet(GetCircleSweepShell(direction));
                temp.addBullet(GetCircleSweepShell(-direction));
                temp.addBullet(GetCircleSweepShell(direction2));
                temp.addBullet(GetCircleSweepShell(-direction2));
                temp.addBullet(GetCircleSweepShell(direction3));
                temp.addBullet(GetCircleSweepShell(-direction3));
                temp.addBullet(GetCircleSweepShell(direction4));
                temp.addBullet(GetCircleSweepShell(-direction4));
                temp.addBullet(GetCircleSweepShell(direction5));
                temp.addBullet(GetCircleSweepShell(-direction5));
                temp.addBullet(GetCircleSweepShell(direction6));
                temp.addBullet(GetCircleSweepShell(-direction6));
                addFrame(temp);
                // The last frame's base angle is 14.5 radians past the first, about 2.3 turns.
                angle += 0.5;
            }
            start();
        }

        private Bullet GetCircleSweepShell(Vector2 direction)
        {
            Bullet temp = CreatureGame.BulletPool.GetItem();

            temp.Type = this.BulletType;
            temp.VelocityDirection = direction;
            temp.Speed = 0.5f;
            temp.ShouldTravel = true;
            // Origin is an offset from the shooter, so each shell starts two units out along its
            // own direction.
            temp.Origin = temp.VelocityDirection * 2;  
            temp.Behavior = new MovementBehaviorStraight(0, 0, direction);
            return temp;
        }
     }
}

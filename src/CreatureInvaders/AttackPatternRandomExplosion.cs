/*
 * Builds a random burst attack from pooled bullets and starts playing it once every frame has been
 * added. It makes several frames, and each frame is a cluster of bullets that share one origin but
 * get their own random headings and speeds.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders {
    class AttackPatternRandomExplosion : AttackPattern{
        const int depth = 30;
        public AttackPatternRandomExplosion(BulletType type) {
            int numFrame = XNACS1Base.RandomInt(10, 15);
            this.BulletType = type;
            for (int i = 0; i < numFrame; ++i) {
                int bulletCount = XNACS1Base.RandomInt(15, 25);
                AttackFrame frame = new AttackFrame(1);
                Vector2 dir = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                float originMulti = XNACS1Base.RandomFloat(5.0f, 10.0f);
                for (int j = 0; j < bulletCount; ++j) {
                    Bullet b = CreatureGame.BulletPool.GetItem();
                    b.Type = this.BulletType;
                    b.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                    b.Speed = XNACS1Base.RandomFloat(0.6f, 1.5f);
                    b.ShouldTravel = true;
                    // The origin is dir scaled by 5 to 10, and dir is not normalized. With dir
                    // (0.6, -0.8) and a multiplier of 5, every bullet in the frame starts at (3,
                    // -4).
                    b.Origin = dir * originMulti;
                    b.Behavior = new MovementBehaviorStraight(-0.1f, 2, b.Speed, 0.6f, new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f)));
                    frame.addBullet(b);
                }
                this.addFrame(frame);
            }
            this.start();
        }
    }
}

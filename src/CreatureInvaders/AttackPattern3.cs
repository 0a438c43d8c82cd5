/*
 * Fires paired bullets toward the target in two bursts. Eight frames each hold two pooled bullets
 * placed either side of the aim line. The first four frames fire on consecutive updates, frame 4
 * waits 20 ticks, then the last three follow on consecutive updates. Every bullet moves along the
 * same unnormalized origin-to-target vector at speed 0.6 with a straight behaviour. All sixteen
 * bullets are pooled and configured here, before any fires.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CreatureInvaders
{
    class AttackPattern3 : AttackPattern
    {
        public AttackPattern3(Vector2 target, Vector2 origin, BulletType type)
        {
            BulletType = type;

            // Every frame except aFrame4 has interval 0, so each fires on the update after the
            // previous one.
            AttackFrame aFrame0 = new AttackFrame(0);

            AttackFrame aFrame1 = new AttackFrame(0);

            AttackFrame aFrame2 = new AttackFrame(0);

            AttackFrame aFrame3 = new AttackFrame(0);

            // This is the only nonzero interval, and its 20-tick wait splits the stream into two
            // bursts of four pairs.
            AttackFrame aFrame4 = new AttackFrame(20);

            AttackFrame aFrame5 = new AttackFrame(0);

            AttackFrame aFrame6 = new AttackFrame(0);

            AttackFrame aFrame7 = new AttackFrame(0);

            double orientation = Math.Atan2(target.Y - origin.Y, target.X - origin.X);
            // vOrth is the unnormalized vector from origin to target; every bullet and behaviour
            // takes it as its direction.
            Vector2 vOrth = target - origin;

            // (y, -x) is the aim vector rotated a quarter turn clockwise, and normalizing it gives
            // a unit side vector. For example, vOrth (10,0) gives (0,-10), which becomes (0,-1).
            Vector2 vNormal = new Vector2(vOrth.Y, -vOrth.X);
            vNormal.Normalize();

            // Both bullets of every pair share vOrth for velocity and behaviour, so the two travel
            // parallel.
            Bullet bullet1 = CreatureGame.BulletPool.GetItem();
            bullet1.Type = BulletType;
            bullet1.VelocityDirection = (vOrth);
            // This Origin is a side offset; AttackPattern.update adds the shooting origin to it at
            // fire time.
            bullet1.Origin = (-vNormal);
            // 0.6 matches AttackPattern0's default speed.
            bullet1.Speed = 0.6f;
            bullet1.ShouldTravel = true;
            // This three-argument form, also used by ActionRunStraight, takes no speed bounds;
            // here it gets no speed change and no interval.
            bullet1.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet1a = CreatureGame.BulletPool.GetItem();
            bullet1a.Type = BulletType;
            bullet1a.VelocityDirection = (vOrth);
            // This is the opposite side from bullet1. In the (0,-1) example, bullet1 takes (0,1)
            // and this one takes (0,-1), one unit either side.
            bullet1a.Origin = (vNormal);
            bullet1a.Speed = 0.6f;
            bullet1a.ShouldTravel = true;
            bullet1a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            // Each frame pairs a -vNormal bullet with a +vNormal one, so both sides fire in the
            // same update.
            aFrame0.addBullet(bullet1);
            aFrame0.addBullet(bullet1a);


            // Each frame gets fresh pooled bullets, because each frame's bullet objects are added
            // to the enemy list when that frame fires.
            Bullet bullet2 = CreatureGame.BulletPool.GetItem();
            bullet2.Type = BulletType;
            bullet2.VelocityDirection = (vOrth);
            bullet2.Origin = (-vNormal);
            bullet2.Speed = 0.6f;
            bullet2.ShouldTravel = true;
            bullet2.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet2a = CreatureGame.BulletPool.GetItem();
            bullet2a.Type = BulletType;
            bullet2a.VelocityDirection = (vOrth);
            bullet2a.Origin = (vNormal);
            bullet2a.Speed = 0.6f;
            bullet2a.ShouldTravel = true;
            bullet2a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            aFrame1.addBullet(bullet2);
            aFrame1.addBullet(bullet2a);


            Bullet bullet3 = CreatureGame.BulletPool.GetItem();
            bullet3.Type = BulletType;
            bullet3.VelocityDirection = (vOrth);
            bullet3.Origin = (-vNormal);
            bullet3.Speed = 0.6f;
            bullet3.ShouldTravel = true;
            bullet3.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet3a = CreatureGame.BulletPool.GetItem();
            bullet3a.Type = BulletType;
            bullet3a.VelocityDirection = (vOrth);
            bullet3a.Origin = (vNormal);
            bullet3a.Speed = 0.6f;
            bullet3a.ShouldTravel = true;
            bullet3a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            aFrame2.addBullet(bullet3);
            aFrame2.addBullet(bullet3a);

            Bullet bullet4 = CreatureGame.BulletPool.GetItem();
            bullet4.Type = BulletType;
            bullet4.VelocityDirection = (vOrth);
            bullet4.Origin = (-vNormal);
            bullet4.Speed = 0.6f;
            bullet4.ShouldTravel = true;
            bullet4.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet4a = CreatureGame.BulletPool.GetItem();
            bullet4a.Type = BulletType;
            bullet4a.VelocityDirection = (vOrth);
            bullet4a.Origin = (vNormal);
            bullet4a.Speed = 0.6f;
            bullet4a.ShouldTravel = true;
            bullet4a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            // aFrame3 is the last frame of the first burst.
            aFrame3.addBullet(bullet4);
            aFrame3.addBullet(bullet4a);

            Bullet bullet5 = CreatureGame.BulletPool.GetItem();
            bullet5.Type = BulletType;
            bullet5.VelocityDirection = (vOrth);
            bullet5.Origin = (-vNormal);
            bullet5.Speed = 0.6f;
            bullet5.ShouldTravel = true;
            bullet5.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet5a = CreatureGame.BulletPool.GetItem();
            bullet5a.Type = BulletType;
            bullet5a.VelocityDirection = (vOrth);
            bullet5a.Origin = (vNormal);
            bullet5a.Speed = 0.6f;
            bullet5a.ShouldTravel = true;
            bullet5a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            // aFrame4 opens the second burst after its 20-tick wait.
            aFrame4.addBullet(bullet5);
            aFrame4.addBullet(bullet5a);
            Bullet bullet6 = CreatureGame.BulletPool.GetItem();
            bullet6.Type = BulletType;
            bullet6.VelocityDirection = (vOrth);
            bullet6.Origin = (-vNormal);
            bullet6.Speed = 0.6f;
            bullet6.ShouldTravel = true;
            bullet6.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet6a = CreatureGame.BulletPool.GetItem();
            bullet6a.Type = BulletType;
            bullet6a.VelocityDirection = (vOrth);
            bullet6a.Origin = (vNormal);
            bullet6a.Speed = 0.6f;
            bullet6a.ShouldTravel = true;
            bullet6a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            aFrame5.addBullet(bullet6);
            aFrame5.addBullet(bullet6a);

            Bullet bullet7 = CreatureGame.BulletPool.GetItem();
            bullet7.Type = BulletType;
            bullet7.VelocityDirection = (vOrth);
            bullet7.Origin = (-vNormal);
            bullet7.Speed = 0.6f;
            bullet7.ShouldTravel = true;
            bullet7.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet7a = CreatureGame.BulletPool.GetItem();
            bullet7a.Type = BulletType;
            bullet7a.VelocityDirection = (vOrth);
            bullet7a.Origin = (vNormal);
            bullet7a.Speed = 0.6f;
            bullet7a.ShouldTravel = true;
            bullet7a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));


            aFrame6.addBullet(bullet7);
            aFrame6.addBullet(bullet7a);
            // This is the last pair, fired by aFrame7 on the update after aFrame6.
            Bullet bullet8 = CreatureGame.BulletPool.GetItem();
            bullet8.Type = BulletType;
            bullet8.VelocityDirection = (vOrth);
            bullet8.Origin = (-vNormal);
            bullet8.Speed = 0.6f;
            bullet8.ShouldTravel = true;
            bullet8.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            Bullet bullet8a = CreatureGame.BulletPool.GetItem();
            bullet8a.Type = BulletType;
            bullet8a.VelocityDirection = (vOrth);
            bullet8a.Origin = (vNormal);
            bullet8a.Speed = 0.6f;
            bullet8a.ShouldTravel = true;
            bullet8a.Behavior = new MovementBehaviorStraight(0, 0, (vOrth));

            aFrame7.addBullet(bullet8);
            aFrame7.addBullet(bullet8a);


            // Adding frames 0 to 7 in order sets the firing order, and start supersedes the
            // interval writes made by addFrame.
            addFrame(aFrame0);
            addFrame(aFrame1);
            addFrame(aFrame2);
            addFrame(aFrame3);
            addFrame(aFrame4);
            addFrame(aFrame5);
            addFrame(aFrame6);
            addFrame(aFrame7);

            // start loads aFrame0's interval of 0, so the first pair fires on the first update.
            start();
        }

        /// <summary>
        /// Each call builds sixteen new pooled bullets aimed along the new target minus origin.
        /// </summary>
        public override AttackPattern create(Vector2 target, Vector2 origin, BulletType type)
        {
            return new AttackPattern3(target, origin, type);
        }
    }
}

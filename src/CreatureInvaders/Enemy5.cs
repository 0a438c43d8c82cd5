/*
 * Defines a roaming enemy that drifts on random headings and, on a timer, fires one of four
 * hailstone patterns built from the shared bullet pool. Each update advances both timers, then
 * move steers and damps the bounding circle that the texture follows. Then shoot either starts a
 * pattern, advances the running one from the texture's center, or clears it once it reports
 * finished, so a later timer expiry can choose again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace CreatureInvaders
{
    class Enemy5 : Enemy
    {
        /// <summary>
        /// All four are built on every use, so no pool bullet of an earlier run is fired again;
        /// dragShot and crossCharge also aim at the target's position at that moment.
        /// </summary>
        AttackPattern circleSweep, dragShot, randomExplosion, crossCharge;

        /// <summary>
        /// moveTimer gates new random headings and attackTimer gates new patterns; each is re-armed
        /// with a fresh random interval when it fires.
        /// </summary>
        protected EventTimer moveTimer, attackTimer;

        public Enemy5()
            :base()
        {
            type = 5;

            BulletType = BulletType.Hailstone;
            texture.Texture = "enemy5";
            texture.Width = 6;
            texture.Height = texture.Width;
            
            boundingCircle.Radius = texture.Width / 2;
            // move places the texture at the circle's center plus this offset, so the sprite is
            // drawn .2 above its hit circle of radius 3.
            boundingCircleOffset = new Vector2(0, .2f);

            // Health bar is centered across the play window, one unit below its top and two units
            // narrower than it, with 5000 passed as its full value.
            hp = new StatusBar(new XNACS1Rectangle(new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2, CreatureGame.PlayWindow.Max.Y - 1), CreatureGame.PlayWindow.Max.X -
                                                   CreatureGame.PlayWindow.Min.X - 2, 1), 5000, Color.Red, Color.GreenYellow);

            // Random first intervals of 20 to 120 stagger the first move and the first attack.
            moveTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));
            attackTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));

            experience = 1000;
        }

        /// <summary>
        /// Builds a trail of frames, each releasing three hailstones, with spawn points stepping
        /// along the line toward target. Each bullet's direction jitters the aim angle by up to
        /// half a radian.
        /// </summary>
        public void buildPatternDragShot(Vector2 target)
        {
            
            dragShot = new AttackPattern();
            double angle = Math.Atan2((target - boundingCircle.Center).Y, (target - boundingCircle.Center).X);
            Vector2 v = (target - boundingCircle.Center);
            v.Normalize();

            int frames = XNACS1Base.RandomInt(10, 20);
            // Spacing keeps the trail short of the target. With a distance of 28 and 10 frames,
            // each step is 28 / 14 = 2, so spawn points run from 0 to 18 along v.
            float distance = (target - boundingCircle.Center).Length() / (frames * 1.4f);
            for (int i = 0; i < frames; i++)
            {
                AttackFrame newFrame = new AttackFrame(0);

                Bullet newBullet;
                newBullet = CreatureGame.BulletPool.GetItem();
                newBullet.Type = BulletType;
                newBullet.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f)));
                newBullet.Speed = 1.2f;
                newBullet.ShouldTravel = true;
                // Origin is an offset from the enemy's center, scattered by up to one unit per
                // axis before it is pushed i steps toward the target.
                newBullet.Origin = new Vector2(XNACS1Base.RandomFloat(-1, 1), XNACS1Base.RandomFloat(-1, 1));
                newBullet.Origin += v * (i * distance);

                newBullet.Behavior = new MovementBehaviorStraight(-.1f, 2, 1.5f, .6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f))));

                Bullet newBullet2;
                newBullet2 = CreatureGame.BulletPool.GetItem();
                newBullet2.Type = BulletType;
                newBullet2.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f)));
                newBullet2.Speed = 1.2f;
                newBullet2.ShouldTravel = true;
                newBullet2.Origin = new Vector2(XNACS1Base.RandomFloat(-1, 1), XNACS1Base.RandomFloat(-1, 1));
                newBullet2.Origin += v * (i * distance);

                newBullet2.Behavior = new MovementBehaviorStraight(-.1f, 2, 1.2f, .6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f))));

                Bullet newBullet3;
                newBullet3 = CreatureGame.BulletPool.GetItem();
                newBullet3.Type = BulletType;
                newBullet3.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f)));
                newBullet3.Speed = 1.2f;
                newBullet3.ShouldTravel = true;
                newBullet3.Origin = new Vector2(XNACS1Base.RandomFloat(-1, 1), XNACS1Base.RandomFloat(-1, 1));
                newBullet3.Origin += v * (i * distance);

                newBullet3.Behavior = new MovementBehaviorStraight(-.1f, 2, 1.2f, .6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f))));

                newFrame.addBullet(newBullet);
                newFrame.addBullet(newBullet2);
                newFrame.addBullet(newBullet3);
                dragShot.addFrame(newFrame);
            }
            dragShot.start();
        }

        /// <summary>
        /// Builds one frame of three converging lines of seven hailstones, then a second frame that
        /// bursts debris from each line's spawn point; both frames are added before the pattern is
        /// started.
        /// </summary>
        public void buildPatternCrossCharge(Vector2 target)
        {
            crossCharge = new AttackPattern();
            // (tV.Y, -tV.X) is tV turned a quarter turn, so two offsets sit 10 units either side
            // of the line to the target and the third sits 5 along it. For a target straight
            // below, tV is (0,-1): midBullet starts at (-10,0), leftBullet at (10,0) and
            // rightBullet at (0,-5).
            Vector2 tV = target - boundingCircle.Center;
            tV.Normalize();

            AttackFrame newFrame = new AttackFrame(0);
            for (int i = 0; i < 7; i++)
            {
                Bullet midBullet = CreatureGame.BulletPool.GetItem();
                midBullet.Type = BulletType;
                midBullet.Origin = new Vector2(tV.Y, -tV.X) * 10;
                // Each bullet is aimed from its own spawn point at the target, so all three lines
                // meet there.
                midBullet.VelocityDirection = (target - (boundingCircle.Center + midBullet.Origin));
                // The seven bullets of a line share one spawn point. Their speeds fall from .2 at
                // i = 0 to .14 at i = 6, and the behaviour's first argument falls from 3 to 1.8,
                // so the line strings out as it flies.
                midBullet.Speed = .2f - .01f * i;
                midBullet.ShouldTravel = true;
                midBullet.Behavior = new MovementBehaviorStraight(3 - .2f * i, 10, 3, .25f, (target - (boundingCircle.Center + midBullet.Origin)));

                Bullet rightBullet = CreatureGame.BulletPool.GetItem();
                rightBullet.Type = BulletType;
                rightBullet.Origin = tV * 5;
                rightBullet.VelocityDirection = (target - (boundingCircle.Center));
                rightBullet.Speed = .2f - .01f * i;
                rightBullet.ShouldTravel = true;
                rightBullet.Behavior = new MovementBehaviorStraight(3 - .2f * i, 10, 3, .25f, target - (boundingCircle.Center));

                Bullet leftBullet = CreatureGame.BulletPool.GetItem();
                leftBullet.Type = BulletType;
                leftBullet.Origin = new Vector2(tV.Y, -tV.X) * -10;
                leftBullet.VelocityDirection = (target - (boundingCircle.Center + leftBullet.Origin));
                leftBullet.Speed = .2f - .01f * i;
                leftBullet.ShouldTravel = true;
                leftBullet.Behavior = new MovementBehaviorStraight(3 - .2f * i, 10, 3, .25f, target - (boundingCircle.Center + leftBullet.Origin));

                newFrame.addBullet(midBullet);
                newFrame.addBullet(leftBullet);
                newFrame.addBullet(rightBullet);
            }
            crossCharge.addFrame(newFrame);

            // The second frame, built with 10 where the first used 0, holds the debris bursts at
            // the same three spawn points.
            AttackFrame newFrame2 = new AttackFrame(10);
            buildDebris(new Vector2(tV.Y, -tV.X) * 10, BulletType, ref newFrame2, target - (boundingCircle.Center + new Vector2(tV.Y, -tV.X) * 10));
            buildDebris(tV * 5, BulletType, ref newFrame2, target - (boundingCircle.Center));
            buildDebris(new Vector2(tV.Y, -tV.X) * -10, BulletType, ref newFrame2, target - (boundingCircle.Center + new Vector2(tV.Y, -tV.X) * -10));
            crossCharge.addFrame(newFrame2);

            
            crossCharge.start();
        }

        /// <summary>
        /// Adds between 15 and 25 hailstones at offset, each heading within one radian of the
        /// reverse of vectorDir, with a random speed of .6 to 1.5 that is also passed to its
        /// behaviour.
        /// </summary>
        private void buildDebris(Vector2 offset, BulletType type, ref AttackFrame newFrame, Vector2 vectorDir)
        {
            // Adding pi reverses the line's heading, so the debris flies back the way its line
            // came.
            double angle = Math.Atan2(vectorDir.Y, vectorDir.X) + Math.PI;

            int count = XNACS1Base.RandomInt(15, 25);
            for (int i = 0; i < count; i++)
            {
                Bullet newBullet = CreatureGame.BulletPool.GetItem();
                newBullet.Type = BulletType;
                newBullet.Origin = offset;
                newBullet.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-1, 1)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-1, 1)));
                newBullet.Speed = XNACS1Base.RandomFloat(.6f, 1.5f);
                newBullet.ShouldTravel = true;

                newBullet.Behavior = new MovementBehaviorStraight(-.1f, 2, newBullet.Speed, .6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-1, 1)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-1, 1))));

                newFrame.addBullet(newBullet);
            }
        }

        public override void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash)
        {
            moveTimer.incrementTimer();
            attackTimer.incrementTimer();

            move();
            shoot(target, ref enemyBulletList, ref attackPatternHash);
        }
               
        /// <summary>
        /// When the enemy has slowed below .5 while outside the play bounds or within 20 units of
        /// the world's bottom, it is sent back toward the world's center, within half a radian.
        /// Otherwise it takes a random heading whenever moveTimer expires; both branches reset the
        /// timer.
        /// </summary>
        public void move()
        {
            if (boundingCircle.Speed < .5 && ( outOfPlayBounds() || texture.CenterY < XNACS1Base.World.WorldMin.Y + 20))
            {
                Vector2 direction = (XNACS1Base.World.WorldMax + XNACS1Base.World.WorldMin) / 2 - boundingCircle.Center;
                double angle = Math.Atan2(direction.Y, direction.X);

                moveTimer.Interval = XNACS1Base.RandomInt(20, 120);
                boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-.5f, .5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-.5f, .5f)));
                boundingCircle.Speed = XNACS1Base.RandomFloat(.5f, 1);
                moveTimer.reset();
            }
            else if (moveTimer.time >= moveTimer.Interval)
            {
                moveTimer.Interval = XNACS1Base.RandomInt(20, 120);
                boundingCircle.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1, 1), XNACS1Base.RandomFloat(-1, 1));
                boundingCircle.Speed = XNACS1Base.RandomFloat(.5f, 1);
                moveTimer.reset();
            }

            texture.Center = boundingCircle.Center + boundingCircleOffset;
            // Speed decays 5% per update, so a speed of 1 drops below .5 after 14 updates (0.95^14
            // ≈ 0.488), which lets the steer-back branch fire again.
            boundingCircle.Speed *= .95f;
        }

        /// <summary>
        /// Runs one pattern at a time. A null attackPattern waits for attackTimer while inside the
        /// play bounds, a running one fires into enemyBulletList, and a finished one is cleared,
        /// which costs one update before the next choice.
        /// </summary>
        public void shoot(Vector2 target, ref List<Bullet> enemyBulletList, ref AttackPatternHash attackPatternHash)
        {
            if (attackPattern == null)
            {
                if (!outOfPlayBounds() && attackTimer.time >= attackTimer.Interval)
                {
                    // The next gap of 30 to 70 is drawn and counted from when this pattern starts,
                    // not from when it ends.
                    attackTimer.Interval = XNACS1Base.RandomInt(30, 70);
                    attackTimer.reset();

                    // Cases 1 to 4 each build a fresh pattern; any other value leaves
                    // attackPattern null until the next timer expiry.
                    int newPattern = XNACS1Base.RandomInt(1, 5);
                    switch (newPattern)
                    {
                        case 1:
                            // A fired bullet goes back to the pool and may be handed to another
                            // owner, so circleSweep and randomExplosion are built each time, and
                            // start themselves as the other patterns do.
                            circleSweep = new AttackPatternCircleSweep(BulletType.Hailstone);
                            attackPattern = circleSweep;
                            break;
                        case 2:
                            buildPatternDragShot(target);
                            attackPattern = dragShot;
                            break;
                        case 3:
                            randomExplosion = new AttackPatternRandomExplosion(BulletType.Hailstone);
                            attackPattern = randomExplosion;
                            break;
                        case 4:
                            buildPatternCrossCharge(target);
                            attackPattern = crossCharge;
                            break;
                    }
                }
            }
            else if (!attackPattern.Finished)
            {
                attackPattern.update(texture.Center, enemyBulletList);
            }
            else
            {
                attackPattern = null;
            }
        }

        /// <summary>
        /// Returns a new instance with its own timers and health bar rather than sharing this one's
        /// state.
        /// </summary>
        public override Enemy create()
        {
            return new Enemy5();
        }
    }
}

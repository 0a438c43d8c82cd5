/*
 * Moves this enemy sideways across the play window along a sine curve and fires one of five bullet
 * patterns at a time. Each update moves it, then lets shoot either advance the running
 * AttackPattern or, when none is running and attackTimer has run out, roll a new one. After that
 * it flips direction at the window edges and re-aligns the sprite. The pattern builders take every
 * bullet from CreatureGame.BulletPool up front, so a whole pattern is laid out before its first
 * frame plays. prevPosition, saved at the end of each update, is what move compares against to
 * pick the facing texture.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    class Enemy10 : Enemy
    {
        private AttackPattern circleSweep;
        private AttackPattern verticalShot;
        private AttackPattern aimedShot;
        /// <summary>
        /// Counts updates between patterns. It keeps ticking while a pattern runs and is reset only
        /// when a new one starts, so a pattern that outlasts the next Interval is followed by
        /// another as soon as it finishes.
        /// </summary>
        protected EventTimer attackTimer;
        /// <summary>
        /// Number of aimed shots fired in the current pattern-3 burst; shoot stops starting new
        /// aimed shots once it reaches 40.
        /// </summary>
        int patternCount;
        /// <summary>
        /// Number of the pattern last rolled in shoot. It starts at 1 so the aimed-shot burst at
        /// the top of shoot cannot fire before a real roll of 3.
        /// </summary>
        int randomAttackPattern;
        private AttackPattern dragShot;

        //For movement
        private float mPeriods;
        /// <summary>
        /// Height of the swing above and below the baseline, drawn once per enemy.
        /// </summary>
        private float mAmplitude;
        /// <summary>
        /// Spawn point; only its Y is read afterwards, as the baseline of the sine path.
        /// </summary>
        private Vector2 mInitPos;
        /// <summary>
        /// Radians of sine phase per world unit of X, chosen so that mPeriods full waves fit across
        /// the world width.
        /// </summary>
        private float mFrequencyScale;
        /// <summary>
        /// +1 moves right and -1 moves left; update flips it when the bounding circle crosses a
        /// window edge.
        /// </summary>
        private int direction;
        /// <summary>
        /// Center as it was at the end of the previous update; move compares it with the new center
        /// to choose the facing texture.
        /// </summary>
        private Vector2 prevPosition;
        
        public Enemy10()
        {
            type = 10;
            BulletType = BulletType.SoccerBall;
            texture.Texture = "enemy10_1";
            texture.Width = 5.0f;
            texture.Height = texture.Width;
            boundingCircle.Radius = (texture.Width / 2.0f);
            // Health bar laid across the top of the play window: centered horizontally, 1 unit
            // below the top edge, 2 units narrower than the window, 1 unit tall, holding 20000
            // points.
            hp = new StatusBar(new XNACS1Rectangle(new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2, CreatureGame.PlayWindow.Max.Y - 1), CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X - 2, 1), 20000, Color.Red, Color.GreenYellow);
            attackTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));
            experience = 10000;

            // Starts on the left edge of the play window at 70% of its height. Because direction
            // starts at 1, it first travels rightwards.
            boundingCircle.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + ((CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.7f));

            //Movement
            mPeriods = 4;
            // Must come after mPeriods is set, since it reads it. With mPeriods = 4 and a world
            // width of 100, the scale is 8π / 100, about 0.251 rad per unit.
            ComputeFrequencyScale();
            // For example, with the play window top at Y = 60, the amplitude falls between 10.8
            // and 13.2.
            mAmplitude = XNACS1Base.RandomFloat((CreatureGame.PlayWindow.Max.Y * 0.18f), (CreatureGame.PlayWindow.Max.Y * 0.22f));
            mInitPos = boundingCircle.Center;
            direction = 1;

            prevPosition = mInitPos;
            patternCount = 0;
            randomAttackPattern = 1;
            circleSweep = new AttackPatternCircleSweep(BulletType);
        }

        /// <summary>
        /// Builds a 60-frame pattern in which each frame emits one bullet along -Y and one along
        /// +Y, each spawned 2 units from the enemy in its own direction, giving two opposing
        /// streams. All 120 bullets are taken from the pool here, before the pattern plays.
        /// </summary>
        public void buildVerticalShot()
        {
            verticalShot = new AttackPattern();

            for (int i = 0; i < 60; i++)
            {
                AttackFrame attackFrame = new AttackFrame(2);
                Bullet bullet = CreatureGame.BulletPool.GetItem();
                bullet.Type = BulletType;
                bullet.VelocityDirection = new Vector2(0.0f, -1.0f);
                bullet.Speed = 0.07f;
                bullet.ShouldTravel = true;
                bullet.Origin = bullet.VelocityDirection * 2.0f;
                bullet.Behavior = new MovementBehaviorStraight(0.01f, 1, bullet.VelocityDirection);
                attackFrame.addBullet(bullet);

                Bullet bullet2 = CreatureGame.BulletPool.GetItem();
                bullet2.Type = BulletType;
                bullet2.VelocityDirection = new Vector2(0.0f, 1.0f);
                bullet2.Speed = 0.07f;
                bullet2.ShouldTravel = true;
                bullet2.Origin = bullet2.VelocityDirection * 2.0f;
                bullet2.Behavior = new MovementBehaviorStraight(0.01f, 1, bullet2.VelocityDirection);
                attackFrame.addBullet(bullet2);

                verticalShot.addFrame(attackFrame);
            }

            verticalShot.start();

        }

        /// <summary>
        /// Builds a trail of 10 to 20 frames of three bullets each, laid along the line from the
        /// enemy toward target. Frame i spawns its bullets at i * gap along that line, plus a
        /// random offset of up to 1 unit on each axis. Each bullet's launch direction and behavior
        /// direction are the aim angle perturbed by up to 0.5 rad.
        /// </summary>
        public void buildPatternDragShot(Vector2 target)
        {
            double angleOfRotation;
            int length;
            float gap;
            AttackFrame attackFrame;
            Bullet bullet;
            Bullet bullet2;
            Bullet bullet3;
            Vector2 dir;
            dragShot = new AttackPattern();
            angleOfRotation = Math.Atan2((target - boundingCircle.Center).Y, (target - boundingCircle.Center).X);
            dir = target - boundingCircle.Center;
            dir.Normalize();

            length = XNACS1Base.RandomInt(10, 20);
            // Spacing along the aim line. With the target 56 units away and length 10, gap is 56 /
            // 14 = 4, so frames start at 0, 4, … 36 units out. The trail reaches (length - 1) /
            // (1.4 * length) of the distance, short of the target.
            gap = (target - boundingCircle.Center).Length() / (length * 1.4f);

            
            for (int i = 0; i < length; i++)
            {
                attackFrame = new AttackFrame(0);

                //Bullet configuration
                bullet = CreatureGame.BulletPool.GetItem();
                bullet.Type = BulletType;
                // Cosine and sine each get their own random offset in [-0.5, 0.5], so both the
                // angle and the length of the vector vary a little.
                bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                bullet.Speed = 1.2f;
                bullet.ShouldTravel = true;
                bullet.Origin = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                bullet.Origin += (dir * (i * gap));
                // This first bullet's behavior uses 1.5 where the other two use 1.2; every other
                // setting of the three matches.
                bullet.Behavior = new MovementBehaviorStraight(-0.1f, 2, 1.5f, 0.6f, new Vector2((float)Math.Cos(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f))));

                bullet2 = CreatureGame.BulletPool.GetItem();
                bullet2.Type = BulletType;
                bullet2.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                bullet2.Speed = 1.2f;
                bullet2.ShouldTravel = true;
                bullet2.Origin = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                bullet2.Origin += (dir * (i * gap));
                bullet2.Behavior = new MovementBehaviorStraight(-0.1f, 2, 1.2f, 0.6f, new Vector2((float)Math.Cos(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f))));


                bullet3 = CreatureGame.BulletPool.GetItem();
                bullet3.Type = BulletType;
                bullet3.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                bullet3.Speed = 1.2f;
                bullet3.ShouldTravel = true;
                bullet3.Origin = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                bullet3.Origin += (dir * (i * gap));
                bullet3.Behavior = new MovementBehaviorStraight(-0.1f, 2, 1.2f, 0.6f, new Vector2((float)Math.Cos(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angleOfRotation + XNACS1Base.RandomFloat(-0.5f, 0.5f))));


                attackFrame.addBullet(bullet);
                attackFrame.addBullet(bullet2);
                attackFrame.addBullet(bullet3);
                dragShot.addFrame(attackFrame);
            }

            dragShot.start();
        }

        /// <summary>
        /// Runs once per frame, and the order matters. The timer ticks before shoot tests it. move
        /// runs before the edge checks, so a crossing is caught in the same frame and the flipped
        /// direction applies from the next move. prevPosition is saved last so the next move can
        /// compare against this frame's position.
        /// </summary>
        public override void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash)
        {
            attackTimer.incrementTimer();
            move();
            shoot(target, ref enemyBulletList, ref attackPatternHash);

            //Movement
            if (boundingCircle.CenterX - boundingCircle.Radius < CreatureGame.PlayWindow.Min.X)
            {
                direction = 1;
            }
            if (boundingCircle.CenterX + boundingCircle.Radius > CreatureGame.PlayWindow.Max.X)
            {
                direction = -1;
            }

            // shoot ran before this line, so any pattern it advanced this frame was anchored at
            // the sprite position left by the previous update.
            texture.Center = boundingCircle.Center + boundingCircleOffset;
            prevPosition = boundingCircle.Center;
        }

        /// <summary>
        /// Scales X so that mPeriods full sine cycles span the world width.
        /// </summary>
        private void ComputeFrequencyScale()
        {
            mFrequencyScale = mPeriods * 2 * (float)Math.PI / XNACS1Base.World.WorldDimension.X;
        }

        private float GetYValue(float x)
        {
            return mAmplitude * (float)Math.Sin(x * mFrequencyScale);
        }

        /// <summary>
        /// Steps 0.7 units horizontally, then places Y on the sine curve evaluated at the new X.
        /// Height therefore depends only on horizontal position, and the enemy retraces the same
        /// curve when direction reverses.
        /// </summary>
        public void move()
        {
            boundingCircle.ShouldTravel = false;
            boundingCircle.CenterX += (0.7f * direction);
            // Example: with mAmplitude 12 and mFrequencyScale 0.251, X = 6.25 gives a phase of
            // about π/2, so Y sits 12 units above the baseline.
            boundingCircle.CenterY = mInitPos.Y + GetYValue(boundingCircle.CenterX);
            // Moving right or standing still uses enemy10_1; moving left uses enemy10_2.
            if (prevPosition.X <= boundingCircle.Center.X)
            {
                texture.Texture = "enemy10_1";
            }
            else
            {
                texture.Texture = "enemy10_2";
            }
        }

        /// <summary>
        /// Advances the active pattern or, when none is active, starts a new one once the enemy is
        /// inside the play bounds and attackTimer has run out.
        /// </summary>
        public void shoot(Vector2 target, ref List<Bullet> enemyBulletList, ref AttackPatternHash attackPatternHash)
        {
            // While pattern 3 is the current roll and fewer than 40 shots have fired, each call
            // replaces attackPattern with a fresh AttackPattern0 aimed from the current center at
            // the current target. Case 3 below fires shot 1, and this block fires shots 2 through
            // 40 on the next 39 calls. After that, the last shot runs until it finishes.
            if (randomAttackPattern == 3 && patternCount < 40)
            {
                patternCount++;
                aimedShot = new AttackPattern0(target, boundingCircle.Center, BulletType.SoccerBall, 1.2f);
                attackPattern = aimedShot;
                attackPattern.start();
            }
            //Attack pattern
            if (attackPattern == null)
            {
                if (!outOfPlayBounds() && attackTimer.time >= attackTimer.Interval)
                {
                    // The next interval is measured from this pattern's start, since the timer is
                    // reset here and keeps counting while the pattern runs.
                    attackTimer.Interval = XNACS1Base.RandomInt(30, 70);
                    attackTimer.reset();
                    // Cleared so a new roll of 3 begins a fresh 40-shot burst.
                    patternCount = 0;
                    // Cases 1 through 5 each start one pattern. Any other value matches no case,
                    // leaving attackPattern null until the freshly reset timer runs out again.
                    randomAttackPattern = XNACS1Base.RandomInt(1, 6);
                    switch (randomAttackPattern)
                    {
                        case 1:
                            circleSweep = new AttackPatternCircleSweep(BulletType.SoccerBall);
                            attackPattern = circleSweep;
                            attackPattern.start();
                            break;
                        case 2:
                            buildVerticalShot();
                            attackPattern = verticalShot;
                            attackPattern.start();
                            break;
                        case 3:
                            patternCount++;
                            aimedShot = new AttackPattern0(target, boundingCircle.Center, BulletType.SoccerBall, 1.2f);
                            attackPattern = aimedShot;
                            attackPattern.start();
                            break;
                        case 4:
                            attackPattern = new AttackPatternRandomExplosion(BulletType.SoccerBall);
                            attackPattern.start();
                            break;
                        case 5:
                            buildPatternDragShot(target);
                            attackPattern = dragShot;
                            attackPattern.start();
                            break;
                    }
                }
            }
            else
            {
                //attackPattern is active
                if (!attackPattern.Finished)
                {
                    attackPattern.update(texture.Center, enemyBulletList);
                }
                else
                {
                    // Dropping the finished pattern lets a later call roll a new one once the
                    // timer allows.
                    attackPattern = null;
                }
            }

        }

        /// <summary>
        /// Returns a new Enemy10, so each instance gets its own random timer, amplitude and
        /// patterns.
        /// </summary>
        public override Enemy create()
        {
            return new Enemy10();
        }
    }
}

/*
 * A boss enemy that slides across the play window along a sine path and fires one bullet pattern
 * at a time. Each update call advances the attack timer, moves the boss, runs the attack logic,
 * turns it around at the play window's side edges and then moves the texture to the new position.
 * Attack state lives in the inherited attackPattern field. While it is null, shoot waits for
 * attackTimer to elapse and then picks a pattern. While it is set, shoot advances it until it
 * reports Finished and then clears it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace testShooterv1 {
    class Enemy10:Enemy {

        AttackPattern circleSweep;
        AttackPattern verticalShot;
        AttackPattern aimedShot;
        /// <summary>
        /// Advanced once per update call; shoot compares its time with Interval and resets it, with
        /// a new random interval, each time it picks a pattern.
        /// </summary>
        protected EventTimer attackTimer;

        /// <summary>
        /// Number of aimed patterns built in the current aimed burst; it only counts up while
        /// randomAttackPattern is 3.
        /// </summary>
        int patternCount;
        /// <summary>
        /// Last pattern number picked in shoot. Starting at 1 keeps the aimed-burst block in shoot
        /// idle until pattern 3 is actually picked.
        /// </summary>
        int randomAttackPattern;
        AttackPattern dragShot;
        float mPeriods;
        float mAmplitude;
        /// <summary>
        /// Position at construction. Only its Y is used afterwards, as the baseline that the sine
        /// offset is added to.
        /// </summary>
        Vector2 mInitPos;
        float mFrequencyScale;
        /// <summary>
        /// +1 moves right and -1 moves left; update flips it at the play window's edges.
        /// </summary>
        int direction;
        /// <summary>
        /// Center saved at the end of the previous update call. move compares it with the new X to
        /// pick the facing texture.
        /// </summary>
        Vector2 prevPosition;
        public Enemy10() {
            type = 10;
            BulletType = BulletType.SoccerBall;
			
            texture.Texture = "enemy10_1";
            texture.Width = 5f;
            texture.Height = texture.Width;
            boundingCircle.Radius = texture.Width / 2f;
            Vector2 hpPos = new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X)/2f, CreatureGame.PlayWindow.Max.Y - 1);
            // The health bar spans the play window's width less 1 unit on each side and sits 1
            // unit below the top, with 20000 passed as its value.
            hp = new StatusBar(new XNACS1Rectangle(hpPos, CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X - 2, 1), 20000, Color.Red, Color.GreenYellow);
            attackTimer = new EventTimer(XNACS1Base.RandomInt(20,120));
            experience = 10000;

            // Starts with its center on the play window's left edge at 70% of the height. Because
            // direction is 1, the left-edge check in update keeps it heading right.
            boundingCircle.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.7f);
            mPeriods = 4;
            // Has to follow the mPeriods assignment, because the scale is computed from it.
            ComputeFrequencyScale();
            // Peak height of the wave, picked at random between 18% and 22% of the play window's
            // top Y, so each boss instance follows a slightly different curve.
            mAmplitude = XNACS1Base.RandomFloat(CreatureGame.PlayWindow.Max.Y * 0.18f, CreatureGame.PlayWindow.Max.Y * 0.22f);
            mInitPos = boundingCircle.Center;
            direction = 1;
            prevPosition = mInitPos;

            patternCount = 0;
            randomAttackPattern = 1;
            circleSweep = new AttackPatternCircleSweep(BulletType);
        }


        public void buildVerticalShot() {
            verticalShot = new AttackPattern();

            // Builds 60 frames, each pairing a downward bullet with an upward one, so one build
            // takes 120 bullets from the pool.
            for (int i=0; i<60; i++) {
                AttackFrame firstFrame = new AttackFrame(2);

                Bullet b1 = CreatureGame.BulletPool.GetItem();
                b1.Type = this.BulletType;
                b1.VelocityDirection = new Vector2(0, -1);
                // A speed of 0.07 is much slower than the 1.2 used by the aimed and drag patterns.
                b1.Speed = 0.07f;
                b1.ShouldTravel = true;
                b1.Origin = b1.VelocityDirection * 2;
                b1.Behavior = new MovementBehaviorStraight(0.01f, 1, b1.VelocityDirection);
                firstFrame.addBullet(b1);

                Bullet b2 = CreatureGame.BulletPool.GetItem();
                b2.Type = this.BulletType;
                b2.VelocityDirection = new Vector2(0, 1);
                b2.Speed = 0.07f;
                b2.ShouldTravel = true;
                // Each bullet starts 2 units out along its own direction, so this one starts
                // above the boss.
                b2.Origin = b2.VelocityDirection * 2;
                b2.Behavior = new MovementBehaviorStraight(0.01f, 1, b2.VelocityDirection);
                firstFrame.addBullet(b2);

                verticalShot.addFrame(firstFrame);
            }

            verticalShot.start();
        }



        public void buildPatternDragShot(Vector2 target) {
            dragShot = new AttackPattern();

            // Angle in radians from the boss center to the target. Each bullet heading below is
            // this angle plus a random offset of up to 0.5 either way.
            double angle = Math.Atan2((target - boundingCircle.Center).Y, (target - boundingCircle.Center).X);
            Vector2 dir = target - boundingCircle.Center;
            dir.Normalize();
            int frames = XNACS1Base.RandomInt(10, 20);
            // Sets the spacing of frame origins along dir. For a target 42 units away and 15
            // frames, the spacing is 42 / 21 = 2, so origins run from 0 to 28 units, about two
            // thirds of the way to the target.
            float interFrameDistance = (target - boundingCircle.Center).Length() / (frames * 1.4f);
            for (int i = 0; i < frames; i++) {
                AttackFrame frame = new AttackFrame(0);

                Bullet b1 = CreatureGame.BulletPool.GetItem();
                b1.Type = this.BulletType;
                b1.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                b1.Speed = 1.2f;
                b1.ShouldTravel = true;
                // Each origin is first jittered by up to 1 unit in x and y, then pushed along dir
                // by this frame's share of the distance.
                b1.Origin = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                b1.Origin += dir * (i * interFrameDistance);
                // b1's behavior differs from that of b2 and b3 only in the third argument, 1.5
                // instead of 1.2.
                b1.Behavior = new MovementBehaviorStraight(-0.1f, 2, 1.5f, 0.6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f))));

                Bullet b2 = CreatureGame.BulletPool.GetItem();
                b2.Type = this.BulletType;
                b2.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                b2.Speed = 1.2f;
                b2.ShouldTravel = true;
                b2.Origin = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                b2.Origin += dir * (i * interFrameDistance);
                b2.Behavior = new MovementBehaviorStraight(-0.1f, 2, 1.2f, 0.6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f))));

                Bullet b3 = CreatureGame.BulletPool.GetItem();
                b3.Type = this.BulletType;
                b3.VelocityDirection = new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                b3.Speed = 1.2f;
                b3.ShouldTravel = true;
                b3.Origin = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                b3.Origin += dir * (i * interFrameDistance);
                b3.Behavior = new MovementBehaviorStraight(-0.1f, 2, 1.2f, 0.6f, new Vector2((float)Math.Cos(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(angle + XNACS1Base.RandomFloat(-0.5f, 0.5f))));

                // All three bullets in a frame share that frame's offset along dir and differ only
                // in their jitter and headings.
                frame.addBullet(b1);
                frame.addBullet(b2);
                frame.addBullet(b3);

                dragShot.addFrame(frame);
            }

            dragShot.start();
        }

        public override void update(Vector2 target, ref System.Collections.Generic.List<Bullet> enemyBulletList, System.Collections.Generic.List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash) {
            // Order matters. move reads prevPosition from the previous call, and prevPosition is
            // only refreshed at the end of this method.
            attackTimer.incrementTimer();

            move();
            shoot(target, ref enemyBulletList, ref attackPatternHash);

			// The edge check runs after move, so the boss can pass an edge by up to 0.7 units for
			// one call before direction flips.
			if (boundingCircle.CenterX - boundingCircle.Radius < CreatureGame.PlayWindow.Min.X) {
				direction = 1;
			}

			if (boundingCircle.CenterX + boundingCircle.Radius > CreatureGame.PlayWindow.Max.X) {
				direction = -1;
			}

			// The texture is moved after shoot, so the pattern update inside shoot is driven from
			// the previous call's texture position.
			texture.Center = boundingCircle.Center + boundingCircleOffset;

            prevPosition = boundingCircle.Center;
        }




        void ComputeFrequencyScale() {
            // Scales x so the sine completes mPeriods cycles across the world width. With 4
            // periods and a world 100 units wide, the scale is 8π / 100 ≈ 0.251, which gives one
            // cycle every 25 units.
            mFrequencyScale = mPeriods * 2 * (float)Math.PI / XNACS1Base.World.WorldDimension.X;
        }

        float GetYValue(float x) {
            // With the example scale, x = 6.25 gives sin(π/2) = 1, which puts the boss a full
            // amplitude above mInitPos.Y.
            return mAmplitude * (float)Math.Sin(x * mFrequencyScale);
        }

        public void move() {
            // Travel is switched off so that only this method sets the position.
            boundingCircle.ShouldTravel = false;
            boundingCircle.CenterX += 0.7f * direction;
			// Y depends on the absolute X rather than on time, so the boss traces the same curve
			// in both directions.
			boundingCircle.CenterY = mInitPos.Y + GetYValue(boundingCircle.CenterX);
            
            // Moving right or standing still shows enemy10_1; moving left shows enemy10_2.
            if (prevPosition.X <= boundingCircle.Center.X)
				texture.Texture = "enemy10_1";
			else
				texture.Texture = "enemy10_2";
        }

        public void shoot(Vector2 target, ref System.Collections.Generic.List<Bullet> enemyBulletList, ref AttackPatternHash attackPatternHash) {
			// Aimed burst. Case 3 sets patternCount to 1, and this block then raises it once per
			// call up to 40. Each call it replaces attackPattern with a new aimed pattern built
			// from the current target and boss center. In the call that picks case 3, this block
			// has already been passed.
			if (randomAttackPattern == 3 && patternCount < 40) {
				patternCount++;
				aimedShot = new AttackPattern0(target, boundingCircle.Center, BulletType.SoccerBall, 1.2f);
                attackPattern = aimedShot;
				attackPattern.start();
			}
			if (attackPattern == null) {
				// A new pattern starts only when none is running, the boss is inside the play
				// bounds and the timer has reached its interval.
				if (!outOfPlayBounds() && attackTimer.time >= attackTimer.Interval) {
					attackTimer.Interval = XNACS1Base.RandomInt(30, 70);
					attackTimer.reset();

					patternCount = 0;
					// Only the values 1 to 5 start a pattern. Any other value leaves attackPattern
					// null until the timer elapses again.
					randomAttackPattern = XNACS1Base.RandomInt(1, 6);

					switch(randomAttackPattern) {
						case 1: circleSweep = new AttackPatternCircleSweep(BulletType.SoccerBall);
								attackPattern = circleSweep;
								attackPattern.start();
								break;

						case 2: buildVerticalShot();
								attackPattern = verticalShot;
								attackPattern.start();
								break;

						case 3: patternCount++;
								aimedShot = new AttackPattern0(target, boundingCircle.Center, BulletType.SoccerBall, 1.2f);
                                attackPattern = aimedShot;
								attackPattern.start();
								break;

						case 4: attackPattern = new AttackPatternRandomExplosion(BulletType.SoccerBall);
								attackPattern.start();
								break;

						case 5: buildPatternDragShot(target);
                                attackPattern = dragShot;
								attackPattern.start();
								break;
					}
				}
			} else {
				if (!attackPattern.Finished) {
					attackPattern.update(texture.Center, enemyBulletList);
				} else {
					// Clearing the pattern lets the next call fall into the selection branch
					// above.
					attackPattern = null;
				}
			}
        }

        public override Enemy create() {
            // Returns a fresh boss with its own random timer and amplitude; nothing is copied from
            // this instance.
            return new Enemy10();
        }
    }
}

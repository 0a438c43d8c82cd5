/*
 * Defines enemy type 9, a drifting shooter with 2000 HP whose health bar spans the top of the play
 * window and which gives no experience. Each update advances two timers, then move steers the
 * bounding circle and drags the texture along with it. shoot then runs at most one attack pattern
 * at a time. EnemyHash keeps one hidden instance and calls create on it to get fresh copies.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
namespace CreatureInvaders
{
    class Enemy9 : Enemy
    {
        
        protected EventTimer moveTimer, attackTimer;
        public Enemy9()
        {
            
            this.type = 9;
            this.BulletType = BulletType.SteelBall;
            this.texture.Texture = "enemy0";
            this.texture.Width = 5;
            this.texture.Height = texture.Width;
            this.boundingCircle.Radius = this.texture.Width / 2;
            this.boundingCircleOffset = new Vector2(0f, 0.2f);//move the bound circle up because you aim at the heard
            // The HP bar is centered one unit below the play window's top. It is two units
            // narrower than the play window, one unit tall, and holds 2000 HP.
            this.hp = new StatusBar(new XNACS1Rectangle(new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2, CreatureGame.PlayWindow.Max.Y - 1), CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X - 2, 1), 2000, Color.Red, Color.GreenYellow);
            this.moveTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));
            this.attackTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));
            // With zero experience, defeating this enemy adds nothing to the player's experience
            // or experience bar in CreatureGame.
            experience = 0;
        }

        public override void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash)
        {
            moveTimer.incrementTimer();
            attackTimer.incrementTimer();
            move();
            shoot(target, ref enemyBulletList, ref attackPatternHash);
        }

        public void move()
        {
            bool redirected = false;
            // Recentering is considered only once the enemy has slowed below 0.5, so a move in
            // progress is not replaced while it is still fast.
            if (this.boundingCircle.Speed < 0.5)
            {
                if (this.outOfPlayBounds() || this.texture.CenterY < XNACS1Base.World.WorldMin.Y + 20)
                {
                    double targetAngle;
                    // When the enemy is out of bounds or within 20 units of the world's bottom, it
                    // heads back toward the world center. The cosine and sine terms get separate
                    // random offsets of up to 0.5 radians, so the direction is only roughly aimed
                    // and is not unit length.
                    Vector2 bringBackToCenter = (XNACS1Base.World.WorldMax + XNACS1Base.World.WorldMin) / 2 - boundingCircle.Center;
                    targetAngle = Math.Atan2(bringBackToCenter.Y, bringBackToCenter.X);
                    moveTimer.Interval = XNACS1Base.RandomInt(20, 120);
                    boundingCircle.VelocityDirection = new Vector2((float)Math.Cos(targetAngle + XNACS1Base.RandomFloat(-0.5f, 0.5f)), (float)Math.Sin(targetAngle + XNACS1Base.RandomFloat(-0.5f, 0.5f)));
                    boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 1.0f);
                    moveTimer.reset();
                    // redirected stops the random wander below from overwriting this heading in
                    // the same frame.
                    redirected = true;
                }
            }
            if (!redirected && moveTimer.time >= moveTimer.Interval)
            {
                moveTimer.Interval = XNACS1Base.RandomInt(20, 120);
                // A random wander direction, with each component in [-1, 1] and a speed of 0.5 to
                // 1.0.
                boundingCircle.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1.0f, 1.0f), XNACS1Base.RandomFloat(-1.0f, 1.0f));
                boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 1.0f);
                moveTimer.reset();
            }
            // The sprite sits 0.2 units above the bounding circle's center.
            texture.Center = boundingCircle.Center + boundingCircleOffset;
            // Speed decays 5% each frame, so a speed of 1.0 falls below 0.5 after 14 frames, which
            // allows recentering again.
            boundingCircle.Speed *= 0.95f;
        }

        public void shoot(Vector2 target, ref List<Bullet> enemyBulletList, ref AttackPatternHash attackPatternHash)
        {
            
            // Only one pattern runs at a time. A new one is picked only on screen, and only after
            // the current one is cleared.
            if (attackPattern == null)
            {
                // attackTimer keeps running while a pattern plays. If a pattern lasts longer than
                // the new 30–70 interval, another one starts on the frame after it is cleared.
                if (!this.outOfPlayBounds() && attackTimer.time >= attackTimer.Interval)
                {
                    attackTimer.Interval = XNACS1Base.RandomInt(30, 70);
                    attackTimer.reset();
                    int randomPattern = XNACS1Base.RandomInt(0, 5);
                    switch (randomPattern)
                    {
                        case 0:
                            // Each pattern gets the target and this enemy's position at the moment
                            // it starts.
                            attackPattern = new AttackPattern0(target, this.boundingCircle.Center, this.bulletType);
                            attackPattern.start();
                            break;
                        case 1:
                            attackPattern = new AttackPattern1(target, this.boundingCircle.Center, this.bulletType);
                            attackPattern.start();
                            break;
                        case 2:
                            attackPattern = new AttackPattern2(target, this.boundingCircle.Center, this.bulletType);
                            attackPattern.start();
                            break;
                        case 3:
                            attackPattern = new AttackPattern3(target, this.boundingCircle.Center, this.bulletType);
                            attackPattern.start();
                            break;
                        case 4:
                            attackPattern = new AttackPattern4(target, this.boundingCircle.Center, this.bulletType);
                            attackPattern.start();
                            break;
                    }
                }
            }
            else
            {
                if (!attackPattern.Finished)
                {
                    // Each frame the running pattern is given the texture center rather than the
                    // bounding circle's. It also gets the list passed into update, which in
                    // CreatureGame is the staged enemyBulletsToAddList.
                    attackPattern.update(texture.Center, enemyBulletList);

                }
                else
                {
                    // Clearing takes its own frame, so the earliest a new pattern can start is the
                    // next frame.
                    attackPattern = null;
                }
            }
        }
        /// <summary>
        /// EnemyHash.createIt calls this on its stored instance to get a new Enemy9 with fresh
        /// random timers.
        /// </summary>
        public override Enemy create()
        {
            return new Enemy9();
        }
    }
}

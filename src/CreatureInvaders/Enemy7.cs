/*
 * Drives this enemy through Action objects that alternate between idle wandering and one of four
 * attacks, switching to a flee action once fleeInterval updates have passed. Each attack builder
 * first creates an Action whose MovementPattern either moves to a chosen spot and stops, or lunges
 * toward the target and backs off. It then builds the matching AttackPattern from pooled Feather
 * or WaterBlade bullets and attaches it to that Action. update picks the next Action whenever
 * actionTimer runs out. Every frame it hands the current Action the bounding circle and texture by
 * reference to move and fire, then re-aligns the sprite with its offset.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    class Enemy7 : Enemy
    {
        /// <summary>
        /// Each attack is kept as an Action plus its AttackPattern; both are rebuilt every time
        /// that attack is chosen, drawing fresh bullets from the pool.
        /// </summary>
        private AttackPattern attackWingShotLeft;
        private Action actionWingShotLeft;
        private AttackPattern attackWingShotRight;
        private Action actionWingShotRight;
        private AttackPattern attackWingShotBoth;
        private Action actionWingShotBoth;
        private AttackPattern attackStraightShot;
        private Action actionStraightShot;
        /// <summary>
        /// True while the idle wander action is current. update uses it to alternate idle and
        /// attack choices, so two attacks never run back to back.
        /// </summary>
        private bool idling;
        /// <summary>
        /// Counts updates since the last action change. Each choice resets it and sets a new
        /// Interval: 80 to 120 after picking idle, 40 to 60 after picking an attack.
        /// </summary>
        protected EventTimer actionTimer;

        public Enemy7()
        {
            type = 7;
            BulletType = BulletType.Feather;
            texture.Texture = "enemy7";
            texture.Width = 6.0f;
            texture.Height = texture.Width;
            boundingCircle.Radius = (texture.Width / 2.0f);
            // The sprite is drawn 0.2 units above the bounding circle center; update reapplies
            // this offset every frame.
            boundingCircleOffset = new Vector2(0.0f, 0.2f);
            // Health bar across the top of the play window, 2 units narrower than the window,
            // holding 6000 points.
            hp = new StatusBar(new XNACS1Rectangle(new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2, CreatureGame.PlayWindow.Max.Y - 1), CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X - 2, 1), 6000, Color.Red, Color.GreenYellow);
            // The first action change comes after a random interval of 20 to 120 updates.
            actionTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));
            experience = 300;
            this.fleeing = new ActionFlee();
            // The idle list holds a single wander action, so going back to idle always resumes
            // that same ActionWander object rather than a new one.
            idle = new LinkedList<Action>();
            idle.AddFirst(new ActionWander(20, 40));
            currentIdleAction = idle.First;
            currentAction = currentIdleAction.Value;
            idling = true;
        }

        /// <summary>
        /// Builds a two-frame fan. The first frame fires four rays of ten feathers at 5.1, 4.315,
        /// 3.53 and 2.745 rad (about 292°, 247°, 202° and 157°), each spawned 2 units out. Along a
        /// ray, speed falls from 2.0 by 0.15 per bullet to 0.65, and the fourth behavior argument
        /// falls from 1.0 to 0.55. The second frame fires four rays of seven feathers from 4.71 rad
        /// (about 270°) stepping down to about 135°, spawned 4 units out, with speeds from 1.7 down
        /// to 0.8.
        /// </summary>
        private void buildPatternWingShotLeft()
        {
            attackWingShotLeft = new AttackPattern();
            float angleOfRotation = 5.1f;

            AttackFrame attackFrame = new AttackFrame(35);
            for (int i = 0; i < 4; i++)
            {
                float speed = 2.0f;

                for (int j = 0; j < 10; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 2.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (1 - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame.addBullet(bullet);
                    speed -= 0.15f;
                }

                // 0.785 rad is about 45°, so the four rays together span about 135°.
                angleOfRotation -= 0.785f;
            }

            attackWingShotLeft.addFrame(attackFrame);

            angleOfRotation = 4.71f;

            AttackFrame attackFrame1 = new AttackFrame(5);
            for (int i = 0; i < 4; i++)
            {
                float speed = 1.7f;

                for (int j = 0; j < 7; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 4.0f;
                    // Here the fourth behavior argument runs from 0.85 down to 0.55 over the seven
                    // bullets.
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (0.85f - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame1.addBullet(bullet);
                    speed -= 0.15f;
                }
                                
                angleOfRotation -= 0.785f;
            }
            attackWingShotLeft.addFrame(attackFrame1);

            attackWingShotLeft.start();
        }

        /// <summary>
        /// Moves to a random point 5% to 40% of the window width in from Max.X and 5% to 40% of its
        /// height in from Max.Y, then stops. The pattern does not loop, so the enemy stays there
        /// for the rest of the action.
        /// </summary>
        private void buildActionWingShotLeft()
        {
            actionWingShotLeft = new Action();
            Vector2 newPosition = new Vector2(CreatureGame.PlayWindow.Max.X - ((CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.05f, 0.4f)), CreatureGame.PlayWindow.Max.Y - ((CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.05f, 0.4f)));
            // The path starts from the center as it is when the action is built.
            MovementBehavior moveToPos = new MovementBehaviorMoveTo(boundingCircle.Center, newPosition, 30, true, 0.9f);
            moveToPos.Interval = 30;
            actionWingShotLeft.MovementPattern.addMovement(moveToPos);
            actionWingShotLeft.MovementPattern.addMovement(new MovementBehaviorStop());
            actionWingShotLeft.MovementPattern.DoesLoop = false;
            actionWingShotLeft.MovementPattern.start();
            // The attack pattern is built and started here, after the movement pattern has been
            // started, and is then attached to the action.
            buildPatternWingShotLeft();
            actionWingShotLeft.AttackPattern = attackWingShotLeft;
        }

        /// <summary>
        /// Mirror image of the left fan about the 4.71 rad axis. The first frame's rays start at
        /// 4.32 rad and step by +0.785 (about 247°, 292°, 337° and 22°). The second frame's rays
        /// run from about 270° up to about 45°. Ray counts, speeds, spawn distances and behavior
        /// values match the left version.
        /// </summary>
        private void buildPatternWingShotRight()
        {
            attackWingShotRight = new AttackPattern();
            float angleOfRotation = 4.32f;

            AttackFrame attackFrame = new AttackFrame(35);
            for (int i = 0; i < 4; i++)
            {
                float speed = 2.0f;

                for (int j = 0; j < 10; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 2.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (1 - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame.addBullet(bullet);
                    speed -= 0.15f;
                }

                angleOfRotation += 0.785f;
            }

            attackWingShotRight.addFrame(attackFrame);

            angleOfRotation = 4.71f;

            AttackFrame attackFrame1 = new AttackFrame(5);
            for (int i = 0; i < 4; i++)
            {
                float speed = 1.7f;

                for (int j = 0; j < 7; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 4.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (0.85f - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame1.addBullet(bullet);
                    speed -= 0.15f;
                }

                angleOfRotation += 0.785f;
            }
            attackWingShotRight.addFrame(attackFrame1);

            attackWingShotRight.start();
        }

        /// <summary>
        /// Same move-then-stop action as the left wing shot, but the destination is measured in
        /// from Min.X, so the enemy goes to the opposite side of the window.
        /// </summary>
        private void buildActionWingShotRight()
        {
            actionWingShotRight = new Action();
            Vector2 newPosition = new Vector2(CreatureGame.PlayWindow.Min.X + ((CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.05f, 0.4f)), CreatureGame.PlayWindow.Max.Y - ((CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.05f, 0.4f)));
            MovementBehavior moveToPos = new MovementBehaviorMoveTo(boundingCircle.Center, newPosition, 30, true, 0.9f);
            moveToPos.Interval = 30;
            actionWingShotRight.MovementPattern.addMovement(moveToPos);
            actionWingShotRight.MovementPattern.addMovement(new MovementBehaviorStop());
            actionWingShotRight.MovementPattern.DoesLoop = false;
            actionWingShotRight.MovementPattern.start();
            buildPatternWingShotRight();
            actionWingShotRight.AttackPattern = attackWingShotRight;
        }

        /// <summary>
        /// Combines both fans in one pattern. The first frame holds eight rays of ten feathers:
        /// four stepping up from 4.12 rad (about 236°, 281°, 326° and 11°) and four stepping down
        /// from 5.3 rad (about 304°, 259°, 214° and 169°), 80 bullets in all. The second frame
        /// holds two sets of four seven-bullet rays, both starting at 4.71 rad, one turning
        /// positive and one negative, 56 bullets in all.
        /// </summary>
        private void buildPatternWingShotBoth()
        {
            attackWingShotBoth = new AttackPattern();
            float angleOfRotation = 4.12f;

            AttackFrame attackFrame = new AttackFrame(35);
            for (int i = 0; i < 4; i++)
            {
                float speed = 2.0f;

                for (int j = 0; j < 10; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 2.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (1 - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame.addBullet(bullet);
                    speed -= 0.15f;
                }

                angleOfRotation += 0.785f;
            }

            angleOfRotation = 5.3f;

            for (int i = 0; i < 4; i++)
            {
                float speed = 2.0f;

                for (int j = 0; j < 10; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 2.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (1 - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame.addBullet(bullet);
                    speed -= 0.15f;
                }

                angleOfRotation -= 0.785f;
            }

            attackWingShotBoth.addFrame(attackFrame);
            angleOfRotation = 4.71f;
            AttackFrame attackFrame1 = new AttackFrame(5);
            for (int i = 0; i < 4; i++)
            {
                float speed = 1.7f;

                for (int j = 0; j < 7; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 4.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (0.85f - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame1.addBullet(bullet);
                    speed -= 0.15f;
                }

                angleOfRotation += 0.785f;
            }

            angleOfRotation = 4.71f;

            for (int i = 0; i < 4; i++)
            {
                float speed = 1.7f;

                for (int j = 0; j < 7; j++)
                {
                    Bullet bullet = CreatureGame.BulletPool.GetItem();
                    bullet.Type = BulletType.Feather;
                    bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
                    bullet.Speed = speed;
                    bullet.ShouldTravel = true;
                    bullet.Origin = bullet.VelocityDirection * 4.0f;
                    bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, speed, (0.85f - (0.05f * j)), bullet.VelocityDirection);
                    attackFrame1.addBullet(bullet);
                    speed -= 0.15f;
                }

                angleOfRotation -= 0.785f;
            }
            attackWingShotBoth.addFrame(attackFrame1);

            attackWingShotBoth.start();
        }

        private void buildActionWingShotBoth()
        {
            actionWingShotBoth = new Action();
            // Destination lies near the middle: 40% to 60% of the width from Min.X and 30% to 50%
            // of the height in from Max.Y.
            Vector2 newPosition = new Vector2(CreatureGame.PlayWindow.Min.X + ((CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.4f, 0.6f)), CreatureGame.PlayWindow.Max.Y - ((CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.3f, 0.5f)));
            MovementBehavior moveToPos = new MovementBehaviorMoveTo(boundingCircle.Center, newPosition, 30, true, 0.9f);
            moveToPos.Interval = 30;
            actionWingShotBoth.MovementPattern.addMovement(moveToPos);
            actionWingShotBoth.MovementPattern.addMovement(new MovementBehaviorStop());
            actionWingShotBoth.MovementPattern.DoesLoop = false;
            actionWingShotBoth.MovementPattern.start();
            buildPatternWingShotBoth();
            actionWingShotBoth.AttackPattern = attackWingShotBoth;
        }

        /// <summary>
        /// Builds an aimed volley followed by a trail. The first frame fires three feathers at
        /// speed 2.0 straight at target, side by side. The next ten frames each add one slow
        /// WaterBlade bullet along the line toward the target.
        /// </summary>
        private void buildPatternStraightShot(Vector2 target)
        {
            attackStraightShot = new AttackPattern();
            double angleOfRotation = Math.Atan2((target - boundingCircle.Center).Y, (target - boundingCircle.Center).X);
            // Points from the target back toward this enemy, the aim angle turned by π; the
            // WaterBlade scatter is centered on it.
            double angleOfRotation2 = Math.Atan2((boundingCircle.Center - target).Y, (boundingCircle.Center - target).X);
            Vector2 dir = target - boundingCircle.Center;
            dir.Normalize();

            AttackFrame attackFrame = new AttackFrame(3);
            Bullet bullet = CreatureGame.BulletPool.GetItem();
            bullet.Type = BulletType.Feather;
            bullet.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
            bullet.Speed = 2.0f;
            bullet.ShouldTravel = true;
            bullet.Origin = bullet.VelocityDirection * 2.0f;
            bullet.Behavior = new MovementBehaviorStraight(-0.2f, 1, bullet.Speed, 0.85f, bullet.VelocityDirection);
            attackFrame.addBullet(bullet);

            Bullet bullet2 = CreatureGame.BulletPool.GetItem();
            bullet2.Type = BulletType.Feather;
            bullet2.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
            bullet2.Speed = 2.0f;
            bullet2.ShouldTravel = true;
            // (y, -x) is the aim direction rotated by -90°, so this bullet and bullet3 sit 1 unit
            // to either side of the aim line, while the first bullet spawns 2 units ahead.
            bullet2.Origin = -new Vector2(bullet.VelocityDirection.Y, -bullet.VelocityDirection.X);
            bullet2.Behavior = new MovementBehaviorStraight(-0.2f, 1, bullet2.Speed, 0.85f, bullet2.VelocityDirection);
            attackFrame.addBullet(bullet2);

            Bullet bullet3 = CreatureGame.BulletPool.GetItem();
            bullet3.Type = BulletType.Feather;
            bullet3.VelocityDirection = new Vector2((float)Math.Cos(angleOfRotation), (float)Math.Sin(angleOfRotation));
            bullet3.Speed = 2.0f;
            bullet3.ShouldTravel = true;
            bullet3.Origin = new Vector2(bullet.VelocityDirection.Y, -bullet.VelocityDirection.X);
            bullet3.Behavior = new MovementBehaviorStraight(-0.2f, 1, bullet3.Speed, 0.85f, bullet3.VelocityDirection);
            attackFrame.addBullet(bullet3);

            attackStraightShot.addFrame(attackFrame);

            
            for (int i = 0; i < 10; i++)
            {
                AttackFrame attackFrame1 = new AttackFrame(2);
                Bullet bullet4 = CreatureGame.BulletPool.GetItem();
                bullet4.Type = BulletType.WaterBlade;
                // Each blade leaves within 1 rad of the backward direction.
                double scatter = angleOfRotation2 + XNACS1Base.RandomFloat(-1.0f, 1.0f);
                bullet4.VelocityDirection = new Vector2((float)Math.Cos(scatter), (float)Math.Sin(scatter));
                bullet4.Speed = 0.3f;
                bullet4.ShouldTravel = true;
                // Blades are placed every 2.4 units along the line to the target, from 0 at i = 0
                // to 21.6 at i = 9. When the target is nearer than 21.6 units, the later blades
                // spawn beyond it.
                bullet4.Origin = dir * 2.4f * i;

                //add bullet gravity
                bullet4.Behavior = new MovementBehaviorStraight(0, 0, bullet4.Speed, 0, bullet4.VelocityDirection);
                // The pull direction is fixed from the positions at build time and points from the
                // target back to this enemy; it does not follow either one as they move.
                bullet4.Behavior.PullVector = boundingCircle.Center - target;
                bullet4.Behavior.PullStrength = 0.3f;
                attackFrame1.addBullet(bullet4);
                attackStraightShot.addFrame(attackFrame1);
            }

            attackStraightShot.start();
        }

        /// <summary>
        /// Lunges toward target for an Interval of 3, backs away in the opposite direction for an
        /// Interval of 10, then stops without looping. Both directions come from the center and
        /// target as they are when the action is built.
        /// </summary>
        private void buildActionStraightShot(Vector2 target)
        {
            actionStraightShot = new Action();
            MovementBehavior moveTowards = new MovementBehaviorStraight(0.5f, 1, target - boundingCircle.Center);
            moveTowards.Interval = 3;

            MovementBehavior moveBack = new MovementBehaviorStraight(-0.6f, 1, 3.0f, 0.05f, boundingCircle.Center - target);
            moveBack.Interval = 10;

            actionStraightShot.MovementPattern.addMovement(moveTowards);
            actionStraightShot.MovementPattern.addMovement(moveBack);
            actionStraightShot.MovementPattern.addMovement(new MovementBehaviorStop());
            actionStraightShot.MovementPattern.DoesLoop = false;
            actionStraightShot.MovementPattern.start();
            buildPatternStraightShot(target);
            actionStraightShot.AttackPattern = attackStraightShot;
        }

        

        /// <summary>
        /// Per-frame driver. The flee check comes first, so once fleeTransitionCount reaches
        /// fleeInterval, no further idle or attack is chosen. Because the count keeps rising, that
        /// branch is taken on every later call.
        /// </summary>
        public override void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash)
        {
            actionTimer.incrementTimer();
            fleeTransitionCount++;
            if (fleeTransitionCount >= fleeInterval)
            {
                // Textures of the current action are removed before switching to fleeing.
                currentAction.removeTextures();
                currentAction = fleeing;
            }
            else if (actionTimer.time >= actionTimer.Interval)
            {
                int randomAction;
                if (idling == true)
                {
                    // Attack choice covers cases 2 to 5. A value with no case changes nothing, and
                    // since the timer is then not reset, the pick is retried on the next call.
                    randomAction = XNACS1Base.RandomInt(2, 6);
                }
                else
                {
                    // After any attack, the next choice is always idle.
                    randomAction = 1;
                }

                switch(randomAction)
                {
                    case 1:
                        idling = true;
                        // Idle restarts from the first node of the idle list, which is the one
                        // wander action.
                        currentIdleAction = idle.First;
                        currentAction = currentIdleAction.Value;
                        actionTimer.reset();
                        actionTimer.Interval = XNACS1Base.RandomInt(80, 120);
                        break;
                    case 2:
                        idling = false;
                        buildActionWingShotLeft();
                        currentAction = actionWingShotLeft;
                        actionTimer.reset();
                        actionTimer.Interval = XNACS1Base.RandomInt(40, 60);
                        break;
                    case 3:
                        idling = false;
                        buildActionWingShotRight();
                        currentAction = actionWingShotRight;
                        actionTimer.reset();
                        actionTimer.Interval = XNACS1Base.RandomInt(40, 60);
                        break;
                    case 4:
                        idling = false;
                        buildActionStraightShot(target);
                        currentAction = actionStraightShot;
                        actionTimer.reset();
                        actionTimer.Interval = XNACS1Base.RandomInt(40, 60);
                        break;
                    case 5:
                        idling = false;
                        buildActionWingShotBoth();
                        currentAction = actionWingShotBoth;
                        actionTimer.reset();
                        actionTimer.Interval = XNACS1Base.RandomInt(40, 60);
                        break;
                }
                
            }
            // The current action moves the bounding circle and texture through the ref arguments,
            // and receives the bullet type, target, pattern hash and enemy bullet list.
            currentAction.update(this.BulletType, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
            // Re-centers the sprite after the action has moved the bounding circle, overriding any
            // texture placement the action made and keeping the 0.2-unit offset.
            texture.Center = boundingCircle.Center + boundingCircleOffset;
        }

        /// <summary>
        /// Returns a new Enemy7 with its own random timer and its own idle wander action.
        /// </summary>
        public override Enemy create()
        {
            return new Enemy7();
        }
    }
}

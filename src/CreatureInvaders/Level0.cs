/*
 * Scripts the first level as a fixed queue of hidden enemies. Each enemy gets a cumulative spawn
 * interval, a start point on the top edge of the play window, and an action or idle routine. The
 * constructor fills enemyList in interval order and points currentEnemy at its head. Each Update
 * starts the music when levelTime is 1 and marks the level finished past 1200 with no live
 * enemies. It then lets the base class run before calling generateEnemies with the live list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace CreatureInvaders
{
    class Level0 : Level
    {
        public Level0(string background)
            : base (background)
        {
            // interval only grows, giving successive groups the values 50, 150, 250, 300, 400,
            // 600, 800, 1000 and 1200; enemies in one group share a value, so the list stays in
            // interval order.
            int interval = 50;

            // Start points are a fraction of the play window's width from its left edge, on its
            // top edge; for a window from 0 to 80, .50 gives x = 40.
            Vector2 origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .50f, CreatureGame.PlayWindow.Max.Y);
            // createIt(0) supplies the type used for every group except the boss.
            Enemy aero1 = CreatureGame.EnemyHash.createIt(0);
            aero1.ShouldTravel = false;
            aero1.VelocityDirection = new Vector2(0, -1);
            aero1.Speed = 1.3f;
            aero1.Origin = origin;
            aero1.Interval = interval;
            // aero enemies start already in ReactingToBullet with their BulletReaction, here
            // ActionStop, as the running action; ShouldTravel is false for them.
            aero1.BulletReaction = new ActionStop();
            aero1.State = Enemy.EnemyState.ReactingToBullet;
            aero1.CurrentAction = aero1.BulletReaction;
            aero1.Hide();
            enemyList.AddLast(aero1);           

            interval += 100;
            Enemy aero2 = CreatureGame.EnemyHash.createIt(0);
            aero2.ShouldTravel = false;
            aero2.VelocityDirection = new Vector2(0, -1);
            aero2.Speed = 1.3f;
            aero2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .25f, CreatureGame.PlayWindow.Max.Y);
            aero2.Interval = interval;
            aero2.BulletReaction = new ActionStop();
            aero2.State = Enemy.EnemyState.ReactingToBullet;
            aero2.CurrentAction = aero2.BulletReaction;
            aero2.Hide();
            enemyList.AddLast(aero2); 
            
            // aero2 to aero4 share interval 150, so they come as a row at a quarter, half and
            // three quarters of the width; aero3 repeats aero1's center start 100 later.
            Enemy aero3 = CreatureGame.EnemyHash.createIt(0);
            aero3.ShouldTravel = false;
            aero3.VelocityDirection = new Vector2(0, -1);
            aero3.Speed = 1.3f;
            aero3.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .50f, CreatureGame.PlayWindow.Max.Y);
            aero3.Interval = interval;
            aero3.BulletReaction = new ActionStop();
            aero3.State = Enemy.EnemyState.ReactingToBullet;
            aero3.CurrentAction = aero3.BulletReaction;
            aero3.Hide();
            enemyList.AddLast(aero3); 

            Enemy aero4 = CreatureGame.EnemyHash.createIt(0);
            aero4.ShouldTravel = false;
            aero4.VelocityDirection = new Vector2(0, -1);
            aero4.Speed = 1.3f;
            aero4.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .75f, CreatureGame.PlayWindow.Max.Y);
            aero4.Interval = interval;
            aero4.BulletReaction = new ActionStop();
            aero4.State = Enemy.EnemyState.ReactingToBullet;
            aero4.CurrentAction = aero4.BulletReaction;
            aero4.Hide();
            enemyList.AddLast(aero4); 

            interval += 100;

            // Back-and-forth loop with Interval 50 on each leg, started before it is assigned. h1
            // and h2 each get a separately built Action, so no two enemies share one
            // MovementPattern.
            Action tmpAction = new Action();
            MovementBehavior bLeft = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(-1, 0));
            bLeft.Interval = 50;
            MovementBehavior bRight = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(1, 0));
            bRight.Interval = 50;
            tmpAction.MovementPattern.addMovement(bLeft);
            tmpAction.MovementPattern.addMovement(bRight);
            tmpAction.MovementPattern.DoesLoop = true;
            tmpAction.MovementPattern.start();

            Enemy h1 = CreatureGame.EnemyHash.createIt(0);
            h1.ShouldTravel = true;
            h1.VelocityDirection = new Vector2(-1, 0);
            h1.Speed = 1;
            // h1 and h2 both start at 90% of the width, 50 apart, travelling left at speed 1.
            h1.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .90f, CreatureGame.PlayWindow.Max.Y);
            h1.Interval = interval;
            h1.BulletReaction = tmpAction;
            h1.State = Enemy.EnemyState.ReactingToBullet;
            h1.CurrentAction = h1.BulletReaction;
            h1.Hide();
            enemyList.AddLast(h1);

           


            interval += 50;
            Action tmpAction2 = new Action();
            MovementBehavior bLeft2 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(-1, 0));
            bLeft2.Interval = 50;
            MovementBehavior bRight2 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(1, 0));
            bRight2.Interval = 50;
            tmpAction2.MovementPattern.addMovement(bLeft2);
            tmpAction2.MovementPattern.addMovement(bRight2);
            tmpAction2.MovementPattern.DoesLoop = true;
            tmpAction2.MovementPattern.start();

            Enemy h2 = CreatureGame.EnemyHash.createIt(0);
            h2.ShouldTravel = true;
            h2.VelocityDirection = new Vector2(-1, 0);
            h2.Speed = 1;
            h2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .90f, CreatureGame.PlayWindow.Max.Y);
            h2.Interval = interval;
            h2.BulletReaction = tmpAction2;
            h2.State = Enemy.EnemyState.ReactingToBullet;
            h2.CurrentAction = h2.BulletReaction;
            h2.Hide();
            enemyList.AddLast(h2);

            interval += 100;
            Action tmpAction3 = new Action();
            // Vertical loop for H3 and H4, with Interval 60 down and 60 up. These two also get
            // FleeInterval 2000, where the bugs get 600.
            MovementBehavior bDown3 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, -1));
            bDown3.Interval = 60;
            MovementBehavior bUp3 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, 1));
            bUp3.Interval = 60;
            tmpAction3.MovementPattern.addMovement(bDown3);
            tmpAction3.MovementPattern.addMovement(bUp3);
            tmpAction3.MovementPattern.DoesLoop = true;
            tmpAction3.MovementPattern.start();

            Enemy H3 = CreatureGame.EnemyHash.createIt(0);
            H3.ShouldTravel = true;
            H3.VelocityDirection = new Vector2(-1, 0);
            H3.Speed = 1;
            H3.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .90f, CreatureGame.PlayWindow.Max.Y);
            H3.Interval = interval;
            H3.BulletReaction = tmpAction3;
            H3.State = Enemy.EnemyState.ReactingToBullet;
            H3.CurrentAction = H3.BulletReaction;
            H3.FleeInterval = 2000;
            H3.Hide();
            enemyList.AddLast(H3);


            Action tmpAction4 = new Action();
            MovementBehavior bDown4 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, -1));
            bDown4.Interval = 60;
            MovementBehavior bUp4 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, 1));
            bUp4.Interval = 60;
            tmpAction4.MovementPattern.addMovement(bDown4);
            tmpAction4.MovementPattern.addMovement(bUp4);
            tmpAction4.MovementPattern.DoesLoop = true;
            tmpAction4.MovementPattern.start();

            Enemy H4 = CreatureGame.EnemyHash.createIt(0);
            H4.ShouldTravel = true;
            H4.VelocityDirection = new Vector2(-1, 0);
            H4.Speed = 1;
            // H4 mirrors H3 from the left side, at 10% of the width, in the same 400 group.
            H4.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .10f, CreatureGame.PlayWindow.Max.Y);
            H4.Interval = interval;
            H4.BulletReaction = tmpAction4;
            H4.State = Enemy.EnemyState.ReactingToBullet;
            H4.CurrentAction = H4.BulletReaction;
            H4.FleeInterval = 2000;
            H4.Hide();
            enemyList.AddLast(H4);


            interval += 200;
            Enemy aero5 = CreatureGame.EnemyHash.createIt(0);
            aero5.ShouldTravel = false;
            aero5.VelocityDirection = new Vector2(0, -1);
            aero5.Speed = 1.3f;
            aero5.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .20f, CreatureGame.PlayWindow.Max.Y);
            aero5.Interval = interval;
            // Three attackers at 20%, 50% and 80% of the width, with ActionAttackStill as their
            // running action and ShouldTravel false.
            aero5.BulletReaction = new ActionAttackStill();
            aero5.State = Enemy.EnemyState.ReactingToBullet;
            aero5.CurrentAction = aero5.BulletReaction;
            aero5.Hide();
            enemyList.AddLast(aero5);

            Enemy aero6 = CreatureGame.EnemyHash.createIt(0);
            aero6.ShouldTravel = false;
            aero6.VelocityDirection = new Vector2(0, -1);
            aero6.Speed = 1.3f;
            aero6.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .50f, CreatureGame.PlayWindow.Max.Y);
            aero6.Interval = interval;
            aero6.BulletReaction = new ActionAttackStill();
            aero6.State = Enemy.EnemyState.ReactingToBullet;
            aero6.CurrentAction = aero6.BulletReaction;
            aero6.Hide();
            enemyList.AddLast(aero6);

            Enemy aero7 = CreatureGame.EnemyHash.createIt(0);
            aero7.ShouldTravel = false;
            aero7.VelocityDirection = new Vector2(0, -1);
            aero7.Speed = 1.3f;
            aero7.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .80f, CreatureGame.PlayWindow.Max.Y);
            aero7.Interval = interval;
            aero7.BulletReaction = new ActionAttackStill();
            aero7.State = Enemy.EnemyState.ReactingToBullet;
            aero7.CurrentAction = aero7.BulletReaction;
            aero7.Hide();
            enemyList.AddLast(aero7);

            interval += 200;

            // Five bugs start at random x between 5% and 95% of the width, with random speeds of
            // .7 to .8 and velocity (0,1), all sharing interval 800. They idle with ActionWander
            // and take ActionFlee as their bullet reaction; both reaction distances are 3.
            for (int i = 0; i < 5; i++)
            {
                Enemy bug1 = CreatureGame.EnemyHash.createIt(0);
                bug1.ShouldTravel = true;
                bug1.VelocityDirection = new Vector2(0, 1);
                bug1.Speed = XNACS1Base.RandomFloat(.7f, .8f);
                bug1.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(.05f, .95f), CreatureGame.PlayWindow.Max.Y);
                bug1.Interval = interval;
                bug1.Idle = new LinkedList<Action>();
                bug1.Idle.AddLast(new ActionWander());
                bug1.BulletReaction = new ActionFlee();
                bug1.PlayerReactionDistance = 3;
                bug1.BulletReactionDistance = 3;
                bug1.FleeInterval = 600;
                bug1.Hide();
                enemyList.AddLast(bug1);
            }

            interval += 200;

            for (int i = 0; i < 4; i++)
            {
                // This group of four, at 1000, is built like the first but sets no BulletReaction,
                // so each keeps whatever the new enemy already had.
                Enemy bug2 = CreatureGame.EnemyHash.createIt(0);
                bug2.ShouldTravel = true;
                bug2.VelocityDirection = new Vector2(0, 1);
                bug2.Speed = XNACS1Base.RandomFloat(.7f, .8f);
                bug2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(.05f, .95f), CreatureGame.PlayWindow.Max.Y);
                bug2.Interval = interval;
                bug2.Idle = new LinkedList<Action>();
                bug2.Idle.AddLast(new ActionWander());
                bug2.PlayerReactionDistance = 3;
                bug2.BulletReactionDistance = 3;
                bug2.FleeInterval = 600;
                bug2.Hide();
                enemyList.AddLast(bug2);
            }

            interval += 200;
            // The boss is type 9, starting at the top center with interval 1200, the same value
            // the finish check in Update waits past.
            Enemy boss = CreatureGame.EnemyHash.createIt(9);
            boss.ShouldTravel = true;
            boss.VelocityDirection = new Vector2(0, -1);
            boss.Speed = 1.3f;
            boss.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * .50f, CreatureGame.PlayWindow.Max.Y);
            boss.Interval = interval;
            boss.Hide();
            enemyList.AddLast(boss);

            // Spawning begins at the head of the queue.
            currentEnemy = enemyList.First;
        }

        /// <summary>
        /// The parameter enemyList is the live list of spawned enemies, not the LinkedList field of
        /// the same name filled above. finished turns true only when levelTime is past 1200 and
        /// that live list is empty.
        /// </summary>
        public override void Update(ref List<Enemy> enemyList)
        {
            // Music is requested only when levelTime equals 1, not on every update.
            if (levelTime == 1)
            {
                CreatureGame.PlayMp3("level0");
            }

            if (levelTime > 1200 && enemyList.Count == 0)
            {
                finished = true;
            }


            base.Update(ref enemyList);

            // enemyGenerateCount is bumped before generateEnemies, which takes the live list by
            // ref.
            enemyGenerateCount++;
            generateEnemies(ref enemyList);
        }
    }
}

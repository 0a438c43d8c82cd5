/*
 * Builds the whole first stage in the constructor as one list of hidden enemies ordered by time,
 * then drives the stage each frame in Update. Each enemy gets a createIt key, a start point on or
 * just past an edge of CreatureGame.PlayWindow, a heading and speed, and an Interval taken from
 * one running counter. It also gets either an Idle list of actions or a starting ReactingToBullet
 * state. Because the counter only grows and every enemy is queued with AddLast, Interval values
 * never decrease along enemyList, and currentEnemy is set to the head after the last enemy is
 * added. Update runs the base update, starts music at two points, advances or holds
 * enemyGenerateCount to decide when the stage ends, and then calls generateEnemies with the live
 * list.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    /// <summary>
    /// Level subclass whose content is the scripted enemy schedule; the fields it touches
    /// (enemyList, currentEnemy, levelTime, enemyGenerateCount, finished) are inherited.
    /// </summary>
    class Level1 : Level
    {
        /// <summary>
        /// The background string goes straight to the base constructor; everything after that is
        /// schedule building. Waves are laid out one after another by adding fixed gaps to
        /// interval. For example, the intro starts at 40 and each of its 15 iterations adds 4, so
        /// its pairs get 40, 44, ..., 96 and the counter leaves that loop at 100. Changing any gap
        /// shifts every later enemy by the same amount.
        /// </summary>
        public Level1(string background) : base(background)
        {
            // Running schedule value shared by every wave below. It is only ever increased, which
            // keeps the appended list sorted by Interval.
            int interval = 40;

            //Intro
            for(int i = 0; i < 15; i++)
            {
                // First enemy of an intro pair. Its vertical band is 48 to 49; its partner uses 50
                // to 51 with otherwise identical setup and the same Interval.
                Enemy enemy1 = CreatureGame.EnemyHash.createIt(6);
                enemy1.ShouldTravel = true;
                // A heading of 3.3 radians gives about (-0.987, -0.158): almost straight toward
                // lower X with a slight drop in Y. That fits a start just past the right edge at
                // PlayWindow.Max.X plus up to 0.2.
                enemy1.VelocityDirection = new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3));
                enemy1.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemy1.Origin = new Vector2(CreatureGame.PlayWindow.Max.X + XNACS1Base.RandomFloat(0, 0.2f), XNACS1Base.RandomFloat(48, 49));
                enemy1.Interval = interval;

                // Single-entry Idle list. CurrentIdleAction must point at a node of this list
                // before CurrentAction is read from its Value, so these lines have to stay in this
                // order.
                enemy1.Idle = new LinkedList<Action>();
                // The idle action is given the same direction as VelocityDirection, so idle
                // movement continues the spawn heading.
                enemy1.Idle.AddLast(new ActionRunStraight(0f,0,new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3))));
                enemy1.CurrentIdleAction = enemy1.Idle.First;
                enemy1.CurrentAction = enemy1.CurrentIdleAction.Value;
                // Each reaction is its own new ActionFlee instance, so the player trigger and the
                // bullet trigger do not share one action object.
                enemy1.PlayerReaction = new ActionFlee(0.5f);
                enemy1.BulletReaction = new ActionFlee(0.5f);
                enemy1.Alert = new ActionAlert();
                // Reaction radius of 2.0 for both triggers; the later top-edge columns widen this
                // to 5 and more.
                enemy1.PlayerReactionDistance = 2.0f;
                enemy1.BulletReactionDistance = 2.0f;
                // Every enemy in this constructor ends with Hide() before it is queued.
                enemy1.Hide();

                // Partner of enemy1, built the same way but spawning in the 50 to 51 band.
                Enemy enemy2 = CreatureGame.EnemyHash.createIt(6);
                enemy2.ShouldTravel = true;
                enemy2.VelocityDirection = new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3));
                enemy2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemy2.Origin = new Vector2(CreatureGame.PlayWindow.Max.X + XNACS1Base.RandomFloat(0, 0.2f), XNACS1Base.RandomFloat(50, 51));
                enemy2.Interval = interval;

                enemy2.Idle = new LinkedList<Action>();
                enemy2.Idle.AddLast(new ActionRunStraight(0f,0,new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3))));
                enemy2.CurrentIdleAction = enemy2.Idle.First;
                enemy2.CurrentAction = enemy2.CurrentIdleAction.Value;
                enemy2.PlayerReaction = new ActionFlee(0.5f);
                enemy2.BulletReaction = new ActionFlee(0.5f);
                enemy2.Alert = new ActionAlert();
                enemy2.PlayerReactionDistance = 2.0f;
                enemy2.BulletReactionDistance = 2.0f;
                enemy2.Hide();

                // Both pair members share one Interval, so the intro queues 30 enemies at 15
                // distinct Interval values.
                enemyList.AddLast(enemy1);
                enemyList.AddLast(enemy2);
                interval += 4;
            }

            // From 100 this gap brings the counter to 180 for the second wave.
            interval += 80;
            for(int i = 0; i < 15; i++)
            {

                // Second wave drops from just above the top edge (Max.Y plus up to 0.2). This
                // member sits 0.5 to 1.0 left of the horizontal centre, and its partner sits the
                // same distance to the right.
                Enemy enemy1 = CreatureGame.EnemyHash.createIt(6);
                enemy1.ShouldTravel = true;
                // (0, -1) moves toward lower Y, down from the top edge where this enemy starts.
                enemy1.VelocityDirection = new Vector2(0, -1);
                enemy1.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemy1.Origin = new Vector2((CreatureGame.PlayWindow.Min.X + CreatureGame.PlayWindow.Max.X)/2 -  XNACS1Base.RandomFloat(0.5f,1.0f), CreatureGame.PlayWindow.Max.Y + XNACS1Base.RandomFloat(0, 0.2f));
                enemy1.Interval = interval;

                enemy1.Idle = new LinkedList<Action>();
                // Two-step idle path: straight down with 20 as the last argument, then a diagonal.
                // For this member 4.2 radians is about (-0.490, -0.872), down and toward lower X,
                // so the left-hand spawn veers left.
                enemy1.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2(0, -1), 20));
                enemy1.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2((float)Math.Cos(4.2), (float)Math.Sin(4.2))));
                enemy1.CurrentIdleAction = enemy1.Idle.First;
                enemy1.CurrentAction = enemy1.CurrentIdleAction.Value;
                enemy1.PlayerReaction = new ActionFlee(0.5f);
                enemy1.BulletReaction = new ActionFlee(0.5f);
                enemy1.Alert = new ActionAlert();
                enemy1.PlayerReactionDistance = 2.0f;
                enemy1.BulletReactionDistance = 2.0f;
                enemy1.Hide();

                // Right-hand member of the pair; same Interval as enemy1.
                Enemy enemy2 = CreatureGame.EnemyHash.createIt(6);
                enemy2.ShouldTravel = true;
                enemy2.VelocityDirection = new Vector2(0, -1);
                enemy2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemy2.Origin = new Vector2((CreatureGame.PlayWindow.Min.X + CreatureGame.PlayWindow.Max.X) / 2 + XNACS1Base.RandomFloat(0.5f, 1.0f), CreatureGame.PlayWindow.Max.Y + XNACS1Base.RandomFloat(0, 0.2f));
                enemy2.Interval = interval;

                enemy2.Idle = new LinkedList<Action>();
                enemy2.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2(0, -1), 20));
                // The partner's second leg uses 5.2 radians, about (0.468, -0.883), down and
                // toward higher X, so the pair splits outward from the centre.
                enemy2.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2((float)Math.Cos(5.2), (float)Math.Sin(5.2))));
                enemy2.CurrentIdleAction = enemy2.Idle.First;
                enemy2.CurrentAction = enemy2.CurrentIdleAction.Value;
                enemy2.PlayerReaction = new ActionFlee(0.5f);
                enemy2.BulletReaction = new ActionFlee(0.5f);
                enemy2.Alert = new ActionAlert();
                enemy2.PlayerReactionDistance = 2.0f;
                enemy2.BulletReactionDistance = 2.0f;
                enemy2.Hide();

                enemyList.AddLast(enemy1);
                enemyList.AddLast(enemy2);
                // This wave ends the counter at 240 (180 + 15 × 4). The next gap of 60 brings it
                // to 300 for the column leader.
                interval += 4;
            }

            interval += 60;
            // Leader of a column at Min.X plus a quarter of the window width. It is given no
            // PlayerReaction, BulletReaction or Alert here, so it keeps whatever createIt returned
            // it with.
            Enemy e = CreatureGame.EnemyHash.createIt(1);
            e.ShouldTravel = true;
            e.VelocityDirection = new Vector2(0, -1);
            e.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            e.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
            e.Interval = interval;

            e.Idle = new LinkedList<Action>();
            // The leader and its seven followers share this exact ActionCurveLeft setup and start
            // point, so they differ only by Interval, random speed and reaction radius.
            e.Idle.AddLast(new ActionCurveLeft(0f, 0, int.MaxValue, 0, 0.05f));
            e.CurrentIdleAction = e.Idle.First;
            e.CurrentAction = e.CurrentIdleAction.Value;
            e.PlayerReactionDistance = 5.0f;
            e.BulletReactionDistance = 5.0f;
            e.Hide();
            enemyList.AddLast(e);
            // The leader sits at 300 and the followers at 303, 305, ..., 315. The loop leaves the
            // counter at 317, and the +20 below puts the mirrored leader at 337.
            interval += 3;

            for (int i = 0; i < 7; i++)
            {
                Enemy enemy = CreatureGame.EnemyHash.createIt(6);
                enemy.ShouldTravel = true;
                enemy.VelocityDirection = new Vector2(0, -1);
                enemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                // Same start point as the leader e, so the followers enter at the leader's spot
                // one after another.
                enemy.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
                enemy.Interval = interval;

                enemy.Idle = new LinkedList<Action>();
                enemy.Idle.AddLast(new ActionCurveLeft(0f, 0, int.MaxValue, 0, 0.05f));
                enemy.CurrentIdleAction = enemy.Idle.First;
                enemy.CurrentAction = enemy.CurrentIdleAction.Value;
                enemy.PlayerReaction = new ActionFlee(0.5f);
                enemy.BulletReaction = new ActionFlee(0.5f);
                enemy.Alert = new ActionAlert();
                // The radius grows with i, from 5 for the first follower to 11 for the seventh, so
                // later followers react from farther away.
                enemy.PlayerReactionDistance = 5.0f + i;
                enemy.BulletReactionDistance = 5.0f + i;
                enemy.Hide();

                enemyList.AddLast(enemy);
                interval += 2;
            }
            interval += 20;

            // Mirror of the left column: it starts at Max.X minus a quarter of the width and uses
            // ActionCurveRight with the same arguments.
            Enemy e2 = CreatureGame.EnemyHash.createIt(3);
            e2.ShouldTravel = true;
            e2.VelocityDirection = new Vector2(0, -1);
            e2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            // Width-based offset from the right edge, the counterpart of the left column's Min.X +
            // 25%.
            e2.Origin = new Vector2(CreatureGame.PlayWindow.Max.X - (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
            e2.Interval = interval;

            e2.Idle = new LinkedList<Action>();
            e2.Idle.AddLast(new ActionCurveRight(0f, 0, int.MaxValue, 0, 0.05f));
            e2.CurrentIdleAction = e2.Idle.First;
            e2.CurrentAction = e2.CurrentIdleAction.Value;
            e2.PlayerReactionDistance = 5.0f;
            e2.BulletReactionDistance = 5.0f;
            e2.Hide();
            enemyList.AddLast(e2);
            interval += 3;

            // Followers at 340, 342, ..., 352; the counter leaves this loop at 354.
            for (int i = 0; i < 7; i++)
            {
                Enemy ee = CreatureGame.EnemyHash.createIt(6);
                ee.ShouldTravel = true;
                ee.VelocityDirection = new Vector2(0, -1);
                ee.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                ee.Origin = new Vector2(CreatureGame.PlayWindow.Max.X - (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
                ee.Interval = interval;

                ee.Idle = new LinkedList<Action>();
                ee.Idle.AddLast(new ActionCurveRight(0f, 0, int.MaxValue, 0, 0.05f));
                ee.CurrentIdleAction = ee.Idle.First;
                ee.CurrentAction = ee.CurrentIdleAction.Value;
                ee.CurrentIdleAction = ee.Idle.First;
                ee.CurrentAction = ee.CurrentIdleAction.Value;
                ee.PlayerReaction = new ActionFlee(0.5f);
                ee.BulletReaction = new ActionFlee(0.5f);
                ee.Alert = new ActionAlert();
                // Same 5 to 11 ramp as the left column; the int 5 + i converts implicitly to the
                // float property.
                ee.PlayerReactionDistance = 5 + i;
                ee.BulletReactionDistance = 5 + i;
                ee.Hide();

                enemyList.AddLast(ee);
                interval += 2;
            }

            //Swarm with ones outliers sprinkled in...
            interval += 160;
            // Four swarm groups. p runs from 1 to 4 and also serves as the createIt key for each
            // group's sweeper.
            for (int p = 1; p < 5; p++)
            {
                // One random spawn point per group, 20 to 80 percent across the width on the top
                // edge. Vector2 is a value type, so the sweeper and its five minions each get a
                // copy of this point.
                Vector2 Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.2f, 0.8f), CreatureGame.PlayWindow.Max.Y);

                // Sweeper for this group, created with key p; it gets no reactions or Alert here.
                Enemy sweeper = CreatureGame.EnemyHash.createIt(p);
                sweeper.ShouldTravel = true;
                sweeper.VelocityDirection = new Vector2(0, -1);
                sweeper.Speed = 1.3f;
                sweeper.Origin = Origin;
                sweeper.Interval = interval;

                sweeper.Idle = new LinkedList<Action>();
                // The sweeper runs down with 20 as the last argument, then moves on to
                // ActionAttackStill, the final entry of its Idle list.
                sweeper.Idle.AddLast(new ActionRunStraight(-0.12f, 0, 1.3f, 0.005f, new Vector2(0, -1), 20));
                sweeper.Idle.AddLast(new ActionAttackStill());
                sweeper.CurrentIdleAction = sweeper.Idle.First;
                sweeper.CurrentAction = sweeper.CurrentIdleAction.Value;
                sweeper.PlayerReactionDistance = 3.0f;
                sweeper.BulletReactionDistance = 3.0f;
                sweeper.FleeInterval = 450;
                sweeper.Hide();

                enemyList.AddLast(sweeper);
                // Minions start 7 after their sweeper. For p = 1 the sweeper is at 514 and its
                // minions at 521, 523, ..., 529.
                interval += 7;

                // Each minion builds three fresh Action objects, so no idle step is shared between
                // minions.
                for (int q = 0; q < 5; q++)
                {
                    // Each hand-built Action is set up in the same order: add the movement, set
                    // DoesLoop, call start(), then set RemoveFromField. Duration is set only on
                    // the first two steps.
                    Action ac1 = new Action();
                    ac1.MovementPattern.addMovement(new MovementBehaviorStraight(0,0,new Vector2(0, -1)));
                    ac1.MovementPattern.DoesLoop = true;
                    ac1.MovementPattern.start();
                    ac1.RemoveFromField = true;
                    ac1.Duration = 14;
                    Action ac2 = new Action();
                    // The heading is 1.57 plus a random offset in [-1.5, 1.5], so 0.07 to 3.07
                    // radians. Its sine stays positive, so after the straight drop the minion
                    // heads toward higher Y with a random sideways lean.
                    double heading = 1.57 + XNACS1Base.RandomFloat(-1.5f, 1.5f);
                    ac2.MovementPattern.addMovement(new MovementBehaviorStraight(-0.09f, 0, 1.3f, 0.005f, new Vector2((float)Math.Cos(heading), (float)Math.Sin(heading))));
                    ac2.MovementPattern.DoesLoop = true;
                    ac2.MovementPattern.start();
                    ac2.RemoveFromField = true;
                    ac2.Duration = 14;
                    Action ac3 = new Action();
                    // The last step is a stop movement and, unlike the first two, gets no Duration
                    // here.
                    ac3.MovementPattern.addMovement(new MovementBehaviorStop());
                    ac3.MovementPattern.DoesLoop = true;
                    ac3.MovementPattern.start();
                    ac3.RemoveFromField = true;

                    Enemy minion = CreatureGame.EnemyHash.createIt(6);
                    minion.ShouldTravel = true;
                    minion.VelocityDirection = new Vector2(0, -1);
                    minion.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    // The minion copies the group's shared spawn point, so it appears where its
                    // sweeper did.
                    minion.Origin = Origin;
                    minion.Interval = interval;

                    minion.Idle = new LinkedList<Action>();
                    minion.Idle.AddLast(ac1);
                    minion.Idle.AddLast(ac2);
                    minion.Idle.AddLast(ac3);
                    minion.CurrentIdleAction = minion.Idle.First;
                    minion.CurrentAction = minion.CurrentIdleAction.Value;
                    minion.PlayerReaction = new ActionFlee(0.5f);
                    minion.BulletReaction = new ActionFlee(0.5f);
                    minion.Alert = new ActionAlert();
                    // Radius 5 to 9 across the five minions of a group.
                    minion.PlayerReactionDistance = 5 + q;
                    minion.BulletReactionDistance = 5 + q;
                    // A short flee interval of 50, against 450 for the group's sweeper.
                    minion.FleeInterval = 50;
                    minion.Hide();

                    enemyList.AddLast(minion);
                    interval += 2;
                }

                // Gap before the next group: a fixed 120 after the second group, otherwise
                // RandomInt(20, 40). From here on every Interval in the level carries a random
                // offset.
                interval += (p == 2 ? 120 : XNACS1Base.RandomInt(20, 40));
            }

            interval += 120;
            for (int i = 1; i < 4; i++)
            {
                // Three enemies with keys 1 to 3 that have no Idle list; they start directly in
                // the ReactingToBullet state.
                Enemy ge = CreatureGame.EnemyHash.createIt(i);
                ge.ShouldTravel = true;
                ge.VelocityDirection = new Vector2(0, -1);
                ge.Speed = 1.3f;
                // Random X anywhere across the top edge, from RandomFloat() with no bounds.
                ge.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                ge.Interval = interval;
                ge.State = Enemy.EnemyState.ReactingToBullet;
                // No BulletReaction is assigned here, so this uses whatever the created enemy
                // already carries.
                ge.CurrentAction = ge.BulletReaction;
                ge.PlayerReactionDistance = 3.0f;
                ge.BulletReactionDistance = 3.0f;
                ge.FleeInterval = 220;
                ge.Hide();

                enemyList.AddLast(ge);
                interval += 4;
            }

            interval += 240;
            // The wanderer uses key 7 and a single ActionWander(20, 40) step. AddFirst on an empty
            // list places the node exactly as AddLast would.
            Enemy wanderer = CreatureGame.EnemyHash.createIt(7);
            wanderer.ShouldTravel = true;
            wanderer.VelocityDirection = new Vector2(0, -1);
            wanderer.Speed = 1.0f;
            wanderer.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
            wanderer.Interval = interval;

            wanderer.Idle = new LinkedList<Action>();
            wanderer.Idle.AddFirst(new ActionWander(20, 40));
            wanderer.CurrentIdleAction = wanderer.Idle.First;
            wanderer.CurrentAction = wanderer.CurrentIdleAction.Value;
            // A flee interval of 3600, equal to the schedule gap added after this enemy.
            wanderer.FleeInterval = 3600;
            wanderer.Hide();

            enemyList.AddLast(wanderer);
            // Adds 3 × 1200 = 3600 to the counter before the bottom-edge waves.
            interval += 3 * 1200;

            // Bottom-edge column: it starts on Min.Y at 90 percent across the width and heads
            // toward higher Y.
            Enemy ea = CreatureGame.EnemyHash.createIt(1);
            ea.ShouldTravel = true;
            ea.VelocityDirection = new Vector2(0, 1);
            ea.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            ea.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.9f, CreatureGame.PlayWindow.Min.Y);
            ea.Interval = interval;

            ea.Idle = new LinkedList<Action>();
            // This wave passes 0.025 where the top columns passed 0.05. Otherwise the bottom
            // columns follow the top pattern: a key-1 leader, seven followers, then a second key-1
            // enemy closing the column.
            ea.Idle.AddLast(new ActionCurveLeft(0f, 0, int.MaxValue, 0, 0.025f));
            ea.CurrentIdleAction = ea.Idle.First;
            ea.CurrentAction = ea.CurrentIdleAction.Value;
            ea.PlayerReactionDistance = 2.0f;
            ea.BulletReactionDistance = 2.0f;
            // Key-1 enemies on the bottom edge use a flee interval of 600; the top-edge leaders
            // set none.
            ea.FleeInterval = 600;
            ea.Hide();

            enemyList.AddLast(ea);
            interval += 3;

            for (int i = 0; i < 7; i++)
            {
                Enemy ges = CreatureGame.EnemyHash.createIt(6);
                ges.ShouldTravel = true;
                ges.VelocityDirection = new Vector2(0, 1);
                ges.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                ges.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.9f, CreatureGame.PlayWindow.Min.Y);
                ges.Interval = interval;

                ges.Idle = new LinkedList<Action>();
                // Followers copy the leader's curve exactly, so they trail it from the same start
                // point.
                ges.Idle.AddLast(new ActionCurveLeft(0f, 0, int.MaxValue, 0, 0.025f));
                ges.CurrentIdleAction = ges.Idle.First;
                ges.CurrentAction = ges.CurrentIdleAction.Value;
                ges.PlayerReaction = new ActionFlee(0.5f);
                ges.BulletReaction = new ActionFlee(0.5f);
                ges.Alert = new ActionAlert();
                // Here the radius ramp starts lower, from 2 to 8.
                ges.PlayerReactionDistance = 2 + i;
                ges.BulletReactionDistance = 2 + i;
                ges.Hide();

                enemyList.AddLast(ges);
                interval += 2;
            }

            interval += 2;

            // Trailing key-1 enemy, placed after the seven followers plus a gap of 2, repeating
            // the leader's setup.
            Enemy es2 = CreatureGame.EnemyHash.createIt(1);
            es2.ShouldTravel = true;
            es2.VelocityDirection = new Vector2(0, 1);
            es2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            es2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.9f, CreatureGame.PlayWindow.Min.Y);
            es2.Interval = interval;

            es2.Idle = new LinkedList<Action>();
            es2.Idle.AddLast(new ActionCurveLeft(0f, 0, int.MaxValue, 0, 0.025f));
            es2.CurrentIdleAction = es2.Idle.First;
            es2.CurrentAction = es2.CurrentIdleAction.Value;
            es2.PlayerReactionDistance = 2.0f;
            es2.BulletReactionDistance = 2.0f;
            es2.FleeInterval = 600;
            es2.Hide();
            enemyList.AddLast(es2);
            interval += 20;

            // Second bottom column at 10 percent across, curving the other way with
            // ActionCurveRight.
            Enemy et = CreatureGame.EnemyHash.createIt(1);
            et.ShouldTravel = true;
            et.VelocityDirection = new Vector2(0, 1);
            et.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            et.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.1f, CreatureGame.PlayWindow.Min.Y);
            et.Interval = interval;

            et.Idle = new LinkedList<Action>();
            et.Idle.AddLast(new ActionCurveRight(0f, 0, int.MaxValue, 0, 0.025f));
            et.CurrentIdleAction = et.Idle.First;
            et.CurrentAction = et.CurrentIdleAction.Value;
            et.PlayerReactionDistance = 2.0f;
            et.BulletReactionDistance = 2.0f;
            et.FleeInterval = 600;
            et.Hide();
            enemyList.AddLast(et);
            interval += 3;

            for (int i = 0; i < 7; i++)
            {
                Enemy ea2 = CreatureGame.EnemyHash.createIt(6);
                ea2.ShouldTravel = true;
                ea2.VelocityDirection = new Vector2(0, 1);
                ea2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                // Followers share the 10 percent start point of et.
                ea2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.1f, CreatureGame.PlayWindow.Min.Y);
                ea2.Interval = interval;

                ea2.Idle = new LinkedList<Action>();
                ea2.Idle.AddLast(new ActionCurveRight(0f, 0, int.MaxValue, 0, 0.025f));
                ea2.CurrentIdleAction = ea2.Idle.First;
                ea2.CurrentAction = ea2.CurrentIdleAction.Value;
                ea2.PlayerReaction = new ActionFlee(0.5f);
                ea2.BulletReaction = new ActionFlee(0.5f);
                ea2.Alert = new ActionAlert();
                ea2.PlayerReactionDistance = 2 + i;
                ea2.BulletReactionDistance = 2 + i;
                ea2.Hide();

                enemyList.AddLast(ea2);
                interval += 2;
            }

            interval += 2;

            Enemy et2 = CreatureGame.EnemyHash.createIt(1);
            et2.ShouldTravel = true;
            et2.VelocityDirection = new Vector2(0, 1);
            et2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            et2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.1f, CreatureGame.PlayWindow.Min.Y);
            et2.Interval = interval;

            et2.Idle = new LinkedList<Action>();
            et2.Idle.AddLast(new ActionCurveRight(0f, 0, int.MaxValue, 0, 0.025f));
            et2.CurrentIdleAction = et2.Idle.First;
            et2.CurrentAction = et2.CurrentIdleAction.Value;
            et2.PlayerReactionDistance = 2.0f;
            et2.BulletReactionDistance = 2.0f;
            et2.FleeInterval = 600;
            et2.Hide();
            enemyList.AddLast(et2);
            interval += 60;

            // Ten descending enemies with random keys from RandomInt(1, 5). ShouldTravel is false
            // here, while every Idle-based enemy above has it true.
            for (int i = 0; i < 10; i++)
            {
                // One speed value feeds both Speed and the straight movement inside the reaction,
                // so the two match.
                float speed = XNACS1Base.RandomFloat(0.4f, 0.45f);

                Enemy enm = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1, 5));
                enm.ShouldTravel = false;
                enm.VelocityDirection = new Vector2(0, -1);
                enm.Speed = speed;
                // Random X between 10 and 90 percent of the width on the top edge, away from the
                // side edges.
                enm.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Max.Y);
                enm.Interval = interval;

                // No Idle list is built for these enemies. Each starts in ReactingToBullet with
                // CurrentAction set to its BulletReaction, so BulletReaction must be assigned
                // before CurrentAction reads it.
                enm.BulletReaction = new ActionAttackMoving(new MovementBehaviorStraight(0, 0, speed, speed, new Vector2(0, -1)));
                enm.State = Enemy.EnemyState.ReactingToBullet;
                enm.CurrentAction = enm.BulletReaction;
                enm.Hide();

                enemyList.AddLast(enm);
                interval += 7;
            }

            interval += 160;
            for (int i = 0; i < 5; i++)
            {
                // Five groups of seven from the left edge. Each group shares one random height
                // between 10 and 90 percent up the window.
                Vector2 Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.9f));
                for (int k = 0; k < 7; k++)
                {
                    Enemy enemy = CreatureGame.EnemyHash.createIt(6);
                    enemy.ShouldTravel = true;
                    enemy.VelocityDirection = new Vector2(1, 0);
                    enemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    enemy.Origin = Origin;
                    enemy.Interval = interval;

                    enemy.Idle = new LinkedList<Action>();
                    // Idle script: move toward higher X for RandomInt(40, 50), run ActionAlert(10,
                    // 10), then head back toward lower X with int.MaxValue as the last argument.
                    enemy.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2(1, 0), XNACS1Base.RandomInt(40, 50)));
                    enemy.Idle.AddLast(new ActionAlert(10, 10));
                    enemy.Idle.AddLast(new ActionRunStraight(0, 0, 1.0f, 0.6f, new Vector2(-1, 0), int.MaxValue));
                    enemy.CurrentIdleAction = enemy.Idle.First;
                    enemy.CurrentAction = enemy.CurrentIdleAction.Value;
                    enemy.PlayerReaction = new ActionFlee(0.5f);
                    enemy.BulletReaction = new ActionFlee(0.5f);
                    enemy.Alert = new ActionAlert();
                    enemy.PlayerReactionDistance = 2;
                    enemy.BulletReactionDistance = 2;
                    enemy.FleeInterval = 100;
                    enemy.Hide();

                    enemyList.AddLast(enemy);
                    // Members of a group are 2 apart and groups a further 10 apart. For example,
                    // the second group starts 7 × 2 + 10 = 24 after the first.
                    interval += 2;
                }
                interval += 10;
            }

            // Right-edge sweepers with keys 1 to 4, added right after the left groups with no gap
            // beyond their last +10.
            for (int i = 1; i < 5; i++)
            {
                Vector2 Origin = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.9f));

                Enemy sweeper = CreatureGame.EnemyHash.createIt(i);
                sweeper.ShouldTravel = true;
                sweeper.VelocityDirection = new Vector2(-1, 0);
                sweeper.Speed = 0.8f;
                sweeper.Origin = Origin;
                sweeper.Interval = interval;

                sweeper.Idle = new LinkedList<Action>();
                // A single ActionAttackWithDirection toward lower X, the same direction as the
                // spawn heading.
                sweeper.Idle.AddLast(new ActionAttackWithDirection(new Vector2(-1, 0)));
                sweeper.CurrentIdleAction = sweeper.Idle.First;
                sweeper.CurrentAction = sweeper.CurrentIdleAction.Value;
                sweeper.PlayerReactionDistance = 3.0f;
                sweeper.BulletReactionDistance = 3.0f;
                sweeper.FleeInterval = 450;
                sweeper.Hide();
                enemyList.AddLast(sweeper);
                interval += 7;
            }

            interval += 80;
            // Ten upward-moving enemies with random keys, 7 apart: the same pattern as the earlier
            // descending ten, but from the bottom edge.
            for (int i = 0; i < 10; i++)
            {
                float speed = XNACS1Base.RandomFloat(0.4f, 0.45f);

                Enemy enm = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1, 5));
                enm.ShouldTravel = false;
                enm.VelocityDirection = new Vector2(0, 1);
                enm.Speed = speed;
                enm.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                enm.Interval = interval;

                enm.BulletReaction = new ActionAttackMoving(new MovementBehaviorStraight(0, 0, speed, speed, new Vector2(0, 1)));
                enm.State = Enemy.EnemyState.ReactingToBullet;
                enm.CurrentAction = enm.BulletReaction;
                enm.Hide();

                enemyList.AddLast(enm);

                // Only even i (0, 2, 4, 6, 8) adds a companion sharing the same Interval, so this
                // loop queues 15 enemies.
                if (i % 2 == 0)
                {
                    Enemy enemy = CreatureGame.EnemyHash.createIt(6);
                    enemy.ShouldTravel = true;
                    enemy.VelocityDirection = new Vector2(0, 1);
                    enemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    // The companion gets its own random X, so it does not overlap the
                    // reaction-only enemy queued beside it.
                    enemy.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                    enemy.Interval = interval;

                    enemy.Idle = new LinkedList<Action>();
                    enemy.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2(0, 1)));
                    enemy.CurrentIdleAction = enemy.Idle.First;
                    enemy.CurrentAction = enemy.CurrentIdleAction.Value;
                    enemy.PlayerReaction = new ActionFlee(0.5f);
                    enemy.BulletReaction = new ActionFlee(0.5f);
                    enemy.Alert = new ActionAlert();
                    enemy.PlayerReactionDistance = 2;
                    enemy.BulletReactionDistance = 2;
                    enemy.Hide();

                    enemyList.AddLast(enemy);
                }
                interval += 7;
            }

            //Another swarm

            interval += 160;
            // Three left-edge groups of seven, laid out like the earlier five-group block.
            for (int i = 0; i < 3; i++)
            {
                Vector2 Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.9f));
                for (int k = 0; k < 7; k++)
                {
                    Enemy enemy = CreatureGame.EnemyHash.createIt(6);
                    enemy.ShouldTravel = true;
                    enemy.VelocityDirection = new Vector2(1, 0);
                    enemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                    enemy.Origin = Origin;
                    enemy.Interval = interval;

                    enemy.Idle = new LinkedList<Action>();
                    // Reads enemy.Speed, so it relies on Speed being set a few lines above; moving
                    // that assignment below this line would change the value passed.
                    enemy.Idle.AddLast(new ActionRunStraight(0f, 0, enemy.Speed, enemy.Speed, new Vector2(1, 0), XNACS1Base.RandomInt(40, 50)));
                    enemy.Idle.AddLast(new ActionAlert(10, 10));
                    enemy.Idle.AddLast(new ActionRunStraight(0, 0, 1.0f, 0.6f, new Vector2(-1, 0), int.MaxValue));
                    enemy.CurrentIdleAction = enemy.Idle.First;
                    enemy.CurrentAction = enemy.CurrentIdleAction.Value;
                    enemy.PlayerReaction = new ActionFlee(0.5f);
                    enemy.BulletReaction = new ActionFlee(0.5f);
                    enemy.Alert = new ActionAlert();
                    enemy.PlayerReactionDistance = 2;
                    enemy.BulletReactionDistance = 2;
                    enemy.FleeInterval = 100;
                    enemy.Hide();

                    enemyList.AddLast(enemy);
                    interval += 2;
                }
                interval += 10;
            }

            for (int i = 1; i < 5; i++)
            {
                // A random height on the right edge for each sweeper.
                Vector2 Origin = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.9f));

                Enemy sweeper = CreatureGame.EnemyHash.createIt(i);
                sweeper.ShouldTravel = true;
                sweeper.VelocityDirection = new Vector2(-1, 0);
                sweeper.Speed = 0.8f;
                sweeper.Origin = Origin;
                sweeper.Interval = interval;

                sweeper.Idle = new LinkedList<Action>();
                // These sweepers run a run, alert, run script: toward lower X for RandomInt(20,
                // 30), an alert, then back toward higher X.
                sweeper.Idle.AddLast(new ActionRunStraight(0f, 0, 1.0f, 0.6f, new Vector2(-1, 0), XNACS1Base.RandomInt(20, 30)));
                sweeper.Idle.AddLast(new ActionAlert(10, 10));
                sweeper.Idle.AddLast(new ActionRunStraight(0, 0, 1.0f, 0.6f, new Vector2(1, 0), int.MaxValue));
                sweeper.CurrentIdleAction = sweeper.Idle.First;
                sweeper.CurrentAction = sweeper.CurrentIdleAction.Value;
                sweeper.PlayerReactionDistance = 3.0f;
                sweeper.BulletReactionDistance = 3.0f;
                sweeper.FleeInterval = 450;
                sweeper.Hide();
                enemyList.AddLast(sweeper);
                interval += 7;
            }


            // Thirty pairs from the left edge at random heights. Each pair shares one Interval and
            // the counter steps by 1, so 60 enemies are queued across 30 consecutive values.
            for (int j = 0; j < 30; j++)
            {
                Enemy minion = CreatureGame.EnemyHash.createIt(6);
                minion.ShouldTravel = true;
                minion.VelocityDirection = new Vector2(1, 0);
                minion.Speed = XNACS1Base.RandomFloat(1.25f, 1.1f);
                minion.Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.9f));
                minion.Interval = interval;
                // Starts straight in ReactingToBullet with a run toward higher X as its action,
                // like the earlier reaction-only enemies.
                minion.BulletReaction = new ActionRunStraight(0f, 0, 2.0f, 1.0f, new Vector2(1, 0), int.MaxValue);
                minion.State = Enemy.EnemyState.ReactingToBullet;
                minion.CurrentAction = minion.BulletReaction;
                minion.Hide();
                enemyList.AddLast(minion);

                Enemy minion2 = CreatureGame.EnemyHash.createIt(6);
                minion2.ShouldTravel = true;
                minion2.VelocityDirection = new Vector2(1, 0);
                minion2.Speed = XNACS1Base.RandomFloat(1.25f, 1.1f);
                minion2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.9f));
                minion2.Interval = interval;
                minion2.BulletReaction = new ActionRunStraight(0f, 0, 2.0f, 1.0f, new Vector2(1, 0), int.MaxValue);
                minion2.State = Enemy.EnemyState.ReactingToBullet;
                minion2.CurrentAction = minion2.BulletReaction;
                minion2.Hide();
                enemyList.AddLast(minion2);
                interval+=1;
            }

            //Another stream

            interval += 80;
            // Mixed stream: each iteration queues four enemies at one Interval. These are a
            // reaction-only enemy and an Idle runner from each of the bottom and top edges, 40 in
            // all.
            for (int i = 0; i < 10; i++)
            {
                float speed = XNACS1Base.RandomFloat(0.4f, 0.45f);

                Enemy enm = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1, 5));
                enm.ShouldTravel = false;
                enm.VelocityDirection = new Vector2(0, 1);
                enm.Speed = speed;
                enm.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                enm.Interval = interval;

                enm.BulletReaction = new ActionAttackMoving(new MovementBehaviorStraight(0, 0, speed, speed, new Vector2(0, 1)));
                enm.State = Enemy.EnemyState.ReactingToBullet;
                enm.CurrentAction = enm.BulletReaction;
                // RemoveFromField is set on the current action of both reaction-only enemies in
                // this stream; the earlier upward stream does not set it.
                enm.CurrentAction.RemoveFromField = true;
                enm.Hide();

                enemyList.AddLast(enm);

                // Top-edge counterpart of enm, sharing its speed and Interval but with its own
                // random key and X.
                Enemy enm2 = CreatureGame.EnemyHash.createIt(XNACS1Base.RandomInt(1, 5));
                enm2.ShouldTravel = false;
                enm2.VelocityDirection = new Vector2(0, -1);
                enm2.Speed = speed;
                enm2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Max.Y);
                enm2.Interval = interval;

                enm2.BulletReaction = new ActionAttackMoving(new MovementBehaviorStraight(0, 0, speed, speed, new Vector2(0, -1)));
                enm2.State = Enemy.EnemyState.ReactingToBullet;
                enm2.CurrentAction = enm2.BulletReaction;
                enm2.CurrentAction.RemoveFromField = true;
                enm2.Hide();

                enemyList.AddLast(enm2);

                // Bottom-edge Idle runner moving toward higher Y, queued at the same Interval as
                // the two reaction-only enemies.
                Enemy enemy = CreatureGame.EnemyHash.createIt(6);
                enemy.ShouldTravel = true;
                enemy.VelocityDirection = new Vector2(0, 1);
                enemy.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemy.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                enemy.Interval = interval;

                enemy.Idle = new LinkedList<Action>();
                enemy.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2(0, 1)));
                enemy.CurrentIdleAction = enemy.Idle.First;
                enemy.CurrentAction = enemy.CurrentIdleAction.Value;
                enemy.PlayerReaction = new ActionFlee(0.5f);
                enemy.BulletReaction = new ActionFlee(0.5f);
                enemy.Alert = new ActionAlert();
                enemy.PlayerReactionDistance = 2;
                enemy.BulletReactionDistance = 2;
                enemy.Hide();

                enemyList.AddLast(enemy);

                // Top-edge Idle runner moving toward lower Y.
                Enemy enemy2 = CreatureGame.EnemyHash.createIt(6);
                enemy2.ShouldTravel = true;
                enemy2.VelocityDirection = new Vector2(0, -1);
                enemy2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemy2.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Max.Y);
                enemy2.Interval = interval;

                enemy2.Idle = new LinkedList<Action>();
                enemy2.Idle.AddLast(new ActionRunStraight(0f, 0, new Vector2(0, -1)));
                enemy2.CurrentIdleAction = enemy2.Idle.First;
                enemy2.CurrentAction = enemy2.CurrentIdleAction.Value;
                enemy2.PlayerReaction = new ActionFlee(0.5f);
                enemy2.BulletReaction = new ActionFlee(0.5f);
                enemy2.Alert = new ActionAlert();
                enemy2.PlayerReactionDistance = 2;
                enemy2.BulletReactionDistance = 2;
                enemy2.Hide();

                enemyList.AddLast(enemy2);
                interval += 7;
            }


            //Final boss
            interval += 160;
            // The boss uses key 8, starts at a random X on the top edge, and has only a wander
            // step with no reactions assigned here.
            Enemy boss = CreatureGame.EnemyHash.createIt(8);
            boss.ShouldTravel = true;
            boss.VelocityDirection = new Vector2(0, -1);
            boss.Speed = 1.0f;
            boss.Origin = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
            boss.Interval = interval;

            boss.Idle = new LinkedList<Action>();
            boss.Idle.AddFirst(new ActionWander(20, 40));
            boss.CurrentIdleAction = boss.Idle.First;
            boss.CurrentAction = boss.CurrentIdleAction.Value;
            boss.Hide();

            // The boss is the last node, so it carries the largest Interval. After this the list
            // head is taken as currentEnemy.
            enemyList.AddLast(boss);

            //Setting up first enemy
            currentEnemy = enemyList.First;
        }

        /// <summary>
        /// Per-frame driver. The enemyList parameter shadows the inherited schedule of the same
        /// name, so the Count checks below test the list passed in, not the schedule built in the
        /// constructor.
        /// </summary>
        public override void Update(ref List<Enemy> enemyList)
        {
            //Go to the base function.
            base.Update(ref enemyList);

            //If it's the intro of the level, start the music.
            if (levelTime == 1)
            {
                XNACS1Base.RandomInt(0, 2);
                // The level track starts when levelTime equals 1, as read after base.Update has
                // run this frame.
                CreatureGame.PlayMp3("level1");
            }

            //If it's the boss, start the boss music.
            if (enemyGenerateCount == 6000)
            {
                XNACS1Base.RandomInt(0, 2);
                // The boss track is tied to one exact counter value. The else branch below steps
                // the counter by one per call, so within this method 6000 is passed through once.
                CreatureGame.PlayMp3("level1boss");
            }

            //Finishes the level if all enemies dead.
            if (enemyGenerateCount >= 1250 && enemyGenerateCount < 4700)
            {
                // From 1250 to 4699 the counter still advances by one per call, so this window
                // lasts at most 3450 calls.
                enemyGenerateCount++;
                if(enemyList.Count == 0)
                {
                    // An empty live list ends the window early. For example, clearing the field at
                    // 2000 skips the remaining 2700 steps.
                    enemyGenerateCount = 4700;
                }
            }
            else if (enemyGenerateCount >= 6050)
            {
                if(enemyList.Count == 0)
                {
                    // From 6050 on the counter is no longer increased here, so the level ends only
                    // once the live list is empty.
                    finished = true;
                }
            }
            else
                enemyGenerateCount++;

            // Runs on every call, after the counter has been updated, including after finished has
            // been set.
            generateEnemies(ref enemyList);
        }
    }
}

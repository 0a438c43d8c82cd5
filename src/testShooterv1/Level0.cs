/*
 * Sets up the first level's enemy schedule and its per-frame level logic. The constructor appends
 * EnemyShell spawn records to enemyShellList in the order they should appear. Each record gets a
 * start point on the play window's top edge and an Interval that grows step by step through
 * spawnInterval. The constructor then points currentEnemyShell at the first record. Update starts
 * the music, marks the level finished once time passes 1200 with no enemies left, and hands
 * spawning to the base class and generateTypedEnemies.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace testShooterv1 {
    class Level0:Level {
        public Level0(string background) : base(background) {
            // Running spawn time. The groups below get 50, 150, 250, 300, 400, 600, 800 and 1000,
            // and the boss gets 1200.
            int spawnInterval = 50;

            //Enemy4 Orda start
            Action actionLoners = new Action();
            // Each shell below gets its own Action built this same way rather than sharing one, so
            // each carries its own movement pattern object.
            actionLoners.MovementPattern.addMovement(new MovementBehaviorStop());
            actionLoners.MovementPattern.DoesLoop = false;
            actionLoners.MovementPattern.start();
            actionLoners.RemoveFromField = true;

            // X is the play window's horizontal midpoint and Y its top edge; later groups use the
            // same formula with other fractions of the width.
            Vector2 Pos8004 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell8004 = new EnemyShell();
            shell8004.Type = 0;
            shell8004.ShouldTravel = false;
            shell8004.VelocityDirection = new Vector2(0, -1);
            shell8004.Speed = 1.3f;
            shell8004.Center = Pos8004;
            shell8004.Interval = spawnInterval;
            shell8004.BulletReaction = actionLoners;
            // State and CurrentAction are set here, so the shell begins in ReactingToBullet with
            // its BulletReaction already current.
            shell8004.State = Enemy.EnemyState.ReactingToBullet;
            shell8004.CurrentAction = shell8004.BulletReaction;

            // Appended at the tail, so the list order matches the order of construction here, with
            // Interval never decreasing.
            enemyShellList.AddLast(shell8004);


            // The next three shells share interval 150 and spread across the top at one quarter,
            // one half and three quarters of the width.
            spawnInterval += 100;

            Action action1 = new Action();
            action1.MovementPattern.addMovement(new MovementBehaviorStop());
            action1.MovementPattern.DoesLoop = false;
            action1.MovementPattern.start();
            action1.RemoveFromField = true;

            Vector2 Pos1 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1 = new EnemyShell();
            shell1.Type = 0;
            shell1.ShouldTravel = false;
            shell1.VelocityDirection = new Vector2(0, -1);
            shell1.Speed = 1.3f;
            shell1.Center = Pos1;
            shell1.Interval = spawnInterval;
            shell1.BulletReaction = action1;
            shell1.State = Enemy.EnemyState.ReactingToBullet;
            shell1.CurrentAction = shell1.BulletReaction;

            enemyShellList.AddLast(shell1);

            Action action8005 = new Action();
            action8005.MovementPattern.addMovement(new MovementBehaviorStop());
            action8005.MovementPattern.DoesLoop = false;
            action8005.MovementPattern.start();
            action8005.RemoveFromField = true;

            // Same start point as shell8004, one spawn step later.
            Vector2 Pos2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell2 = new EnemyShell();
            shell2.Type = 0;
            shell2.ShouldTravel = false;
            shell2.VelocityDirection = new Vector2(0, -1);
            shell2.Speed = 1.3f;
            shell2.Center = Pos2;
            shell2.Interval = spawnInterval;
            shell2.BulletReaction = action8005;
            shell2.State = Enemy.EnemyState.ReactingToBullet;
            shell2.CurrentAction = shell2.BulletReaction;

            enemyShellList.AddLast(shell2);

            Action action8006 = new Action();
            action8006.MovementPattern.addMovement(new MovementBehaviorStop());
            action8006.MovementPattern.DoesLoop = false;
            action8006.MovementPattern.start();
            action8006.RemoveFromField = true;

            Vector2 Pos3 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.75f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell3 = new EnemyShell();
            shell3.Type = 0;
            shell3.ShouldTravel = false;
            shell3.VelocityDirection = new Vector2(0, -1);
            shell3.Speed = 1.3f;
            shell3.Center = Pos3;
            shell3.Interval = spawnInterval;
            shell3.BulletReaction = action8006;
            shell3.State = Enemy.EnemyState.ReactingToBullet;
            shell3.CurrentAction = shell3.BulletReaction;

            enemyShellList.AddLast(shell3);

            //Enemy4 Orda end



            spawnInterval += 100;


            //Enemy4 Orda 2 wrong movment
            Action actionWrongMovment1 = new Action();

            // Paired with wrongMovment2: 50 intervals to the left, then 50 to the right, looping.
            MovementBehavior wrongMovment1 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(-1, 0));
            wrongMovment1.Interval = 50;

            MovementBehavior wrongMovment2 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(1, 0));
            wrongMovment2.Interval = 50;

            actionWrongMovment1.MovementPattern.addMovement(wrongMovment1);
            actionWrongMovment1.MovementPattern.addMovement(wrongMovment2);
            actionWrongMovment1.MovementPattern.DoesLoop = true;
            // Each movement pattern is started here, at level build time, before its shell spawns.
            actionWrongMovment1.MovementPattern.start();

            // Both shells of this group start at 90% of the width, 50 apart in spawn time, with
            // travel on and heading left.
            Vector2 Pos1001 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.90f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1001 = new EnemyShell();
            shell1001.Type = 0;
            shell1001.ShouldTravel = true;
            shell1001.VelocityDirection = new Vector2(-1, 0);
            shell1001.Speed = 1f;
            shell1001.Center = Pos1001;
            shell1001.Interval = spawnInterval;
            shell1001.BulletReaction = actionWrongMovment1;
            shell1001.State = Enemy.EnemyState.ReactingToBullet;
            shell1001.CurrentAction = shell1001.BulletReaction;

            enemyShellList.AddLast(shell1001);

            // Only 50 here, so the second shell follows closely behind the first.
            spawnInterval += 50;

            Action actionWrongMovment2 = new Action();

            MovementBehavior wrongMovment3 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(-1, 0));
            wrongMovment3.Interval = 50;

            MovementBehavior wrongMovment4 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(1, 0));
            wrongMovment4.Interval = 50;

            actionWrongMovment2.MovementPattern.addMovement(wrongMovment3);
            actionWrongMovment2.MovementPattern.addMovement(wrongMovment4);
            actionWrongMovment2.MovementPattern.DoesLoop = true;
            actionWrongMovment2.MovementPattern.start();

            Vector2 Pos1002 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.90f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1002 = new EnemyShell();
            shell1002.Type = 0;
            shell1002.ShouldTravel = true;
            shell1002.VelocityDirection = new Vector2(-1, 0);
            shell1002.Speed = 1f;
            shell1002.Center = Pos1002;
            shell1002.Interval = spawnInterval;
            shell1002.BulletReaction = actionWrongMovment2;
            shell1002.State = Enemy.EnemyState.ReactingToBullet;
            shell1002.CurrentAction = shell1002.BulletReaction;

            enemyShellList.AddLast(shell1002);

            //Enemy4 Orda 2 wrong movment end




            spawnInterval += 100;

            //Enemy4 Orda 3 Flee
            Action actionWrongMovment3 = new Action();

            // Vertical version of the sway: 60 down, then 60 up, looping.
            MovementBehavior wrongMovment5 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, -1));
            wrongMovment5.Interval = 60;

            MovementBehavior wrongMovment6 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, 1));
            wrongMovment6.Interval = 60;

            actionWrongMovment3.MovementPattern.addMovement(wrongMovment5);
            actionWrongMovment3.MovementPattern.addMovement(wrongMovment6);
            actionWrongMovment3.MovementPattern.DoesLoop = true;
            actionWrongMovment3.MovementPattern.start();

            // This pair starts at opposite sides, 90% and 10% of the width, both at interval 400.
            Vector2 Pos1003 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.90f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1003 = new EnemyShell();
            shell1003.Type = 0;
            shell1003.ShouldTravel = true;
            shell1003.VelocityDirection = new Vector2(-1, 0);
            shell1003.Speed = 1f;
            shell1003.Center = Pos1003;
            shell1003.Interval = spawnInterval;
            shell1003.BulletReaction = actionWrongMovment3;
            shell1003.State = Enemy.EnemyState.ReactingToBullet;
            shell1003.CurrentAction = shell1003.BulletReaction;
            // FleeInterval is set only on this pair and on the random shells; the other fixed
            // shells leave it unset.
            shell1003.FleeInterval = 2000;

            enemyShellList.AddLast(shell1003);


            Action actionWrongMovment4 = new Action();

            MovementBehavior wrongMovment7 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, -1));
            wrongMovment7.Interval = 60;

            MovementBehavior wrongMovment8 = new MovementBehaviorStraight(0, 0, 1, 0, new Vector2(0, 1));
            wrongMovment8.Interval = 60;

            actionWrongMovment4.MovementPattern.addMovement(wrongMovment7);
            actionWrongMovment4.MovementPattern.addMovement(wrongMovment8);
            actionWrongMovment4.MovementPattern.DoesLoop = true;
            actionWrongMovment4.MovementPattern.start();

            Vector2 Pos1004 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.10f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1004 = new EnemyShell();
            shell1004.Type = 0;
            shell1004.ShouldTravel = true;
            shell1004.VelocityDirection = new Vector2(-1, 0);
            shell1004.Speed = 1f;
            shell1004.Center = Pos1004;
            shell1004.Interval = spawnInterval;
            shell1004.BulletReaction = actionWrongMovment4;
            shell1004.State = Enemy.EnemyState.ReactingToBullet;
            shell1004.CurrentAction = shell1004.BulletReaction;
            shell1004.FleeInterval = 2000;

            enemyShellList.AddLast(shell1004);
            //Enemy4 Orda 3 Flee end



            spawnInterval += 200;

            //Enemy4 Orda 4 stay still
            Vector2 Pos5 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.20f, CreatureGame.PlayWindow.Max.Y);
            // Three shells at 20%, 50% and 80% of the width, all at interval 600, each with its
            // own ActionAttackStill as its starting action.
            EnemyShell shell5 = new EnemyShell();
            shell5.Type = 0;
            shell5.ShouldTravel = false;
            shell5.VelocityDirection = new Vector2(0, -1);
            shell5.Speed = 1.3f;
            shell5.Center = Pos5;
            shell5.Interval = spawnInterval;
            shell5.BulletReaction = new ActionAttackStill();
            shell5.State = Enemy.EnemyState.ReactingToBullet;
            shell5.CurrentAction = shell5.BulletReaction;

            enemyShellList.AddLast(shell5);

            Vector2 Pos1005 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1005 = new EnemyShell();
            shell1005.Type = 0;
            shell1005.ShouldTravel = false;
            shell1005.VelocityDirection = new Vector2(0, -1);
            shell1005.Speed = 1.3f;
            shell1005.Center = Pos1005;
            shell1005.Interval = spawnInterval;
            shell1005.BulletReaction = new ActionAttackStill();
            shell1005.State = Enemy.EnemyState.ReactingToBullet;
            shell1005.CurrentAction = shell1005.BulletReaction;

            enemyShellList.AddLast(shell1005);

            Vector2 Pos1006 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.80f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell shell1006 = new EnemyShell();
            shell1006.Type = 0;
            shell1006.ShouldTravel = false;
            shell1006.VelocityDirection = new Vector2(0, -1);
            shell1006.Speed = 1.3f;
            shell1006.Center = Pos1006;
            shell1006.Interval = spawnInterval;
            shell1006.BulletReaction = new ActionAttackStill();
            shell1006.State = Enemy.EnemyState.ReactingToBullet;
            shell1006.CurrentAction = shell1006.BulletReaction;

            enemyShellList.AddLast(shell1006);

            //Enemy4 Orda 4 stay still end



            spawnInterval += 200;

            //Enemy4 Orda multiple random

            for (int randomIter = 0; randomIter < 5; randomIter++) {
                // X is a random 5% to 95% of the width, drawn once when the level is built, so
                // positions vary between Level0 objects but stay fixed during play.
                Vector2 PosRNG = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * CreatureGame.RandomFloat(0.05f, 0.95f), CreatureGame.PlayWindow.Max.Y);
                EnemyShell shellRNG = new EnemyShell();
                shellRNG.Type = 0;
                shellRNG.ShouldTravel = true;
                // Unlike the fixed groups, these head up, use a random speed of 0.7 to 0.8 and
                // leave State and CurrentAction unset. Their behavior comes from Idle,
                // BulletReaction and the two 3-unit reaction distances.
                shellRNG.VelocityDirection = new Vector2(0, 1);
                shellRNG.Speed = CreatureGame.RandomFloat(0.7f, 0.8f);
                shellRNG.Center = PosRNG;
                shellRNG.Interval = spawnInterval;
                // Each shell gets a new Idle list holding one ActionWander.
                shellRNG.Idle = new LinkedList<Action>();
                shellRNG.Idle.AddLast(new ActionWander());
                shellRNG.BulletReaction = new ActionFlee();
                shellRNG.PlayerReactionDistance = 3f;
                shellRNG.BulletReactionDistance = 3f;
                shellRNG.FleeInterval = 600;

                enemyShellList.AddLast(shellRNG);
            }



            // The second random batch has four shells at 1000 and differs from the first batch
            // only in having no BulletReaction.
            spawnInterval += 200;
            for (int randomIter = 0; randomIter < 4; randomIter++) {
                Vector2 PosRNG = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * CreatureGame.RandomFloat(0.05f, 0.95f), CreatureGame.PlayWindow.Max.Y);
                EnemyShell shellRNG = new EnemyShell();
                shellRNG.Type = 0;
                shellRNG.ShouldTravel = true;
                shellRNG.VelocityDirection = new Vector2(0, 1);
                shellRNG.Speed = CreatureGame.RandomFloat(0.7f, 0.8f);
                shellRNG.Center = PosRNG;
                shellRNG.Interval = spawnInterval;
                shellRNG.Idle = new LinkedList<Action>();
                shellRNG.Idle.AddLast(new ActionWander());

                shellRNG.PlayerReactionDistance = 3f;
                shellRNG.BulletReactionDistance = 3f;
                shellRNG.FleeInterval = 600;

                enemyShellList.AddLast(shellRNG);
            }



            //Enemy10 level boss
            spawnInterval += 200;

            // The boss starts at the top center at interval 1200. It sets no actions, only Type 9
            // and the travel settings.
            Vector2 bossPos = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Max.Y);
            EnemyShell bossShell = new EnemyShell();

            bossShell.Type = 9;
            bossShell.ShouldTravel = true;
            bossShell.VelocityDirection = new Vector2(0, -1);
            bossShell.Speed = 1.3f;
            bossShell.Center = bossPos;
            bossShell.Interval = spawnInterval;

            enemyShellList.AddLast(bossShell);

            //Enemy10 level boss end


            currentEnemyShell = enemyShellList.First;
        }

        public override void Update(ref List<Enemy> enemyList, ref EnemyHash enemyHash) {
            // Fires only on the call where levelTime equals 1.
            if (levelTime == 1) {
                CreatureGame.PlayMp3("level0");
            }
            // 1200 is the boss's spawn interval; after that point an empty enemyList ends the
            // level. The check runs before base.Update in each call.
            if (levelTime > 1200 && enemyList.Count == 0) {
                finished = true;
            }
            base.Update(ref enemyList, ref enemyHash);
            // The count is raised before generateTypedEnemies runs, so that call sees the new
            // value.
            enemyGenerateCount++;
            generateTypedEnemies(ref enemyList, ref enemyHash);
        }
    }
}

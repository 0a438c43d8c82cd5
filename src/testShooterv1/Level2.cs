/*
 * Builds the whole enemy script for the second level and then runs it frame by frame. The
 * constructor appends 382 EnemyShell templates to the inherited enemyShellList. Each one is
 * stamped with the current value of a local counter, enemyGenerateInterval, which starts at 40 and
 * only grows, so the list ends up in nondecreasing Interval order from 40 to 2023. Update advances
 * enemyGenerateCount, pauses it in one window until the field is empty, marks the level finished
 * at the end, and hands every frame to generateTypedEnemies.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using testShooterv1;

namespace testShooterv1
{
    /// <summary>
    /// Declares no fields of its own. All state it touches (enemyShellList, currentEnemyShell,
    /// levelTime, enemyGenerateCount, finished) is inherited from Level and filled in by the
    /// constructor or advanced by Update below.
    /// </summary>
    class Level2 : Level
    {
        /// <summary>
        /// The background name goes straight to the base constructor, which runs before this body,
        /// so anything Level prepares exists before the first AddLast. The body builds the schedule
        /// wave by wave; each wave is separated by an increase of enemyGenerateInterval, and shells
        /// created between two increases share one Interval value.
        /// </summary>
        public Level2(string background)
            : base(background)
        {
            // A single ActionFlee instance is handed to every Type 6 shell in the first two
            // specials loops and in the crowd as both PlayerReaction and BulletReaction. Changing
            // FleeSpeed here therefore changes it for all of them at once, and the object is
            // configured before any shell receives it.
            ActionFlee flee = new ActionFlee();
            flee.FleeSpeed = 0.5f;

            // just some bullets
            int enemyGenerateInterval = 40;

            // Each of the three opening shells gets its own Action rather than a shared one. The
            // movement is added, looping is switched on and start() is called here at construction
            // time, before the Action is placed in an Idle list.
            Action action3 = new Action();
            // The three opening Actions are identical except for the last argument of
            // MovementBehaviorCurveRight: 0.04 here, 0.06 for action4 and 0.02 for action5. The
            // same three values are reused in the specials loop and the second trio at Interval
            // 60.
            action3.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.04f));
            action3.MovementPattern.DoesLoop = true;
            action3.MovementPattern.start();
            action3.RemoveFromField = true;
            // First opening shell: Type 1, travelling straight down the screen from the top edge,
            // with an Idle list holding action3. It has no PlayerReaction or BulletReaction
            // assigned, so only the reaction distances and FleeInterval are configured for
            // reacting.
            EnemyShell enemyShell1 = new EnemyShell();
            enemyShell1.Type = 1;
            enemyShell1.ShouldTravel = true;
            enemyShell1.VelocityDirection = new Vector2(0, -1);
            // Speed is drawn separately for each shell from 0.7 to 0.8, so shells that share this
            // spawn point and the same Interval do not all get an identical speed.
            enemyShell1.Speed =  XNACS1Base.RandomFloat(0.7f, 0.8f);
            // X is 95% of the way across the play window and Y is the top edge. With a window
            // spanning X 0 to 100 and Y 0 to 50, this gives (95, 50).
            enemyShell1.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
            // Interval 40 is the first value of the schedule. All three opening shells carry it,
            // and every later shell carries a larger value.
            enemyShell1.Interval = enemyGenerateInterval;
            // A fresh LinkedList is created per shell so each Idle sequence is independent. The
            // shell would otherwise have no Idle list at all, as several later shells do.
            enemyShell1.Idle = new LinkedList<Action>();
            enemyShell1.Idle.AddLast(action3);
            // Both reaction distances are 3 for the plain shells. The special Type 6 shells below
            // use 2 + i instead, so their trigger distance grows across loop iterations.
            enemyShell1.PlayerReactionDistance = 3;
            enemyShell1.BulletReactionDistance = 3;
            enemyShell1.FleeInterval = 600;
            // AddLast keeps construction order. Since enemyGenerateInterval never decreases,
            // appending in sequence is what keeps the list ordered by Interval.
            enemyShellList.AddLast(enemyShell1);

            // Second opening shell, identical to the first except that its Action uses the 0.06
            // curve value and its Speed is drawn again.
            Action action4 = new Action();
            action4.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.06f));
            action4.MovementPattern.DoesLoop = true;
            action4.MovementPattern.start();
            action4.RemoveFromField = true;
            EnemyShell enemyShell2 = new EnemyShell();
            enemyShell2.Type = 1;
            enemyShell2.ShouldTravel = true;
            enemyShell2.VelocityDirection = new Vector2(0, -1);
            enemyShell2.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            enemyShell2.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
            enemyShell2.Interval = enemyGenerateInterval;
            enemyShell2.Idle = new LinkedList<Action>();
            enemyShell2.Idle.AddLast(action4);
            enemyShell2.PlayerReactionDistance = 3;
            enemyShell2.BulletReactionDistance = 3;
            enemyShell2.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell2);

            // Third opening shell, using the 0.02 curve value; the same spawn point and Interval
            // 40 as the other two.
            Action action5 = new Action();
            action5.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.02f));
            action5.MovementPattern.DoesLoop = true;
            action5.MovementPattern.start();
            action5.RemoveFromField = true;
            EnemyShell enemyShell3 = new EnemyShell();
            enemyShell3.Type = 1;
            enemyShell3.ShouldTravel = true;
            enemyShell3.VelocityDirection = new Vector2(0, -1);
            enemyShell3.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            enemyShell3.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
            enemyShell3.Interval = enemyGenerateInterval;
            enemyShell3.Idle = new LinkedList<Action>();
            enemyShell3.Idle.AddLast(action5);
            enemyShell3.PlayerReactionDistance = 3;
            enemyShell3.BulletReactionDistance = 3;
            enemyShell3.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell3);

            // Moves the schedule from 40 to 44, so the first special shell comes four steps after
            // the opening trio.
            enemyGenerateInterval += 4;
            // specials
            for (int i = 0; i < 7; i++)
            {
                // Each of the seven iterations builds three Type 6 shells with the same three
                // curve values as the opening trio, each with its own fresh Action. Iteration i
                // uses Interval 44 + 2i, giving 44, 46, …, 56, and the loop leaves the counter at
                // 58. That makes 21 shells in all.
                Action action6 = new Action();
                action6.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.04f));
                action6.MovementPattern.DoesLoop = true;
                action6.MovementPattern.start();
                action6.RemoveFromField = true;
                EnemyShell enemyShell4 = new EnemyShell();
                enemyShell4.Type = 6;
                enemyShell4.ShouldTravel = true;
                enemyShell4.VelocityDirection = new Vector2(0, -1);
                enemyShell4.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemyShell4.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                enemyShell4.Interval = enemyGenerateInterval;
                enemyShell4.Idle = new LinkedList<Action>();
                enemyShell4.Idle.AddLast(action6);
                // Both reactions point at the one shared flee object created at the top of the
                // constructor, so player and bullet proximity lead to the same Action.
                enemyShell4.PlayerReaction = flee;
                enemyShell4.BulletReaction = flee;
                // Unlike flee, every special shell gets its own new ActionAlert, so no Alert
                // object is shared between shells.
                enemyShell4.Alert = new ActionAlert();
                // The trigger distance grows with the loop index: 2 for iteration 0 up to 8 for
                // iteration 6. Later specials respond from farther away. Both distances are kept
                // equal.
                enemyShell4.PlayerReactionDistance = 2 + i;
                enemyShell4.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell4);

                Action action7 = new Action();
                action7.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.06f));
                action7.MovementPattern.DoesLoop = true;
                action7.MovementPattern.start();
                action7.RemoveFromField = true;
                EnemyShell enemyShell5 = new EnemyShell();
                enemyShell5.Type = 6;
                enemyShell5.ShouldTravel = true;
                enemyShell5.VelocityDirection = new Vector2(0, -1);
                enemyShell5.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemyShell5.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                enemyShell5.Interval = enemyGenerateInterval;
                enemyShell5.Idle = new LinkedList<Action>();
                enemyShell5.Idle.AddLast(action7);
                enemyShell5.PlayerReaction = flee;
                enemyShell5.BulletReaction = flee;
                enemyShell5.Alert = new ActionAlert();
                enemyShell5.PlayerReactionDistance = 2 + i;
                enemyShell5.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell5);

                Action action8 = new Action();
                action8.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.02f));
                action8.MovementPattern.DoesLoop = true;
                action8.MovementPattern.start();
                action8.RemoveFromField = true;
                EnemyShell enemyShell6 = new EnemyShell();
                enemyShell6.Type = 6;
                enemyShell6.ShouldTravel = true;
                enemyShell6.VelocityDirection = new Vector2(0, -1);
                enemyShell6.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
                enemyShell6.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
                enemyShell6.Interval = enemyGenerateInterval;
                enemyShell6.Idle = new LinkedList<Action>();
                enemyShell6.Idle.AddLast(action8);
                enemyShell6.PlayerReaction = flee;
                enemyShell6.BulletReaction = flee;
                enemyShell6.Alert = new ActionAlert();
                enemyShell6.PlayerReactionDistance = 2 + i;
                enemyShell6.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell6);

                // Two steps between iterations. Together with the +2 below, this puts the next
                // trio at 60.
                enemyGenerateInterval += 2;
            }
            
            // After the loop the counter is 58; adding 2 gives 60 for the second plain trio.
            enemyGenerateInterval += 2;

            // bullets
            Action action9 = new Action();
            // The second plain trio repeats the opening one exactly: the same three curve values,
            // the same top spawn point at 95% width, random speed from 0.7 to 0.8 and distances of
            // 3. Only the Interval, 60, differs.
            action9.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.04f));
            action9.MovementPattern.DoesLoop = true;
            action9.MovementPattern.start();
            action9.RemoveFromField = true;
            EnemyShell enemyShell7 = new EnemyShell();
            enemyShell7.Type = 1;
            enemyShell7.ShouldTravel = true;
            enemyShell7.VelocityDirection = new Vector2(0, -1);
            enemyShell7.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            enemyShell7.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
            enemyShell7.Interval = enemyGenerateInterval;
            enemyShell7.Idle = new LinkedList<Action>();
            enemyShell7.Idle.AddLast(action9);
            enemyShell7.PlayerReactionDistance = 3;
            enemyShell7.BulletReactionDistance = 3;
            enemyShell7.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell7);

            Action action10 = new Action();
            action10.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.06f));
            action10.MovementPattern.DoesLoop = true;
            action10.MovementPattern.start();
            action10.RemoveFromField = true;
            EnemyShell enemyShell8 = new EnemyShell();
            enemyShell8.Type = 1;
            enemyShell8.ShouldTravel = true;
            enemyShell8.VelocityDirection = new Vector2(0, -1);
            enemyShell8.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            enemyShell8.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
            enemyShell8.Interval = enemyGenerateInterval;
            enemyShell8.Idle = new LinkedList<Action>();
            enemyShell8.Idle.AddLast(action10);
            enemyShell8.PlayerReactionDistance = 3;
            enemyShell8.BulletReactionDistance = 3;
            enemyShell8.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell8);

            Action action11 = new Action();
            action11.MovementPattern.addMovement(new MovementBehaviorCurveRight(0f, 0, Int32.MaxValue, 0f, 0.02f));
            action11.MovementPattern.DoesLoop = true;
            action11.MovementPattern.start();
            action11.RemoveFromField = true;
            EnemyShell enemyShell9 = new EnemyShell();
            enemyShell9.Type = 1;
            enemyShell9.ShouldTravel = true;
            enemyShell9.VelocityDirection = new Vector2(0, -1);
            enemyShell9.Speed = XNACS1Base.RandomFloat(0.7f, 0.8f);
            enemyShell9.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.95f, CreatureGame.PlayWindow.Max.Y);
            enemyShell9.Interval = enemyGenerateInterval;
            enemyShell9.Idle = new LinkedList<Action>();
            enemyShell9.Idle.AddLast(action11);
            enemyShell9.PlayerReactionDistance = 3;
            enemyShell9.BulletReactionDistance = 3;
            enemyShell9.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell9);

            // Jumps the schedule from 60 to 260, the longest gap so far, before the side waves
            // begin.
            enemyGenerateInterval += 200;

            // left
            Vector2 center1 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            // center1 to center5 lie on the left edge at random heights from 10% to 70% of the
            // window height. With Y spanning 0 to 50 and a draw of 0.4, Y is 20. They are drawn
            // once here and reused by the left plain wave and again by every iteration of the left
            // specials.
            Vector2 center2 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            Vector2 center3 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            Vector2 center4 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            Vector2 center5 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));

            // right
            Vector2 center6 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            // center6 to center10 lie on the right edge over the same height range. Each is drawn
            // independently, so they are not mirrors of the left points.
            Vector2 center7 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            Vector2 center8 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            Vector2 center9 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));
            Vector2 center10 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.1f, 0.7f));

            // One ActionAttackMoving moving straight along (1, 0.7), using the same 0.4 values as
            // the shells' Speed and the same direction as their VelocityDirection. It does not
            // loop. This single object is added to the Idle lists of all five left shells.
            ActionAttackMoving actionLeft1 = new ActionAttackMoving();
            actionLeft1.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 0.4f, 0.4f, new Vector2(1, 0.7f)));
            actionLeft1.MovementPattern.DoesLoop = false;
            actionLeft1.MovementPattern.start();
            actionLeft1.RemoveFromField = true;

            // Left-side plain shells use Type 3 and right-side ones Type 1. The same split is used
            // for the top corner pair, both boss waves and the center wave. All ten shells in this
            // side wave carry Interval 260.
            EnemyShell enemyShell10 = new EnemyShell();
            enemyShell10.Type = 3;
            enemyShell10.ShouldTravel = true;
            enemyShell10.VelocityDirection = new Vector2(1, 0.7f);
            enemyShell10.Speed = 0.4f;
            enemyShell10.Center = center1;
            enemyShell10.Interval = enemyGenerateInterval;
            enemyShell10.Idle = new LinkedList<Action>();
            enemyShell10.Idle.AddLast(actionLeft1);
            enemyShell10.PlayerReactionDistance = 3;
            enemyShell10.BulletReactionDistance = 3;
            enemyShell10.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell10);

            // Shells 11 to 14 differ from shell 10 only in their spawn point; they receive the
            // very same actionLeft1 object in their Idle lists.
            EnemyShell enemyShell11 = new EnemyShell();
            enemyShell11.Type = 3;
            enemyShell11.ShouldTravel = true;
            enemyShell11.VelocityDirection = new Vector2(1, 0.7f);
            enemyShell11.Speed = 0.4f;
            enemyShell11.Center = center2;
            enemyShell11.Interval = enemyGenerateInterval;
            enemyShell11.Idle = new LinkedList<Action>();
            enemyShell11.Idle.AddLast(actionLeft1);
            enemyShell11.PlayerReactionDistance = 3;
            enemyShell11.BulletReactionDistance = 3;
            enemyShell11.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell11);

            EnemyShell enemyShell12 = new EnemyShell();
            enemyShell12.Type = 3;
            enemyShell12.ShouldTravel = true;
            enemyShell12.VelocityDirection = new Vector2(1, 0.7f);
            enemyShell12.Speed = 0.4f;
            enemyShell12.Center = center3;
            enemyShell12.Interval = enemyGenerateInterval;
            enemyShell12.Idle = new LinkedList<Action>();
            enemyShell12.Idle.AddLast(actionLeft1);
            enemyShell12.PlayerReactionDistance = 3;
            enemyShell12.BulletReactionDistance = 3;
            enemyShell12.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell12);

            EnemyShell enemyShell13 = new EnemyShell();
            enemyShell13.Type = 3;
            enemyShell13.ShouldTravel = true;
            enemyShell13.VelocityDirection = new Vector2(1, 0.7f);
            enemyShell13.Speed = 0.4f;
            enemyShell13.Center = center4;
            enemyShell13.Interval = enemyGenerateInterval;
            enemyShell13.Idle = new LinkedList<Action>();
            enemyShell13.Idle.AddLast(actionLeft1);
            enemyShell13.PlayerReactionDistance = 3;
            enemyShell13.BulletReactionDistance = 3;
            enemyShell13.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell13);

            EnemyShell enemyShell14 = new EnemyShell();
            enemyShell14.Type = 3;
            enemyShell14.ShouldTravel = true;
            enemyShell14.VelocityDirection = new Vector2(1, 0.7f);
            enemyShell14.Speed = 0.4f;
            enemyShell14.Center = center5;
            enemyShell14.Interval = enemyGenerateInterval;
            enemyShell14.Idle = new LinkedList<Action>();
            enemyShell14.Idle.AddLast(actionLeft1);
            enemyShell14.PlayerReactionDistance = 3;
            enemyShell14.BulletReactionDistance = 3;
            enemyShell14.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell14);

            // Mirror of actionLeft1 heading along (-1, 0.7), again one object shared by all five
            // right-side shells.
            ActionAttackMoving actionRight1 = new ActionAttackMoving();
            actionRight1.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 0.4f, 0.4f, new Vector2(-1, 0.7f)));
            actionRight1.MovementPattern.DoesLoop = false;
            actionRight1.MovementPattern.start();
            actionRight1.RemoveFromField = true;

            // The first right-side shell, Type 1, starts at center6 and travels up and to the left
            // with Speed 0.4.
            EnemyShell enemyShell15 = new EnemyShell();
            enemyShell15.Type = 1;
            enemyShell15.ShouldTravel = true;
            enemyShell15.VelocityDirection = new Vector2(-1, 0.7f);
            enemyShell15.Speed = 0.4f;
            enemyShell15.Center = center6;
            enemyShell15.Interval = enemyGenerateInterval;
            enemyShell15.Idle = new LinkedList<Action>();
            enemyShell15.Idle.AddLast(actionRight1);
            enemyShell15.PlayerReactionDistance = 3;
            enemyShell15.BulletReactionDistance = 3;
            enemyShell15.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell15);

            EnemyShell enemyShell16 = new EnemyShell();
            enemyShell16.Type = 1;
            enemyShell16.ShouldTravel = true;
            enemyShell16.VelocityDirection = new Vector2(-1, 0.7f);
            enemyShell16.Speed = 0.4f;
            enemyShell16.Center = center7;
            enemyShell16.Interval = enemyGenerateInterval;
            enemyShell16.Idle = new LinkedList<Action>();
            enemyShell16.Idle.AddLast(actionRight1);
            enemyShell16.PlayerReactionDistance = 3;
            enemyShell16.BulletReactionDistance = 3;
            enemyShell16.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell16);

            EnemyShell enemyShell17 = new EnemyShell();
            enemyShell17.Type = 1;
            enemyShell17.ShouldTravel = true;
            enemyShell17.VelocityDirection = new Vector2(-1, 0.7f);
            enemyShell17.Speed = 0.4f;
            enemyShell17.Center = center8;
            enemyShell17.Interval = enemyGenerateInterval;
            enemyShell17.Idle = new LinkedList<Action>();
            enemyShell17.Idle.AddLast(actionRight1);
            enemyShell17.PlayerReactionDistance = 3;
            enemyShell17.BulletReactionDistance = 3;
            enemyShell17.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell17);

            EnemyShell enemyShell18 = new EnemyShell();
            enemyShell18.Type = 1;
            enemyShell18.ShouldTravel = true;
            enemyShell18.VelocityDirection = new Vector2(-1, 0.7f);
            enemyShell18.Speed = 0.4f;
            enemyShell18.Center = center9;
            enemyShell18.Interval = enemyGenerateInterval;
            enemyShell18.Idle = new LinkedList<Action>();
            enemyShell18.Idle.AddLast(actionRight1);
            enemyShell18.PlayerReactionDistance = 3;
            enemyShell18.BulletReactionDistance = 3;
            enemyShell18.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell18);

            EnemyShell enemyShell19 = new EnemyShell();
            enemyShell19.Type = 1;
            enemyShell19.ShouldTravel = true;
            enemyShell19.VelocityDirection = new Vector2(-1, 0.7f);
            enemyShell19.Speed = 0.4f;
            enemyShell19.Center = center10;
            enemyShell19.Interval = enemyGenerateInterval;
            enemyShell19.Idle = new LinkedList<Action>();
            enemyShell19.Idle.AddLast(actionRight1);
            enemyShell19.PlayerReactionDistance = 3;
            enemyShell19.BulletReactionDistance = 3;
            enemyShell19.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell19);
            
            // Moves the schedule from 260 to 267 for the side specials.
            enemyGenerateInterval += 7;

            // specials
            for (int i = 0; i < 7; i++)
            {
                // A new looping Action per iteration that moves straight along (1, 0.7), using the
                // three-argument MovementBehaviorStraight. Within one iteration, this object is
                // shared by all five left special shells.
                Action actionLeft3 = new Action();
                actionLeft3.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, new Vector2(1, 0.7f)));
                actionLeft3.MovementPattern.DoesLoop = true;
                actionLeft3.MovementPattern.start();
                actionLeft3.RemoveFromField = true;

                // The side specials reuse the five left spawn points from the plain side wave, so
                // every iteration emits from the same heights. Each iteration adds ten shells,
                // five per side, for 70 in total.
                EnemyShell enemyShell20 = new EnemyShell();
                enemyShell20.Type = 6;
                enemyShell20.ShouldTravel = true;
                enemyShell20.VelocityDirection = new Vector2(1, 0.7f);
                // These specials are slower than the opening specials, with Speed drawn from 0.35
                // to 0.4 rather than 0.7 to 0.8.
                enemyShell20.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell20.Center = center1;
                // Iteration i carries Interval 267 + 2i, that is 267, 269, …, 279. The loop leaves
                // the counter at 281.
                enemyShell20.Interval = enemyGenerateInterval;
                enemyShell20.Idle = new LinkedList<Action>();
                enemyShell20.Idle.AddLast(actionLeft3);
                enemyShell20.PlayerReaction = flee;
                enemyShell20.BulletReaction = flee;
                enemyShell20.Alert = new ActionAlert();
                // As in the first specials loop, both distances equal 2 + i and so range from 2 to
                // 8.
                enemyShell20.PlayerReactionDistance = 2 + i;
                enemyShell20.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell20);

                EnemyShell enemyShell21 = new EnemyShell();
                enemyShell21.Type = 6;
                enemyShell21.ShouldTravel = true;
                enemyShell21.VelocityDirection = new Vector2(1, 0.7f);
                enemyShell21.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell21.Center = center2;
                enemyShell21.Interval = enemyGenerateInterval;
                enemyShell21.Idle = new LinkedList<Action>();
                enemyShell21.Idle.AddLast(actionLeft3);
                enemyShell21.PlayerReaction = flee;
                enemyShell21.BulletReaction = flee;
                enemyShell21.Alert = new ActionAlert();
                enemyShell21.PlayerReactionDistance = 2 + i;
                enemyShell21.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell21);

                EnemyShell enemyShell22 = new EnemyShell();
                enemyShell22.Type = 6;
                enemyShell22.ShouldTravel = true;
                enemyShell22.VelocityDirection = new Vector2(1, 0.7f);
                enemyShell22.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell22.Center = center3;
                enemyShell22.Interval = enemyGenerateInterval;
                enemyShell22.Idle = new LinkedList<Action>();
                enemyShell22.Idle.AddLast(actionLeft3);
                enemyShell22.PlayerReaction = flee;
                enemyShell22.BulletReaction = flee;
                enemyShell22.Alert = new ActionAlert();
                enemyShell22.PlayerReactionDistance = 2 + i;
                enemyShell22.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell22);

                EnemyShell enemyShell23 = new EnemyShell();
                enemyShell23.Type = 6;
                enemyShell23.ShouldTravel = true;
                enemyShell23.VelocityDirection = new Vector2(1, 0.7f);
                enemyShell23.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell23.Center = center4;
                enemyShell23.Interval = enemyGenerateInterval;
                enemyShell23.Idle = new LinkedList<Action>();
                enemyShell23.Idle.AddLast(actionLeft3);
                enemyShell23.PlayerReaction = flee;
                enemyShell23.BulletReaction = flee;
                enemyShell23.Alert = new ActionAlert();
                enemyShell23.PlayerReactionDistance = 2 + i;
                enemyShell23.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell23);

                EnemyShell enemyShell24 = new EnemyShell();
                enemyShell24.Type = 6;
                enemyShell24.ShouldTravel = true;
                enemyShell24.VelocityDirection = new Vector2(1, 0.7f);
                enemyShell24.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell24.Center = center5;
                enemyShell24.Interval = enemyGenerateInterval;
                enemyShell24.Idle = new LinkedList<Action>();
                enemyShell24.Idle.AddLast(actionLeft3);
                enemyShell24.PlayerReaction = flee;
                enemyShell24.BulletReaction = flee;
                enemyShell24.Alert = new ActionAlert();
                enemyShell24.PlayerReactionDistance = 2 + i;
                enemyShell24.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell24);


                // Right-side counterpart of actionLeft3, moving along (-1, 0.7) and shared by this
                // iteration's five right specials.
                Action actionRight3 = new Action();
                actionRight3.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, new Vector2(-1, 0.7f)));
                actionRight3.MovementPattern.DoesLoop = true;
                actionRight3.MovementPattern.start();
                actionRight3.RemoveFromField = true;

                EnemyShell enemyShell25 = new EnemyShell();
                enemyShell25.Type = 6;
                enemyShell25.ShouldTravel = true;
                enemyShell25.VelocityDirection = new Vector2(-1, 0.7f);
                enemyShell25.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell25.Center = center6;
                enemyShell25.Interval = enemyGenerateInterval;
                enemyShell25.Idle = new LinkedList<Action>();
                enemyShell25.Idle.AddLast(actionRight3);
                enemyShell25.PlayerReaction = flee;
                enemyShell25.BulletReaction = flee;
                enemyShell25.Alert = new ActionAlert();
                enemyShell25.PlayerReactionDistance = 2 + i;
                enemyShell25.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell25);

                EnemyShell enemyShell26 = new EnemyShell();
                enemyShell26.Type = 6;
                enemyShell26.ShouldTravel = true;
                enemyShell26.VelocityDirection = new Vector2(-1, 0.7f);
                enemyShell26.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell26.Center = center7;
                enemyShell26.Interval = enemyGenerateInterval;
                enemyShell26.Idle = new LinkedList<Action>();
                enemyShell26.Idle.AddLast(actionRight3);
                enemyShell26.PlayerReaction = flee;
                enemyShell26.BulletReaction = flee;
                enemyShell26.Alert = new ActionAlert();
                enemyShell26.PlayerReactionDistance = 2 + i;
                enemyShell26.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell26);

                EnemyShell enemyShell27 = new EnemyShell();
                enemyShell27.Type = 6;
                enemyShell27.ShouldTravel = true;
                enemyShell27.VelocityDirection = new Vector2(-1, 0.7f);
                enemyShell27.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell27.Center = center8;
                enemyShell27.Interval = enemyGenerateInterval;
                enemyShell27.Idle = new LinkedList<Action>();
                enemyShell27.Idle.AddLast(actionRight3);
                enemyShell27.PlayerReaction = flee;
                enemyShell27.BulletReaction = flee;
                enemyShell27.Alert = new ActionAlert();
                enemyShell27.PlayerReactionDistance = 2 + i;
                enemyShell27.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell27);

                EnemyShell enemyShell28 = new EnemyShell();
                enemyShell28.Type = 6;
                enemyShell28.ShouldTravel = true;
                enemyShell28.VelocityDirection = new Vector2(-1, 0.7f);
                enemyShell28.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell28.Center = center9;
                enemyShell28.Interval = enemyGenerateInterval;
                enemyShell28.Idle = new LinkedList<Action>();
                enemyShell28.Idle.AddLast(actionRight3);
                enemyShell28.PlayerReaction = flee;
                enemyShell28.BulletReaction = flee;
                enemyShell28.Alert = new ActionAlert();
                enemyShell28.PlayerReactionDistance = 2 + i;
                enemyShell28.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell28);

                EnemyShell enemyShell29 = new EnemyShell();
                enemyShell29.Type = 6;
                enemyShell29.ShouldTravel = true;
                enemyShell29.VelocityDirection = new Vector2(-1, 0.7f);
                enemyShell29.Speed = XNACS1Base.RandomFloat(0.35f, 0.4f);
                enemyShell29.Center = center10;
                enemyShell29.Interval = enemyGenerateInterval;
                enemyShell29.Idle = new LinkedList<Action>();
                enemyShell29.Idle.AddLast(actionRight3);
                enemyShell29.PlayerReaction = flee;
                enemyShell29.BulletReaction = flee;
                enemyShell29.Alert = new ActionAlert();
                enemyShell29.PlayerReactionDistance = 2 + i;
                enemyShell29.BulletReactionDistance = 2 + i;
                enemyShellList.AddLast(enemyShell29);
                
                // Advances the schedule by 2 per iteration, matching the spacing of the first
                // specials loop.
                enemyGenerateInterval += 2;
            }


            // From 281 to 581, opening a 300-step gap before the corner rush.
            enemyGenerateInterval += 300;


            // bullets rush
            EnemyShell enemyShell30 = new EnemyShell();
            // This shell enters at the top-right corner heading along (-1, -1) at Interval 581. It
            // has no Idle list and is placed directly in the ReactingToBullet state, with
            // CurrentAction already set to its BulletReaction.
            enemyShell30.Type = 1;
            enemyShell30.ShouldTravel = true;
            enemyShell30.VelocityDirection = new Vector2(-1, -1);
            enemyShell30.Speed = 0.5f;
            enemyShell30.Center = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Max.Y);
            enemyShell30.Interval = enemyGenerateInterval;
            // ActionBumRush is built with 0.8 and true here; the later Idle-based rush uses 0.7
            // and true, and the crowd-phase rush uses 1 and false.
            enemyShell30.BulletReaction = new ActionBumRush(0.8f, true);
            // BulletReaction must be assigned before the next line reads it into CurrentAction.
            // Swapping the two lines would copy whatever BulletReaction held before.
            enemyShell30.State = Enemy.EnemyState.ReactingToBullet;
            enemyShell30.CurrentAction = enemyShell30.BulletReaction;
            enemyShell30.PlayerReactionDistance = 5;
            enemyShell30.BulletReactionDistance = 5;
            enemyShell30.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell30);
            

            // The mirror of shell 30: Type 3 from the top-left corner heading along (1, -1), with
            // the same rush settings and Interval 581.
            EnemyShell enemyShell31 = new EnemyShell();
            enemyShell31.Type = 3;
            enemyShell31.ShouldTravel = true;
            enemyShell31.VelocityDirection = new Vector2(1, -1);
            enemyShell31.Speed = 0.5f;
            enemyShell31.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Max.Y);
            enemyShell31.Interval = enemyGenerateInterval;
            enemyShell31.BulletReaction = new ActionBumRush(0.8f, true);
            enemyShell31.State = Enemy.EnemyState.ReactingToBullet;
            enemyShell31.CurrentAction = enemyShell31.BulletReaction;
            enemyShell31.PlayerReactionDistance = 5;
            enemyShell31.BulletReactionDistance = 5;
            enemyShell31.FleeInterval = 600;
            enemyShellList.AddLast(enemyShell31);
            

            // From 581 to 701 for the crowd.
            enemyGenerateInterval += 120;

            // crowd
            Action action32 = new Action();
            // One looping Action moving straight up (0, 1). The same object goes into the Idle
            // list of all 45 crowd fillers and serves as BulletReaction for all 40 shells of the
            // following stream.
            action32.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, new Vector2(0, 1)));
            action32.MovementPattern.DoesLoop = true;
            action32.MovementPattern.start();
            action32.RemoveFromField = true;

            // The crowd leader spawns alone at the bottom center at Interval 701. Its type is
            // drawn with RandomInt(1, 5), and it starts in ReactingToPlayer with an upward
            // ActionAttackWithDirection as its current action.
            EnemyShell enemyShell32 = new EnemyShell();
            enemyShell32.Type = XNACS1Base.RandomInt(1, 5);
            enemyShell32.ShouldTravel = true;
            enemyShell32.VelocityDirection = new Vector2(0, 1);
            enemyShell32.Speed = 0.4f;
            enemyShell32.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Min.Y);
            enemyShell32.Interval = enemyGenerateInterval;
            enemyShell32.PlayerReaction = new ActionAttackWithDirection(new Vector2(0, 1));
            enemyShell32.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell32.CurrentAction = enemyShell32.PlayerReaction;
            enemyShellList.AddLast(enemyShell32);
            
            // From 701 to 708, the Interval of the first crowd row.
            enemyGenerateInterval += 7;

            // Row i runs from 1 to 9 at Interval 708 + 7(i − 1), giving 708, 715, …, 764. After
            // the last row the counter is 771. Each row has two flanking shells plus i fillers, so
            // the crowd grows by one filler per row: 18 flankers and 45 fillers.
            for (int i = 1; i < 10; i++)
            {
                EnemyShell enemyShell33 = new EnemyShell();
                enemyShell33.Type = XNACS1Base.RandomInt(1, 5);
                enemyShell33.ShouldTravel = true;
                enemyShell33.VelocityDirection = new Vector2(0, 1);
                enemyShell33.Speed = XNACS1Base.RandomFloat(0.39f, 0.41f);
                // The right flanker is offset 2i units from the center. With a window spanning X 0
                // to 100, row 3 puts it at 56.
                enemyShell33.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f + i * 2, CreatureGame.PlayWindow.Min.Y);
                enemyShell33.Interval = enemyGenerateInterval;
                enemyShell33.PlayerReaction = new ActionAttackWithDirection(new Vector2(0, 1));
                enemyShell33.State = Enemy.EnemyState.ReactingToPlayer;
                enemyShell33.CurrentAction = enemyShell33.PlayerReaction;
                enemyShellList.AddLast(enemyShell33);

                EnemyShell enemyShell34 = new EnemyShell();
                enemyShell34.Type = XNACS1Base.RandomInt(1, 5);
                enemyShell34.ShouldTravel = true;
                enemyShell34.VelocityDirection = new Vector2(0, 1);
                enemyShell34.Speed = XNACS1Base.RandomFloat(0.39f, 0.41f);
                // The left flanker mirrors the right one at center − 2i, giving 44 for row 3 in
                // that same window, so each row is wider than the one before.
                enemyShell34.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f - i * 2, CreatureGame.PlayWindow.Min.Y);
                enemyShell34.Interval = enemyGenerateInterval;
                enemyShell34.PlayerReaction = new ActionAttackWithDirection(new Vector2(0, 1));
                enemyShell34.State = Enemy.EnemyState.ReactingToPlayer;
                enemyShell34.CurrentAction = enemyShell34.PlayerReaction;
                enemyShellList.AddLast(enemyShell34);

                // Adds i fillers to row i. Row 1 has one filler and row 9 has nine.
                for (int j = 0; j < i; j++)
                {
                    EnemyShell enemyShell35 = new EnemyShell();
                    enemyShell35.Type = 6;
                    enemyShell35.ShouldTravel = true;
                    enemyShell35.VelocityDirection = new Vector2(0, 1);
                    enemyShell35.Speed = XNACS1Base.RandomFloat(0.38f, 0.42f);
                    // X is drawn between the two flanking shells of this row, for example between
                    // 56 and 44 in row 3. Y is jittered by up to 1 unit around the bottom edge, so
                    // the fillers are not perfectly aligned.
                    enemyShell35.Center = new Vector2(XNACS1Base.RandomFloat(enemyShell33.Center.X, enemyShell34.Center.X), CreatureGame.PlayWindow.Min.Y + XNACS1Base.RandomFloat(-1, 1));
                    enemyShell35.Interval = enemyGenerateInterval;
                    enemyShell35.Idle = new LinkedList<Action>();
                    // Every filler idles on the shared action32 rather than a fresh Action.
                    enemyShell35.Idle.AddLast(action32);
                    enemyShell35.PlayerReaction = flee;
                    enemyShell35.BulletReaction = flee;
                    enemyShell35.Alert = new ActionAlert();
                    // The fillers use a fixed reaction distance of 2, unlike the growing 2 + i of
                    // the earlier specials.
                    enemyShell35.PlayerReactionDistance = 2;
                    enemyShell35.BulletReactionDistance = 2;
                    enemyShellList.AddLast(enemyShell35);
                }

                // Seven steps between rows; this also sets the 771 start for the stream that
                // follows.
                enemyGenerateInterval += 7;
            }

            // Twenty iterations of two Type 6 shells each at random X from 30% to 70% of the width
            // on the bottom edge. The Interval is 771 + i, giving 771 to 790, and the counter is
            // left at 791.
            for (int i = 0; i < 20; i++)
            {
                EnemyShell enemyShell36 = new EnemyShell();
                enemyShell36.Type = 6;
                enemyShell36.ShouldTravel = true;
                enemyShell36.VelocityDirection = new Vector2(0, 1);
                enemyShell36.Speed = XNACS1Base.RandomFloat(0.38f, 0.42f);
                enemyShell36.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.3f, 0.7f), CreatureGame.PlayWindow.Min.Y);
                enemyShell36.Interval = enemyGenerateInterval;
                // These shells start in ReactingToBullet with the shared upward action32 as their
                // current action and have no Idle list.
                enemyShell36.BulletReaction = action32;
                enemyShell36.State = Enemy.EnemyState.ReactingToBullet;
                enemyShell36.CurrentAction = enemyShell36.BulletReaction;

                EnemyShell enemyShell37 = new EnemyShell();
                enemyShell37.Type = 6;
                enemyShell37.ShouldTravel = true;
                enemyShell37.VelocityDirection = new Vector2(0, 1);
                enemyShell37.Speed = XNACS1Base.RandomFloat(0.38f, 0.42f);
                enemyShell37.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.3f, 0.7f), CreatureGame.PlayWindow.Min.Y);
                enemyShell37.Interval = enemyGenerateInterval;
                enemyShell37.BulletReaction = action32;
                enemyShell37.State = Enemy.EnemyState.ReactingToBullet;
                // This line reads shell 36's BulletReaction, but both shells hold the same
                // action32 object, so the assigned value equals shell 37's own BulletReaction.
                enemyShell37.CurrentAction = enemyShell36.BulletReaction;

                // Both shells are appended only after both are built, in the order 36 then 37, and
                // they share one Interval.
                enemyShellList.AddLast(enemyShell36);
                enemyShellList.AddLast(enemyShell37);

                // One step per pair, so the 40 shells come in a tight stream.
                enemyGenerateInterval += 1;
            }

            // From 791 to 891 for the edge rush.
            enemyGenerateInterval += 100;
            


            // Thirty Type 6 shells, all at Interval 891, because the counter is not advanced
            // inside this loop. Two random values per iteration pick the entry edge.
            for (int i = 0; i < 30; i++)
            {
                int direction = XNACS1Base.RandomInt(1, 3);
                int side = XNACS1Base.RandomInt(1, 3);

                EnemyShell enemyShell38 = new EnemyShell();
                enemyShell38.Type = 6;
                enemyShell38.ShouldTravel = true;
                enemyShell38.VelocityDirection = new Vector2(1, 1);
                enemyShell38.Speed = 0.5f;
                // A direction of 1 chooses a vertical edge: side 1 gives the left edge and any
                // other value the right edge, at a random height. Any other direction chooses a
                // horizontal edge: side 1 gives the bottom edge and any other value the top edge,
                // at a random X.
                enemyShell38.Center = direction == 1?(
                    side == 1? new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()):
                              new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()) 
                    ):
                              (
                    side == 1 ? new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Min.Y) :
                              new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y)
                    ); 
                enemyShell38.Interval = enemyGenerateInterval;
                // Each shell gets its own ActionBumRush with 1 and false and starts in
                // ReactingToPlayer with that rush current. FleeInterval is 100, far shorter than
                // the 600 used by the plain shells.
                enemyShell38.PlayerReaction = new ActionBumRush(1, false);
                enemyShell38.State = Enemy.EnemyState.ReactingToPlayer;
                enemyShell38.CurrentAction = enemyShell38.PlayerReaction;
                enemyShell38.PlayerReactionDistance = 5;
                enemyShell38.BulletReactionDistance = 5;
                enemyShell38.FleeInterval = 100;
                enemyShellList.AddLast(enemyShell38);
            }


            // From 891 to 991. 991 is also the threshold Update tests against, so this next shell
            // is the last one scheduled below the point where Update pauses the count.
            enemyGenerateInterval += 100;

            // special rush
            EnemyShell enemyShell39 = new EnemyShell();
            // A single Type 5 shell dropping from the top center at Speed 1.3. It has no Idle
            // list, reactions, state or reaction distances set.
            enemyShell39.Type = 5;
            enemyShell39.ShouldTravel = true;
            enemyShell39.VelocityDirection = new Vector2(0, -1);
            enemyShell39.Speed = 1.3f;
            enemyShell39.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Max.Y);
            enemyShell39.Interval = enemyGenerateInterval;
            enemyShellList.AddLast(enemyShell39);

            // From 991 to 1051. This lies past 1020, the value Update jumps to once the field is
            // cleared.
            enemyGenerateInterval += 60;


            // boss1
            Vector2 StartingPos1 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.8f);
            // Fixed points for the first boss pair. In a window spanning X 0 to 100 and Y 0 to 50:
            // StartingPos1 is (0, 40), StartingPos2 is (100, 10), centerPos1 is (50, 25), endPos1
            // is (20, 10) and endPos2 is (80, 40).
            Vector2 StartingPos2 = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.2f);
            Vector2 centerPos1 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.5f);
            Vector2 endPos1 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.2f, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.2f);
            Vector2 endPos2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.8f, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.8f);

            // Moves from the left start to the window center. The numeric argument 10 and the
            // Interval field are both set to 10; the second leg uses 30 for both.
            MovementBehavior mb1 = new MovementBehaviorMoveTo(StartingPos1, centerPos1, 10, false, 0.85f);
            mb1.Interval = 10;
            MovementBehavior mb2 = new MovementBehaviorMoveTo(centerPos1, endPos1, 30, true, 0.8f);
            mb2.Interval = 30;

            // action40 is built from three legs in this order: left start to center, center to the
            // lower-left point endPos1, then straight toward −X with both speed values 1.5. It
            // does not loop and is started here.
            Action action40 = new Action();
            action40.MovementPattern.addMovement(mb1);
            action40.MovementPattern.addMovement(mb2);
            action40.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(-1, 0)));
            action40.MovementPattern.DoesLoop = false;
            action40.MovementPattern.start();
            action40.RemoveFromField = true;

            // The right boss's legs mirror the left ones. It moves from StartingPos2 to the same
            // center point and then to the upper-right endPos2, so the two bosses cross at
            // centerPos1.
            MovementBehavior mb3 = new MovementBehaviorMoveTo(StartingPos2, centerPos1, 10, false, 0.85f);
            mb3.Interval = 10;
            MovementBehavior mb4 = new MovementBehaviorMoveTo(centerPos1, endPos2, 30, true, 0.8f);
            mb4.Interval = 30;

            Action action41 = new Action();
            action41.MovementPattern.addMovement(mb3);
            action41.MovementPattern.addMovement(mb4);
            // The right boss's last leg runs straight toward +X at 1.5, the opposite of action40's
            // exit.
            action41.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(1, 0)));
            action41.MovementPattern.DoesLoop = false;
            action41.MovementPattern.start();
            action41.RemoveFromField = true;



            // The left boss is Type 3 and starts exactly at StartingPos1, the first point of
            // action40. It begins in ReactingToPlayer with action40 as its current action, at
            // Interval 1051.
            EnemyShell enemyShell40 = new EnemyShell();
            enemyShell40.Type = 3;
            enemyShell40.ShouldTravel = true;
            enemyShell40.VelocityDirection = new Vector2(0, 1);
            enemyShell40.Speed = 1;
            enemyShell40.Center = StartingPos1;
            enemyShell40.Interval = enemyGenerateInterval;
            enemyShell40.PlayerReaction = action40;
            enemyShell40.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell40.CurrentAction = enemyShell40.PlayerReaction;
            enemyShellList.AddLast(enemyShell40);

            // The right boss is Type 1, starts at StartingPos2 and uses action41. It shares
            // Interval 1051 with the left boss.
            EnemyShell enemyShell41 = new EnemyShell();
            enemyShell41.Type = 1;
            enemyShell41.ShouldTravel = true;
            enemyShell41.VelocityDirection = new Vector2(0, 1);
            enemyShell41.Speed = 1;
            enemyShell41.Center = StartingPos2;
            enemyShell41.Interval = enemyGenerateInterval;
            enemyShell41.PlayerReaction = action41;
            enemyShell41.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell41.CurrentAction = enemyShell41.PlayerReaction;
            enemyShellList.AddLast(enemyShell41);

            // From 1051 to 1131 for the second boss wave.
            enemyGenerateInterval += 80;


            // boss2
            Vector2 StartingPos3 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            // Four left-edge starts at random heights from 40% to 90% of the window height. Each
            // later point in this wave derives its Y from one of these.
            Vector2 StartingPos4 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            Vector2 StartingPos5 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            Vector2 StartingPos6 = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat(0.4f, 0.9f));
            // The right-edge starts copy the Y of StartingPos3 to StartingPos6, so each right
            // shell enters level with one left shell.
            Vector2 StartingPos7 = new Vector2(CreatureGame.PlayWindow.Max.X, StartingPos3.Y);
            Vector2 StartingPos8 = new Vector2(CreatureGame.PlayWindow.Max.X, StartingPos4.Y);
            Vector2 StartingPos9 = new Vector2(CreatureGame.PlayWindow.Max.X, StartingPos5.Y);
            Vector2 StartingPos10 = new Vector2(CreatureGame.PlayWindow.Max.X, StartingPos6.Y);

            // The mid-width points are shared by each left and right pair. StartingPos3 and
            // StartingPos7 both move to centerPos2, and so on.
            Vector2 centerPos2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, StartingPos3.Y);
            Vector2 centerPos3 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, StartingPos4.Y);
            Vector2 centerPos4 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, StartingPos5.Y);
            Vector2 centerPos5 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f, StartingPos6.Y);

            // The left shells' end points lie 25% to 30% across, with Y within 5 units of the
            // start height. In a 0 to 100 window with a start Y of 30, endPos3 could be (27, 33).
            Vector2 endPos3 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), StartingPos3.Y + XNACS1Base.RandomFloat(-5, 5));
            Vector2 endPos4 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), StartingPos4.Y + XNACS1Base.RandomFloat(-5, 5));
            Vector2 endPos5 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), StartingPos5.Y + XNACS1Base.RandomFloat(-5, 5));
            Vector2 endPos6 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.25f, 0.3f), StartingPos6.Y + XNACS1Base.RandomFloat(-5, 5));

            // The right shells' end points lie 70% to 85% across, with the same ±5 vertical jitter
            // around the shared start height.
            Vector2 endPos7 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f, 0.85f), StartingPos3.Y + XNACS1Base.RandomFloat(-5, 5));
            Vector2 endPos8 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f, 0.85f), StartingPos4.Y + XNACS1Base.RandomFloat(-5, 5));
            Vector2 endPos9 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f, 0.85f), StartingPos5.Y + XNACS1Base.RandomFloat(-5, 5));
            Vector2 endPos10 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(0.7f, 0.85f), StartingPos6.Y + XNACS1Base.RandomFloat(-5, 5));

            

            // The second boss wave uses the same leg timing as the first: 10 to reach the center,
            // then 30 to reach the end point.
            MovementBehavior mb5 = new MovementBehaviorMoveTo(StartingPos3, centerPos2, 10, false, 0.85f);
            mb5.Interval = 10;
            MovementBehavior mb6 = new MovementBehaviorMoveTo(centerPos2, endPos3, 30, true, 0.8f);
            mb6.Interval = 30;

            // The left shells' actions are ActionAttackWithDirection aimed along (1, 0), held in
            // plain Action variables. The three movement legs are added to the MovementPattern
            // afterwards.
            Action action42 = new ActionAttackWithDirection(new Vector2(1, 0));
            action42.MovementPattern.addMovement(mb5);
            action42.MovementPattern.addMovement(mb6);
            // After reaching its end point the left shell leaves straight toward −X at 1.5, back
            // toward the edge it came from.
            action42.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(-1, 0)));
            action42.MovementPattern.DoesLoop = false;
            action42.MovementPattern.start();
            action42.RemoveFromField = true;

            MovementBehavior mb7 = new MovementBehaviorMoveTo(StartingPos4, centerPos3, 10, false, 0.85f);
            mb7.Interval = 10;
            MovementBehavior mb8 = new MovementBehaviorMoveTo(centerPos3, endPos4, 30, true, 0.8f);
            mb8.Interval = 30;

            Action action43 = new ActionAttackWithDirection(new Vector2(1, 0));
            action43.MovementPattern.addMovement(mb7);
            action43.MovementPattern.addMovement(mb8);
            action43.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(-1, 0)));
            action43.MovementPattern.DoesLoop = false;
            action43.MovementPattern.start();
            action43.RemoveFromField = true;

            MovementBehavior mb9 = new MovementBehaviorMoveTo(StartingPos5, centerPos4, 10, false, 0.85f);
            mb9.Interval = 10;
            MovementBehavior mb10 = new MovementBehaviorMoveTo(centerPos4, endPos5, 30, true, 0.8f);
            mb10.Interval = 30;

            Action action44 = new ActionAttackWithDirection(new Vector2(1, 0));
            action44.MovementPattern.addMovement(mb9);
            action44.MovementPattern.addMovement(mb10);
            action44.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(-1, 0)));
            action44.MovementPattern.DoesLoop = false;
            action44.MovementPattern.start();
            action44.RemoveFromField = true;

            MovementBehavior mb11 = new MovementBehaviorMoveTo(StartingPos6, centerPos5, 10, false, 0.85f);
            mb11.Interval = 10;
            MovementBehavior mb12 = new MovementBehaviorMoveTo(centerPos5, endPos6, 30, true, 0.8f);
            mb12.Interval = 30;

            Action action45 = new ActionAttackWithDirection(new Vector2(1, 0));
            action45.MovementPattern.addMovement(mb11);
            action45.MovementPattern.addMovement(mb12);
            action45.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(-1, 0)));
            action45.MovementPattern.DoesLoop = false;
            action45.MovementPattern.start();
            action45.RemoveFromField = true;

            // The right-side actions mirror the left: they start at StartingPos7 to StartingPos10,
            // are aimed along (-1, 0), and exit toward +X.
            MovementBehavior mb13 = new MovementBehaviorMoveTo(StartingPos7, centerPos2, 10, false, 0.85f);
            mb13.Interval = 10;
            MovementBehavior mb14 = new MovementBehaviorMoveTo(centerPos2, endPos7, 30, true, 0.8f);
            mb14.Interval = 30;

            Action action46 = new ActionAttackWithDirection(new Vector2(-1, 0));
            action46.MovementPattern.addMovement(mb13);
            action46.MovementPattern.addMovement(mb14);
            action46.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(1, 0)));
            action46.MovementPattern.DoesLoop = false;
            action46.MovementPattern.start();
            action46.RemoveFromField = true;

            MovementBehavior mb15 = new MovementBehaviorMoveTo(StartingPos8, centerPos3, 10, false, 0.85f);
            mb15.Interval = 10;
            MovementBehavior mb16 = new MovementBehaviorMoveTo(centerPos3, endPos8, 30, true, 0.8f);
            mb16.Interval = 30;

            Action action47 = new ActionAttackWithDirection(new Vector2(-1, 0));
            action47.MovementPattern.addMovement(mb15);
            action47.MovementPattern.addMovement(mb16);
            action47.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(1, 0)));
            action47.MovementPattern.DoesLoop = false;
            action47.MovementPattern.start();
            action47.RemoveFromField = true;

            MovementBehavior mb17 = new MovementBehaviorMoveTo(StartingPos9, centerPos4, 10, false, 0.85f);
            mb17.Interval = 10;
            MovementBehavior mb18 = new MovementBehaviorMoveTo(centerPos4, endPos9, 30, true, 0.8f);
            mb18.Interval = 30;

            Action action48 = new ActionAttackWithDirection(new Vector2(-1, 0));
            action48.MovementPattern.addMovement(mb17);
            action48.MovementPattern.addMovement(mb18);
            action48.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(1, 0)));
            action48.MovementPattern.DoesLoop = false;
            action48.MovementPattern.start();
            action48.RemoveFromField = true;

            MovementBehavior mb19 = new MovementBehaviorMoveTo(StartingPos10, centerPos5, 10, false, 0.85f);
            mb19.Interval = 10;
            MovementBehavior mb20 = new MovementBehaviorMoveTo(centerPos5, endPos10, 30, true, 0.8f);
            mb20.Interval = 30;

            Action action49 = new ActionAttackWithDirection(new Vector2(-1, 0));
            action49.MovementPattern.addMovement(mb19);
            action49.MovementPattern.addMovement(mb20);
            action49.MovementPattern.addMovement(new MovementBehaviorStraight(0f, 0, 1.5f, 1.5f, new Vector2(1, 0)));
            action49.MovementPattern.DoesLoop = false;
            action49.MovementPattern.start();
            action49.RemoveFromField = true;


            
            // The four left shells are Type 3 and travel along (1, 0) with Speed 1. Each holds its
            // own action42 to action45 and starts in ReactingToPlayer. All eight boss shells carry
            // Interval 1131.
            EnemyShell enemyShell42 = new EnemyShell();
            enemyShell42.Type = 3;
            enemyShell42.ShouldTravel = true;
            enemyShell42.VelocityDirection = new Vector2(1, 0);
            enemyShell42.Speed = 1;
            enemyShell42.Center = StartingPos3;
            enemyShell42.Interval = enemyGenerateInterval;
            enemyShell42.PlayerReaction = action42;
            enemyShell42.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell42.CurrentAction = enemyShell42.PlayerReaction;
            enemyShellList.AddLast(enemyShell42);

            EnemyShell enemyShell43 = new EnemyShell();
            enemyShell43.Type = 3;
            enemyShell43.ShouldTravel = true;
            enemyShell43.VelocityDirection = new Vector2(1, 0);
            enemyShell43.Speed = 1;
            enemyShell43.Center = StartingPos4;
            enemyShell43.Interval = enemyGenerateInterval;
            enemyShell43.PlayerReaction = action43;
            enemyShell43.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell43.CurrentAction = enemyShell43.PlayerReaction;
            enemyShellList.AddLast(enemyShell43);

            EnemyShell enemyShell44 = new EnemyShell();
            enemyShell44.Type = 3;
            enemyShell44.ShouldTravel = true;
            enemyShell44.VelocityDirection = new Vector2(1, 0);
            enemyShell44.Speed = 1;
            enemyShell44.Center = StartingPos5;
            enemyShell44.Interval = enemyGenerateInterval;
            enemyShell44.PlayerReaction = action44;
            enemyShell44.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell44.CurrentAction = enemyShell44.PlayerReaction;
            enemyShellList.AddLast(enemyShell44);

            EnemyShell enemyShell45 = new EnemyShell();
            enemyShell45.Type = 3;
            enemyShell45.ShouldTravel = true;
            enemyShell45.VelocityDirection = new Vector2(1, 0);
            enemyShell45.Speed = 1;
            enemyShell45.Center = StartingPos6;
            enemyShell45.Interval = enemyGenerateInterval;
            enemyShell45.PlayerReaction = action45;
            enemyShell45.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell45.CurrentAction = enemyShell45.PlayerReaction;
            enemyShellList.AddLast(enemyShell45);

            // The four right shells are Type 1 with the mirrored direction (-1, 0), holding
            // action46 to action49.
            EnemyShell enemyShell46 = new EnemyShell();
            enemyShell46.Type = 1;
            enemyShell46.ShouldTravel = true;
            enemyShell46.VelocityDirection = new Vector2(-1, 0);
            enemyShell46.Speed = 1;
            enemyShell46.Center = StartingPos7;
            enemyShell46.Interval = enemyGenerateInterval;
            enemyShell46.PlayerReaction = action46;
            enemyShell46.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell46.CurrentAction = enemyShell46.PlayerReaction;
            enemyShellList.AddLast(enemyShell46);

            EnemyShell enemyShell47 = new EnemyShell();
            enemyShell47.Type = 1;
            enemyShell47.ShouldTravel = true;
            enemyShell47.VelocityDirection = new Vector2(-1, 0);
            enemyShell47.Speed = 1;
            enemyShell47.Center = StartingPos8;
            enemyShell47.Interval = enemyGenerateInterval;
            enemyShell47.PlayerReaction = action47;
            enemyShell47.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell47.CurrentAction = enemyShell47.PlayerReaction;
            enemyShellList.AddLast(enemyShell47);

            EnemyShell enemyShell48 = new EnemyShell();
            enemyShell48.Type = 1;
            enemyShell48.ShouldTravel = true;
            enemyShell48.VelocityDirection = new Vector2(-1, 0);
            enemyShell48.Speed = 1;
            enemyShell48.Center = StartingPos9;
            enemyShell48.Interval = enemyGenerateInterval;
            enemyShell48.PlayerReaction = action48;
            enemyShell48.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell48.CurrentAction = enemyShell48.PlayerReaction;
            enemyShellList.AddLast(enemyShell48);

            EnemyShell enemyShell49 = new EnemyShell();
            enemyShell49.Type = 1;
            enemyShell49.ShouldTravel = true;
            enemyShell49.VelocityDirection = new Vector2(-1, 0);
            enemyShell49.Speed = 1;
            enemyShell49.Center = StartingPos10;
            enemyShell49.Interval = enemyGenerateInterval;
            enemyShell49.PlayerReaction = action49;
            enemyShell49.State = Enemy.EnemyState.ReactingToPlayer;
            enemyShell49.CurrentAction = enemyShell49.PlayerReaction;
            enemyShellList.AddLast(enemyShell49);

            // From 1131 to 1211 for the side crossfire.
            enemyGenerateInterval += 80;



            // center
            for (int j = 0; j < 3; j++)
            {
                // Three rounds, each adding seven left and seven right shells, for 42 shells. The
                // rounds carry Intervals 1211, 1215 and 1219, and the counter is left at 1223.
                for (int i = 0; i < 7; i++)
                {
                    EnemyShell enemyShell50 = new EnemyShell();
                    enemyShell50.Type = 3;
                    enemyShell50.ShouldTravel = true;
                    enemyShell50.VelocityDirection = new Vector2(1, 0);
                    enemyShell50.Speed = XNACS1Base.RandomFloat(0.4f, 0.6f);
                    // Each left shell enters at its own random height anywhere on the left edge.
                    // Speed is drawn from 0.4 to 0.6, and each shell gets its own
                    // ActionAttackWithDirection aimed right.
                    enemyShell50.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat());
                    enemyShell50.Interval = enemyGenerateInterval;
                    enemyShell50.PlayerReaction = new ActionAttackWithDirection(new Vector2(1, 0));
                    enemyShell50.State = Enemy.EnemyState.ReactingToPlayer;
                    enemyShell50.CurrentAction = enemyShell50.PlayerReaction;
                    enemyShellList.AddLast(enemyShell50);
                }

                for (int i = 0; i < 7; i++)
                {
                    // The right-edge counterparts are Type 1, moving and attacking along (-1, 0).
                    EnemyShell enemyShell51 = new EnemyShell();
                    enemyShell51.Type = 1;
                    enemyShell51.ShouldTravel = true;
                    enemyShell51.VelocityDirection = new Vector2(-1, 0);
                    enemyShell51.Speed = XNACS1Base.RandomFloat(0.4f, 0.6f);
                    enemyShell51.Center = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat());
                    enemyShell51.Interval = enemyGenerateInterval;
                    enemyShell51.PlayerReaction = new ActionAttackWithDirection(new Vector2(-1, 0));
                    enemyShell51.State = Enemy.EnemyState.ReactingToPlayer;
                    enemyShell51.CurrentAction = enemyShell51.PlayerReaction;
                    enemyShellList.AddLast(enemyShell51);
                }

                // Four steps between rounds.
                enemyGenerateInterval += 4;
            }

            // From 1223 to 1323.
            enemyGenerateInterval += 100;

            // more bullets
            for (int i = 0; i < 15; i++)
            {
                int direction = XNACS1Base.RandomInt(1, 3);
                int side = XNACS1Base.RandomInt(1, 3);

                // Fifteen shells of random type, all at Interval 1323. Each enters at a random X
                // on the top edge with VelocityDirection (1, 1), Speed 1.3 and FleeInterval 200.
                EnemyShell enemyShell52 = new EnemyShell();
                enemyShell52.Type = XNACS1Base.RandomInt(1, 5);
                enemyShell52.ShouldTravel = true;
                enemyShell52.VelocityDirection = new Vector2(1, 1);
                enemyShell52.Speed = 1.3f;
                enemyShell52.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                enemyShell52.Interval = enemyGenerateInterval;
                enemyShell52.State = Enemy.EnemyState.ReactingToBullet;
                enemyShell52.CurrentAction = enemyShell52.BulletReaction;
                enemyShell52.PlayerReactionDistance = 3;
                enemyShell52.BulletReactionDistance = 3;
                enemyShell52.FleeInterval = 200;
                enemyShellList.AddLast(enemyShell52);
            }



            // From 1323 to 1623.
            enemyGenerateInterval += 300;


            // bullets rush
            for (int i = 0; i < 30; i++)
            {
                int direction = XNACS1Base.RandomInt(1, 3);
                int side = XNACS1Base.RandomInt(1, 3);

                // Thirty shells of random type at Interval 1623, each placed on an edge by the
                // same direction and side rule as the earlier edge rush. Their Speed is 0.5.
                EnemyShell enemyShell53 = new EnemyShell();
                enemyShell53.Type = XNACS1Base.RandomInt(1, 5);
                enemyShell53.ShouldTravel = true;
                enemyShell53.VelocityDirection = new Vector2(1, 1);
                enemyShell53.Speed = 0.5f;
                enemyShell53.Center = direction == 1 ? (
                    side == 1 ? new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()) :
                              new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat())
                    ) :
                              (
                    side == 1 ? new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Min.Y) :
                              new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y)
                    );
                enemyShell53.Interval = enemyGenerateInterval;
                enemyShell53.Idle = new LinkedList<Action>();
                // Each of these shells idles on its own new ActionBumRush with 0.7 and true,
                // rather than starting in a reaction state.
                enemyShell53.Idle.AddLast(new ActionBumRush(0.7f, true));
                enemyShell53.PlayerReactionDistance = 5;
                enemyShell53.BulletReactionDistance = 5;
                enemyShell53.FleeInterval = 100;
                enemyShellList.AddLast(enemyShell53);
            }

            // From 1623 to 1723.
            enemyGenerateInterval += 100;


            // more bullets
            for (int i = 0; i < 40; i++)
            {
                int direction = XNACS1Base.RandomInt(1, 3);
                int side = XNACS1Base.RandomInt(1, 3);

                // Forty shells of random type at Interval 1723, at Speed 1.3 with FleeInterval 80,
                // the shortest in the level. Placement follows the same edge rule.
                EnemyShell enemyShell54 = new EnemyShell();
                enemyShell54.Type = XNACS1Base.RandomInt(1, 5);
                enemyShell54.ShouldTravel = true;
                enemyShell54.VelocityDirection = new Vector2(1, 1);
                enemyShell54.Speed = 1.3f;
                enemyShell54.Center = direction == 1 ? (
                    side == 1 ? new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat()) :
                              new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Base.RandomFloat())
                    ) :
                              (
                    side == 1 ? new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Min.Y) :
                              new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Base.RandomFloat(), CreatureGame.PlayWindow.Max.Y)
                    );
                enemyShell54.Interval = enemyGenerateInterval;
                enemyShell54.State = Enemy.EnemyState.ReactingToBullet;
                enemyShell54.CurrentAction = enemyShell54.BulletReaction;
                enemyShell54.PlayerReactionDistance = 3;
                enemyShell54.BulletReactionDistance = 3;
                enemyShell54.FleeInterval = 80;
                enemyShellList.AddLast(enemyShell54);
            }

            // From 1723 to 2023, the final Interval.
            enemyGenerateInterval += 300;

            // special boss
            EnemyShell enemyShell55 = new EnemyShell();
            // The final shell is Type 10 with ShouldTravel false, placed on the left edge 70% up.
            // It has no direction, speed or actions set. Its Interval of 2023 lies between
            // Update's 2000 audio cue and its 2030 finish threshold.
            enemyShell55.Type = 10;
            enemyShell55.ShouldTravel = false;
            enemyShell55.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.7f);
            enemyShell55.Interval = enemyGenerateInterval;
            enemyShellList.AddLast(enemyShell55);

            // This is set only after the last AddLast, so it points at the first appended shell,
            // the Interval 40 one. Run before any AddLast, First would still be null.
            currentEnemyShell = enemyShellList.First; 
        }

        /// <summary>
        /// Runs the base update first and then starts the music on the first tick. Next it moves
        /// enemyGenerateCount through its pause and finish rules, plays the late audio cue, and
        /// finally calls generateTypedEnemies with the same ref lists.
        /// </summary>
        public override void Update(ref List<Enemy> enemyList, ref EnemyHash enemyHash)
        {
            base.Update(ref enemyList, ref enemyHash);
            // The music block runs only on the update where levelTime equals 1, after base.Update
            // has run.
            if (levelTime == 1)
            {
                // The switch draws a random value, but the default label and case 0 lead to the
                // same statement, so every draw plays "level0".
                switch (XNACS1Base.RandomInt(0, 2))
                {
                    default:
                    case 0:
                        CreatureGame.PlayMp3("level0"); break;
                }
            }

            // 34 * 30 is 1020, so this branch covers counts 992 to 1019; at exactly 991 the else
            // branch still increments to 992. Inside the window Update never increments the count.
            // With three enemies alive it stays at 992; on the first update with an empty
            // enemyList it becomes 1020, and the next update increments it to 1021.
            if (enemyGenerateCount > 991 && enemyGenerateCount < 34 * 30)
            {
                if (enemyList.Count == 0)
                    enemyGenerateCount = 34 * 30;
            }
            else
            {
                // From 2030 on, the count stops growing and the level is marked finished on the
                // first update that sees an empty enemyList. Below 2030, outside the pause window,
                // the count rises by one per update.
                if (enemyGenerateCount >= 2030)
                {
                    if (enemyList.Count == 0)
                        finished = true;
                }
                else
                    enemyGenerateCount++;
            }
            // As far as this method's own steps go, the count moves by one per update outside the
            // pause window, so it equals 2000 on exactly one update and the background audio
            // starts once, at volume 0.8.
            if (enemyGenerateCount == 2000)
                XNACS1Base.PlayBackgroundAudio("BgAudio", 0.8f);
            // Runs last, so it sees this update's already adjusted enemyGenerateCount. It receives
            // the same enemyList and enemyHash references passed into Update.
            generateTypedEnemies(ref enemyList, ref enemyHash);
        }
    }
}

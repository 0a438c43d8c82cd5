/*
 * Builds the whole enemy schedule for the first level and paces it frame by frame. The constructor
 * appends EnemyShell templates to the inherited enemyShellList in waves, each stamped with a
 * running interval value that never decreases, so the list ends up ordered by Interval; it then
 * points currentEnemyShell at the head. Some waves share one Action or ActionFlee instance across
 * many shells, while others build a fresh Action for every shell. Update runs the base class
 * first, starts music at fixed values, advances or holds enemyGenerateCount, sets finished once
 * the last stretch is cleared, and calls generateTypedEnemies on every call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using XNACS1Lib;

namespace testShooterv1
{
    /// <summary>
    /// Level subclass with two members: a constructor that holds the fixed wave script and an
    /// Update override that adds this level's pacing and music on top of the base update.
    /// </summary>
    class Level1 : Level
    {
        /// <summary>
        /// Passes the background name to the base constructor, then appends every shell in script
        /// order. Positions are computed from CreatureGame.PlayWindow now, with whatever bounds it
        /// holds at construction, and every random offset, speed and duration is drawn once here
        /// and stored in the shell.
        /// </summary>
        public Level1(String background)
            : base(background)
        {
            // Running schedule value copied into each shell's Interval. It starts at 40 and is
            // only ever increased: by small steps between shells inside a wave and by larger gaps
            // between waves.
            int interval = 40;

            // ----------------Incoming Rockets----------------

            Action rocketMovement = new Action();
            // The heading of 3.3 rad, about 189 degrees, works out to roughly (-0.987, -0.158):
            // mostly toward Min.X with a slight drift toward Min.Y, the same vector given to each
            // rocket's VelocityDirection below.
            rocketMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3))));
            rocketMovement.MovementPattern.DoesLoop = true;
            rocketMovement.MovementPattern.start();
            rocketMovement.RemoveFromField = true;

            // One flee action reused as both PlayerReaction and BulletReaction by many regular
            // shells across the level, so they all reference this single object and its FleeSpeed
            // of 0.5.
            ActionFlee rocketFlee = new ActionFlee();
            rocketFlee.FleeSpeed = 0.5f;

            // Fifteen passes with two shells each, 30 rockets in total, split into two bands: es1
            // with Y between 48 and 49, es2 with Y between 50 and 51.
            for (int i = 0; i < 15; ++i)
            {
                // Each rocket gets the shared movement and shared flee action but its own
                // ActionAlert and its own Idle list.
                EnemyShell es1 = new EnemyShell();
                es1.Type = (int)EnemyType.regular;
                es1.ShouldTravel = true;
                es1.VelocityDirection = new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3));
                // Speed is drawn separately for every shell, between 0.7 and 0.8.
                es1.Speed = RandomFloat(0.7f, 0.8f);
                // X starts at PlayWindow.Max.X plus up to 0.2, so each rocket begins at or just
                // beyond the Max.X edge; Y is a fixed band, not scaled by the window height.
                es1.Center = new Vector2(CreatureGame.PlayWindow.Max.X + RandomFloat(0.0f, 0.2f), RandomFloat(48.0f, 49.0f));
                // Both shells of a pass share one Interval: pass 0 gets 40, pass 1 gets 44, and
                // pass 14 gets 96; interval leaves the loop at 100.
                es1.Interval = interval;
                es1.Idle = new LinkedList<Action>();
                es1.Idle.AddLast(rocketMovement);
                es1.PlayerReaction = rocketFlee;
                es1.BulletReaction = rocketFlee;
                es1.Alert = new ActionAlert();
                es1.PlayerReactionDistance = 2.0f;
                es1.BulletReactionDistance = 2.0f;

                // Same setup as es1, differing only in the Y band, so the two bands arrive
                // together.
                EnemyShell es2 = new EnemyShell();
                es2.Type = (int)EnemyType.regular;
                es2.ShouldTravel = true;
                es2.VelocityDirection = new Vector2((float)Math.Cos(3.3), (float)Math.Sin(3.3));
                es2.Speed = RandomFloat(0.7f, 0.8f);
                es2.Center = new Vector2(CreatureGame.PlayWindow.Max.X + RandomFloat(0.0f, 0.2f), RandomFloat(50.0f, 51.0f));
                es2.Interval = interval;
                es2.Idle = new LinkedList<Action>();
                es2.Idle.AddLast(rocketMovement);
                es2.PlayerReaction = rocketFlee;
                es2.BulletReaction = rocketFlee;
                es2.Alert = new ActionAlert();
                es2.PlayerReactionDistance = 2.0f;
                es2.BulletReactionDistance = 2.0f;

                // es1 is appended before es2, so within each pass the lower band comes first in
                // the list while both carry the same Interval.
                enemyShellList.AddLast(es1);
                enemyShellList.AddLast(es2);

                interval += 4;
            }

            // ----------------Rain from the Sky----------------
            interval += 80;

            // The rain wave starts at interval 180, the 100 left by the rockets plus 80.
            // rdFirstMovement, with Duration 20, is shared by both columns and sits first in every
            // rain shell's Idle list, ahead of a diagonal action that differs by side.
            Action rdFirstMovement = new Action();
            rdFirstMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(0.0f, -1.0f)));
            rdFirstMovement.MovementPattern.DoesLoop = true;
            rdFirstMovement.MovementPattern.start();
            rdFirstMovement.RemoveFromField = true;
            rdFirstMovement.Duration = 20;

            Action rdSecondMovement = new Action();
            // 4.2 rad, about 241 degrees, is roughly (-0.49, -0.87): toward Min.Y with a lean
            // toward Min.X, used by the left column.
            rdSecondMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2((float)Math.Cos(4.2), (float)Math.Sin(4.2))));
            rdSecondMovement.MovementPattern.DoesLoop = true;
            rdSecondMovement.MovementPattern.start();
            rdSecondMovement.RemoveFromField = true;

            Action rdThirdMovement = new Action();
            // 5.2 rad, about 298 degrees, is roughly (0.47, -0.88): toward Min.Y with a lean
            // toward Max.X, used by the right column.
            rdThirdMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2((float)Math.Cos(5.2), (float)Math.Sin(5.2))));
            rdThirdMovement.MovementPattern.DoesLoop = true;
            rdThirdMovement.MovementPattern.start();
            rdThirdMovement.RemoveFromField = true;

            // Fifteen pairs with Intervals 180, 184, up to 236; interval is 240 after the loop.
            for (int i = 0; i < 15; ++i)
            {
                //The rain on the left
                EnemyShell es1 = new EnemyShell();
                // Left-column shell: starts at the Max.Y edge heading toward Min.Y and reuses the
                // rockets' flee action for both reactions.
                es1.Type = (int)EnemyType.regular;
                es1.ShouldTravel = true;
                es1.VelocityDirection = new Vector2(0f, -1f);
                es1.Speed = RandomFloat(0.7f, 0.8f);
                // X is the window's horizontal midpoint minus 0.5 to 1.0, Y is Max.Y plus up to
                // 0.2. For a window spanning 0 to 100 in X, the left shell starts between 49 and
                // 49.5.
                es1.Center = new Vector2((CreatureGame.PlayWindow.Min.X + CreatureGame.PlayWindow.Max.X) / 2 - RandomFloat(0.5f, 1.0f), CreatureGame.PlayWindow.Max.Y + RandomFloat(0.0f, 0.2f));
                es1.Interval = interval;
                es1.Idle = new LinkedList<Action>();
                // The shared straight action goes in ahead of the side-specific diagonal, so every
                // rain shell holds the same first object and one of two shared second objects.
                es1.Idle.AddLast(rdFirstMovement);
                es1.Idle.AddLast(rdSecondMovement);
                es1.PlayerReaction = rocketFlee;
                es1.BulletReaction = rocketFlee;
                es1.Alert = new ActionAlert();
                es1.PlayerReactionDistance = 2.0f;
                es1.BulletReactionDistance = 2.0f;

                //The rain on the right
                EnemyShell es2 = new EnemyShell();
                es2.Type = (int)EnemyType.regular;
                es2.ShouldTravel = true;
                es2.VelocityDirection = new Vector2(0f, -1f);
                es2.Speed = RandomFloat(0.7f, 0.8f);
                // Mirror of the left column: midpoint plus 0.5 to 1.0, so a left and right shell
                // of one pass start between 1 and 2 units apart.
                es2.Center = new Vector2((CreatureGame.PlayWindow.Min.X + CreatureGame.PlayWindow.Max.X) / 2 + RandomFloat(0.5f, 1.0f), CreatureGame.PlayWindow.Max.Y + RandomFloat(0.0f, 0.2f));
                es2.Interval = interval;
                es2.Idle = new LinkedList<Action>();
                es2.Idle.AddLast(rdFirstMovement);
                es2.Idle.AddLast(rdThirdMovement);
                es2.PlayerReaction = rocketFlee;
                es2.BulletReaction = rocketFlee;
                es2.Alert = new ActionAlert();
                es2.PlayerReactionDistance = 2.0f;
                es2.BulletReactionDistance = 2.0f;

                enemyShellList.AddLast(es1);
                enemyShellList.AddLast(es2);

                interval += 4;
            }

            // ----------------Curves----------------
            interval += 60;


            // Curves begin at 300, the 240 left by the rain plus 60. This first blueCurveLeft
            // serves only the leader; the loop below rebinds the variable to a fresh Action for
            // every follower, so none of the curve movements is shared between shells.
            Action blueCurveLeft = new Action();
            blueCurveLeft.MovementPattern.addMovement(new MovementBehaviorCurveLeft(0.0f, 0, int.MaxValue, 0.0f, 0.05f));
            blueCurveLeft.MovementPattern.DoesLoop = true;
            blueCurveLeft.MovementPattern.start();
            blueCurveLeft.RemoveFromField = true;

            // Leader of the blue group: a shooter with no PlayerReaction, BulletReaction or Alert
            // assigned here, unlike the followers.
            EnemyShell bcl1 = new EnemyShell();
            bcl1.Type = (int)EnemyType.shooter;
            bcl1.ShouldTravel = true;
            bcl1.VelocityDirection = new Vector2(0f, -1f);
            bcl1.Speed = RandomFloat(0.7f, 0.8f);
            // X sits a quarter of the width in from Min.X; for a window from 0 to 100 that is x =
            // 25. Y is exactly Max.Y with no random offset, so leader and followers share one
            // start point.
            bcl1.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
            bcl1.Interval = interval;
            bcl1.Idle = new LinkedList<Action>();
            bcl1.Idle.AddLast(blueCurveLeft);
            bcl1.PlayerReactionDistance = 5.0f;
            bcl1.BulletReactionDistance = 5.0f;

            enemyShellList.AddLast(bcl1);
            // Leader at 300, then +3: the seven followers get 303, 305, up to 315, and interval
            // ends at 317.
            interval += 3;
            for (int i = 0; i < 7; ++i)
            {
                blueCurveLeft = new Action();
                blueCurveLeft.MovementPattern.addMovement(new MovementBehaviorCurveLeft(0.0f, 0, int.MaxValue, 0.0f, 0.05f));
                blueCurveLeft.MovementPattern.DoesLoop = true;
                blueCurveLeft.MovementPattern.start();
                blueCurveLeft.RemoveFromField = true;

                // Regular follower that uses the shared flee action and its own ActionAlert.
                EnemyShell bcl2 = new EnemyShell();
                bcl2.Type = (int)EnemyType.regular;
                bcl2.ShouldTravel = true;
                bcl2.VelocityDirection = new Vector2(0f, -1f);
                bcl2.Speed = RandomFloat(0.7f, 0.8f);
                bcl2.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
                bcl2.Interval = interval;
                bcl2.Idle = new LinkedList<Action>();
                bcl2.Idle.AddLast(blueCurveLeft);
                bcl2.PlayerReaction = rocketFlee;
                bcl2.BulletReaction = rocketFlee;
                bcl2.Alert = new ActionAlert();
                // Reaction distance widens along the line: 5.0 for the first follower up to 11.0
                // for the seventh.
                bcl2.PlayerReactionDistance = 5.0f + i;
                bcl2.BulletReactionDistance = 5.0f + i;

                enemyShellList.AddLast(bcl2);
                interval += 2;
            }

            // The pink group starts at 337, the 317 left by the blue group plus 20.
            interval += 20;

            Action pinkCurveRight = new Action();
            pinkCurveRight.MovementPattern.addMovement(new MovementBehaviorCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.05f));
            pinkCurveRight.MovementPattern.DoesLoop = true;
            pinkCurveRight.MovementPattern.start();
            pinkCurveRight.RemoveFromField = true;

            // Pink leader: type exception rather than shooter, and like the blue leader it gets no
            // reactions or Alert here.
            EnemyShell pcr1 = new EnemyShell();
            pcr1.Type = (int)EnemyType.exception;
            pcr1.ShouldTravel = true;
            pcr1.VelocityDirection = new Vector2(0f, -1f);
            pcr1.Speed = RandomFloat(0.7f, 0.8f);
            // Mirror of the blue group: a quarter of the width in from Max.X, for example x = 75
            // for a window from 0 to 100.
            pcr1.Center = new Vector2(CreatureGame.PlayWindow.Max.X - (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
            pcr1.Interval = interval;
            pcr1.Idle = new LinkedList<Action>();
            pcr1.Idle.AddLast(pinkCurveRight);
            pcr1.PlayerReactionDistance = 5.0f;
            pcr1.BulletReactionDistance = 5.0f;

            enemyShellList.AddLast(pcr1);

            // Leader at 337, followers at 340 through 352, and interval 354 after the loop.
            interval += 3;
            for (int i = 0; i < 7; ++i)
            {
                pinkCurveRight = new Action();
                pinkCurveRight.MovementPattern.addMovement(new MovementBehaviorCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.05f));
                pinkCurveRight.MovementPattern.DoesLoop = true;
                pinkCurveRight.MovementPattern.start();
                pinkCurveRight.RemoveFromField = true;

                // Follower set up like the blue ones, with a fresh curve-right Action per shell.
                EnemyShell pcr2 = new EnemyShell();
                pcr2.Type = (int)EnemyType.regular;
                pcr2.ShouldTravel = true;
                pcr2.VelocityDirection = new Vector2(0f, -1f);
                pcr2.Speed = RandomFloat(0.7f, 0.8f);
                pcr2.Center = new Vector2(CreatureGame.PlayWindow.Max.X - (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.25f, CreatureGame.PlayWindow.Max.Y);
                pcr2.Interval = interval;
                pcr2.Idle = new LinkedList<Action>();
                pcr2.Idle.AddLast(pinkCurveRight);
                pcr2.PlayerReaction = rocketFlee;
                pcr2.BulletReaction = rocketFlee;
                pcr2.Alert = new ActionAlert();
                // Same widening as the blue followers, 5.0 up to 11.0.
                pcr2.PlayerReactionDistance = 5.0f + i;
                pcr2.BulletReactionDistance = 5.0f + i;

                enemyShellList.AddLast(pcr2);
                interval += 2;
            }

            // ----------------Stoppers Go Up----------------
            interval += 160;

            // Stoppers Up begins at 514, the 354 left by the curves plus 160.
            // simplestFirstMovement is built once and shared by all four leaders, each of which
            // follows it with its own ActionAttackStill.
            Action simplestFirstMovement = new Action();
            // A slowing descent: the speed drops by 0.12 every frame, from at most 1.3 down to
            // 0.005, where the plain straight movement keeps its speed.
            simplestFirstMovement.MovementPattern.addMovement(new MovementBehaviorStraight(-0.12f, 0, 1.3f, 0.005f, new Vector2(0.0f, -1.0f)));
            simplestFirstMovement.MovementPattern.DoesLoop = true;
            simplestFirstMovement.MovementPattern.start();
            simplestFirstMovement.RemoveFromField = true;
            simplestFirstMovement.Duration = 20;

            Action idle = new Action();
            idle.MovementPattern.addMovement(new MovementBehaviorStop());
            idle.MovementPattern.DoesLoop = true;
            idle.MovementPattern.start();
            idle.RemoveFromField = true;

            // i runs from 1 to 4 and doubles as the leader's Type. Each pass adds one leader, five
            // followers that start where the leader starts, and then a pause.
            for (int i = 1; i < 5; ++i)
            {
                // One spawn point per pass on the Max.Y edge, between 20% and 80% of the width.
                // Vector2 is a struct, so each Center assignment below stores its own copy of this
                // point.
                Vector2 center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.2f, 0.8f), CreatureGame.PlayWindow.Max.Y);
                EnemyShell es = new EnemyShell();
                // Type is the loop counter, so the four leaders get type values 1, 2, 3 and 4.
                es.Type = i;
                es.ShouldTravel = true;
                es.VelocityDirection = new Vector2(0f, -1f);
                // Fixed Speed of 1.3, equal to the 1.3 passed to the shared first movement.
                es.Speed = 1.3f;
                es.Center = center;
                es.Interval = interval;
                es.Idle = new LinkedList<Action>();
                es.Idle.AddLast(simplestFirstMovement);
                es.Idle.AddLast(new ActionAttackStill());
                es.PlayerReactionDistance = 3.0f;
                es.BulletReactionDistance = 3.0f;
                // Leaders get FleeInterval 450, against 50 for their followers.
                es.FleeInterval = 450;

                enemyShellList.AddLast(es);
                // Followers start 7 after their leader.
                interval += 7;

                // Each follower builds three fresh actions, so the random heading of its second
                // action is drawn per follower rather than per pass.
                for (int j = 0; j < 5; ++j)
                {
                    Action stoppersUpFirstMovement = new Action();
                    stoppersUpFirstMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(0.0f, -1.0f)));
                    stoppersUpFirstMovement.MovementPattern.DoesLoop = true;
                    stoppersUpFirstMovement.MovementPattern.start();
                    stoppersUpFirstMovement.RemoveFromField = true;
                    stoppersUpFirstMovement.Duration = 14;

                    Action stoppersUpSecondMovement = new Action();
                    // Cos and Sin each draw their own random offset, so the two components come
                    // from independent angles between 0.07 and 3.07 rad. The X part can be
                    // anything from about -1 to 1, while the Y part, a sine of an angle in that
                    // range, is always positive, pointing toward Max.Y.
                    stoppersUpSecondMovement.MovementPattern.addMovement(new MovementBehaviorStraight(-0.09f, 0, 1.3f, 0.005f, new Vector2((float)Math.Cos(1.57 + RandomFloat(-1.5f, 1.5f)), (float)Math.Sin(1.57 + RandomFloat(-1.5f, 1.5f)))));
                    stoppersUpSecondMovement.MovementPattern.DoesLoop = true;
                    stoppersUpSecondMovement.MovementPattern.start();
                    stoppersUpSecondMovement.RemoveFromField = true;
                    stoppersUpSecondMovement.Duration = 14;

                    Action stoppersUpThirdMovement = new Action();
                    stoppersUpThirdMovement.MovementPattern.addMovement(new MovementBehaviorStop());
                    stoppersUpThirdMovement.MovementPattern.DoesLoop = true;
                    stoppersUpThirdMovement.MovementPattern.start();
                    stoppersUpThirdMovement.RemoveFromField = true;

                    // Regular follower with a three-step Idle list: straight toward Min.Y, the
                    // random upward heading, then a stop.
                    EnemyShell stoppersUp = new EnemyShell();
                    stoppersUp.Type = (int)EnemyType.regular;
                    stoppersUp.ShouldTravel = true;
                    stoppersUp.VelocityDirection = new Vector2(0f, -1f);
                    stoppersUp.Speed = RandomFloat(0.7f, 0.8f);
                    stoppersUp.Center = center;
                    stoppersUp.Interval = interval;
                    stoppersUp.Idle = new LinkedList<Action>();
                    stoppersUp.Idle.AddLast(stoppersUpFirstMovement);
                    stoppersUp.Idle.AddLast(stoppersUpSecondMovement);
                    stoppersUp.Idle.AddLast(stoppersUpThirdMovement);
                    stoppersUp.PlayerReaction = rocketFlee;
                    stoppersUp.BulletReaction = rocketFlee;
                    stoppersUp.Alert = new ActionAlert();
                    // Reaction distances run from 5.0 for the first follower to 9.0 for the fifth.
                    stoppersUp.PlayerReactionDistance = 5.0f + j;
                    stoppersUp.BulletReactionDistance = 5.0f + j;
                    stoppersUp.FleeInterval = 50;


                    enemyShellList.AddLast(stoppersUp);
                    // Followers are 2 apart. On the first pass the leader gets 514, followers 521,
                    // 523, 525, 527 and 529, and interval is 531 after them.
                    interval += 2;
                }
                // Pause before the next leader: 120 after the second pass, where i == 2, otherwise
                // a RandomInt(20, 40) draw, so the wave's total length varies between
                // constructions.
                interval += i == 2 ? 120 : RandomInt(20, 40);
            }


            // Gap of 120 before the shells that start already reacting.
            interval += 120;

            // ----------------Not yet ready----------------
            for (int i = 1; i < 4; ++i)
            {
                // Three shells, with i from 1 to 3 also giving Type 1, 2 and 3, spawned 4 apart at
                // random points along the Max.Y edge.
                EnemyShell es = new EnemyShell();
                es.Type = i;
                es.ShouldTravel = true;
                es.VelocityDirection = new Vector2(0f, -1f);
                es.Speed = 1.3f;
                es.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(), CreatureGame.PlayWindow.Max.Y);
                es.Interval = interval;
                // These start in the ReactingToBullet state instead of idling, and no Idle list is
                // assigned.
                es.State = Enemy.EnemyState.ReactingToBullet;
                es.CurrentAction = es.BulletReaction;
                es.PlayerReactionDistance = 3.0f;
                es.BulletReactionDistance = 3.0f;
                es.FleeInterval = 220;

                enemyShellList.AddLast(es);
                interval += 4;
            }

            // ----------------Incoming Rockets II: Electric Boogaloo----------------
            interval += 240;

            //More wander with high fleeing interval
            EnemyShell es3 = new EnemyShell();
            // A single wander-type shell placed 240 after the previous group. Its FleeInterval and
            // the schedule step after it are both 60 * 60 = 3600, the largest single gap in the
            // list.
            es3.Type = (int)EnemyType.wander;
            es3.ShouldTravel = true;
            es3.VelocityDirection = new Vector2(0f, -1f);
            es3.Speed = 1.0f;
            es3.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(), CreatureGame.PlayWindow.Max.Y);
            es3.Interval = interval;
            es3.Idle = new LinkedList<Action>();
            // On a freshly created empty list, AddFirst leaves ActionWander as the only entry, the
            // same result AddLast would give.
            es3.Idle.AddFirst(new ActionWander(20, 40));
            es3.FleeInterval = 60 * 60;

            enemyShellList.AddLast(es3);
            // Every shell appended after this one has an Interval at least 3600 higher.
            interval += 60 * 60;


            // ----------------More Rockets! (repeat of earlier)----------------
            Action torpedoMovement = new Action();
            // Torpedo curves pass 0.025 as the last argument, half the 0.05 used by the earlier
            // curve groups.
            torpedoMovement.MovementPattern.addMovement(new MovementBehaviorCurveLeft(0.0f, 0, int.MaxValue, 0.0f, 0.025f));
            torpedoMovement.MovementPattern.DoesLoop = true;
            torpedoMovement.MovementPattern.start();
            torpedoMovement.RemoveFromField = true;

            // Shooter leader that enters from the Min.Y edge heading toward Max.Y, at 90% of the
            // width, the opposite edge from the curve groups.
            EnemyShell es4 = new EnemyShell();
            es4.Type = (int)EnemyType.shooter;
            es4.ShouldTravel = true;
            es4.VelocityDirection = new Vector2(0f, 1f);
            es4.Speed = RandomFloat(0.7f, 0.8f);
            es4.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.9f, CreatureGame.PlayWindow.Min.Y);
            es4.Interval = interval;
            es4.Idle = new LinkedList<Action>();
            es4.Idle.AddLast(torpedoMovement);
            es4.PlayerReactionDistance = 2.0f;
            es4.BulletReactionDistance = 2.0f;
            // FleeInterval of 60 * 10 = 600 for this leader.
            es4.FleeInterval = 60 * 10;

            enemyShellList.AddLast(es4);
            // Leader, then +3, then followers 2 apart, the same spacing as the curve groups.
            interval += 3;

            for (int i = 0; i < 7; ++i)
            {
                torpedoMovement = new Action();
                torpedoMovement.MovementPattern.addMovement(new MovementBehaviorCurveLeft(0.0f, 0, int.MaxValue, 0.0f, 0.025f));
                torpedoMovement.MovementPattern.DoesLoop = true;
                torpedoMovement.MovementPattern.start();
                torpedoMovement.RemoveFromField = true;

                // Regular follower with a fresh torpedo Action, the shared flee action and its own
                // ActionAlert.
                EnemyShell es5 = new EnemyShell();
                es5.Type = (int)EnemyType.regular;
                es5.ShouldTravel = true;
                es5.VelocityDirection = new Vector2(0f, 1f);
                es5.Speed = RandomFloat(0.7f, 0.8f);
                es5.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.9f, CreatureGame.PlayWindow.Min.Y);
                es5.Interval = interval;
                es5.Idle = new LinkedList<Action>();
                es5.Idle.AddLast(torpedoMovement);
                es5.PlayerReaction = rocketFlee;
                es5.BulletReaction = rocketFlee;
                es5.Alert = new ActionAlert();
                // Reaction distance runs from 2.0 to 8.0 across the seven followers.
                es5.PlayerReactionDistance = 2.0f + i;
                es5.BulletReactionDistance = 2.0f + i;

                enemyShellList.AddLast(es5);
                interval += 2;
            }

            // ----------------And Again----------------
            interval += 2;

            // A lone curve-left shooter on the 90% column, 2 after the last follower; no followers
            // are added for it.
            torpedoMovement = new Action();
            torpedoMovement.MovementPattern.addMovement(new MovementBehaviorCurveLeft(0.0f, 0, int.MaxValue, 0.0f, 0.025f));
            torpedoMovement.MovementPattern.DoesLoop = true;
            torpedoMovement.MovementPattern.start();
            torpedoMovement.RemoveFromField = true;

            EnemyShell es6 = new EnemyShell();
            es6.Type = (int)EnemyType.shooter;
            es6.ShouldTravel = true;
            es6.VelocityDirection = new Vector2(0f, 1f);
            es6.Speed = RandomFloat(0.7f, 0.8f);
            es6.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.9f, CreatureGame.PlayWindow.Min.Y);
            es6.Interval = interval;
            es6.Idle = new LinkedList<Action>();
            es6.Idle.AddLast(torpedoMovement);
            es6.PlayerReactionDistance = 2.0f;
            es6.BulletReactionDistance = 2.0f;
            es6.FleeInterval = 60 * 10;

            enemyShellList.AddLast(es6);

            // 20 later, a curve-right group on the 10% column: a shooter leader, then seven
            // regular followers starting 3 later and spaced 2 apart.
            interval += 20;

            torpedoMovement = new Action();
            torpedoMovement.MovementPattern.addMovement(new MovementBehaviorCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.025f));
            torpedoMovement.MovementPattern.DoesLoop = true;
            torpedoMovement.MovementPattern.start();
            torpedoMovement.RemoveFromField = true;

            // Same shape as the 90% leader, mirrored to 10% of the width and using a curve-right
            // movement.
            EnemyShell es7 = new EnemyShell();
            es7.Type = (int)EnemyType.shooter;
            es7.ShouldTravel = true;
            es7.VelocityDirection = new Vector2(0f, 1f);
            es7.Speed = RandomFloat(0.7f, 0.8f);
            es7.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.1f, CreatureGame.PlayWindow.Min.Y);
            es7.Interval = interval;
            es7.Idle = new LinkedList<Action>();
            es7.Idle.AddLast(torpedoMovement);
            es7.PlayerReactionDistance = 2.0f;
            es7.BulletReactionDistance = 2.0f;
            es7.FleeInterval = 60 * 10;

            enemyShellList.AddLast(es7);
            interval += 3;

            // Followers with reaction distances growing from 2.0 to 8.0, each with its own
            // curve-right Action.
            for (int i = 0; i < 7; ++i)
            {
                torpedoMovement = new Action();
                torpedoMovement.MovementPattern.addMovement(new MovementBehaviorCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.025f));
                torpedoMovement.MovementPattern.DoesLoop = true;
                torpedoMovement.MovementPattern.start();
                torpedoMovement.RemoveFromField = true;

                EnemyShell es8 = new EnemyShell();
                es8.Type = (int)EnemyType.regular;
                es8.ShouldTravel = true;
                es8.VelocityDirection = new Vector2(0f, 1f);
                es8.Speed = RandomFloat(0.7f, 0.8f);
                es8.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.1f, CreatureGame.PlayWindow.Min.Y);
                es8.Interval = interval;
                es8.Idle = new LinkedList<Action>();
                es8.Idle.AddLast(torpedoMovement);
                es8.PlayerReaction = rocketFlee;
                es8.BulletReaction = rocketFlee;
                es8.Alert = new ActionAlert();
                es8.PlayerReactionDistance = 2.0f + i;
                es8.BulletReactionDistance = 2.0f + i;

                enemyShellList.AddLast(es8);
                interval += 2;
            }

            // ----------------Repeat, but opposite----------------
            interval += 2;
            torpedoMovement = new Action();
            torpedoMovement.MovementPattern.addMovement(new MovementBehaviorCurveRight(0.0f, 0, int.MaxValue, 0.0f, 0.025f));
            torpedoMovement.MovementPattern.DoesLoop = true;
            torpedoMovement.MovementPattern.start();
            torpedoMovement.RemoveFromField = true;

            // A lone curve-right shooter on the 10% column, 2 after the last follower.
            EnemyShell es9 = new EnemyShell();
            es9.Type = (int)EnemyType.shooter;
            es9.ShouldTravel = true;
            es9.VelocityDirection = new Vector2(0f, 1f);
            es9.Speed = RandomFloat(0.7f, 0.8f);
            es9.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.1f, CreatureGame.PlayWindow.Min.Y);
            es9.Interval = interval;
            es9.Idle = new LinkedList<Action>();
            es9.Idle.AddLast(torpedoMovement);
            es9.PlayerReactionDistance = 2.0f;
            es9.BulletReactionDistance = 2.0f;
            es9.FleeInterval = 60 * 10;

            enemyShellList.AddLast(es9);
            // Gap of 60 before the bullet walls.
            interval += 60;

            // ----------------Bullet Walls----------------
            for (int i = 0; i < 10; ++i)
            {
                // One speed is drawn per shell and used three times, twice in the behavior and
                // once as the shell's Speed, so all three hold the same number.
                float speed = RandomFloat(0.4f, 0.45f);
                ActionAttackMoving action = new ActionAttackMoving();
                action.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, speed, speed, new Vector2(0f, -1f)));
                // Unlike most actions in this script, this pattern is started with DoesLoop set to
                // false.
                action.MovementPattern.DoesLoop = false;
                action.MovementPattern.start();
                action.RemoveFromField = true;

                EnemyShell enemy = new EnemyShell();
                // Type is a separate RandomInt(1, 5) draw for each shell.
                enemy.Type = RandomInt(1, 5);
                // ShouldTravel is false and no Idle list is set; these shells start in
                // ReactingToBullet with their moving attack as CurrentAction.
                enemy.ShouldTravel = false;
                enemy.VelocityDirection = new Vector2(0f, -1f);
                enemy.Speed = speed;
                enemy.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Max.Y);
                enemy.Interval = interval;
                enemy.BulletReaction = action;
                enemy.State = Enemy.EnemyState.ReactingToBullet;
                // CurrentAction copies the BulletReaction reference at this moment, so
                // BulletReaction must be assigned first; reversing the two lines would leave
                // CurrentAction with the value it held before.
                enemy.CurrentAction = enemy.BulletReaction;

                enemyShellList.AddLast(enemy);

                interval += 7;
            }

            // ----------------Even More Rockets! (repeat yet again)----------------
            interval += 160;

            // Five lines of seven shells; all seven in a line share one start point on the Min.X
            // edge, between 10% and 90% of the height.
            for (int i = 0; i < 5; ++i)
            {
                Vector2 startPosition = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * RandomFloat(0.1f, 0.9f));

                for (int j = 0; j < 7; ++j)
                {
                    // Each shell gets three fresh actions, built in the order they go into its
                    // Idle list.
                    Action stoppersRight1 = new Action();
                    stoppersRight1.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(1f, 0f)));
                    stoppersRight1.MovementPattern.DoesLoop = true;
                    stoppersRight1.MovementPattern.start();
                    stoppersRight1.RemoveFromField = true;
                    // Duration is drawn per shell with RandomInt(40, 50), so shells of one line
                    // get different durations for their first action.
                    stoppersRight1.Duration = RandomInt(40, 50);

                    // ActionAlert used as the middle step of the Idle list; no movement is added
                    // to its pattern before start() is called.
                    ActionAlert stopperRight2 = new ActionAlert();
                    stopperRight2.Interval = 10;
                    stopperRight2.MovementPattern.start();
                    stopperRight2.RemoveFromField = true;
                    stopperRight2.Duration = 10;

                    Action stoppersRight3 = new Action();
                    // The third action heads toward Min.X, the reverse of the first.
                    stoppersRight3.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1f, 0.6f, new Vector2(-1f, 0f)));
                    stoppersRight3.MovementPattern.DoesLoop = true;
                    stoppersRight3.MovementPattern.start();
                    stoppersRight3.RemoveFromField = true;

                    // Regular shell sharing the line's start point and the common flee action,
                    // with FleeInterval 100.
                    EnemyShell stoppersRight = new EnemyShell();
                    stoppersRight.Type = (int)EnemyType.regular;
                    stoppersRight.ShouldTravel = true;
                    stoppersRight.VelocityDirection = new Vector2(1f, 0f);
                    stoppersRight.Speed = RandomFloat(0.7f, 0.8f);
                    stoppersRight.Center = startPosition;
                    stoppersRight.Interval = interval;
                    stoppersRight.Idle = new LinkedList<Action>();
                    stoppersRight.Idle.AddLast(stoppersRight1);
                    stoppersRight.Idle.AddLast(stopperRight2);
                    stoppersRight.Idle.AddLast(stoppersRight3);
                    stoppersRight.PlayerReaction = rocketFlee;
                    stoppersRight.BulletReaction = rocketFlee;
                    stoppersRight.Alert = new ActionAlert();
                    stoppersRight.PlayerReactionDistance = 2.0f;
                    stoppersRight.BulletReactionDistance = 2.0f;
                    stoppersRight.FleeInterval = 100;


                    enemyShellList.AddLast(stoppersRight);
                    // Shells are 2 apart within a line, so one line spans 14, and then 10 more is
                    // added before the next line.
                    interval += 2;
                }

                interval += 10;
            }

            // Four attacking shells, Type 1 to 4, each from its own random point on the Max.X
            // edge, moving toward Min.X and attacking in that same direction, 7 apart.
            for (int i = 1; i < 5; ++i)
            {
                Vector2 startPosition = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * RandomFloat(0.1f, 0.9f));

                EnemyShell es = new EnemyShell();
                es.Type = i;
                es.ShouldTravel = true;
                es.VelocityDirection = new Vector2(-1f, 0f);
                es.Speed = 0.8f;
                es.Center = startPosition;
                es.Interval = interval;
                es.Idle = new LinkedList<Action>();
                es.Idle.AddLast(new ActionAttackWithDirection(new Vector2(-1f, 0f)));
                es.PlayerReactionDistance = 3.0f;
                es.BulletReactionDistance = 3.0f;
                es.FleeInterval = 450;

                enemyShellList.AddLast(es);
                interval += 7;
            }


            // Gap of 80 before the walls that rise from Min.Y.
            interval += 80;

            // ----------------Stoppers Go Down----------------

            for (int i = 0; i < 10; ++i)
            {
                // Mirror of the first bullet walls: shells start on the Min.Y edge and move toward
                // Max.Y with one shared speed per shell.
                float speed = RandomFloat(0.4f, 0.45f);
                ActionAttackMoving action = new ActionAttackMoving();
                action.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, speed, speed, new Vector2(0f, 1f)));
                action.MovementPattern.DoesLoop = false;
                action.MovementPattern.start();
                action.RemoveFromField = true;

                EnemyShell enemy = new EnemyShell();
                enemy.Type = RandomInt(1, 5);
                enemy.ShouldTravel = false;
                enemy.VelocityDirection = new Vector2(0f, 1f);
                enemy.Speed = speed;
                enemy.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                enemy.Interval = interval;
                enemy.BulletReaction = action;
                enemy.State = Enemy.EnemyState.ReactingToBullet;
                enemy.CurrentAction = enemy.BulletReaction;

                enemyShellList.AddLast(enemy);

                // On even i (0, 2, 4, 6, 8) a regular stopper is added with the same Interval as
                // the wall shell, so five of the ten passes add two shells.
                if (i % 2 == 0)
                {
                    Action stoppersUpFirstMovement = new Action();
                    stoppersUpFirstMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(0.0f, 1.0f)));
                    // This stopper's single straight action does not loop.
                    stoppersUpFirstMovement.MovementPattern.DoesLoop = false;
                    stoppersUpFirstMovement.MovementPattern.start();
                    stoppersUpFirstMovement.RemoveFromField = true;

                    EnemyShell stoppersUp = new EnemyShell();
                    stoppersUp.Type = (int)EnemyType.regular;
                    stoppersUp.ShouldTravel = true;
                    stoppersUp.VelocityDirection = new Vector2(0f, 1f);
                    stoppersUp.Speed = RandomFloat(0.7f, 0.8f);
                    stoppersUp.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                    stoppersUp.Interval = interval;
                    stoppersUp.Idle = new LinkedList<Action>();
                    stoppersUp.Idle.AddLast(stoppersUpFirstMovement);
                    stoppersUp.PlayerReaction = rocketFlee;
                    stoppersUp.BulletReaction = rocketFlee;
                    stoppersUp.Alert = new ActionAlert();
                    stoppersUp.PlayerReactionDistance = 2.0f;
                    stoppersUp.BulletReactionDistance = 2.0f;

                    enemyShellList.AddLast(stoppersUp);
                }

                interval += 7;
            }

            // 160 later, three more lines of seven from the Min.X edge, built the same way as the
            // five lines above.
            interval += 160;

            for (int i = 0; i < 3; ++i)
            {
                Vector2 startPosition = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * RandomFloat(0.1f, 0.9f));

                for (int j = 0; j < 7; ++j)
                {
                    Action stoppersRight1 = new Action();
                    stoppersRight1.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(1f, 0f)));
                    stoppersRight1.MovementPattern.DoesLoop = true;
                    stoppersRight1.MovementPattern.start();
                    stoppersRight1.RemoveFromField = true;
                    stoppersRight1.Duration = RandomInt(40, 50);

                    ActionAlert stopperRight2 = new ActionAlert();
                    stopperRight2.Interval = 10;
                    stopperRight2.MovementPattern.start();
                    stopperRight2.RemoveFromField = true;
                    stopperRight2.Duration = 10;

                    Action stoppersRight3 = new Action();
                    stoppersRight3.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1f, 0.6f, new Vector2(-1f, 0f)));
                    stoppersRight3.MovementPattern.DoesLoop = true;
                    stoppersRight3.MovementPattern.start();
                    stoppersRight3.RemoveFromField = true;

                    EnemyShell stoppersRight = new EnemyShell();
                    stoppersRight.Type = (int)EnemyType.regular;
                    stoppersRight.ShouldTravel = true;
                    stoppersRight.VelocityDirection = new Vector2(1f, 0f);
                    stoppersRight.Speed = RandomFloat(0.7f, 0.8f);
                    stoppersRight.Center = startPosition;
                    stoppersRight.Interval = interval;
                    stoppersRight.Idle = new LinkedList<Action>();
                    stoppersRight.Idle.AddLast(stoppersRight1);
                    stoppersRight.Idle.AddLast(stopperRight2);
                    stoppersRight.Idle.AddLast(stoppersRight3);
                    stoppersRight.PlayerReaction = rocketFlee;
                    stoppersRight.BulletReaction = rocketFlee;
                    stoppersRight.Alert = new ActionAlert();
                    stoppersRight.PlayerReactionDistance = 2.0f;
                    stoppersRight.BulletReactionDistance = 2.0f;
                    stoppersRight.FleeInterval = 100;


                    enemyShellList.AddLast(stoppersRight);
                    interval += 2;
                }

                interval += 10;
            }

            // Four typed shells, Type 1 to 4, from random points on the Max.X edge, 7 apart. Their
            // Idle list runs toward Min.X for a RandomInt(20, 30) Duration, then an ActionAlert of
            // Duration 10, then toward Max.X.
            for (int i = 1; i < 5; ++i)
            {
                Vector2 startPosition = new Vector2(CreatureGame.PlayWindow.Max.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * RandomFloat(0.1f, 0.9f));

                Action stoppersLeft1 = new Action();
                stoppersLeft1.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1f, 0.6f, new Vector2(-1f, 0f)));
                stoppersLeft1.MovementPattern.DoesLoop = true;
                stoppersLeft1.MovementPattern.start();
                stoppersLeft1.RemoveFromField = true;
                stoppersLeft1.Duration = RandomInt(20, 30);

                ActionAlert stopperLeft2 = new ActionAlert();
                stopperLeft2.Interval = 10;
                stopperLeft2.MovementPattern.start();
                stopperLeft2.RemoveFromField = true;
                stopperLeft2.Duration = 10;

                Action stoppersLeft3 = new Action();
                stoppersLeft3.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 1f, 0.6f, new Vector2(1f, 0f)));
                stoppersLeft3.MovementPattern.DoesLoop = true;
                stoppersLeft3.MovementPattern.start();
                stoppersLeft3.RemoveFromField = true;

                // Uses the loop counter as Type and FleeInterval 450, like the earlier typed
                // attackers, with no reactions assigned.
                EnemyShell stoppersLeft = new EnemyShell();
                stoppersLeft.Type = i;
                stoppersLeft.ShouldTravel = true;
                stoppersLeft.VelocityDirection = new Vector2(-1f, 0f);
                stoppersLeft.Speed = 0.8f;
                stoppersLeft.Center = startPosition;
                stoppersLeft.Interval = interval;
                stoppersLeft.Idle = new LinkedList<Action>();
                stoppersLeft.Idle.AddLast(stoppersLeft1);
                stoppersLeft.Idle.AddLast(stopperLeft2);
                stoppersLeft.Idle.AddLast(stoppersLeft3);
                stoppersLeft.PlayerReactionDistance = 3.0f;
                stoppersLeft.BulletReactionDistance = 3.0f;
                stoppersLeft.FleeInterval = 450;

                enemyShellList.AddLast(stoppersLeft);
                interval += 7;
            }

            // Thirty passes, one step apart, each adding two shells that share one bouncing Action
            // and start on the Min.X edge at independent random heights.
            for (int i = 0; i < 30; ++i)
            {
                Action bouncing = new Action();
                bouncing.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, 2f, 1f, new Vector2(1f, 0f)));
                bouncing.MovementPattern.DoesLoop = true;
                bouncing.MovementPattern.start();
                bouncing.RemoveFromField = true;


                EnemyShell bouncing1 = new EnemyShell();
                bouncing1.Type = (int)EnemyType.regular;
                bouncing1.ShouldTravel = true;
                bouncing1.VelocityDirection = new Vector2(1f, 0f);
                bouncing1.Speed = RandomFloat(1.25f, 1.1f);
                bouncing1.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * RandomFloat(0.1f, 0.9f));
                bouncing1.Interval = interval;
                bouncing1.BulletReaction = bouncing;
                // Both shells start in ReactingToBullet with the shared bouncing action already
                // set as CurrentAction.
                bouncing1.State = Enemy.EnemyState.ReactingToBullet;
                bouncing1.CurrentAction = bouncing1.BulletReaction;

                EnemyShell bouncing2 = new EnemyShell();
                bouncing2.Type = (int)EnemyType.regular;
                bouncing2.ShouldTravel = true;
                bouncing2.VelocityDirection = new Vector2(1f, 0f);
                bouncing2.Speed = RandomFloat(1.25f, 1.1f);
                bouncing2.Center = new Vector2(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * RandomFloat(0.1f, 0.9f));
                bouncing2.Interval = interval;
                bouncing2.BulletReaction = bouncing;
                bouncing2.State = Enemy.EnemyState.ReactingToBullet;
                bouncing2.CurrentAction = bouncing2.BulletReaction;

                enemyShellList.AddLast(bouncing1);
                enemyShellList.AddLast(bouncing2);

                interval += 1;
            }

            // Gap of 80, then a finale in which each of ten passes adds four shells under one
            // shared Interval.
            interval += 80;

            // Each pass adds a wall shell rising from Min.Y and one descending from Max.Y, both
            // with the same drawn speed, plus a stopper from each of those edges.
            for (int i = 0; i < 10; ++i)
            {
                //Down
                float speed = RandomFloat(0.4f, 0.45f);
                ActionAttackMoving action = new ActionAttackMoving();
                action.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, speed, speed, new Vector2(0f, 1f)));
                action.MovementPattern.DoesLoop = false;
                action.MovementPattern.start();
                action.RemoveFromField = true;

                // Rising wall shell with a random Type and no Idle list, started directly in its
                // bullet reaction.
                EnemyShell enemy1 = new EnemyShell();
                enemy1.Type = RandomInt(1, 5);
                enemy1.ShouldTravel = false;
                enemy1.VelocityDirection = new Vector2(0f, 1f);
                enemy1.Speed = speed;
                enemy1.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                enemy1.Interval = interval;
                enemy1.BulletReaction = action;
                enemy1.State = Enemy.EnemyState.ReactingToBullet;
                enemy1.CurrentAction = enemy1.BulletReaction;

                enemyShellList.AddLast(enemy1);

                //Up
                action = new ActionAttackMoving();
                action.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, speed, speed, new Vector2(0f, -1f)));
                action.MovementPattern.DoesLoop = false;
                action.MovementPattern.start();
                action.RemoveFromField = true;

                EnemyShell enemy2 = new EnemyShell();
                enemy2.Type = RandomInt(1, 5);
                enemy2.ShouldTravel = false;
                enemy2.VelocityDirection = new Vector2(0f, -1f);
                enemy2.Speed = speed;
                enemy2.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Max.Y);
                enemy2.Interval = interval;
                enemy2.BulletReaction = action;
                enemy2.State = Enemy.EnemyState.ReactingToBullet;
                enemy2.CurrentAction = enemy2.BulletReaction;

                enemyShellList.AddLast(enemy2);


                // The rising stopper's single straight action, started with DoesLoop false.
                Action stoppersUpFirstMovement = new Action();
                stoppersUpFirstMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(0.0f, 1.0f)));
                stoppersUpFirstMovement.MovementPattern.DoesLoop = false;
                stoppersUpFirstMovement.MovementPattern.start();
                stoppersUpFirstMovement.RemoveFromField = true;

                // Regular stopper from a random point on the Min.Y edge using the shared flee
                // action.
                EnemyShell stoppersUp = new EnemyShell();
                stoppersUp.Type = (int)EnemyType.regular;
                stoppersUp.ShouldTravel = true;
                stoppersUp.VelocityDirection = new Vector2(0f, 1f);
                stoppersUp.Speed = RandomFloat(0.7f, 0.8f);
                stoppersUp.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Min.Y);
                stoppersUp.Interval = interval;
                stoppersUp.Idle = new LinkedList<Action>();
                stoppersUp.Idle.AddLast(stoppersUpFirstMovement);
                stoppersUp.PlayerReaction = rocketFlee;
                stoppersUp.BulletReaction = rocketFlee;
                stoppersUp.Alert = new ActionAlert();
                stoppersUp.PlayerReactionDistance = 2.0f;
                stoppersUp.BulletReactionDistance = 2.0f;

                enemyShellList.AddLast(stoppersUp);


                // Mirror for the descending stopper, which starts on the Max.Y edge and heads
                // toward Min.Y.
                Action stoppersDownFirstMovement = new Action();
                stoppersDownFirstMovement.MovementPattern.addMovement(new MovementBehaviorStraight(0.0f, 0, new Vector2(0.0f, -1.0f)));
                stoppersDownFirstMovement.MovementPattern.DoesLoop = false;
                stoppersDownFirstMovement.MovementPattern.start();
                stoppersDownFirstMovement.RemoveFromField = true;

                EnemyShell stoppersDown = new EnemyShell();
                stoppersDown.Type = (int)EnemyType.regular;
                stoppersDown.ShouldTravel = true;
                stoppersDown.VelocityDirection = new Vector2(0f, -1f);
                stoppersDown.Speed = RandomFloat(0.7f, 0.8f);
                stoppersDown.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(0.1f, 0.9f), CreatureGame.PlayWindow.Max.Y);
                stoppersDown.Interval = interval;
                stoppersDown.Idle = new LinkedList<Action>();
                stoppersDown.Idle.AddLast(stoppersDownFirstMovement);
                stoppersDown.PlayerReaction = rocketFlee;
                stoppersDown.BulletReaction = rocketFlee;
                stoppersDown.Alert = new ActionAlert();
                stoppersDown.PlayerReactionDistance = 2.0f;
                stoppersDown.BulletReactionDistance = 2.0f;

                enemyShellList.AddLast(stoppersDown);

                // Passes are 7 apart, so the ten passes span 70.
                interval += 7;
            }

            // Gap of 160 before the closing shell.
            interval += 160;

            // ----------------Catch Up----------------

            EnemyShell es10 = new EnemyShell();
            // Last entry: one aggro shell with a wander idle; its Interval is the largest in the
            // list because every step before it only added.
            es10.Type = (int)EnemyType.aggro;
            es10.ShouldTravel = true;
            es10.VelocityDirection = new Vector2(0f, -1f);
            es10.Speed = 1.0f;
            es10.Center = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * RandomFloat(), CreatureGame.PlayWindow.Max.Y);
            es10.Interval = interval;
            es10.Idle = new LinkedList<Action>();
            es10.Idle.AddFirst(new ActionWander(20, 40));

            enemyShellList.AddLast(es10);

            // Points the inherited cursor at the first shell. This must come after all AddLast
            // calls, since First on a still-empty LinkedList returns null.
            currentEnemyShell = enemyShellList.First;
        }

        /// <summary>
        /// Takes the live enemy list and hash by reference and runs base.Update first, so the
        /// levelTime test sees the value the base leaves. The counter moves through four phases: it
        /// increments below 1250; it holds at 1250 while any enemy remains and jumps to 4700 once
        /// enemyList is empty; it increments from 4700 to 6050; then it stops at 6050, and finished
        /// is set when the list is empty. generateTypedEnemies is called on every call, holds
        /// included.
        /// </summary>
        public override void Update(ref List<Enemy> enemyList, ref EnemyHash enemyHash)
        {
            base.Update(ref enemyList, ref enemyHash);

            // Starts the level1 track only when levelTime equals exactly 1; this is a match, not a
            // threshold.
            if (levelTime == 1)
            {
                int bgmIndex = RandomInt(0,2);
                CreatureGame.PlayMp3("level1");
            }

            // The boss track starts when the counter equals 6000. The test runs before this call's
            // increment, and the counter climbs one by one from 4700, so it matches on a single
            // call, 1300 calls after the counter stands at 4700.
            if (enemyGenerateCount == 6000)
            {
                int bgmIndex = RandomInt(0, 2);
                CreatureGame.PlayMp3("level1boss");
            }

            // Hold window: while the counter is in [1250, 4700) it is not incremented. For
            // example, if the count reaches 1250 with three enemies left that last 200 calls, the
            // count stays at 1250 throughout and becomes 4700 on the first call that finds the
            // list empty.
            if (enemyGenerateCount >= 1250 && enemyGenerateCount < 4700)
            {
                if (enemyList.Count == 0)
                {
                    // Skips the 3450 values in between; on the next call 4700 falls outside this
                    // branch, so the plain increment resumes.
                    enemyGenerateCount = 4700;
                }
            }
            else if (enemyGenerateCount >= 6050)
            {
                // At 6050 or above the counter stops. finished is set on the first call that finds
                // enemyList empty, and nothing here clears it again.
                if (enemyList.Count == 0)
                {
                    finished = true;
                }
            }
            else
            {
                // Plain one-step advance, taken below 1250 and from 4700 through 6049.
                ++enemyGenerateCount;
            }

            //Generate new enemies
            generateTypedEnemies(ref enemyList, ref enemyHash);
        }
    }
}

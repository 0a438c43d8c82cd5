/*
 * Tests the game's rule-keeping classes: attack and movement patterns, the type hashes, movement
 * behaviours, levels, the play window, the status bar, the bullet pool and enemy reactions and
 * boss attacks. Most tests open a TestGame first, which runs one real frame so that shared statics
 * such as CreatureGame.BulletPool, EnemyHash and VisibleSet exist; the movement, play-window and
 * status-bar tests need none. Private state is read through TestGame.Get and private methods are
 * run through Call. The tests share that static state, and TestGame.cs disables parallel test runs
 * at assembly level.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Xunit;

namespace CreatureInvaders.Tests
{
    /// <summary>The rules the jobs rest on, each group through the game's own classes.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Copies a private LinkedList&lt;T&gt; field into a List&lt;T&gt; snapshot in list order,
        /// so tests can index it and use Find, GetRange and ConvertAll. TestGame.Get walks base
        /// types, so the field may be declared on a base class.
        /// </summary>
        static List<T> Items<T>(object owner, string field)
        {
            return new List<T>(TestGame.Get<LinkedList<T>>(owner, field));
        }

        /// <summary>
        /// Runs a non-public instance method by name. GetMethod with these flags finds only methods
        /// visible on the runtime type, so a private method must be declared on the owner's own
        /// class; an unknown name leaves GetMethod null and the Invoke call throws.
        /// </summary>
        static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(owner, args);
        }

        [Fact]
        public void AttackPattern_FramesFireOnTheirIntervalOffsetFromTheShooterThenFinishOrLoop()
        {
            using (TestGame game = new TestGame())
            {
                AttackPattern pattern = new AttackPattern();
                Bullet last = null;
                // Frame intervals 0, 5, 5 give the expected firing updates 1, 6 and 11. The first
                // frame fires at once, and each later one fires five updates after the one before.
                foreach (int interval in new[] { 0, 5, 5 })
                {
                    AttackFrame frame = new AttackFrame(interval);
                    // All three bullets come from the shared pool, and each is offset (2, 1) from
                    // the shooter.
                    last = CreatureGame.BulletPool.GetItem();
                    last.Origin = new Vector2(2, 1);
                    frame.addBullet(last);
                    pattern.addFrame(frame);
                }
                pattern.start();
                List<Bullet> fired = new List<Bullet>();
                List<int> firedOn = new List<int>();
                for (int update = 1; update <= 12; update++)
                {
                    int before = fired.Count;
                    pattern.update(new Vector2(10, 20), fired);
                    if (fired.Count > before)
                        firedOn.Add(update);
                    // Finished turns true only on update 12, the update after the last frame
                    // fired, never earlier.
                    Assert.Equal(update == 12, pattern.Finished);
                }
                Assert.Equal(new[] { 1, 6, 11 }, firedOn);
                // The fired bullet is placed at shooter plus offset: (10, 20) + (2, 1) = (12, 21).
                Assert.Equal(new Vector2(12, 21), last.BoundingCircle.Center);
                // Firing also puts the bullet's texture in the draw set.
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(last.Texture));

                // A looping pattern rewinds on the update after its last frame, firing nothing then.
                pattern.DoesLoop = true;
                pattern.start();
                firedOn.Clear();
                for (int update = 1; update <= 20; update++)
                {
                    int before = fired.Count;
                    pattern.update(Vector2.Zero, fired);
                    if (fired.Count > before)
                        firedOn.Add(update);
                }
                Assert.False(pattern.Finished);
                // The first run fires on 1, 6 and 11, and update 12 rewinds. The first frame has
                // interval 0, so it fires again on 13, then 18; the next would be 23, past the
                // loop.
                Assert.Equal(new[] { 1, 6, 11, 13, 18 }, firedOn);

                // A moving attacker runs its pattern once a frame too.
                ActionAttackMoving mover = new ActionAttackMoving(new MovementBehaviorStraight(0, 0, new Vector2(0, -1)));
                // Restarts the same pattern without looping, so the attacker below can be compared
                // against the 1, 6, 11 schedule.
                pattern.DoesLoop = false;
                pattern.start();
                mover.AttackPattern = pattern;
                XNACS1Circle body = new XNACS1Circle();
                XNACS1Rectangle look = new XNACS1Rectangle();
                // body, look and patterns are only passed by ref to satisfy the action's update
                // signature. The behaviour has zero speed, so movement does not matter here.
                AttackPatternHash patterns = new AttackPatternHash();
                firedOn.Clear();
                for (int update = 1; update <= 11; update++)
                {
                    int before = fired.Count;
                    mover.update(BulletType.Leaf, ref body, ref look, ref patterns, Vector2.Zero, ref fired);
                    if (fired.Count > before)
                        firedOn.Add(update);
                }
                // The schedule matches the bare pattern, so each mover.update advances the pattern
                // exactly once.
                Assert.Equal(new[] { 1, 6, 11 }, firedOn);
            }
        }

        [Fact]
        public void Hashes_CreateFreshPrototypesByTypeAndFallBackOrRefuseOutOfRange()
        {
            using (TestGame game = new TestGame())
            {
                AttackPatternHash patterns = new AttackPatternHash();
                Vector2 target = new Vector2(50, 2), origin = new Vector2(50, 60);
                // Each bullet type maps to its own pattern class: Leaf gives AttackPattern1 and
                // Spider gives AttackPattern4.
                Assert.IsType<AttackPattern1>(patterns.createIt(target, origin, BulletType.Leaf));
                Assert.IsType<AttackPattern4>(patterns.createIt(target, origin, BulletType.Spider));
                // A bullet type with no pattern of its own falls back to AttackPattern0 but keeps
                // the requested BulletType.
                AttackPattern fallback = patterns.createIt(target, origin, BulletType.Hailstone);
                Assert.IsType<AttackPattern0>(fallback);
                Assert.Equal(BulletType.Hailstone, fallback.BulletType);
                // Pattern type ids 0 to 4 are valid; 5 and negatives are refused.
                Assert.True(patterns.typeExists(4));
                Assert.False(patterns.typeExists(5));
                Assert.False(patterns.typeExists(-1));

                // For every enemy id, two createIt calls must return distinct objects carrying
                // that id, with the texture already in the draw set.
                for (int type = 0; type < CreatureGame.EnemyHash.length; type++)
                {
                    Enemy a = CreatureGame.EnemyHash.createIt(type), b = CreatureGame.EnemyHash.createIt(type);
                    Assert.Equal(type, a.EnemyType);
                    Assert.NotSame(a, b);
                    Assert.True(CreatureGame.VisibleSet.IsInDrawSet(a.Texture));
                }
                // Enemy ids run to 10; 11 and -1 are refused.
                Assert.True(CreatureGame.EnemyHash.typeExists(10));
                Assert.False(CreatureGame.EnemyHash.typeExists(11));
                Assert.False(CreatureGame.EnemyHash.typeExists(-1));
            }
        }

        [Fact]
        public void MovementBehavior_SpeedLandsOnItsBoundsPullIsClampedAndASlowingMoveArrives()
        {
            XNACS1Circle circle = new XNACS1Circle();
            circle.Speed = 1.9f;
            MovementBehavior behavior = new MovementBehavior(0.2f, 2, 2, 0.5f);
            // The first update leaves the starting 1.9 as it is, and the second lands exactly on
            // the bound 2, not above it.
            behavior.update(ref circle);
            Assert.Equal(1.9f, circle.Speed);
            behavior.update(ref circle);
            Assert.Equal(2, circle.Speed);
            // With SpeedChange -1, four updates end exactly on the lower bound 0.5, never below
            // it.
            behavior.SpeedChange = -1;
            behavior.update(ref circle);
            behavior.update(ref circle);
            behavior.update(ref circle);
            behavior.update(ref circle);
            Assert.Equal(0.5f, circle.Speed);

            behavior.PullVector = new Vector2(3, 4);
            behavior.PullStrengthChange = 0.5f;
            behavior.PullStrengthMax = 0.8f;
            circle.Center = Vector2.Zero;
            // Pull strength goes 0.5, then 1.0 clamped to PullStrengthMax 0.8. The expected
            // position equals the unit pull (0.6, 0.8) times 0.5 + 0.8 = 1.3, giving (0.78, 1.04).
            behavior.update(ref circle);
            behavior.update(ref circle);
            Assert.Equal(0.8f, behavior.PullStrength);
            Assert.Equal(0.78f, circle.CenterX, 4);
            Assert.Equal(1.04f, circle.CenterY, 4);

            // A zero pull stays zero and moves nothing.
            Vector2 pulled = circle.Center;
            // The strength stays at 0.8, so only the zero direction is tested here.
            behavior.PullVector = Vector2.Zero;
            behavior.update(ref circle);
            Assert.Equal(pulled, circle.Center);

            // A slowing move covers the whole distance over its interval: 6.67 then 3.33.
            circle.Center = Vector2.Zero;
            MovementBehavior moveTo = new MovementBehaviorMoveTo(Vector2.Zero, new Vector2(10, 0), 2, true, 0.5f);
            for (int i = 0; i < 2; i++)
            {
                moveTo.update(ref circle);
                // update only sets the velocity and does not move the circle, so the test applies
                // the step itself.
                circle.Center += circle.Velocity;
            }
            // The two steps sum to 10 only up to float rounding, hence the 3-decimal tolerance.
            Assert.Equal(10, circle.CenterX, 3);
        }

        [Fact]
        public void MovementPattern_RunsEachLegForItsIntervalThenFinishesOrStartsOver()
        {
            MovementBehavior up = new MovementBehaviorStraight(0, 0, new Vector2(0, 1));
            up.Interval = 2;
            MovementBehavior left = new MovementBehaviorStraight(0, 0, new Vector2(-1, 0));
            left.Interval = 3;
            MovementPattern pattern = new MovementPattern();
            pattern.addMovement(up);
            pattern.addMovement(left);
            pattern.start();
            XNACS1Circle circle = new XNACS1Circle();
            List<Vector2> headings = new List<Vector2>();
            for (int i = 0; i < 6; i++)
            {
                // Clears the heading before each update, so an update that sets nothing shows as
                // Vector2.Zero.
                circle.VelocityDirection = Vector2.Zero;
                pattern.update(ref circle);
                headings.Add(circle.VelocityDirection);
            }
            Vector2 u = new Vector2(0, 1), l = new Vector2(-1, 0);
            // Leg intervals 2 and 3 cover updates 1 to 5. On the sixth update the finished pattern
            // sets no heading.
            Assert.Equal(new[] { u, u, l, l, l, Vector2.Zero }, headings);
            Assert.True(pattern.Finished);

            pattern.DoesLoop = true;
            pattern.start();
            for (int i = 0; i < 6; i++)
                pattern.update(ref circle);
            // The seventh update, one past the 2 + 3 leg updates and the update after them, is
            // back on the first leg. A looping pattern never reports Finished.
            pattern.update(ref circle);
            Assert.False(pattern.Finished);
            Assert.Equal(u, circle.VelocityDirection);
        }

        [Fact]
        public void Levels_Level0ReleasesItsQueueOnScheduleFinishesLateAndEmptyLevel2EnemiesStartOnTheirOwnReaction()
        {
            using (TestGame game = new TestGame())
            {
                Level0 level = new Level0("level0");
                List<Enemy> queue = Items<Enemy>(level, "enemyList");
                // These are the first and last queued enemies with interval 400. Each must own its
                // own reaction object, not share one.
                Enemy h3 = queue.Find(e => e.Interval == 400), h4 = queue.FindLast(e => e.Interval == 400);
                Assert.NotSame(h3.BulletReaction, h4.BulletReaction);

                List<Enemy> field = new List<Enemy>();
                // 150 ticks release exactly the first four queued enemies, in queue order, each
                // with scroll pull 0.1 and shown.
                for (int tick = 0; tick < 150; tick++)
                    level.Update(ref field);
                Assert.Equal(queue.GetRange(0, 4), field);
                Assert.All(field, e => Assert.Equal(0.1f, e.ScrollPull.PullStrength));
                Assert.All(field, e => Assert.True(CreatureGame.VisibleSet.IsInDrawSet(e.Texture)));

                // A fresh empty list each tick keeps the released enemies from counting as still
                // on the field.
                for (int tick = 150; tick < 1201; tick++)
                {
                    List<Enemy> empty = new List<Enemy>();
                    level.Update(ref empty);
                }
                // After 1201 ticks in total the level is not yet finished. One more update with
                // enemies still in the field keeps it unfinished, and only an update with an empty
                // field finishes it.
                Assert.False(level.Finished);
                level.Update(ref field);
                Assert.False(level.Finished);
                List<Enemy> none = new List<Enemy>();
                level.Update(ref none);
                Assert.True(level.Finished);

                // Level2's enemies that start reacting start on their own reaction.
                foreach (Enemy e in Items<Enemy>(new Level2("level0"), "enemyList"))
                {
                    if (e.State == Enemy.EnemyState.ReactingToBullet)
                        Assert.Same(e.BulletReaction, e.CurrentAction);
                    if (e.State == Enemy.EnemyState.ReactingToPlayer)
                        Assert.Same(e.PlayerReaction, e.CurrentAction);
                }
            }
        }

        [Fact]
        public void PlayWindow_EdgesAreInsideAndABufferWidensEverySide()
        {
            PlayWindow window = new PlayWindow(new Vector2(20, 0), new Vector2(80, 75));
            // Both corners count as inside, so the bounds are inclusive.
            Assert.False(window.outOfPlayBounds(new Vector2(80, 75)));
            Assert.False(window.outOfPlayBounds(new Vector2(20, 0)));
            Assert.True(window.outOfPlayBounds(new Vector2(80.1f, 10)));
            Assert.True(window.outOfPlayBounds(new Vector2(50, -0.1f)));
            // A buffer of 1 widens every side: (80.9, -0.9) is inside, while y 76.1 is still past
            // 75 + 1.
            Assert.False(window.outOfPlayBounds(new Vector2(80.9f, -0.9f), 1));
            Assert.True(window.outOfPlayBounds(new Vector2(50, 76.1f), 1));
            // Even with a negative buffer, a point left of the minimum is reported out.
            Assert.True(window.outOfPlayBounds(new Vector2(19.5f, 10), -1));
        }

        [Fact]
        public void ClampToPlayWindow_PushesTheWholeDiscBackInsideAtTheLeftAndTop()
        {
            using (TestGame game = new TestGame())
            {
                Player player = game.Player;
                // Puts the centre 5 left of Min.X and 5 above Max.Y, so both the left and top
                // clamps apply.
                player.BoundingCircle.Center = new Vector2(CreatureGame.PlayWindow.Min.X - 5, CreatureGame.PlayWindow.Max.Y + 5);
                player.clampToPlayWindow();
                float r = player.BoundingCircle.Radius;
                // The whole disc is pulled back inside: the centre sits exactly one radius in from
                // each edge it crossed.
                Assert.Equal(new Vector2(CreatureGame.PlayWindow.Min.X + r, CreatureGame.PlayWindow.Max.Y - r), player.BoundingCircle.Center);
                Assert.False(player.outOfPlayBounds());
            }
        }

        [Fact]
        public void StatusBar_FrontBarShowsTheShareLeftAlignedAndCappedAtFull()
        {
            XNACS1Rectangle back = new XNACS1Rectangle(new Vector2(50, 50), 10, 1);
            StatusBar bar = new StatusBar(back, 100, Color.Gray, Color.Red);
            // The front bar starts full at the back bar's width of 10 for a maximum of 100.
            Assert.Equal(10, bar.BarRemaining.Width);
            bar.Remaining = 25;
            // 25 of 100 gives 2.5 of width 10, and the left edge stays on the back bar's
            // lower-left.
            Assert.Equal(2.5f, bar.BarRemaining.Width);
            Assert.Equal(back.LowerLeft, bar.BarRemaining.LowerLeft);
            bar.Remaining = 150;
            // Values above the maximum are capped at full width.
            Assert.Equal(10, bar.BarRemaining.Width);
            bar.Remaining = 40;
            // resetHP sets Remaining to 100 but leaves the width at 4, from the earlier 40, until
            // alignRemaining redraws it.
            bar.resetHP();
            Assert.Equal(100, bar.Remaining);
            Assert.Equal(4, bar.BarRemaining.Width);
            bar.alignRemaining();
            Assert.Equal(10, bar.BarRemaining.Width);
        }

        [Fact]
        public void Pool_ReturnedItemIsHiddenResetAndHandedOutOnceMoreWhenItsTurnComes()
        {
            using (TestGame game = new TestGame())
            {
                Pool<Bullet> pool = new Pool<Bullet>();
                Bullet used = pool.GetItem();
                used.Origin = new Vector2(30, 40);
                used.Show();
                // The same bullet is returned twice and a bullet from outside the pool is also
                // returned. A return hides the bullet and zeroes its Origin and centre.
                pool.ReturnItem(used);
                pool.ReturnItem(used);
                pool.ReturnItem(new Bullet());
                Assert.False(CreatureGame.VisibleSet.IsInDrawSet(used.Texture));
                Assert.Equal(Vector2.Zero, used.Origin);
                Assert.Equal(Vector2.Zero, used.BoundingCircle.Center);

                HashSet<Bullet> handed = new HashSet<Bullet>();
                // All 501 handed-out bullets are distinct, so the double return did not queue the
                // bullet twice, and the returned bullet comes back among them.
                for (int i = 0; i < 501; i++)
                    Assert.True(handed.Add(pool.GetItem()));
                Assert.Contains(used, handed);
            }
        }

        [Fact]
        public void EnemyReactions_BulletOrPlayerNearAlertsThenTheReactionActionSteers()
        {
            using (TestGame game = new TestGame())
            {
                Vector2 far = new Vector2(50, 2);
                List<Bullet> enemyBullets = new List<Bullet>();
                AttackPatternHash patterns = new AttackPatternHash();
                Bullet dart = CreatureGame.BulletPool.GetItem();
                List<Bullet> darts = new List<Bullet> { dart };

                // The first update places the sprite, whose centre is what a dart is measured from.
                Enemy entering = CreatureGame.EnemyHash.createIt(1);
                // An enemy of type 1 at y 80 with a dart 3 below it stays Idle.
                entering.Origin = new Vector2(50, 80);
                entering.update(far, ref enemyBullets, new List<Bullet>(), ref patterns);
                dart.Center = new Vector2(50, 77);
                entering.update(far, ref enemyBullets, darts, ref patterns);
                Assert.Equal(Enemy.EnemyState.Idle, entering.State);

                Enemy e = CreatureGame.EnemyHash.createIt(1);
                e.Origin = new Vector2(50, 40);
                e.update(far, ref enemyBullets, new List<Bullet>(), ref patterns);
                dart.Center = new Vector2(50, 35);
                // The same type at y 40 with a dart 5 below becomes Alerted and stops travelling.
                e.update(far, ref enemyBullets, darts, ref patterns);
                Assert.Equal(Enemy.EnemyState.Alerted, e.State);
                Assert.False(e.BoundingCircle.ShouldTravel);
                // After 16 more updates with no darts, the alert has turned into ReactingToBullet,
                // running an ActionRandom.
                for (int i = 0; i < 16; i++)
                    e.update(far, ref enemyBullets, new List<Bullet>(), ref patterns);
                Assert.Equal(Enemy.EnemyState.ReactingToBullet, e.State);
                Assert.IsType<ActionRandom>(e.CurrentAction);

                Vector2 near = e.BoundingCircle.Center + new Vector2(0, -5);
                // With the player 5 below, the enemy switches to ReactingToPlayer and flees. A
                // positive dot product means it heads away from the player.
                e.update(near, ref enemyBullets, darts, ref patterns);
                Assert.Equal(Enemy.EnemyState.ReactingToPlayer, e.State);
                Assert.IsType<ActionFlee>(e.CurrentAction);
                Assert.True(Vector2.Dot(e.BoundingCircle.VelocityDirection, e.BoundingCircle.Center - near) > 0);

                XNACS1Circle body = e.BoundingCircle;
                XNACS1Rectangle look = e.Texture;
                // A bum rush heads toward the target (a positive dot product) at exactly the speed
                // it was given, 1.5.
                new ActionBumRush(1.5f, false).update(BulletType.Leaf, ref body, ref look, ref patterns, near, ref enemyBullets);
                Assert.True(Vector2.Dot(body.VelocityDirection, near - body.Center) > 0);
                Assert.Equal(1.5f, body.Speed);
            }
        }

        [Fact]
        public void BossPatterns_BulletsStartOnTheirOwnSideBladesFallChargeLegsKeepTheirLengthExplosionFiresAfresh()
        {
            using (TestGame game = new TestGame())
            {
                // Enemy8's charge builders are private and need Call; Enemy10's vertical shot
                // builder is public.
                Enemy8 enemy8 = (Enemy8)CreatureGame.EnemyHash.createIt(8);
                Call(enemy8, "buildActionChargeFromLeft");
                Enemy10 enemy10 = (Enemy10)CreatureGame.EnemyHash.createIt(10);
                enemy10.buildVerticalShot();
                // Every bullet's origin offset points the same way as its velocity, so shots start
                // on the side they travel toward.
                foreach (AttackPattern pattern in new[] { TestGame.Get<AttackPattern>(enemy8, "attackCharge"), TestGame.Get<AttackPattern>(enemy10, "verticalShot") })
                    foreach (AttackFrame frame in Items<AttackFrame>(pattern, "attackFrameList"))
                        foreach (Bullet b in frame.BulletList)
                            Assert.True(Vector2.Dot(b.Origin, b.VelocityDirection) > 0);

                Call(enemy8, "buildActionChargeFromRight");
                foreach (string side in new[] { "actionChargeFromLeft", "actionChargeFromRight" })
                {
                    // Action here is the game's own type, since this file does not import System.
                    Action charge = TestGame.Get<Action>(enemy8, side);
                    // Both charge sides have legs of 26, 25, 40 and 0 updates.
                    Assert.Equal(new[] { 26, 25, 40, 0 }, Items<MovementBehavior>(charge.MovementPattern, "movementList").ConvertAll(m => m.Interval));
                }

                // Enemy5's explosion, once run, fires again when picked again, and not with the
                // bullets of the run before, which went back to the pool.
                Enemy enemy5 = CreatureGame.EnemyHash.createIt(5);
                enemy5.Origin = new Vector2(50, 40);
                List<Bullet> shots = new List<Bullet>();
                AttackPatternHash hash = new AttackPatternHash();
                AttackPattern previous = null, first = null, again = null;
                // Up to 10000 updates pass while the enemy picks patterns at random. A pick is
                // counted only when the pattern changes from none to an explosion, so a running
                // explosion is not counted twice.
                for (int i = 0; i < 10000 && again == null; i++)
                {
                    enemy5.update(new Vector2(50, 2), ref shots, new List<Bullet>(), ref hash);
                    AttackPattern now = TestGame.Get<AttackPattern>(enemy5, "attackPattern");
                    if (previous == null && now is AttackPatternRandomExplosion)
                    {
                        if (first == null)
                            first = now;
                        else
                            again = now;
                    }
                    previous = now;
                }
                List<Bullet> firstRun = new List<Bullet>();
                foreach (AttackFrame frame in Items<AttackFrame>(first, "attackFrameList"))
                    firstRun.AddRange(frame.BulletList);
                // The second explosion is still running, and none of its bullets appear in the
                // first run's bullets.
                Assert.False(again.Finished);
                foreach (AttackFrame frame in Items<AttackFrame>(again, "attackFrameList"))
                    Assert.All(frame.BulletList, b => Assert.DoesNotContain(b, firstRun));

                Enemy enemy7 = CreatureGame.EnemyHash.createIt(7);
                enemy7.Origin = new Vector2(50, 60);
                Vector2 target = new Vector2(50, 2);
                Call(enemy7, "buildPatternStraightShot", target);
                List<AttackFrame> frames = Items<AttackFrame>(TestGame.Get<AttackPattern>(enemy7, "attackStraightShot"), "attackFrameList");
                // Frame 1 of the straight shot carries the water blade.
                Bullet blade = frames[1].BulletList[0];
                Assert.Equal(BulletType.WaterBlade, blade.Type);
                XNACS1Circle body = blade.BoundingCircle;
                Vector2 before = body.Center;
                blade.Behavior.update(ref body);
                // One behaviour update moves the blade's centre by exactly (0, 0.3), so this
                // behaviour moves the circle itself.
                Assert.Equal(before + new Vector2(0, 0.3f), body.Center);
            }
        }
    }
}

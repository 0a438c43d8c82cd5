/*
 * Exercises the game end to end: each test builds a TestGame, steps it frame by frame with Hold
 * and Press while naming keyboard keys, and asserts on menus, the player, enemies, bullets, bars,
 * music and the pause flag. With no pad connected, the library's pad reads the keyboard: the arrow
 * keys are the left stick, W A S D the right stick, LeftShift and LeftControl the two triggers,
 * and Space, B, Enter and Escape the A, B, Start and Back buttons. Private fields are read and
 * written by name through TestGame.Get and TestGame.Set. The helpers StillEnemy and
 * FireUntilDefeated place a motionless enemy and shoot at it until it falls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;
using Xunit;

namespace CreatureInvaders.Tests
{
    /// <summary>One test a job of ../shared/jobs.md, through Main as the program runs it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Finds the highlighted button by looking for the "_sel" suffix on the textures of fields
        /// btn1 to btn3, in that order. It gives null when none is highlighted, so an assert on the
        /// name fails instead of throwing.
        /// </summary>
        static string Selected(Menu menu)
        {
            foreach (string name in new[] { "btn1", "btn2", "btn3" })
            {
                string texture = TestGame.Get<Button>(menu, name).Texture;
                if (texture.EndsWith("_sel"))
                    return texture;
            }
            return null;
        }

        [Fact]
        public void Start_OpensOnTheHomeMenuWithStartSelected()
        {
            using (TestGame game = new TestGame())
            {
                Assert.True(game.HomeMenu.isVisible());
                Assert.False(game.DifficultyMenu.isVisible());
                Assert.Equal("btn_start_sel", Selected(game.HomeMenu));
                Assert.Equal("creaturelogo", TestGame.Get<XNACS1Rectangle>(game.HomeMenu, "logo").Texture);
                Assert.False(game.CreatureGame.gameActive);
            }
        }

        [Fact]
        public void MenuNavigation_StickMovesTheSelectionOneButtonPerLockDelay()
        {
            using (TestGame game = new TestGame())
            {
                game.Hold(12, Keys.Down);
                Assert.Equal("btn_diff_sel", Selected(game.HomeMenu));
                game.Hold(3, Keys.Down);
                Assert.Equal("btn_diff_sel", Selected(game.HomeMenu));
                game.Hold(10, Keys.Down);
                Assert.Equal("btn_exit_sel", Selected(game.HomeMenu));
                game.Hold(20, Keys.Down);
                Assert.Equal("btn_exit_sel", Selected(game.HomeMenu));
                game.Hold(20, Keys.Up);
                Assert.Equal("btn_start_sel", Selected(game.HomeMenu));
            }
        }

        [Fact]
        public void Difficulty_SetsTheModeReturnsHomeAndScalesDamage()
        {
            using (TestGame game = new TestGame())
            {
                game.Hold(12, Keys.Down);
                game.Press(Keys.Space);
                Assert.True(game.DifficultyMenu.isVisible());
                Assert.False(game.HomeMenu.isVisible());
                Assert.Equal("btn_easy_sel", Selected(game.DifficultyMenu));

                game.Hold(20, Keys.Down);
                game.Press(Keys.Space);
                Assert.Equal(3, game.CreatureGame.mode);
                Assert.False(game.DifficultyMenu.isVisible());
                Assert.True(game.HomeMenu.isVisible());
                Assert.Equal("btn_diff_sel", Selected(game.HomeMenu));

                game.Hold(12, Keys.Up);
                game.Press(Keys.Space);
                Assert.True(game.CreatureGame.gameActive);
                Assert.Equal(3, game.CreatureGame.mode);
                // A steel ball (power 2) on the player costs 2 * 1.5 on Hard.
                game.Fire(game.Player.BoundingCircle.Center, new Vector2(0, 1), 3);
                // One frame lets the bullet meet the player, so Hp falls from 100 to 97, compared
                // to three decimal places.
                game.Hold(1);
                Assert.Equal(97, game.Player.Hp.Remaining, 3);
            }
        }

        [Fact]
        public void Quit_ExitButtonOrBackEndsTheProgram()
        {
            using (TestGame game = new TestGame())
            {
                bool exited = false;
                game.Exiting += (s, e) => exited = true;
                game.Hold(22, Keys.Down);
                game.Press(Keys.Space);
                Assert.True(game.HomeMenu.quit);
                Assert.True(exited);
            }
            using (TestGame game = new TestGame())
            {
                bool exited = false;
                game.Exiting += (s, e) => exited = true;
                game.Press(Keys.Escape);
                Assert.True(exited);
            }
        }

        [Fact]
        public void NewGame_StartResetsTheGameAndPlaysLevel0()
        {
            using (TestGame game = new TestGame())
            {
                // Space presses the highlighted Start; the panels, the player, the background
                // tiles and the bars are checked two frames later.
                game.Press(Keys.Space);
                game.Hold(2);
                CreatureGame cg = game.CreatureGame;
                Assert.True(cg.gameActive);
                Assert.False(game.HomeMenu.isVisible());
                Assert.IsType<Level0>(cg.currentLevel);
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(TestGame.Get<XNACS1Rectangle>(cg, "statusWindow")));
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(TestGame.Get<CaptureWindow>(cg, "capturedWindow").Rect));
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(cg.player.Texture));
                foreach (XNACS1Rectangle tile in TestGame.Get<System.Collections.Generic.List<XNACS1Rectangle>>(cg.currentLevel, "backgroundList"))
                    Assert.True(CreatureGame.VisibleSet.IsInDrawSet(tile));
                Assert.Equal(100, cg.player.Hp.Remaining);
                Assert.Equal(0, cg.player.ExperienceBar.Remaining);
                // The bomb bar starts full, so a bomb is ready at once; the bomb test below counts
                // on this.
                Assert.True(cg.player.BombBar.Remaining >= cg.player.BombBar.Total);
                Assert.Equal(0, cg.player.GrazeBar.Remaining);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }

        [Fact]
        public void Move_StickMovesThePlayerTriggersChangeSpeedWindowHoldsIt()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                XNACS1Circle body = game.Player.BoundingCircle;
                float x = body.CenterX;
                // The speeds come from the offsets. Five frames of Right give +5, or 1 unit a
                // frame. Four more frames with LeftShift add only 2, or 0.5 a frame, and show the
                // body in red. Two frames of Left with LeftControl take 4, or 2 a frame. One plain
                // frame of Left takes 1 and hides the body again with a zero alpha.
                game.Hold(5, Keys.Right);
                Assert.Equal(x + 5, body.CenterX, 3);
                game.Hold(4, Keys.Right, Keys.LeftShift);
                Assert.Equal(x + 7, body.CenterX, 3);
                Assert.Equal(Color.Red, body.CenterColor);
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(body));
                game.Hold(2, Keys.Left, Keys.LeftControl);
                Assert.Equal(x + 3, body.CenterX, 3);
                game.Hold(1, Keys.Left);
                Assert.Equal(x + 2, body.CenterX, 3);
                Assert.Equal(0, body.CenterColor.A);
                // A hundred frames of right and down reach the corner, where the body's edge rests
                // on the play window's right and bottom sides and the texture still follows the
                // body by Offset.
                game.Hold(100, Keys.Right, Keys.Down);
                Assert.Equal(CreatureGame.PlayWindow.Max.X, body.CenterX + body.Radius, 3);
                Assert.Equal(CreatureGame.PlayWindow.Min.Y, body.CenterY - body.Radius, 3);
                Assert.Equal(body.Center + game.Player.Offset, game.Player.Texture.Center);

                // An enemy right on the player's centre pushes neither of them anywhere.
                Vector2 at = body.Center;
                // The enemy's centre and the player's centre coincide, so there is no direction to
                // push along; neither may move.
                StillEnemy(game, 1, at);
                game.Hold(1);
                Assert.Equal(at.X, body.CenterX, 3);
                Assert.Equal(at.Y, body.CenterY, 3);
            }
        }

        [Fact]
        public void Fire_RightStickFiresAVolleyEachFrameThatWidensWithLevel()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                // W is the right stick pushed up. Each frame adds a volley, one dart at the
                // starting level, aimed along (0, 1). The first dart moves 3 units between frames.
                game.Hold(1, Keys.W);
                Bullet dart = Assert.Single(game.PlayerBullets);
                Assert.Equal(new Vector2(0, 1), dart.BoundingCircle.VelocityDirection);
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(dart.Texture));
                Vector2 start = dart.BoundingCircle.Center;
                game.Hold(1, Keys.W);
                Assert.Equal(2, game.PlayerBullets.Count);
                Assert.Equal(start + new Vector2(0, 3), dart.BoundingCircle.Center);

                // Level 6 widens the volley to six darts. With D aiming right, each dart flies
                // within 0.041 radians of the x axis.
                TestGame.Set(game.Player, "level", 6);
                int before = game.PlayerBullets.Count;
                game.Hold(1, Keys.D);
                Assert.Equal(before + 6, game.PlayerBullets.Count);
                Bullet[] volley = game.PlayerBullets.GetRange(before, 6).ToArray();
                foreach (Bullet b in volley)
                    Assert.InRange(Math.Atan2(b.BoundingCircle.VelocityDirection.Y, b.BoundingCircle.VelocityDirection.X), -0.041, 0.041);
                // Two streams, one either side of the aim line.
                Assert.Equal(3, Array.FindAll(volley, b => b.BoundingCircle.CenterY > game.Player.Texture.CenterY).Length);
            }
        }
    
        [Fact]
        public void EnemyWaves_Level0SpawnsOnScheduleAndEnemiesMoveAndFire()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                // The first enemy appears between 45 and 55 held frames after Space.
                game.Hold(45);
                Assert.Empty(game.Enemies);
                game.Hold(10);
                Enemy first = Assert.Single(game.Enemies);
                Assert.Equal(50, first.Interval);
                Assert.True(CreatureGame.VisibleSet.IsInDrawSet(first.Texture));
                // Stopped by its action, it drifts down with the scroll.
                float y = first.BoundingCircle.CenterY;
                // Its fall of 1 unit over 10 frames is the scroll, 0.1 a frame, since its own
                // action has stopped it.
                game.Hold(10);
                Assert.Equal(y - 1, first.BoundingCircle.CenterY, 3);

                // By this point an enemy with Interval 250 exists, and its sideways sway moves it
                // within 20 frames.
                game.Hold(240);
                Enemy sway = game.Enemies.Find(e => e.Interval == 250);
                float x = sway.BoundingCircle.CenterX;
                game.Hold(20);
                Assert.NotEqual(x, sway.BoundingCircle.CenterX);

                game.Hold(340);
                // After 665 held frames there are eleven enemies, whose Interval values appear in
                // list order here. Every enemy bullet's velocity points towards the player, shown
                // by a positive dot product with the line to the player.
                Assert.Equal(new[] { 50, 150, 150, 150, 250, 300, 400, 400, 600, 600, 600 }, game.Enemies.ConvertAll(e => e.Interval));
                Assert.NotEmpty(game.EnemyBullets);
                foreach (Bullet b in game.EnemyBullets)
                {
                    Assert.True(CreatureGame.VisibleSet.IsInDrawSet(b.Texture));
                    Assert.True(Vector2.Dot(b.BoundingCircle.Velocity, game.Player.BoundingCircle.Center - b.BoundingCircle.Center) > 0);
                }
            }
        }

        static Enemy StillEnemy(TestGame game, int type, Vector2 at)
        {
            Enemy e = CreatureGame.EnemyHash.createIt(type);
            e.Origin = at;
            e.BulletReaction = new ActionStop();
            e.State = Enemy.EnemyState.ReactingToBullet;
            e.CurrentAction = e.BulletReaction;
            game.Enemies.Add(e);
            return e;
        }

        static void FireUntilDefeated(TestGame game, Enemy e)
        {
            for (int i = 0; i < 300 && game.Enemies.Contains(e); i++)
                game.Hold(1, Keys.W);
            Assert.DoesNotContain(e, game.Enemies);
        }

        [Fact]
        public void HitAndCapture_DartsDamageAndADefeatIsCountedInTheCapturePanel()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                Player player = game.Player;
                // Twin darts hit together, so the defeating frame has two darts on the enemy.
                TestGame.Set(player, "level", 2);
                Enemy e = StillEnemy(game, 1, new Vector2(player.BoundingCircle.CenterX, 30));
                // Twelve frames of fire wound the enemy without a kill. The bar check takes the
                // enemy's total Hp as 100, so the remaining bar's width is the full width times
                // the remaining Hp over 100.
                game.Hold(12, Keys.W);
                Assert.InRange(e.Hp.Remaining, 0.01f, 99);
                Assert.Equal(e.Hp.BarTotal.Width * e.Hp.Remaining / 100, e.Hp.BarRemaining.Width, 3);

                FireUntilDefeated(game, e);
                XNACS1Rectangle panel = TestGame.Get<CaptureWindow>(game.CreatureGame, "capturedWindow").Rect;
                // A defeated enemy's texture moves inside the capture panel and is labelled with
                // the count captured so far. Each defeat is worth 33 experience.
                Assert.Equal("1", e.Texture.Label);
                Assert.InRange(e.Texture.CenterX, panel.MinBound.X, panel.MaxBound.X);
                Assert.InRange(e.Texture.CenterY, panel.MinBound.Y, panel.MaxBound.Y);
                Assert.Equal(33, player.Experience);
                Assert.Equal(33, player.ExperienceBar.Remaining);

                Enemy second = StillEnemy(game, 1, new Vector2(player.BoundingCircle.CenterX, 30));
                FireUntilDefeated(game, second);
                Assert.Equal("2", second.Texture.Label);
                // The second capture of the same type lands on the first one's spot, its label
                // counting 2, and experience reaches 66.
                Assert.Equal(e.Texture.Center, second.Texture.Center);
                Assert.Equal(66, player.Experience);
            }
        }

        [Fact]
        public void TakeHitsAndGraze_BulletsCostHpNearMissesFillTheGrazeBar()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                Player player = game.Player;
                player.BombBar.Remaining = 0;
                Vector2 at = player.BoundingCircle.Center;
                // A bullet 3.5 units above the centre and moving up passes close without hitting.
                // Over 2 frames the graze bar gets 1 and Hp stays 100, while the emptied bomb bar
                // refills by 1 a frame to 2.
                game.Fire(at + new Vector2(0, 3.5f), new Vector2(0, 1), 1);
                game.Hold(2);
                Assert.Equal(1, player.GrazeBar.Remaining);
                Assert.Equal(100, player.Hp.Remaining);
                Assert.Equal(2, player.BombBar.Remaining);

                // A bullet fired on the player's centre hits: Hp falls from 100 to 98 and the
                // graze bar is cleared to 0.
                game.Fire(at, new Vector2(0, 1), 3);
                game.Hold(1);
                Assert.Equal(98, player.Hp.Remaining, 3);
                Assert.Equal(0, player.GrazeBar.Remaining);

                // A full graze bar fills the bomb bar four times as fast.
                player.GrazeBar.Remaining = player.GrazeBar.Total;
                float bomb = player.BombBar.Remaining;
                game.Hold(1);
                Assert.Equal(bomb + 4, player.BombBar.Remaining);
            }
        }

        [Fact]
        public void Bomb_FullBarBlastsEveryBulletAwayAndANotFullBarDoesNothing()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                Vector2 at = game.Player.BoundingCircle.Center;
                Bullet[] bullets = {
                    game.Fire(at + new Vector2(10, 10), new Vector2(-1, -1), 0.1f),
                    game.Fire(at + new Vector2(-8, 20), new Vector2(1, -1), 0.1f) };
                // The full starting bar lets this first B blast. Both slow bullets turn away from
                // the player at speed 2.7, and the spent bar reads 1 after the press.
                game.Press(Keys.B);
                Assert.Equal(1, game.Player.BombBar.Remaining);
                foreach (Bullet b in bullets)
                {
                    Vector2 away = b.BoundingCircle.Center - game.Player.BoundingCircle.Center;
                    Assert.True(Vector2.Dot(b.BoundingCircle.VelocityDirection, away) > 0);
                    Assert.Equal(2.7f, b.BoundingCircle.Speed, 3);
                }

                // The bar is no longer full, so this B leaves the late bullet's behaviour object
                // unchanged; the bar keeps climbing, to 3, instead of being spent.
                Bullet late = game.Fire(at + new Vector2(5, 20), new Vector2(0, -1), 0.1f);
                MovementBehavior kept = late.Behavior;
                game.Press(Keys.B);
                Assert.Same(kept, late.Behavior);
                Assert.Equal(3, game.Player.BombBar.Remaining);
            }
        }

        [Fact]
        public void LevelUp_FullExperienceBarRaisesLevelHpAndVolley()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                Player player = game.Player;
                player.Hp.Remaining = 40;
                // Filling the experience bar gives a level-up within one frame. The player reaches
                // level 2, the Hp total rises to 150 and refills from 40, and the next experience
                // bar is 3000 long and empty. W then fires two darts in one frame.
                player.ExperienceBar.Remaining = player.ExperienceBar.Total;
                game.Hold(1);
                Assert.Equal(2, TestGame.Get<int>(player, "level"));
                Assert.Equal(150, player.Hp.Total);
                Assert.Equal(150, player.Hp.Remaining);
                Assert.Equal(3000, player.ExperienceBar.Total);
                Assert.Equal(0, player.ExperienceBar.Remaining);
                game.Hold(1, Keys.W);
                Assert.Equal(2, game.PlayerBullets.Count);
            }
        }

        [Fact]
        public void Pause_StartFreezesTheGameAndResumesIt()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                game.Hold(60);
                // Enter is the Start button. After 60 frames of play an enemy exists. While
                // paused, 30 frames of Right and W move nothing, scroll nothing and fire nothing.
                game.Press(Keys.Enter);
                Assert.True(XNACS1Base.World.Paused);
                Enemy enemy = game.Enemies[0];
                Vector2 player = game.Player.BoundingCircle.Center;
                Vector2 foe = enemy.BoundingCircle.Center;
                XNACS1Rectangle tile = TestGame.Get<System.Collections.Generic.List<XNACS1Rectangle>>(game.CreatureGame.currentLevel, "backgroundList")[0];
                float scroll = tile.CenterY;
                game.Hold(30, Keys.Right, Keys.W);
                Assert.Equal(player, game.Player.BoundingCircle.Center);
                Assert.Equal(foe, enemy.BoundingCircle.Center);
                Assert.Equal(scroll, tile.CenterY);
                Assert.Empty(game.PlayerBullets);

                // A second Enter resumes play: one frame of Right moves the player 1 unit and the
                // background scrolls again.
                game.Press(Keys.Enter);
                Assert.False(XNACS1Base.World.Paused);
                game.Hold(1, Keys.Right);
                Assert.Equal(player.X + 1, game.Player.BoundingCircle.CenterX, 3);
                Assert.NotEqual(scroll, tile.CenterY);
            }
        }

        [Fact]
        public void NextLevel_BannerPausesThenLevelsFollowInTurn()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                fadeBox banner = TestGame.Get<fadeBox>(game, "fBox");
                // Each tuple names the level type, banner texture and song that follow a finished
                // level. Level0 leads to Level1, then Level2, back to Level0 and to Level1 again;
                // Level2 and Level0 both play level0.
                foreach (var next in new[] { (typeof(Level1), "box_lv1", "level1"), (typeof(Level2), "box_lv2", "level0"),
                    (typeof(Level0), "box_lv0", "level0"), (typeof(Level1), "box_lv1", "level1") })
                {
                    game.CreatureGame.currentLevel.Finished = true;
                    game.Hold(1);
                    Assert.IsType(next.Item1, game.CreatureGame.currentLevel);
                    Assert.Equal(next.Item2, banner.Texture);
                    // The banner keeps the world paused past 63 frames after the switch and
                    // releases it by frame 66.
                    game.Hold(63);
                    Assert.True(XNACS1Base.World.Paused);
                    game.Hold(3);
                    Assert.False(XNACS1Base.World.Paused);
                    Assert.Equal(next.Item3, MediaPlayer.Queue.ActiveSong.Name);
                }
                // After the loop the game's own level counter reads 1, matching Level1.
                Assert.Equal(1, game.currentLevel);
            }
        }

        [Fact]
        public void Death_FaintedScreenFadesInThenHomeMenuStartsAFreshGame()
        {
            using (TestGame game = new TestGame())
            {
                game.Press(Keys.Space);
                game.Hold(5);
                Player fainted = game.Player;
                // With Hp at 0, the player faints within a frame: the death screen shows its label
                // and the music stops. The screen's alpha rises over 20 frames. Within 50 frames
                // the home menu returns, the game is inactive and the label is cleared to "".
                fainted.Hp.Remaining = 0;
                game.Hold(1);
                DeathScreen screen = TestGame.Get<DeathScreen>(game, "dScreen");
                Assert.Equal("You have fainted!", screen.Label);
                Assert.Equal(MediaState.Stopped, MediaPlayer.State);
                byte alpha = screen.CenterColor.A;
                game.Hold(20);
                Assert.True(screen.CenterColor.A > alpha);
                game.Hold(30);
                Assert.True(game.HomeMenu.isVisible());
                Assert.False(game.CreatureGame.gameActive);
                Assert.Equal("", screen.Label);

                // Space on the home menu starts afresh, with a new Player object at 100 Hp on
                // Level0.
                game.Press(Keys.Space);
                Assert.True(game.CreatureGame.gameActive);
                Assert.NotSame(fainted, game.Player);
                Assert.Equal(100, game.Player.Hp.Remaining);
                Assert.IsType<Level0>(game.CreatureGame.currentLevel);
            }
        }
    }
}

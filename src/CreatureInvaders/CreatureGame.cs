/*
 * Runs one play session. reset builds every game object, and Update, called once per frame, moves
 * enemies, the player and both bullet lists, resolves hits and scales damage and experience by
 * difficulty. The visible primitive set, play window, bullet pool and enemy table sit in static
 * fields, and other classes reach them through the static properties. A list cannot change while
 * it is being enumerated, so removals and new bullets are staged in side lists and applied after
 * each pass. Some staged entries carry over into the next frame. Update only clears the visible
 * set until gameActive is true, and does nothing more while the world is paused.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework.Media;

namespace CreatureInvaders
{
    class CreatureGame
    {
        public Player player { get; set; }
        private static XNACS1PrimitiveSet visibleSet;
        private static PlayWindow playWindow;
        private static Pool<Bullet> bulletPool;
        private static EnemyHash enemyHash;
        private bool godMode;
        private int gameTimer;
        private List<Bullet> playerBulletList;
        private List<Enemy> enemyList;
        /// <summary>
        /// Defeated enemies, and enemies leaving the field, wait here before being taken out of
        /// enemyList. Entries added during the enemy pass or by player.update are handled on the
        /// next frame.
        /// </summary>
        private List<Enemy> removeEnemyTempList;
        private List<Bullet> enemyBulletList;
        /// <summary>
        /// Bullets due to go back to the pool. This list is shared by both bullet sweeps and is
        /// also handed to player.update, whose additions are processed at the next frame's
        /// player-bullet sweep.
        /// </summary>
        private List<Bullet> tempRemoveList;
        private IEnumerator<Bullet> bulletIter;
        private EventTimer enemyGenerateTimer;
        private XNACS1Rectangle statusWindow;
        private CaptureWindow capturedWindow;
        private AttackPatternHash attackPatternHash;
        private bool windIsOn;
        /// <summary>
        /// Bullets fired this frame wait here. They join the live lists only at the end of Update,
        /// after wind has been applied to them.
        /// </summary>
        private List<Bullet> playerBulletsToAddList;
        private List<Bullet> enemyBulletsToAddList;
        /// <summary>
        /// Divides the damage dealt and the experience gained. Mode 1 uses 0.2, so both come out
        /// five times larger than in mode 2.
        /// </summary>
        private float modeMultiplier;

        public int mode { get; set; }
        private enum State { Level1, Level2, Level3, Boss };
        
        public Level currentLevel { get; set; }

        public bool gameActive { get; set; }
        public CreatureGame()
        {

            mode = 1;

            reset();
        }
        public static XNACS1PrimitiveSet VisibleSet
        {
            get { return visibleSet; }
        }

        public static PlayWindow PlayWindow
        {
            get { return playWindow; }
        }

        public static Pool<Bullet> BulletPool
        {
            get { return bulletPool; }
        }

        public static EnemyHash EnemyHash
        {
            get { return enemyHash; }
        }

        /// <summary>
        /// Puts the player's texture and bounding circle back into the visible set, raises the
        /// texture to the top, and refills the player's HP bar for the new level.
        /// </summary>
        public void changeLevel(Level inputLevel)
        {
            this.currentLevel = inputLevel;
            CreatureGame.VisibleSet.AddToSet(player.Texture);
            CreatureGame.VisibleSet.AddToSet(player.BoundingCircle);
            player.Texture.TopOfAutoDrawSet();
            player.Hp.resetHP();
            player.Hp.alignRemaining();
        }
        public void reset()//reset each game object
        {
            gameActive = false;

            MediaPlayer.Stop();

            // Any earlier visible set is emptied and taken off the auto-draw set before it is
            // replaced, so its primitives stop drawing.
            if (visibleSet != null)
            {
                VisibleSet.RemoveAllFromSet();
                visibleSet.RemoveFromAutoDrawSet();
                visibleSet = null;
            }

            visibleSet = new XNACS1PrimitiveSet();

            float worldMaxX = XNACS1Base.World.WorldMax.X;
            float worldMinX = XNACS1Base.World.WorldMin.X;
            float worldMaxY = XNACS1Base.World.WorldMax.Y;
            float worldMinY = XNACS1Base.World.WorldMin.Y;

            // The panel is 20 units wide with its center 10 units right of the world's left edge.
            // It therefore covers WorldMin.X to WorldMin.X + 20 at the full world height.
            statusWindow = new XNACS1Rectangle(new Vector2(worldMinX + 10.0f, (worldMaxY - worldMinY) / 2), 20.0f, worldMaxY - worldMinY, "panel");

            capturedWindow = new CaptureWindow();

            // The play window is built only on the first reset and kept afterwards. It spans from
            // the status panel's right edge to the captured window's left edge, from the bottom of
            // the world to the top.
            if (playWindow == null)
                playWindow = new PlayWindow(new Vector2(statusWindow.MaxBound.X, worldMinY), new Vector2(capturedWindow.Rect.MinBound.X, worldMaxY));
            bulletPool = new Pool<Bullet>();
            player = new Player(capturedWindow.Rect);
            tempRemoveList = new List<Bullet>();
            enemyList = new List<Enemy>();
            removeEnemyTempList = new List<Enemy>();
            enemyBulletList = new List<Bullet>();
            enemyGenerateTimer = new EventTimer(XNACS1Base.RandomInt(20, 120));
            gameTimer = 0;
            enemyHash = new EnemyHash();
            attackPatternHash = new AttackPatternHash();
            playerBulletList = new List<Bullet>();
            playerBulletsToAddList = new List<Bullet>();
            enemyBulletsToAddList = new List<Bullet>();
            windIsOn = false;
            CreatureGame.VisibleSet.RemoveAllFromSet();

            currentLevel = new Level0("level0");

            CreatureGame.VisibleSet.AddToSet(player.Texture);
            CreatureGame.VisibleSet.AddToSet(player.BoundingCircle);
            CreatureGame.VisibleSet.AddToSet(statusWindow);
            capturedWindow.Show();

            // Forces a full collection right after the previous game's objects have been dropped.
            GC.Collect();
        }

        public void Update()
        {
            // Any mode other than 2 or 3 falls back to the mode 1 divisor of 0.2.
            switch (mode)
            {
                case 1:
                    modeMultiplier = 0.2f;
                    break;

                case 2:
                    modeMultiplier = 1;
                    break;

                case 3:
                    modeMultiplier = 1.5f;
                    break;

                default:
                    modeMultiplier = 0.2f;
                    break;
            }
            // With no game running, the visible set is emptied every frame, so nothing from a
            // previous game stays drawn.
            if (!gameActive)
            {
                VisibleSet.RemoveAllFromSet();
            }
            else
            {
                //if not paused and start on controller pressed, pause
                if (!XNACS1Base.World.Paused && XNACS1Base.GamePad.ButtonStartClicked())
                {
                    XNACS1Base.World.Paused = true;
                }
                else if (XNACS1Base.World.Paused && XNACS1Base.GamePad.ButtonStartClicked())
                {
                    XNACS1Base.World.Paused = false;
                }
                // Everything below runs only while unpaused, so both the Start toggle and the
                // pause set by fadeBox freeze the whole simulation.
                if (!XNACS1Base.World.Paused)
                {
                    // The level gets the enemy list by ref first, so whatever it does to the list
                    // is in place before collisions and movement.
                    currentLevel.Update(ref enemyList);
                    gameTimer++;
                    //player collisions
                    foreach (Enemy e in enemyList)
                    {
                        if (e.BoundingCircle.Collided(player.BoundingCircle))
                        {
                            e.HandleCollision(player);
                        }
                    }

                    //player bullet logic
                    foreach (Bullet b in playerBulletList)
                    {
                        b.update();
                        // Player bullets outside the play window are queued for return and skip
                        // hit tests this frame.
                        if (playWindow.outOfPlayBounds(b.BoundingCircle.Center, 1f))
                        {
                            tempRemoveList.Add(b);
                        }
                        else
                        {
                            foreach (Enemy e in enemyList)
                            {
                                if (b.BoundingCircle.Collided(e.BoundingCircle))
                                {
                                    XNACS1Base.PlayACue("golfball");
                                    // On a hit, the bullet is knocked away along the line from the
                                    // enemy's center to its own and marked Hit. It keeps its speed
                                    // until the slowdown below.
                                    b.BoundingCircle.VelocityDirection = b.BoundingCircle.Center - e.BoundingCircle.Center;
                                    b.Behavior = new MovementBehaviorStraight(0, 0, b.BoundingCircle.VelocityDirection);
                                    b.Hit = true;
                                    // Damage is (speed + power) divided by the mode multiplier,
                                    // times a graze factor of 1 plus the truncated product of
                                    // graze fill and GrazeMultiplierMax. Example: speed 1, power
                                    // 1, multiplier 0.2 and a product of 2.6 give 10 × 3 = 30.
                                    e.Hp.Remaining -= ((b.BoundingCircle.Speed + b.Power) / modeMultiplier) * (1 + (int)(player.GrazeBar.Remaining / player.GrazeBar.Total * player.GrazeMultiplierMax));
                                    // An enemy already defeated this frame is not counted again
                                    // when another bullet still overlaps it.
                                    if (e.Hp.Remaining <= 0 && !removeEnemyTempList.Contains(e))
                                    {
                                        XNACS1Base.PlayACue("ShellKick");
                                        // Experience uses the same divisor and graze factor, but
                                        // the experience bar gets the enemy's raw value.
                                        player.Experience += (int)(e.Experience / modeMultiplier) * (1 + (int)(player.GrazeBar.Remaining / player.GrazeBar.Total * player.GrazeMultiplierMax));
                                        player.ExperienceBar.Remaining += e.Experience;
                                        removeEnemyTempList.Add(e);
                                        capturedWindow.AddCreature(e);
                                    }
                                }
                            }
                            // Each frame after a hit, the bullet spins by a random amount scaled
                            // by its speed and keeps only 60–70% of that speed. From 0.5 it drops
                            // to 0.005 or below in about 9 to 13 frames.
                            if (b.Hit)
                            {
                                b.Texture.RotateAngle += XNACS1Base.RandomInt(0, 70) * b.BoundingCircle.Speed;
                                b.BoundingCircle.Speed *= XNACS1Base.RandomFloat(0.6f, 0.7f);
                            }
                            // Contains keeps a bullet from being queued twice, since the list may
                            // still hold entries that player.update added on the previous frame.
                            if (b.BoundingCircle.Speed <= 0.005 && !tempRemoveList.Contains(b))
                            {
                                tempRemoveList.Add(b);
                            }
                        }
                    }
                    // Removal happens only here, after the foreach, because playerBulletList
                    // cannot change while it is being enumerated.
                    foreach (Bullet b in tempRemoveList)
                    {
                        bulletPool.ReturnItem(b);
                        playerBulletList.Remove(b);
                    }
                    tempRemoveList.Clear();

                    // Drops each queued enemy from the list and takes its HP bars, bounding circle
                    // and action textures out of drawing. An enemy queued in the enemy pass has
                    // already lost its texture there.
                    foreach (Enemy e in removeEnemyTempList)
                    {
                        enemyList.Remove(e);
                        VisibleSet.RemoveFromSet(e.Hp.BarTotal);
                        VisibleSet.RemoveFromSet(e.Hp.BarRemaining);
                        VisibleSet.RemoveFromSet(e.BoundingCircle);
                        e.Hp.BarTotal.RemoveFromAutoDrawSet();
                        e.Hp.BarRemaining.RemoveFromAutoDrawSet();
                        e.BoundingCircle.RemoveFromAutoDrawSet();
                        e.CurrentAction.removeTextures();
                    }
                    removeEnemyTempList.Clear();

                    // Enemy bullets are only moved and culled here, with no hit tests.
                    // player.update receives enemyBulletList.
                    bulletIter = enemyBulletList.GetEnumerator();
                    while (bulletIter.MoveNext())
                    {
                        bulletIter.Current.update();
                        if (playWindow.outOfPlayBounds(bulletIter.Current.BoundingCircle.Center, 1f))
                        {
                            tempRemoveList.Add(bulletIter.Current);
                        }
                    }
                    foreach (Bullet b in tempRemoveList)
                    {
                        bulletPool.ReturnItem(b);
                        enemyBulletList.Remove(b);
                    }
                    tempRemoveList.Clear();
                    foreach (Enemy e in enemyList)//enemy logic
                    {
                        // Enemies receive enemyBulletsToAddList rather than enemyBulletList, so
                        // the bullets they fire join the live list only after wind is applied
                        // below.
                        e.update(player.BoundingCircle.Center, ref enemyBulletsToAddList, playerBulletList, ref attackPatternHash);
                        // HP bars are raised and the action textures rearranged against e.Texture
                        // after each move.
                        e.Hp.BarTotal.TopOfAutoDrawSet();
                        e.Hp.BarRemaining.TopOfAutoDrawSet();
                        e.CurrentAction.arrangeTextures(e.Texture);
                        // An enemy is removed only when it is out of bounds and its current action
                        // allows removal. Its texture goes at once, while the rest waits for the
                        // next frame's cleanup above.
                        if (e.outOfPlayBounds(1f) && e.CurrentAction.RemoveFromField)
                        {
                            removeEnemyTempList.Add(e);
                            VisibleSet.RemoveFromSet(e.Texture);
                            e.Texture.RemoveFromAutoDrawSet();
                            e.CurrentAction.removeTextures();
                        }
                    }
                    if (player.Hp.Remaining > 0)//player logic
                    {
                        // A property cannot be passed by ref in C#, so the captured window's
                        // rectangle is copied to a local first.
                        XNACS1Rectangle temp = capturedWindow.Rect;
                        player.update(ref tempRemoveList, ref enemyList, ref removeEnemyTempList, ref enemyBulletList, ref temp, ref playerBulletsToAddList, godMode, modeMultiplier);
                    }
                    // Wind touches only bullets fired this frame whose PullVector is still zero.
                    // It gives their behavior a pull vector of (1, 0) and a pull strength change
                    // of 0.01.
                    if (windIsOn)//wind logic
                    {
                        foreach (Bullet b in enemyBulletsToAddList)
                        {
                            if (b.PullVector == Vector2.Zero)
                            {
                                b.Behavior.PullVector = new Vector2(1, 0);
                                b.Behavior.PullStrengthChange = 0.01f;
                            }
                        }
                        foreach (Bullet b in playerBulletsToAddList)
                        {
                            if (b.PullVector == Vector2.Zero)
                            {
                                b.Behavior.PullVector = new Vector2(1, 0);
                                b.Behavior.PullStrengthChange = 0.01f;
                            }
                        }
                    }
                    // Staged bullets join the live lists last, so they are first moved and tested
                    // on the next frame.
                    foreach (Bullet b in enemyBulletsToAddList)
                    {
                        enemyBulletList.Add(b);
                    }
                    enemyBulletsToAddList.Clear();
                    foreach (Bullet b in playerBulletsToAddList)
                    {
                        playerBulletList.Add(b);
                    }
                    playerBulletsToAddList.Clear();

                    // The bomb needs a full bomb bar. It empties the bar and sends every bullet,
                    // enemy and player alike, straight along the line from the player to that
                    // bullet.
                    if (XNACS1Base.GamePad.ButtonBClicked() && player.BombBar.Remaining >= player.BombBar.Total)
                    {
                        player.BombBar.Remaining = 0;
                        foreach (Bullet b in enemyBulletList)
                        {
                            b.Behavior = new MovementBehaviorStraight(0, 0, 2.7f, 2.7f, b.BoundingCircle.Center - player.BoundingCircle.Center);
                        }
                        foreach (Bullet b in playerBulletList)
                        {
                            b.Behavior = new MovementBehaviorStraight(0, 0, 2.7f, 2.7f, b.BoundingCircle.Center - player.BoundingCircle.Center);
                        }
                    }

                    // The level's foreground is arranged first, then the status panel and captured
                    // window are raised to the top of both draw orders so they cover anything
                    // overlapping them.
                    currentLevel.arrangeForeground();

                    VisibleSet.TopOfDrawSet(statusWindow);
                    VisibleSet.TopOfDrawSet(capturedWindow.Rect);
                    statusWindow.TopOfAutoDrawSet();
                    capturedWindow.Rect.TopOfAutoDrawSet();
                }
            }
        }

        #region used to play music and sounds
        /// <summary>
        /// Loads the named song from Content\Resources\Audio through the content manager and plays
        /// it. reset stops whatever is playing.
        /// </summary>
        internal static void PlayMp3(String fileName)
        {
            MediaPlayer.Play(XNACS1Base.Game.Content.Load<Song>(@"Content\Resources\Audio\" + fileName));
        }
        #endregion
    }
}

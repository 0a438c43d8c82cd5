/*
 * Builds a scrolling level from two layers of stacked tiles and spawns enemies from a queue of
 * shells. The constructor puts two window-sized tiles per layer in the visible set, one above the
 * other. Each Update call moves the background down by scrollSpeed and the foreground by 1.5 times
 * that, which gives a parallax effect. When a tile's top edge reaches y = 0, it jumps back above
 * the window, so the two tiles take turns. generateTypedEnemies walks the shell list with a cursor
 * and turns shells into live enemies.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    class Level
    {
        /// <summary>
        /// Base texture name; each tile appends "_1", "_2", "_1f" or "_2f" to it.
        /// </summary>
        protected string background;
        protected float width;
        protected float height;
        /// <summary>
        /// Spawn queue, read in list order through the currentEnemyShell cursor.
        /// </summary>
        protected LinkedList<EnemyShell> enemyShellList;
        protected LinkedListNode<EnemyShell> currentEnemyShell;
        /// <summary>
        /// Compared with each shell's Interval to decide when that shell spawns.
        /// </summary>
        protected int enemyGenerateCount;
        protected float scrollSpeed;
        /// <summary>
        /// Counts Update calls, one per frame.
        /// </summary>
        protected int levelTime;
        protected bool finished;
        protected List<XNACS1Rectangle> backgroundList = new List<XNACS1Rectangle>();
        protected List<XNACS1Rectangle> foregroundList = new List<XNACS1Rectangle>();

        public Level(string background)
        {
            this.background = background;

            // Tiles are centred at Max.Y / 2 vertically, the same height that the wrap step resets
            // to.
            Vector2 center = new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2f, CreatureGame.PlayWindow.Max.Y / 2f);
            width = CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X;
            height = CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y;

            // Background layers
            backgroundList.Add(new XNACS1Rectangle(center, width, height, background + "_1"));
            // The second tile sits directly above the first, so the pair covers twice the window
            // height.
            center.Y = center.Y + height;
            backgroundList.Add(new XNACS1Rectangle(center, width, height, background + "_2"));

            foreach (XNACS1Rectangle backgroundRect in backgroundList)
            {
                CreatureGame.VisibleSet.AddToSet(backgroundRect);
            }

            // Foreground layers
            center = new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2f, CreatureGame.PlayWindow.Max.Y / 2f);
            // center was rebuilt so the foreground tiles line up with the background tiles.
            foregroundList.Add(new XNACS1Rectangle(center, width, height, background + "_1f"));
            center.Y = center.Y + height;
            foregroundList.Add(new XNACS1Rectangle(center, width, height, background + "_2f"));

            foreach (XNACS1Rectangle foregroundRect in foregroundList)
            {
                CreatureGame.VisibleSet.AddToSet(foregroundRect);
            }

            enemyShellList = new LinkedList<EnemyShell>();
            enemyGenerateCount = 0;
            // The list is still empty, so First is null and the spawn loop does nothing until the
            // cursor points at a node.
            currentEnemyShell = enemyShellList.First;
            scrollSpeed = 0.1f;
            levelTime = 0;
            finished = false;
        }

        /// <summary>
        /// Virtual, so derived levels can add spawning. The base version ignores enemyList and
        /// enemyHash.
        /// </summary>
        public virtual void Update(ref List<Enemy> enemyList, ref EnemyHash enemyHash)
        {
            levelTime++;
            updateBackground();
            updateForeground();
        }

        public void updateBackground()
        {
            for (int i = backgroundList.Count - 1; i >= 0; i--)
            {
                XNACS1Rectangle backgroundRect = backgroundList[i];
                backgroundRect.CenterY -= scrollSpeed;
                // Example with Min.Y = 0, Max.Y = 100 and height 100: the tiles start at 50 and
                // 150. After 500 updates at 0.1, the first tile is at 0 with its top edge at 50.
                // At 1000 updates its top edge hits 0, so it jumps to 150, where the other tile
                // had started. The other tile is now at 50.
                if (backgroundRect.MaxBound.Y <= 0f)
                {
                    backgroundRect.CenterY = CreatureGame.PlayWindow.Max.Y / 2f + height;
                }
            }
        }

        public void updateForeground()
        {
            for (int i = foregroundList.Count - 1; i >= 0; i--)
            {
                XNACS1Rectangle foregroundRect = foregroundList[i];
                // Moving 1.5 times faster than the background makes the foreground appear closer.
                foregroundRect.CenterY -= scrollSpeed * 1.5f;
                if (foregroundRect.MaxBound.Y <= 0f)
                {
                    foregroundRect.CenterY = CreatureGame.PlayWindow.Max.Y / 2f + height;
                }
            }
        }

        /// <summary>
        /// Moves each foreground tile to the top of both the visible set and the auto-draw set, so
        /// it draws over primitives added later, such as spawned enemies.
        /// </summary>
        public void arrangeForeground()
        {
            foreach (XNACS1Rectangle foregroundRect in foregroundList)
            {
                CreatureGame.VisibleSet.TopOfDrawSet(foregroundRect);
                foregroundRect.TopOfAutoDrawSet();
            }
        }

        public void generateTypedEnemies(ref List<Enemy> enemyList, ref EnemyHash enemyHash)
        {
            // Several consecutive shells with the same Interval all spawn in one call. The loop
            // stops at the end of the list or at the first shell whose Interval differs.
            while (currentEnemyShell != null && enemyGenerateCount == currentEnemyShell.Value.Interval)
            {
                Enemy enemy = enemyHash.createIt(currentEnemyShell.Value.Type);
                enemy.BoundingCircle.VelocityDirection = currentEnemyShell.Value.VelocityDirection;
                enemy.BoundingCircle.Speed = currentEnemyShell.Value.Speed;
                enemy.BoundingCircle.ShouldTravel = currentEnemyShell.Value.ShouldTravel;
                enemy.BoundingCircle.Center = currentEnemyShell.Value.Center;
                enemy.Alert = currentEnemyShell.Value.Alert;
                enemy.BulletReaction = currentEnemyShell.Value.BulletReaction;
                enemy.PlayerReaction = currentEnemyShell.Value.PlayerReaction;
                enemy.Fleeing = currentEnemyShell.Value.Fleeing;
                enemy.Idle = currentEnemyShell.Value.Idle;
                // Starts the idle cursor at the first node of the shell's idle list.
                enemy.CurrentIdleAction = enemy.Idle.First;
                enemy.State = currentEnemyShell.Value.State;

                // Idle starts the enemy on its first idle action. Any other state takes the action
                // stored in the shell. With Idle and an empty Idle list, First is null and this
                // would throw.
                if (enemy.State == Enemy.EnemyState.Idle)
                {
                    enemy.CurrentAction = enemy.Idle.First.Value;
                }
                else
                {
                    enemy.CurrentAction = currentEnemyShell.Value.CurrentAction;
                }

                enemy.Alert = currentEnemyShell.Value.Alert;
                enemy.BulletReactionDistance = currentEnemyShell.Value.BulletReactionDistance;
                enemy.PlayerReactionDistance = currentEnemyShell.Value.PlayerReactionDistance;
                enemy.FleeInterval = currentEnemyShell.Value.FleeInterval;
                // Enemies drift at the background's speed, not the foreground's.
                enemy.ScrollPull.PullStrength = scrollSpeed;

                enemyList.Add(enemy);
                // The texture and both HP bars must be in the visible set to be drawn.
                CreatureGame.VisibleSet.AddToSet(enemy.Texture);
                CreatureGame.VisibleSet.AddToSet(enemy.Hp.BarTotal);
                CreatureGame.VisibleSet.AddToSet(enemy.Hp.BarRemaining);

                // Advancing the cursor consumes the shell. Without this step, the same shell would
                // match forever.
                currentEnemyShell = currentEnemyShell.Next;
            }
        }

        public void generateCustomEnemies(ref List<Enemy> enemyList, ref XNACS1PrimitiveSet CreatureGameVisibleSet, ref EnemyHash enemyHash)
        {
        }

        public bool Finished
        {
            get { return finished; }
            set { finished = value; }
        }
    }
}

/*
 * Scrolls a level's backdrop and releases its enemies. The constructor builds two background tiles
 * and two foreground tiles, naming them by adding suffixes to the background name. It stacks each
 * pair one play-window height apart and adds all four tiles to CreatureGame.VisibleSet. Update
 * counts frames and scrolls both layers down, the foreground 1.5 times as fast. Each tile wraps
 * back above the window once it has passed the bottom. generateEnemies walks enemyList in order
 * and hands over each enemy whose Interval equals enemyGenerateCount.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace CreatureInvaders
{
    //Contains all things local to a certain level
    class Level
    {
        protected string background;
        protected float width, height;
        protected List<XNACS1Rectangle> backgroundList = new List<XNACS1Rectangle>(); //background boxes
        protected List<XNACS1Rectangle> foregroundList = new List<XNACS1Rectangle>(); //foreground boxes

        protected LinkedList<Enemy> enemyList;

        /// <summary>
        /// Points to the next enemy to release. A null value means there are no more.
        /// </summary>
        protected LinkedListNode<Enemy> currentEnemy;
        protected int enemyGenerateCount;

        protected float scrollSpeed; //speed of scroll background
        protected int levelTime;

        protected bool finished;

        public Level(string background)
        {

            this.background = background;


            // X is the middle of the play window, but Y is half of Max.Y, not the midpoint of
            // Min.Y and Max.Y.
            Vector2 backgroundPosition = new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2, CreatureGame.PlayWindow.Max.Y / 2);
            width = CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X;
            height = CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y;
            backgroundList.Add(new XNACS1Rectangle(backgroundPosition, width, height, background + "_1"));
            // The second tile sits right above the first, so the pair covers two window heights.
            backgroundPosition.Y += height;
            backgroundList.Add(new XNACS1Rectangle(backgroundPosition, width, height, background + "_2"));

            foreach (XNACS1Rectangle backgroundRectangle in backgroundList)
            {
                CreatureGame.VisibleSet.AddToSet(backgroundRectangle);
            }

            backgroundPosition = new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2, CreatureGame.PlayWindow.Max.Y / 2);
            foregroundList.Add(new XNACS1Rectangle(backgroundPosition, width, height, background + "_1f"));
            backgroundPosition.Y += height;
            foregroundList.Add(new XNACS1Rectangle(backgroundPosition, width, height, background + "_2f"));

            foreach (XNACS1Rectangle foregroundRectangle in foregroundList)
            {
                CreatureGame.VisibleSet.AddToSet(foregroundRectangle);
            }
            enemyList = new LinkedList<Enemy>();
            enemyGenerateCount = 0;

            // The list is still empty here, so this is null. generateEnemies does nothing until
            // currentEnemy points at a node.
            currentEnemy = enemyList.First;

            scrollSpeed = 0.1f;
            levelTime = 0;


            finished = false;
        }

        /// <summary>
        /// The base version ignores its enemyList argument. levelTime counts calls.
        /// </summary>
        public virtual void Update(ref List<Enemy> enemyList)
        {
            levelTime++;
            updateBackground();
            updateForeground();
        }

        public void updateBackground()
        {
            for (int i = backgroundList.Count - 1; i >= 0; i--)
            {
                XNACS1Rectangle backgroundSquare = backgroundList[i];
                backgroundSquare.CenterY -= scrollSpeed;
                // Example with Min.Y 0, Max.Y 100 and height 100. A tile starting at center 50 has
                // its top edge reach 0 at center -50. It then jumps to center 150, directly above
                // the other tile, which by then sits at 50.
                if (backgroundSquare.MaxBound.Y <= 0f)
                {
                    backgroundSquare.CenterY = (CreatureGame.PlayWindow.Max.Y / 2) + height;
                }
            }
        }

        public void updateForeground()
        {
            //Make sure the foreground display actually overlaps with the view window
            for (int i = foregroundList.Count - 1; i >= 0; i--) 
            {
                XNACS1Rectangle foregroundSquare = foregroundList[i];
                foregroundSquare.CenterY -= scrollSpeed * 1.5f; //Decrease the center of the y coordinate by one and a half times the scroll speed
                if (foregroundSquare.MaxBound.Y <= 0f)
                {
                    //If it moves so that nothing is left within the displayed area, move it completely out of the view
                    foregroundSquare.CenterY = (CreatureGame.PlayWindow.Max.Y / 2) + height; 
                }
            }
        }

        /// <summary>
        /// Moves the foreground tiles to the top of both draw sets so they cover sprites added
        /// earlier. Call it again after adding new sprites to keep the layer on top.
        /// </summary>
        public void arrangeForeground()
        {
            foreach (XNACS1Rectangle foregroundSquare in foregroundList)
            {
                CreatureGame.VisibleSet.TopOfDrawSet(foregroundSquare);
                foregroundSquare.TopOfAutoDrawSet();
            }
        }

        public void generateEnemies(ref List<Enemy> enemyList)
        {
            
            // This is a loop, not an if, so consecutive enemies that share an Interval are all
            // released in one call. The method never advances enemyGenerateCount. The parameter
            // hides the field of the same name.
            while (currentEnemy != null && enemyGenerateCount == currentEnemy.Value.Interval)
            {
                // Each enemy takes scrollSpeed as it is at release time. Later changes to
                // scrollSpeed do not reach enemies already released.
                currentEnemy.Value.ScrollPull.PullStrength = scrollSpeed;
                enemyList.Add(currentEnemy.Value);
                currentEnemy.Value.Show();
                currentEnemy = currentEnemy.Next;
            }
        }

        /*GET/SET*/
        public bool Finished
        {
            get { return finished; }
            set { finished = value; }
        }
    }
}

/*
 * Runs a list of movement behaviors one after another on a bounding circle, giving each its own
 * Interval count of updates. start rewinds to the first behavior and clears the counter and the
 * finished flag. update then applies the current behavior and moves to the next once its count is
 * reached. At the end of the list the pattern either starts over or reports Finished.
 */
using System.Collections.Generic;
using XNACS1Lib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace CreatureInvaders
{
    class MovementPattern
    {
        protected LinkedList<MovementBehavior> movementList;
        protected LinkedListNode<MovementBehavior> currentMovement;
        protected bool doesLoop;
        protected bool finished;
        protected int intervalCounter;

        public MovementPattern()
        {
            movementList = new LinkedList<MovementBehavior>();
            doesLoop = false;
        }

        public MovementPattern(bool loops)
        {
            movementList = new LinkedList<MovementBehavior>();
            doesLoop = loops;
        }

        public void addMovement(MovementBehavior addMovement)
        {
            movementList.AddLast(addMovement);
        }

        public void removeMovement(MovementBehavior removeMovement)
        {
            movementList.Remove(removeMovement);
        }

        /// <summary>
        /// Call this before the first update. A pattern that does not loop and was never started
        /// reports finished on its first update.
        /// </summary>
        public void start()
        {
            currentMovement = movementList.First;
            intervalCounter = 0;
            finished = false;
        }

        public virtual void update(ref XNACS1Circle boundingCircle)
        {
            if (currentMovement != null)
            {
                intervalCounter++;
                currentMovement.Value.update(ref boundingCircle);
                // The test is >=, so a behavior with an Interval of 0 or less still runs once.
                if (intervalCounter >= currentMovement.Value.Interval)
                {
                    intervalCounter = 0;
                    currentMovement = currentMovement.Next;
                }
            }
            else
            {
                // The update that wraps around or finishes moves nothing, so each loop spends one
                // idle update between the last behavior and the first.
                if (doesLoop)
                {
                    // The counter is already 0 here. An empty looping list stays null and never
                    // reports finished.
                    currentMovement = movementList.First;
                }
                else
                {
                    finished = true;
                }
            }
        }

        /*GET/SET*/
        public bool DoesLoop
        {
            get { return doesLoop; }
            set { doesLoop = value; }
        }
        public bool Finished
        {
            get { return finished; }
        }
    }
}

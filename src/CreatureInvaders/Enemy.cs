/*
 * Base class for enemies that runs a small state machine once per frame. update first decides
 * transitions: a flee timer forces Fleeing; otherwise a nearby player bullet or the player itself
 * can move an idle enemy into Alerted and then into a reaction state. It then binds currentAction
 * to the action for the current state and runs it. After that it applies a downward scroll pull
 * and moves the texture and health bar to follow the circle. Subclasses set type, bullet type,
 * texture, size, hp and experience, and create returns a fresh instance of the same subclass.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    abstract class Enemy : Character
    {
        /// <summary>
        /// Alerted only bridges to nextState: it runs the alert action until that action reports
        /// Finished, then switches.
        /// </summary>
        public enum EnemyState { Idle, Alerted, ReactingToBullet, ReactingToPlayer, Fleeing };
        protected BulletType bulletType;
        protected AttackPattern attackPattern;
        protected int experience;

        //------Behavior-------------------
        //-----Idle state-------
        protected EnemyState state;
        protected EnemyState nextState;
        /// <summary>
        /// Number of frames spent in the current idle action, compared against that action's
        /// Duration.
        /// </summary>
        protected int idleStateTransitionCount;
        protected float bulletReactionDistance;
        protected float playerReactionDistance;
        protected Action currentAction; //points to whatever action enemy can do in certain state.
        protected LinkedList<Action> idle; //acts as queue
        protected LinkedListNode<Action> currentIdleAction;  //points to current idle action
        //-----Alert state--------
        protected Action alert;
        //----Reaction : bullet----
        protected Action bulletReaction;
        //----Reaction : player----
        protected Action playerReaction;
        //----Flee state-----
        protected Action fleeing;
        protected int fleeTransitionCount;  //count
        protected int fleeInterval; //count interval to give chance to flee.
        protected MovementBehavior scrollPull;
        protected int type;
        protected int interval;
        //------------------------ 

        public abstract Enemy create();

        public Enemy() : base()
        {
            // Spawns at a random x across the play window, but at the top of the world rather than
            // the top of the play window.
            boundingCircle.Center = new Vector2(XNACS1Base.RandomFloat(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Max.X),
                                                XNACS1Base.World.WorldMax.Y);
            // The y component is drawn from the negative range between -0.5 and -1, so the
            // starting heading points downward.
            boundingCircle.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1, 1), XNACS1Base.RandomFloat(-0.5f, -1));
            boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 2.0f);
            boundingCircle.ShouldTravel = true;

            texture.Center = boundingCircle.Center;

            // A total of 0 and a transparent, zero-sized bar; Enemy0 to Enemy3 each replace it
            // with a visible bar.
            hp = new StatusBar( new XNACS1Rectangle(Vector2.Zero, 0, 0), 0, Color.Transparent, Color.Transparent);

            //Behavior stuff -------------
            state = EnemyState.Idle;

            //--Idle state --------
            idleStateTransitionCount = 0;
            bulletReactionDistance = 7;
            playerReactionDistance = 7;
            // Starts with a single wander action. Idle play walks forward through the nodes and
            // never wraps back to the first.
            idle = new LinkedList<Action>();
            idle.AddFirst(new ActionWander());
            currentIdleAction = idle.First;
            //------Alert state--------------
            alert = new ActionAlert();
            //------Bullet reaction----------
            bulletReaction = new ActionRandom();
            //------Player reaction----------
            playerReaction = new ActionFlee();
            //-----Flee state------
            fleeing = new ActionFlee();


            //Should set current action to be whatever current idle action is.
            currentAction = currentIdleAction.Value;
            // Pulls 0.1 units straight down on every update, whatever the state.
            scrollPull = new MovementBehavior();
            scrollPull.PullVector = new Vector2(0, -1);
            scrollPull.PullStrength = 0.1f;
            fleeTransitionCount = 0;
            // Int32.MaxValue keeps the flee timer from firing unless FleeInterval is lowered.
            fleeInterval = Int32.MaxValue;
        }
        public virtual void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash)
        {
            //examine flee condition
            //flee target regardless of distance or state
            fleeTransitionCount++;
            // Once the count reaches fleeInterval it stays at or above it. From then on, every
            // update forces Fleeing and skips the bullet and player checks.
            if (fleeTransitionCount >= fleeInterval)
            {
                currentAction.removeTextures();
                state = EnemyState.Fleeing;
            }
            else
            {

                //Force all enemy state changes immediately if within a certain distance of the bullet.
                foreach (Bullet bullet in playerBulletList)
                {
                    // Only Idle enemies react to bullets. The first bullet within
                    // bulletReactionDistance of the texture center sets Alerted, with
                    // ReactingToBullet next, and stops the scan. This happens only while the
                    // enemy's center is inside the play window.
                    if (state == EnemyState.Idle)
                    {
                        Vector2 d = bullet.Center - texture.Center;
                        if (d.Length() <= bulletReactionDistance)
                        {
                            if (!outOfPlayBounds())
                            {
                                // Setting Alert or BulletReaction to null turns this reaction off.
                                if (alert != null && bulletReaction != null)
                                {
                                    currentAction.removeTextures();
                                    state = EnemyState.Alerted;
                                    nextState = EnemyState.ReactingToBullet;
                                    break;
                                }
                            }
                        }
                    }
                }
                //Force all enemy state changes immediately if within a certain distance of the player.
                if ((target - boundingCircle.Center).Length() <= playerReactionDistance)
                {
                    if (!outOfPlayBounds())
                    {
                        if (alert != null && playerReaction != null)
                        {
                            // Idle goes through Alerted first, and ReactingToBullet switches
                            // straight to ReactingToPlayer. Alerted, ReactingToPlayer and Fleeing
                            // stay as they are. An enemy alerted by a bullet earlier in this same
                            // update therefore keeps nextState as ReactingToBullet.
                            if (state == EnemyState.Idle)
                            {
                                currentAction.removeTextures();
                                state = EnemyState.Alerted;
                                nextState = EnemyState.ReactingToPlayer;
                            }
                            else if (state == EnemyState.ReactingToBullet)
                            {
                                state = EnemyState.ReactingToPlayer;
                            }
                        }
                    }
                }
            }
            //State condition handling
            //With state as a guide, enemy should decide what action to bind to to/how it should handle its 
            //movement/behavior.
            switch (state)
            {
                case EnemyState.Idle:
                    if (currentIdleAction != null)
                    {
                        // With Duration 3, the action is bound for counts 0 to 3. On the fifth
                        // frame the node advances, and the old action still runs once more in the
                        // call below. When Next is null, currentIdleAction becomes null and the
                        // enemy keeps running the last idle action.
                        if (idleStateTransitionCount <= currentAction.Duration)
                        {
                            currentAction = currentIdleAction.Value;
                            idleStateTransitionCount++;
                        }
                        else
                        {
                            currentIdleAction = currentIdleAction.Next;
                            idleStateTransitionCount = 0;
                        }

                    }
                    break;
                case EnemyState.Alerted:
                    currentAction = alert;
                    // Finished is read before this frame's alert update, so the switch to
                    // nextState happens on a later frame. The reaction action is bound on the
                    // frame after that.
                    if (currentAction.Finished)
                    {
                        state = nextState;
                    }
                    break;
                // Neither reaction state has an exit here. Only the flee timer changes them, or
                // the player check for the bullet reaction.
                case EnemyState.ReactingToBullet:
                    currentAction = bulletReaction;
                    break;
                case EnemyState.ReactingToPlayer:
                    currentAction = playerReaction;
                    break;
                case EnemyState.Fleeing:
                    currentAction = fleeing;
                    break;
            };
            // Every state's action is driven through this one call. It receives the circle and
            // texture by ref, along with the bullet type, pattern hash, player position and enemy
            // bullet list.
            currentAction.update(bulletType, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
            scrollPull.update(ref boundingCircle);
            // The texture follows the circle plus boundingCircleOffset. The hp bar is then placed
            // 0.5 above the texture's top edge, overriding the position the subclass constructors
            // gave it.
            texture.Center = boundingCircle.Center + boundingCircleOffset;
            hp.BarTotal.Center = new Vector2(texture.Center.X, texture.MaxBound.Y + 0.5f);
            hp.alignRemaining();
        }

        public BulletType BulletType
        {
            get { return bulletType; }
            set { bulletType = value; }
        }

        public int Experience
        {
            get { return experience; }
        }

        public EnemyState State
        {
            get { return state; }
            set { state = value; }
        }
        public Action CurrentAction
        {
            get { return currentAction; }
            set { currentAction = value; }
        }
        public LinkedListNode<Action> CurrentIdleAction
        {
            get { return currentIdleAction; }
            set { currentIdleAction = value; }
        }
        public LinkedList<Action> Idle
        {
            get { return idle; }
            set { idle = value; }
        }
        public Action Alert
        {
            get { return alert; }
            set { alert = value; }
        }
        public float BulletReactionDistance
        {
            get { return bulletReactionDistance; }
            set { bulletReactionDistance = value; }
        }
        public float PlayerReactionDistance
        {
            get { return playerReactionDistance; }
            set { playerReactionDistance = value; }
        }
        public Action BulletReaction
        {
            get { return bulletReaction; }
            set { bulletReaction = value; }
        }
        public Action PlayerReaction
        {
            get { return playerReaction; }
            set { playerReaction = value; }
        }
        public Action Fleeing
        {
            get { return fleeing; }
            set { fleeing = value; }
        }
        public int FleeTransitionCount
        {
            get { return fleeTransitionCount; }
        }
        public int FleeInterval
        {
            get { return fleeInterval; }
            set { fleeInterval = value; }
        }
        public MovementBehavior ScrollPull
        {
            get { return scrollPull; }
            set { scrollPull = value; }
        }
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        public override void Show()
        {
            base.Show();
            CreatureGame.VisibleSet.AddToSet(hp.BarRemaining);
            CreatureGame.VisibleSet.AddToSet(hp.BarTotal);
        }
        /// <summary>
        /// The bar rectangles also leave the auto-draw set before the base hides the texture and
        /// circle.
        /// </summary>
        public override void Hide()
        {

            CreatureGame.VisibleSet.RemoveFromSet(hp.BarRemaining);
            CreatureGame.VisibleSet.RemoveFromSet(hp.BarTotal);

            hp.BarRemaining.RemoveFromAutoDrawSet();
            hp.BarTotal.RemoveFromAutoDrawSet();
            base.Hide();
        }

        public int EnemyType
        {
            get { return type; }
        }
    };
}

/*
 * Base for every enemy: a per-frame state machine that picks which Action to run from the distance
 * to the player and to player bullets, plus a timed switch to fleeing. Each update first settles
 * the state, then maps it to currentAction and runs that action, which moves the bounding circle
 * and may add to the enemy bullet list. It then applies a constant downward scroll pull and
 * finally moves the texture and hp bar to follow the circle. Subclasses set type, textures, hp and
 * experience and may replace the Actions, and create lets EnemyHash build a fresh copy of the
 * subclass.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace testShooterv1
{
    abstract class Enemy:Character
    {
        protected BulletType bulletType;
        protected AttackPattern attackPattern;
        protected int experience;

        //These are variables relating to the specific action patterns
        protected EnemyState state;
        protected EnemyState nextState;
        /// <summary>
        /// Counts frames spent on the current idle action and is reset to 0 when the idle list
        /// advances.
        /// </summary>
        protected int idleStateTransitionCount;
        protected float bulletReactionDistance;
        protected float playerReactionDistance;

        //These are the actions that it will do
        protected Action currentAction;

        protected LinkedList<Action> idle;
        /// <summary>
        /// Node of the idle list being run. It becomes null after the last node is passed, and from
        /// then on the Idle case leaves currentAction unchanged.
        /// </summary>
        protected LinkedListNode<Action>currentIdleAction;
        protected Action alert;
        protected Action bulletReaction;
        protected Action playerReaction;
        protected Action fleeing;

        /// <summary>
        /// Counts every update call, and fleeing starts once it reaches fleeInterval. The default
        /// int.MaxValue keeps that from happening unless a smaller interval is set.
        /// </summary>
        protected int fleeTransitionCount;
        protected int fleeInterval;

        //This is the pull that the whole scene has on the enemies
        protected MovementBehavior scrollPull;

        public enum EnemyState
        {
            Idle,
            Alerted,
            ReactingToBullet,
            ReactingToPlayer,
            Fleeing
        }

        //Base Enemy Game Object must initialize these
        protected int type;

        public Enemy():base()
        {
            // Spawns the enemy on the world's top edge at a random x inside the play window. It
            // heads downward with a random sideways component and a speed between 0.5 and 2.
            boundingCircle.Center = new Vector2(XNACS1Base.RandomFloat(CreatureGame.PlayWindow.Min.X, CreatureGame.PlayWindow.Max.X),
                XNACS1Base.World.WorldMax.Y);
            boundingCircle.VelocityDirection = new Vector2(XNACS1Base.RandomFloat(-1,1), XNACS1Base.RandomFloat(-0.5f, -1));
            boundingCircle.Speed = XNACS1Base.RandomFloat(0.5f, 2);

            boundingCircle.ShouldTravel = true;

            texture.Center = boundingCircle.Center;


            // A zero-sized transparent placeholder keeps hp from being null; subclasses replace it
            // with a visible bar.
            hp = new StatusBar(new XNACS1Rectangle(Vector2.Zero,0,0), 0, Color.TransparentWhite, Color.TransparentWhite);

            state = EnemyState.Idle;
            idleStateTransitionCount = 0;
            bulletReactionDistance = 7;
            playerReactionDistance = 7;

            idle = new LinkedList<Action>();
            idle.AddFirst(new ActionWander());

            currentIdleAction = idle.First;

            alert = new ActionAlert();

            bulletReaction = new ActionRandom();

            playerReaction = new ActionFlee();

            fleeing = new ActionFlee();

            // The single wander action is current from the first frame, so no update starts with a
            // null currentAction.
            currentAction = currentIdleAction.Value;

            scrollPull = new MovementBehavior();
            // Pulls every enemy downward with strength 0.1. Update applies this after the action
            // has moved the circle.
            scrollPull.PullVector = new Vector2(0, -1);
            scrollPull.PullStrength = .1f;

            fleeTransitionCount = 0;
            fleeInterval = int.MaxValue; 
        }

        public abstract Enemy create();

        public virtual void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, 
            ref AttackPatternHash attackPatternHash)
        {
            fleeTransitionCount++;

            // Once the interval is reached, this branch runs on every later frame. It calls
            // removeTextures on whatever action is current each time, and the bullet and player
            // checks are skipped for good.
            if (fleeTransitionCount >= fleeInterval)
            {
                currentAction.removeTextures();
                state = EnemyState.Fleeing;
            }
            else
            {
                // Only an idle enemy reacts to bullets, and the first bullet within
                // bulletReactionDistance of the texture centre alerts it and ends the scan. An
                // enemy outside the play window, or one lacking an alert or bullet-reaction
                // action, ignores bullets.
                foreach (Bullet bullet in playerBulletList)
                {
                    if (state == EnemyState.Idle)
                    {
                        Vector2 dist = bullet.Center - texture.Center;
                        if (dist.Length() <= bulletReactionDistance && !outOfPlayBounds() &&
                            alert != null && bulletReaction != null)
                        {
                            state = EnemyState.Alerted;
                            nextState = EnemyState.ReactingToBullet;
                            break;
                        }
                    }
                }

                Vector2 playerDistance = target - boundingCircle.Center;
                // The player check runs after the bullet check and can override it. An idle enemy
                // is alerted and heads toward the player reaction, while one already reacting to a
                // bullet switches straight to the player reaction with no alert step. With the
                // default distance of 7, a player offset by (3,4) is 5 away and triggers this.
                if (playerDistance.Length() <= playerReactionDistance && !outOfPlayBounds() &&
                    alert != null && playerReaction != null)
                {
                    if (state == EnemyState.Idle)
                    {
                        state = EnemyState.Alerted;
                        nextState = EnemyState.ReactingToPlayer;
                    }
                    else if (state == EnemyState.ReactingToBullet)
                    {
                        state = EnemyState.ReactingToPlayer;
                    }
                }
            }

            switch (state)
            {
                case EnemyState.Idle:
                        if (currentIdleAction != null)
                        {
                            // Compares against the current action's Duration. With a Duration of
                            // 100, the node runs for counts 0 through 100, and then the next frame
                            // moves to the following node while keeping the old currentAction for
                            // that frame.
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

                    // Alert stays current until its Finished flag is set. On that frame it still
                    // runs, and the stored nextState takes over in the next frame's switch.
                    if (currentAction.Finished)
                    {
                        state = nextState;
                    }
                    break;

                case EnemyState.ReactingToBullet:
                    currentAction = bulletReaction;
                    break;

                case EnemyState.ReactingToPlayer:
                    currentAction = playerReaction;
                    break;

                case EnemyState.Fleeing:
                    currentAction = fleeing;
                    break;

                default:
                    break;
            }


            // Runs whichever action was chosen, including one left over when the Idle case selects
            // nothing, such as after the idle list runs out.
            currentAction.update(bulletType, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);


            scrollPull.update(ref boundingCircle);



            //Update the enemy's texture
            texture.Center = boundingCircle.Center + boundingCircleOffset;

            //Update the hp bar's texture
            hp.BarTotal.Center = new Vector2(texture.Center.X, texture.MaxBound.Y + 0.5f);
            // Called after the texture and BarTotal have moved to this frame's position, with
            // BarTotal placed 0.5 above the texture's top edge.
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
            set { fleeing = value;  }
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

        /// <summary>
        /// Takes the texture, the circle and both hp bar parts out of the library's automatic
        /// drawing. EnemyHash calls this so its prototypes are never drawn.
        /// </summary>
        public void RemoveFromAutoDrawSet()
        {
            texture.RemoveFromAutoDrawSet();
            boundingCircle.RemoveFromAutoDrawSet();
            hp.BarRemaining.RemoveFromAutoDrawSet();
            hp.BarTotal.RemoveFromAutoDrawSet();
        }

        /// <summary>
        /// Index of this enemy's slot in EnemyHash, set by each subclass.
        /// </summary>
        public int EnemyType
        {
            get { return type; }
        }

    }
}

/*
 * Holds one enemy's settings as plain fields behind get/set properties: actions per state,
 * reaction distances, stats, movement values and a play window. The constructor fills in defaults:
 * an idle list that wanders, a random reaction to bullets, fleeing from the player, type, hp and
 * mass of 1, and fleeInterval at int.MaxValue. No property checks its value or keeps it in step
 * with another.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace testShooterv1
{
    class EnemyShell
    {
        private int interval;
        /// <summary>
        /// currentAction starts as the first entry of idle, so the list must hold at least one item
        /// when the constructor reads it.
        /// </summary>
        private LinkedList<Action> idle;
        private Action alert;
        private Action bulletReaction;
        private Action playerReaction;
        private Action fleeing;
        private Action currentAction;
        private int fleeInterval;
        /// <summary>
        /// Defaults to Enemy.EnemyState.Idle, which matches currentAction starting from the idle
        /// list.
        /// </summary>
        private Enemy.EnemyState state;

        private float bulletReactionDistance;
        private float playerReactionDistance;
        private int experience;
        private int type;
        private int hp;
        private float mass;
        private Vector2 offset;
        private PlayWindow playWindow;
        /// <summary>
        /// speed, velocityDirection, rotateAngle and center get no constructor value, so they start
        /// at 0 and Vector2.Zero.
        /// </summary>
        private float speed;
        private Vector2 velocityDirection;
        private float rotateAngle;
        private bool shouldTravel;
        private Vector2 center;
        
        public EnemyShell()
        {
            interval = 0;
            idle = new LinkedList<Action>();
            idle.AddLast(new ActionWander());
            alert = new ActionAlert();
            fleeing = new ActionFlee();
            fleeInterval = int.MaxValue;
            state = Enemy.EnemyState.Idle;
            bulletReaction = new ActionRandom();
            playerReaction = new ActionFlee();
            // Reads the entry just added, so this line must stay after the AddLast above.
            currentAction = idle.First.Value;
            bulletReactionDistance = 0;
            playerReactionDistance = 0;
            experience = 0;
            type = 1;
            hp = 1;
            mass = 1;
            offset = Vector2.Zero;
            playWindow = new PlayWindow();
            this.shouldTravel = true;
        }

        public int Interval { get { return interval; } set { interval = value; } }
        /// <summary>
        /// The getter hands out the shell's own list, so changes to that list change this shell.
        /// Setting a new list leaves CurrentAction pointing at the old first entry.
        /// </summary>
        public LinkedList<Action> Idle { get { return idle; } set { idle = value; } }
        public Action Alert {get{ return alert; } set { alert = value; }}
        public Action BulletReaction { get { return bulletReaction; } set { bulletReaction = value; } }
        public Action PlayerReaction { get { return playerReaction; } set { playerReaction = value; } }
        public float BulletReactionDistance { get { return bulletReactionDistance; } set { bulletReactionDistance = value; } }
        public float PlayerReactionDistance { get { return playerReactionDistance; } set { playerReactionDistance = value; } }
        public int Experience { get { return experience; } set { experience = value; } }
        public int Type { get { return type; } set { type = value; } }
        public int Hp { get { return hp; } set { hp = value; } }
        public float Mass { get { return mass; } set { mass = value; } }
        public Vector2 Offset { get { return offset; } set { offset = value; } }
        public PlayWindow PlayWindow { get { return playWindow; } set { playWindow = value; } }
        public float Speed { get { return speed; } set { speed = value; } }
        public Vector2 VelocityDirection { get { return velocityDirection; } set { velocityDirection = value; } }
        public float RotateAngle { get { return rotateAngle; } set { rotateAngle = value; } }
        public bool ShouldTravel { get { return shouldTravel; } set { shouldTravel = value; } }
        public Vector2 Center { get { return center; } set { center = value; } }
        public Action Fleeing { get { return fleeing; } set { fleeing = value; } }
        public int FleeInterval { get { return fleeInterval; } set { fleeInterval = value; } }
        public Enemy.EnemyState State { get { return state; } set { state = value; } }
        public Action CurrentAction { get { return currentAction; } set { currentAction = value; } }
        
        
    }
}

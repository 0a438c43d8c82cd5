/******************************************************************
 * Creature Invaders: Enemy 8
 * 
 * A boss enemy that wanders while idle and switches between rotating stinger streams, charges across the screen, a petal rain and curving omnidirectional shots.
 ******************************************************************/

using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace CreatureInvaders {
    /// <summary>
    /// A boss enemy that wanders while idle and switches between rotating stinger streams, charges across the screen, a petal rain and curving omnidirectional shots.
    /// </summary>
    class Enemy8 : Enemy {
        /// <summary>
        /// Each attack keeps a pattern field and an action field. The build methods replace both
        /// each time update chooses that attack, so none of them exist until the boss first leaves
        /// its idle state.
        /// </summary>
        private AttackPattern attackDualRotate;
        private Action actionDualRotate;

        /// <summary>
        /// Both charge actions use this field. buildPatternCharge overwrites it, so after one
        /// charge is rebuilt, the other charge action still refers to the pattern it was given
        /// earlier.
        /// </summary>
        private AttackPattern attackCharge;
        private Action actionChargeFromLeft;
        private Action actionChargeFromRight;

        private AttackPattern attackPetalRain;
        private Action actionPetalRain;

        private AttackPattern attackOmniShot;
        private Action actionOmniShot;

        /// <summary>
        /// True while the wander action runs. At each timeout update reads it to choose between
        /// picking an attack and going back to idle, so attacks and idle spells alternate.
        /// </summary>
        private bool idling;

        /// <summary>
        /// Counts calls to update for the current action. Once time reaches Interval a switch
        /// happens, and every switch resets the timer and sets a new Interval.
        /// </summary>
        protected EventTimer actionTimer;

        #region Constructors

        /// <summary>
        /// Blueprint enemy constructor; intended to be use to get information on class, not for spawning
        /// </summary>
        public Enemy8() {
            type = 8;
            this.BulletType = BulletType.Stinger;

            //texture stuff
            texture.Texture = "enemy8";
            // Width and height are both 6, so the texture is square.
            texture.Width = 6f;
            texture.Height = texture.Width;

            //boundingbox stuff
            this.boundingCircle.Radius = texture.Width / 2;
            // update adds this offset to the circle's center every call, so the sprite is drawn
            // 0.2 units along +Y from where collisions are tested.
            this.boundingCircleOffset = new Vector2(0, 0.2f);

            // The bar is centred horizontally on the play window, one unit below its top edge, as
            // wide as the window less 2 units and 1 unit high. It is built with 5000 and the two
            // colours.
            hp = new StatusBar(new XNACS1Rectangle(new Vector2((CreatureGame.PlayWindow.Max.X + CreatureGame.PlayWindow.Min.X) / 2,
                CreatureGame.PlayWindow.Max.Y - 1), CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X - 2, 1), 5000, Color.Red,
                Color.GreenYellow);

            // Because idling starts true, this first idle spell lasts a random 20 to 100 counts
            // and then ends in an attack being picked.
            actionTimer = new EventTimer(XNACS1Lib.XNACS1Base.RandomInt(20, 100));

            experience = 800;

            // update switches to this action once fleeTransitionCount reaches fleeInterval.
            fleeing = new ActionFlee();

            // The list holds a single wander action. update always returns to its first node, so
            // the same wander object is reused rather than rebuilt.
            idle = new LinkedList<Action>();
            idle.AddFirst(new ActionWander(20, 40));
            currentIdleAction = idle.First;
            currentAction = currentIdleAction.Value;
            idling = true;
        }

        #endregion

        #region Attacks
        private void buildPatternDualRotate() {
            attackDualRotate = new AttackPattern();

            // Atan2(-1, 0) is -π/2, so the first direction is (0, -1).
            double angle = Math.Atan2(-1, 0);

            Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            // Mapping (x, y) to (y, -x) gives a perpendicular vector, here (-1, 0). With the two
            // negations, the four stingers form a cross along both axes.
            Vector2 direction2 = new Vector2(direction.Y, -direction.X);

            //50 frames, 1 bullet every 1 frame, 4 bullets at once
            AttackFrame af = new AttackFrame(35);
            // Each stinger has speed 0.4, speedChange 0 with interval 0, and both minimum and
            // maximum at 0.4, so its speed has no room to change. The direction scaled by 2 is
            // passed as the Origin.
            af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction, direction * 2, 0, 0, 0.4f, 0.4f));
            af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction, -direction * 2, 0, 0, 0.4f, 0.4f));
            af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction2, -direction2 * 2, 0, 0, 0.4f, 0.4f));
            af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction2, direction2 * 2, 0, 0, 0.4f, 0.4f));
            // The opening frame is built with 35 and each frame in the loop with 1. The pattern
            // holds 51 frames of 4 stingers, 204 pooled bullets in all.
            attackDualRotate.addFrame(af);

            // The first looped frame starts 0.07 radians past the opening cross. The last one is
            // 50 × 0.07 = 3.5 radians past it, a little over two quarter turns of the cross.
            angle += 0.07f;

            // Both vectors are recomputed from angle each pass, so the cross keeps its shape while
            // angle grows, turning counter-clockwise in the usual math sense.
            for (int i = 0; i < 50; i++) {
                AttackFrame af2 = new AttackFrame(1);
                direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                direction2 = new Vector2(direction.Y, -direction.X);

                af2.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction, direction * 2, 0, 0, 0.4f, 0.4f));
                af2.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction, -direction * 2, 0, 0, 0.4f, 0.4f));
                af2.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction2, -direction2 * 2, 0, 0, 0.4f, 0.4f));
                af2.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction2, direction2 * 2, 0, 0, 0.4f, 0.4f));
                attackDualRotate.addFrame(af2);

                angle += 0.07f;
            }

            // start is called only after every frame has been added.
            attackDualRotate.start();
        }

        /// <summary>
        /// The boss moves toward a random point and then stops, with the dual rotate pattern as its
        /// attack.
        /// </summary>
        private void buildActionDualRotate() {
            actionDualRotate = new Action();

            // X is Min.X plus 40 to 60 percent of the width, and Y is Max.Y minus 30 to 50 percent
            // of the height. For a window from 0 to 100 on both axes, draws of 0.5 and 0.4 give
            // (50, 60).
            Vector2 targetPos = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.4f, 0.6f),
                CreatureGame.PlayWindow.Max.Y - (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.3f, 0.5f));
            // The start point is read from boundingCircle.Center now. Building at the moment of
            // the switch therefore starts the path at the boss's current position and draws fresh
            // random targets.
            MovementBehavior mb = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos, 30, true, 0.9f);
            mb.Interval = 30;
            actionDualRotate.MovementPattern.addMovement(mb);
            actionDualRotate.MovementPattern.addMovement(new MovementBehaviorStop());

            // The movement pattern is not set to repeat, so it ends with the stop behaviour.
            actionDualRotate.MovementPattern.DoesLoop = false;
            actionDualRotate.MovementPattern.start();

            buildPatternDualRotate();

            actionDualRotate.AttackPattern = attackDualRotate;
        }

        /// <summary>
        /// Builds 25 frames of the same 12 stingers, 300 pooled bullets. Unlike dual rotate, the
        /// directions never turn between frames.
        /// </summary>
        private void buildPatternCharge() {
            attackCharge = new AttackPattern();

            double angle = Math.Atan2(-1, 0);
            // As in dual rotate, direction is (0, -1) and direction2 is (-1, 0).
            Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            Vector2 direction2 = new Vector2(direction.Y, -direction.X);

            // angle2 is -π/4, so direction3 ≈ (0.707, -0.707) and its perpendicular direction4 ≈
            // (-0.707, -0.707).
            double angle2 = angle + Math.PI / 4;
            Vector2 direction3 = new Vector2((float)Math.Cos(angle2), (float)Math.Sin(angle2));
            Vector2 direction4 = new Vector2(direction3.Y, -direction3.X);

            // angle3 is -π/8, so direction5 ≈ (0.924, -0.383) and direction6 ≈ (-0.383, -0.924).
            // With the negations, the six vectors give twelve stinger directions.
            double angle3 = angle2 + Math.PI / 8;
            Vector2 direction5 = new Vector2((float)Math.Cos(angle3), (float)Math.Sin(angle3));
            Vector2 direction6 = new Vector2(direction5.Y, -direction5.X);

            //25 frames, 12 bullets per frame
            for (int i = 0; i < 25; i++) {
                // Only the first frame is replaced by one built with 40. Every later frame keeps
                // the 1.
                AttackFrame af = new AttackFrame(1);
                if (i == 0) {
                    af = new AttackFrame(40);
                }

                // These stingers use the same fixed-speed settings as dual rotate: speed 0.4 with
                // minimum and maximum both 0.4.
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction, direction * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction, -direction * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction2, direction2 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction2, -direction2 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction3, direction3 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction3, -direction3 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction4, -direction4 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction4, direction4 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction5, direction5 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction5, -direction5 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, direction6, direction6 * 2, 0, 0, 0.4f, 0.4f));
                af.addBullet(getStraightBullet(BulletType.Stinger, 0.4f, -direction6, -direction6 * 2, 0, 0, 0.4f, 0.4f));

                attackCharge.addFrame(af);
            }

            attackCharge.start();
        }

        /// <summary>
        /// The boss makes three moves and then stops. For a 0 to 100 window, example draws give a
        /// path to near (10, 92), across to near (92, 11), then to a random point such as (50, 80).
        /// </summary>
        private void buildActionChargeFromLeft() {
            actionChargeFromLeft = new Action();

            // The first target lies at 7 to 13 percent of the width and 90 to 95 percent of the
            // height, both measured up from Min.
            Vector2 targetPos = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.07f, 0.13f),
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.9f, 0.95f));
            MovementBehavior mb = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos, 26, true, 0.85f);
            mb.Interval = 26;
            // The second target lies across the window at 90 to 95 percent of the width and only
            // 10 to 12 percent of the height. This move is built with false and 1, where the other
            // two moves use true and a fraction.
            Vector2 targetPos2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.9f, 0.95f),
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.1f, 0.12f));
            MovementBehavior mb2 = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos2, 25, false, 1);
            mb2.Interval = 25;
            // The last target is random within 10 to 90 percent of the width and 60 to 93 percent
            // of the height, so the boss ends back in the upper part of the window.
            Vector2 targetPos3 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.1f, 0.9f),
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.6f, 0.93f));
            // All three moves take boundingCircle.Center as read at build time, not the end point
            // of the previous move. The move counts 26, 25 and 40 are copied to each behaviour's
            // Interval.
            MovementBehavior mb3 = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos3, 40, true, 0.8f);
            mb3.Interval = 40;
            actionChargeFromLeft.MovementPattern.addMovement(mb);
            actionChargeFromLeft.MovementPattern.addMovement(mb2);
            actionChargeFromLeft.MovementPattern.addMovement(mb3);
            actionChargeFromLeft.MovementPattern.addMovement(new MovementBehaviorStop());

            actionChargeFromLeft.MovementPattern.DoesLoop = false;
            actionChargeFromLeft.MovementPattern.start();

            // This call replaces attackCharge, so the pattern stored in actionChargeFromRight, if
            // any, is no longer the one in the field.
            buildPatternCharge();

            actionChargeFromLeft.AttackPattern = attackCharge;
        }

        /// <summary>
        /// Mirrors the left charge along X: the first target is at 90 to 95 percent of the width,
        /// the second at 7 to 13 percent, and the return area is the same.
        /// </summary>
        private void buildActionChargeFromRight() {
            actionChargeFromRight = new Action();

            Vector2 targetPos = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.9f, 0.95f),
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.9f, 0.95f));
            MovementBehavior mb = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos, 26, true, 0.85f);
            mb.Interval = 26;
            Vector2 targetPos2 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.07f, 0.13f),
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.1f, 0.12f));
            MovementBehavior mb2 = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos2, 25, false, 1);
            mb2.Interval = 25;
            Vector2 targetPos3 = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.1f, 0.9f),
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.6f, 0.93f));
            MovementBehavior mb3 = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos3, 40, true, 0.8f);
            mb3.Interval = 40;
            actionChargeFromRight.MovementPattern.addMovement(mb);
            actionChargeFromRight.MovementPattern.addMovement(mb2);
            actionChargeFromRight.MovementPattern.addMovement(mb3);
            actionChargeFromRight.MovementPattern.addMovement(new MovementBehaviorStop());

            actionChargeFromRight.MovementPattern.DoesLoop = false;
            actionChargeFromRight.MovementPattern.start();

            buildPatternCharge();

            actionChargeFromRight.AttackPattern = attackCharge;
        }

        /// <summary>
        /// Four flowers are followed by six frames of 36 leaves, 4 + 216 = 220 pooled bullets.
        /// </summary>
        private void buildPatternPetalRain() {
            attackPetalRain = new AttackPattern();
            //2.75, 1.96. 1.178, .39
            float angle1 = 2.75f;
            float angle2 = 1.96f;
            float angle3 = 1.178f;
            float angle4 = .39f;

            Vector2 direction = new Vector2((float)Math.Cos(angle1), (float)Math.Sin(angle1));
            Vector2 direction2 = new Vector2((float)Math.Cos(angle2), (float)Math.Sin(angle2));
            Vector2 direction3 = new Vector2((float)Math.Cos(angle3), (float)Math.Sin(angle3));
            Vector2 direction4 = new Vector2((float)Math.Cos(angle4), (float)Math.Sin(angle4));
            AttackFrame af = new AttackFrame(35);
            // Each flower starts at speed 1.7, with speedChange -1.6 every 13 counts, a minimum of
            // 0.1 and a maximum of 1.
            af.addBullet(getStraightBullet(BulletType.Flower, 1.7f, direction, direction * 2, -1.6f, 13, 0.1f, 1f));
            af.addBullet(getStraightBullet(BulletType.Flower, 1.7f, direction2, direction2 * 2, -1.6f, 13, 0.1f, 1f));
            af.addBullet(getStraightBullet(BulletType.Flower, 1.7f, direction3, direction3 * 2, -1.6f, 13, 0.1f, 1f));
            af.addBullet(getStraightBullet(BulletType.Flower, 1.7f, direction4, direction4 * 2, -1.6f, 13, 0.1f, 1f));
            attackPetalRain.addFrame(af);

            // Only the first leaf frame is replaced by one built with 25. The other five use 4.
            for (int i = 0; i < 6; i++) {
                AttackFrame af2 = new AttackFrame(4);
                if (i == 0) {
                    af2 = new AttackFrame(25);
                }

                //36 bullets 
               
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.9), (float)Math.Sin(4.9)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                // Each group fans nine angles 0.1 radians apart: this group covers 4.5 to 5.3, the
                // direction2 group 4.7 to 5.5, the direction3 group 3.9 to 4.7 and the direction4
                // group 4.1 to 4.9. Every angle lies between π and 2π, so every leaf heads toward
                // -Y.
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5), (float)Math.Sin(5)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.8), (float)Math.Sin(4.8)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.1), (float)Math.Sin(5.1)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.7), (float)Math.Sin(4.7)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.2), (float)Math.Sin(5.2)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.6), (float)Math.Sin(4.6)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.3), (float)Math.Sin(5.3)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.5), (float)Math.Sin(4.5)), direction * (25 + i), -.2f, 1, .25f, 1.5f));
                // Each leaf's Origin is its group's flower direction times (25 + i). Frame 0 uses
                // 25 and frame 5 uses 30, so the Origin moves one unit further along that flower's
                // line with each frame.
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.1), (float)Math.Sin(5.1)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.2), (float)Math.Sin(5.2)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5), (float)Math.Sin(5)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.3), (float)Math.Sin(5.3)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.9), (float)Math.Sin(4.9)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.4), (float)Math.Sin(5.4)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.8), (float)Math.Sin(4.8)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(5.5), (float)Math.Sin(5.5)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.7), (float)Math.Sin(4.7)), direction2 * (25 + i), -.2f, 1, .25f, 1.5f));

                // The third group hangs off direction3. The angles shift by group, but the speed
                // settings stay the same: 1.5, change -0.2 every count, and a range of 0.25 to
                // 1.5.
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.3), (float)Math.Sin(4.3)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.4), (float)Math.Sin(4.4)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.2), (float)Math.Sin(4.2)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.5), (float)Math.Sin(4.5)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.1), (float)Math.Sin(4.1)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.6), (float)Math.Sin(4.6)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4), (float)Math.Sin(4)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.7), (float)Math.Sin(4.7)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(3.9), (float)Math.Sin(3.9)), direction3 * (25 + i), -.2f, 1, .25f, 1.5f));

                // The fourth group, off direction4, repeats several angles of other groups. Its
                // Origins lie along a different line, so these leaves do not share starting
                // points.
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.5), (float)Math.Sin(4.5)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.6), (float)Math.Sin(4.6)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.4), (float)Math.Sin(4.4)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.7), (float)Math.Sin(4.7)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.3), (float)Math.Sin(4.3)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.8), (float)Math.Sin(4.8)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.2), (float)Math.Sin(4.2)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.9), (float)Math.Sin(4.9)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
                af2.addBullet(getStraightBullet(BulletType.Leaf, 1.5f, new Vector2((float)Math.Cos(4.1), (float)Math.Sin(4.1)), direction4 * (25 + i), -.2f, 1, .25f, 1.5f));
               

                // Each of the six leaf frames carries all four groups.
                attackPetalRain.addFrame(af2);
            }

            attackPetalRain.start();
        }

        /// <summary>
        /// Unlike the other actions, this target has no randomness: it is the exact center of the
        /// play window, halfway along each span.
        /// </summary>
        private void buildActionPetalRain() {
            actionPetalRain = new Action();

            Vector2 targetPos = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * 0.5f,
                CreatureGame.PlayWindow.Min.Y + (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * 0.5f);
            MovementBehavior mb = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos, 30, true, 0.9f);
            mb.Interval = 30;
            actionPetalRain.MovementPattern.addMovement(mb);
            actionPetalRain.MovementPattern.addMovement(new MovementBehaviorStop());

            actionPetalRain.MovementPattern.DoesLoop = false;
            actionPetalRain.MovementPattern.start();

            buildPatternPetalRain();

            actionPetalRain.AttackPattern = attackPetalRain;
        }

        /// <summary>
        /// Four rounds of 5 + 15 + 30 bullets give 200 curved bullets over 12 frames.
        /// </summary>
        private void buildPatternOmniShot() {
            attackOmniShot = new AttackPattern();

            //4 rounds, each a ring of 5 flowers, then 15 stingers, then 30 leaves
            for (int j = 0; j < 4; j++) {
                // dir is -1 for even rounds and +1 for odd ones, so the curve values run -0.017,
                // +0.017, -0.017, +0.017.
                int dir = 1;      
                if (j % 2 == 0) {
                    dir = -1;
                }
                AttackFrame af = new AttackFrame(10);
                // Only round 0's flower frame is built with 35. Later flower frames use 10, and
                // every stinger and leaf frame uses 4.
                if (j == 0) {
                    af = new AttackFrame(35);
                }

                for (int i = 0; i < 5; i++) {
                    // The angle is 2π·i/5, which spaces flowers 72 degrees apart, plus a round
                    // offset of 2π·j/3. The offsets are 0, 2π/3, 4π/3 and 2π, so round 3 lines up
                    // with round 0 but curves the opposite way.
                    Vector2 direction = new Vector2((float)Math.Cos(2 * Math.PI * (i / 5f) + 2 * Math.PI * (j / 3f)), 
                        (float)Math.Sin(2 * Math.PI * (i / 5f) + 2 * Math.PI * (j / 3f)));
                    // Each curved bullet starts at speed 0.55, with speedChange 0 and both minimum
                    // and maximum at 0.4.
                    af.addBullet(getCurvedBullet(BulletType.Flower, 0.55f, direction, direction * 2, 0, 0, 0.4f, 0.4f, 0.017f * dir));

                }

                attackOmniShot.addFrame(af);

                AttackFrame af2 = new AttackFrame(4);
                for (int i = 0; i < 15; i++) {
                    // The same round offset applies, with 15 stingers spaced 2π/15, or 24 degrees,
                    // apart.
                    Vector2 direction = new Vector2((float)Math.Cos(2 * Math.PI * (i / 15f) + 2 * Math.PI * (j / 3f)),
                        (float)Math.Sin(2 * Math.PI * (i / 15f) + 2 * Math.PI * (j / 3f)));
                    af2.addBullet(getCurvedBullet(BulletType.Stinger, 0.55f, direction, direction * 2, 0, 0, 0.4f, 0.4f, 0.017f * dir));

                }

                attackOmniShot.addFrame(af2);

                AttackFrame af3 = new AttackFrame(4);
                for (int i = 0; i < 30; i++) {
                    // Thirty leaves are spaced 2π/30, or 12 degrees, apart, so each ring is six
                    // times as dense as the flower ring of its round.
                    Vector2 direction = new Vector2((float)Math.Cos(2 * Math.PI * (i / 30f) + 2 * Math.PI * (j / 3f)),
                        (float)Math.Sin(2 * Math.PI * (i / 30f) + 2 * Math.PI * (j / 3f)));
                    af3.addBullet(getCurvedBullet(BulletType.Leaf, 0.55f, direction, direction * 2, 0, 0, 0.4f, 0.4f, 0.017f * dir));
                }

                attackOmniShot.addFrame(af3);
            }

            attackOmniShot.start();
        }

        private void buildActionOmniShot() {
            actionOmniShot = new Action();

            // This uses the same target rule as dual rotate: the middle 40 to 60 percent of the
            // width and 30 to 50 percent of the height down from the top.
            Vector2 targetPos = new Vector2(CreatureGame.PlayWindow.Min.X + (CreatureGame.PlayWindow.Max.X - CreatureGame.PlayWindow.Min.X) * XNACS1Lib.XNACS1Base.RandomFloat(0.4f, 0.6f),
                CreatureGame.PlayWindow.Max.Y - (CreatureGame.PlayWindow.Max.Y - CreatureGame.PlayWindow.Min.Y) * XNACS1Lib.XNACS1Base.RandomFloat(0.3f, 0.5f));
            MovementBehavior mb = new MovementBehaviorMoveTo(boundingCircle.Center, targetPos, 30, true, 0.9f);
            mb.Interval = 30;
            actionOmniShot.MovementPattern.addMovement(mb);
            actionOmniShot.MovementPattern.addMovement(new MovementBehaviorStop());

            actionOmniShot.MovementPattern.DoesLoop = false;
            actionOmniShot.MovementPattern.start();

            buildPatternOmniShot();

            actionOmniShot.AttackPattern = attackOmniShot;
        }

        private Bullet getStraightBullet(BulletType type, float speed, Vector2 direction, Vector2 origin,
            float speedChange, int speedChangeInterval, float speedMin, float speedMax) {
            // The bullet is taken from the shared pool while the pattern is being built, not when
            // its frame fires.
            Bullet newBullet = CreatureGame.BulletPool.GetItem();
            newBullet.Type = type;
            newBullet.VelocityDirection = direction;
            newBullet.Speed = speed;
            newBullet.ShouldTravel = true;
            newBullet.Origin = origin;
            // The minimum and maximum arrive as speedMin then speedMax but are passed to
            // MovementBehaviorStraight with the maximum first. direction is passed to the
            // behaviour as well as to VelocityDirection.
            newBullet.Behavior = new MovementBehaviorStraight(speedChange, speedChangeInterval, speedMax, speedMin, direction);
            return newBullet;
        }

        private Bullet getCurvedBullet(BulletType type, float speed, Vector2 direction, Vector2 origin,
            float speedChange, int speedChangeInterval, float speedMin, float speedMax, float curveDegree) {
            // This matches getStraightBullet except for the behaviour.
            Bullet newBullet = CreatureGame.BulletPool.GetItem();
            newBullet.Type = type;
            newBullet.VelocityDirection = direction;
            newBullet.Speed = speed;
            newBullet.ShouldTravel = true;
            newBullet.Origin = origin;
            // MovementBehaviorCurveLeft receives curveDegree instead of a direction. The direction
            // only reaches the bullet through VelocityDirection.
            newBullet.Behavior = new MovementBehaviorCurveLeft(speedChange, speedChangeInterval, speedMax, speedMin, curveDegree);
            return newBullet;
        }

        #endregion

        public override void update(Vector2 target, ref List<Bullet> enemyBulletList, List<Bullet> playerBulletList, ref AttackPatternHash attackPatternHash) {
            // Both counters advance once per call, so actionTimer.time and fleeTransitionCount
            // count calls to update.
            actionTimer.incrementTimer();
            fleeTransitionCount++;
            //if fleeInterval, flee
            if (fleeTransitionCount >= fleeInterval) {
                // Textures held by the outgoing action are removed before it is replaced.
                currentAction.removeTextures();
                currentAction = fleeing;
            } else {
                //if time's out, transition to new movement pattern
                if (actionTimer.time >= actionTimer.Interval) {
                    int n;
                    // An idling boss picks an attack. Any other boss is forced to n = 1, so every
                    // attack is followed by an idle spell and attacks never run back to back.
                    if (idling) {
                        n = XNACS1Lib.XNACS1Base.RandomInt(2, 7);
                    } else {
                        n = 1;
                    }
                    
                    // The five attacks are cases 2 to 6. The switch has no default, so any other
                    // value changes nothing: the timer is not reset and the choice is made again
                    // on the next call.
                    switch (n) {
                        case 1: {
                                this.idling = true;
                                // This returns to the first and only idle node, reusing the wander
                                // object made in the constructor.
                                this.currentIdleAction = idle.First;
                                currentAction = currentIdleAction.Value;
                                actionTimer.reset();
                                // Idle spells last a random 40 to 80 counts.
                                actionTimer.Interval = XNACS1Lib.XNACS1Base.RandomInt(40, 80);
                                break;
                            }

                        case 2: {
                                this.idling = false;
                                // The build must come before the assignment, because it replaces
                                // actionDualRotate with a new object.
                                buildActionDualRotate();
                                this.currentAction = actionDualRotate;
                                actionTimer.reset();
                                // Dual rotate gets a random 90 to 100 counts, the only attack
                                // whose length is random.
                                actionTimer.Interval = XNACS1Lib.XNACS1Base.RandomInt(90, 100);
                                break;
                            }

                        case 3: {
                                this.idling = false;
                                buildActionChargeFromLeft();
                                this.currentAction = actionChargeFromLeft;
                                actionTimer.reset();
                                // Both charges get a fixed 80 counts.
                                actionTimer.Interval = 80;
                                break;
                            }

                        case 4: {
                                this.idling = false;
                                buildActionPetalRain();
                                this.currentAction = actionPetalRain;
                                actionTimer.reset();
                                // Petal rain gets a fixed 85 counts.
                                actionTimer.Interval = 85;
                                break;
                            }

                        case 5: {
                                this.idling = false;
                                buildActionChargeFromRight();
                                this.currentAction = actionChargeFromRight;
                                actionTimer.reset();
                                actionTimer.Interval = 80;
                                break;
                            }

                        case 6: {
                                this.idling = false;
                                buildActionOmniShot();
                                this.currentAction = actionOmniShot;
                                actionTimer.reset();
                                // Omni shot gets 100 counts, the longest fixed length.
                                actionTimer.Interval = 100;
                                break;
                            }
                    }
                }
            }

            // The action receives the bullet type, circle, texture, pattern hash, target and enemy
            // bullet list. The circle, texture, hash and list are passed by reference, and
            // playerBulletList is not passed on.
            currentAction.update(this.BulletType, ref boundingCircle, ref texture, ref attackPatternHash, target, ref enemyBulletList);
            // This runs after the action so the texture follows the circle's new center, shifted
            // by the 0.2 offset.
            this.texture.Center = this.boundingCircle.Center + this.boundingCircleOffset;
        }

        public override Enemy create() {
            // Each spawn gets a new instance with its own timer, HP bar, idle list and attack
            // fields.
            return new Enemy8();
        }
    }
}

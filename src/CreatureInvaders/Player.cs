/*
 * Drives the player each frame. The left stick moves the player, with trigger modifiers for slow
 * and fast movement. The right stick fires a spread of pooled darts whose shape grows with level.
 * The level rises when the experience bar fills, and enemy bullets are tested for grazes and hits.
 * Four HUD bars (hp, experience, bomb, graze) sit below a portrait in the captured window, each
 * placed one unit under the previous one's center. Grazing fills the graze bar, which speeds up
 * bomb gain, and taking a hit empties it.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders {
    class Player : Character{
        XNACS1Rectangle portrait;
        /// <summary>
        /// This class only allocates 40 slots and zeroes the count; both are reachable through
        /// properties.
        /// </summary>
        XNACS1Rectangle[] captureList;
        int capturedCounter;
        int experience;
        StatusBar experienceBar;
        /// <summary>
        /// Holds the experience threshold for each level after the first. expToNextLevel walks this
        /// list, and its Value becomes the experience bar's Total.
        /// </summary>
        LinkedList<int> experienceLevels;
        LinkedListNode<int> expToNextLevel;
        int level;

        /// <summary>
        /// Cycles 2, 1, 0 and wraps while firing, so one cue plays on 2, another on 1 and none on
        /// 0, repeating every three frames.
        /// </summary>
        int shootSFTimer;

        StatusBar bombBar;
        StatusBar grazeBar;
        /// <summary>
        /// This is the largest extra bomb gain per frame, reached when the graze bar is full.
        /// </summary>
        int grazeMultiplierMax;
        public Player(XNACS1Rectangle capturedWindow) {
            // Set up for the default status
            Vector2 center = (XNACS1Base.World.WorldMin + XNACS1Base.World.WorldMax) / 2;
            // The player starts horizontally centered, 2 units above the bottom.
            boundingCircle.Center = new Vector2(center.X, 2f);
            boundingCircle.Radius = 0.4f;
            texture.Center = boundingCircle.Center;
            texture.Width = 2f;
            texture.Height = 2f;
            texture.Texture = "player1";

            // The sprite is drawn 0.5 above the hit circle, so the circle sits below the sprite's
            // center; update re-applies this offset after every move.
            this.boundingCircleOffset = new Vector2(0, 0.5f);

            // The portrait and bars share an X of half the captured window's width. The portrait
            // sits 10 below the window's top and the hp bar 20 below it.
            portrait = new XNACS1Rectangle(new Vector2(
                (capturedWindow.MaxBound.X - capturedWindow.MinBound.X) / 2, capturedWindow.MaxBound.Y - 10),
                7, 15, "trainer");

            hp = new StatusBar(new XNACS1Rectangle(new Vector2(
                (capturedWindow.MaxBound.X - capturedWindow.MinBound.X) / 2, capturedWindow.MaxBound.Y - 20),
                10, 1), 100, Color.Red, Color.YellowGreen);

            captureList = new XNACS1Rectangle[40];
            capturedCounter = 0;
            experience = 0;
            experienceLevels = new LinkedList<int>();
            experienceLevels.AddFirst(1000); //lvl 2
            experienceLevels.AddLast(3000);
            experienceLevels.AddLast(5000);
            experienceLevels.AddLast(7000);
            experienceLevels.AddLast(9000);
            experienceLevels.AddLast(12000); //lvl 7

            expToNextLevel = experienceLevels.First;
            experienceBar = new StatusBar(
                new XNACS1Rectangle(new Vector2(
                (capturedWindow.MaxBound.X - capturedWindow.MinBound.X) / 2, hp.BarTotal.Center.Y - 1), 10, 0.5f),
                expToNextLevel.Value, Color.Gray, Color.Yellow);
            // The experience bar starts empty against the first threshold of 1000.
            experienceBar.Remaining = 0;

            level = 1;

            shootSFTimer = 2;

            bombBar = new StatusBar(
                new XNACS1Rectangle(new Vector2(
                (capturedWindow.MaxBound.X - capturedWindow.MinBound.X) / 2, experienceBar.BarTotal.Center.Y - 1), 10, 0.5f),
                600, Color.Gray, Color.Purple);

            grazeBar = new StatusBar(
                new XNACS1Rectangle(new Vector2(
                (capturedWindow.MaxBound.X - capturedWindow.MinBound.X) / 2, bombBar.BarTotal.Center.Y - 1), 10, 0.5f),
                200, Color.Gray, Color.Blue);
            // The graze bar starts empty with a total of 200.
            grazeBar.Remaining = 0;
            grazeMultiplierMax = 3;
        }

        public void update(
            ref List<Bullet> tempRemoveList,
            ref List<Enemy> enemyList,
            ref List<Enemy> removeEnemyTempList,
            ref List<Bullet> enemyBulletList,
            ref XNACS1Rectangle capturedWindow,
            ref List<Bullet> playerBulletList,
            bool godMode,
            float modeMultiplier) {

            //Power Instruction:
            if (XNACS1Base.GamePad.Triggers.Left > 0) {
                // The left trigger halves the stick step and shows the hit circle in red and
                // white. The right trigger doubles the step and leaves the circle colors as they
                // were. With neither trigger, the step is the raw stick value and the circle is
                // hidden.
                center = XNACS1Base.GamePad.ThumbSticks.Left * 0.5f;
                boundingCircle.CenterColor = Color.Red;
                boundingCircle.OutsideColor = Color.White;
            }else if(XNACS1Base.GamePad.Triggers.Right > 0) {
                center = XNACS1Base.GamePad.ThumbSticks.Left * 2;
            } else {
                center = XNACS1Base.GamePad.ThumbSticks.Left;
                boundingCircle.CenterColor = Color.Transparent;
                boundingCircle.OutsideColor = Color.Transparent;
            }

            // Move the player.
            boundingCircle.Center += center;
            // Clamping happens before the sprite is re-centered, so the sprite follows the clamped
            // position.
            clampToPlayWindow();

            texture.Center = boundingCircle.Center + this.boundingCircleOffset;

            // A shot fires on every frame the right stick is off center, with no cooldown.
            if(XNACS1Base.GamePad.ThumbSticks.Right.X !=0 || XNACS1Base.GamePad.ThumbSticks.Right.Y != 0) {
                Vector2 p = XNACS1Base.GamePad.ThumbSticks.Right;
                double angle;
                // This is the aim rotated a quarter turn clockwise. Aiming up (0, 1) gives (1, 0),
                // so offset bullets spawn beside the firing line, one on each side.
                Vector2 shiftDir = new Vector2(XNACS1Base.GamePad.ThumbSticks.Right.Y, XNACS1Base.GamePad.ThumbSticks.Right.X * -1);

                if(shootSFTimer == 2) {
                    XNACS1Base.PlayACue("turret-1");
                }
                if(shootSFTimer == 1) {
                    XNACS1Base.PlayACue("wlkrsht2");
                }
                shootSFTimer--;
                if (shootSFTimer < 0) {
                    shootSFTimer = 2;
                }

                // Level picks the spread. Level 1 fires one dart, and level 2 fires two at ±0.025
                // rad. Level 3 adds a center dart to ±0.04, and level 4 fires two parallel darts
                // shifted sideways. Level 5 doubles level 2 onto both sides, and level 6 or higher
                // does the same with level 3. Each dart goes into playerBulletList, and both its
                // texture and its circle are added to the visible set.
                switch (this.level) {
                    case 1:
                        Bullet bsingle = getPlayerBullet(XNACS1Base.GamePad.ThumbSticks.Right, Vector2.Zero);
                        playerBulletList.Add(bsingle);
                        CreatureGame.VisibleSet.AddToSet(bsingle.Texture);
                        CreatureGame.VisibleSet.AddToSet(bsingle.BoundingCircle);
                        break;
                    case 2:
                        angle = Math.Atan2(XNACS1Base.GamePad.ThumbSticks.Right.Y, XNACS1Base.GamePad.ThumbSticks.Right.X);
                        Bullet bleft = getPlayerBullet(new Vector2((float)Math.Cos(angle + 0.025), (float)Math.Sin(angle + 0.025)), Vector2.Zero);
                        Bullet bright = getPlayerBullet(new Vector2((float)Math.Cos(angle - 0.025), (float)Math.Sin(angle - 0.025)), Vector2.Zero);
                        playerBulletList.Add(bleft);
                        playerBulletList.Add(bright);
                        CreatureGame.VisibleSet.AddToSet(bleft.Texture);
                        CreatureGame.VisibleSet.AddToSet(bleft.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bright.Texture);
                        CreatureGame.VisibleSet.AddToSet(bright.BoundingCircle);
                        break;
                    case 3:
                        angle = Math.Atan2(XNACS1Base.GamePad.ThumbSticks.Right.Y, XNACS1Base.GamePad.ThumbSticks.Right.X);
                        Bullet bleft2 = getPlayerBullet(new Vector2((float)Math.Cos(angle + 0.04), (float)Math.Sin(angle + 0.04)), Vector2.Zero);
                        Bullet bcenter = getPlayerBullet(XNACS1Base.GamePad.ThumbSticks.Right, Vector2.Zero);
                        Bullet bright2 = getPlayerBullet(new Vector2((float)Math.Cos(angle - 0.04), (float)Math.Sin(angle - 0.04)), Vector2.Zero);
                        playerBulletList.Add(bleft2);
                        playerBulletList.Add(bcenter);
                        playerBulletList.Add(bright2);
                        CreatureGame.VisibleSet.AddToSet(bleft2.Texture);
                        CreatureGame.VisibleSet.AddToSet(bleft2.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bcenter.Texture);
                        CreatureGame.VisibleSet.AddToSet(bcenter.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bright2.Texture);
                        CreatureGame.VisibleSet.AddToSet(bright2.BoundingCircle);
                        break;
                    case 4:
                        Bullet bcenterup = getPlayerBullet(XNACS1Base.GamePad.ThumbSticks.Right, shiftDir);
                        Bullet bcenterdown = getPlayerBullet(XNACS1Base.GamePad.ThumbSticks.Right, -shiftDir);
                        playerBulletList.Add(bcenterup);
                        playerBulletList.Add(bcenterdown);
                        CreatureGame.VisibleSet.AddToSet(bcenterup.Texture);
                        CreatureGame.VisibleSet.AddToSet(bcenterup.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bcenterdown.Texture);
                        CreatureGame.VisibleSet.AddToSet(bcenterdown.BoundingCircle);
                        break;
                    case 5:
                        angle = Math.Atan2(XNACS1Base.GamePad.ThumbSticks.Right.Y, XNACS1Base.GamePad.ThumbSticks.Right.X);
                        Bullet bleftup = getPlayerBullet(new Vector2((float)Math.Cos(angle + 0.025), (float)Math.Sin(angle + 0.025)), shiftDir);
                        Bullet brightup = getPlayerBullet(new Vector2((float)Math.Cos(angle - 0.025), (float)Math.Sin(angle - 0.025)), shiftDir);
                        Bullet bleftdown = getPlayerBullet(new Vector2((float)Math.Cos(angle + 0.025), (float)Math.Sin(angle + 0.025)), -shiftDir);
                        Bullet brightdown = getPlayerBullet(new Vector2((float)Math.Cos(angle - 0.025), (float)Math.Sin(angle - 0.025)), -shiftDir);
                        playerBulletList.Add(bleftup);
                        playerBulletList.Add(brightup);
                        playerBulletList.Add(bleftdown);
                        playerBulletList.Add(brightdown);
                        CreatureGame.VisibleSet.AddToSet(bleftup.Texture);
                        CreatureGame.VisibleSet.AddToSet(bleftup.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(brightup.Texture);
                        CreatureGame.VisibleSet.AddToSet(brightup.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bleftdown.Texture);
                        CreatureGame.VisibleSet.AddToSet(bleftdown.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(brightdown.Texture);
                        CreatureGame.VisibleSet.AddToSet(brightdown.BoundingCircle);
                        break;
                    case 6:default:
                        angle = Math.Atan2(XNACS1Base.GamePad.ThumbSticks.Right.Y, XNACS1Base.GamePad.ThumbSticks.Right.X);
                        Bullet bleftup2 = getPlayerBullet(new Vector2((float)Math.Cos(angle + 0.04), (float)Math.Sin(angle + 0.04)), shiftDir);
                        Bullet bcenterup2 = getPlayerBullet(XNACS1Base.GamePad.ThumbSticks.Right, shiftDir);
                        Bullet brightup2 = getPlayerBullet(new Vector2((float)Math.Cos(angle - 0.04), (float)Math.Sin(angle - 0.04)), shiftDir);
                        Bullet bleftdown2 = getPlayerBullet(new Vector2((float)Math.Cos(angle + 0.04), (float)Math.Sin(angle + 0.04)), -shiftDir);
                        Bullet bcenterdown2 = getPlayerBullet(XNACS1Base.GamePad.ThumbSticks.Right, -shiftDir);
                        Bullet brightdown2 = getPlayerBullet(new Vector2((float)Math.Cos(angle - 0.04), (float)Math.Sin(angle - 0.04)), -shiftDir);
                        playerBulletList.Add(bleftup2);
                        playerBulletList.Add(bcenterup2);
                        playerBulletList.Add(brightup2);
                        playerBulletList.Add(bleftdown2);
                        playerBulletList.Add(bcenterdown2);
                        playerBulletList.Add(brightdown2);
                        CreatureGame.VisibleSet.AddToSet(bleftup2.Texture);
                        CreatureGame.VisibleSet.AddToSet(bleftup2.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bcenterup2.Texture);
                        CreatureGame.VisibleSet.AddToSet(bcenterup2.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(brightup2.Texture);
                        CreatureGame.VisibleSet.AddToSet(brightup2.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bleftdown2.Texture);
                        CreatureGame.VisibleSet.AddToSet(bleftdown2.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(bcenterdown2.Texture);
                        CreatureGame.VisibleSet.AddToSet(bcenterdown2.BoundingCircle);
                        CreatureGame.VisibleSet.AddToSet(brightdown2.Texture);
                        CreatureGame.VisibleSet.AddToSet(brightdown2.BoundingCircle);
                        break;
                }
            }

            //Higher level based on experience
            if(experienceBar.Remaining >= experienceBar.Total && expToNextLevel.Next != null) {
                XNACS1Base.PlayACue("PowerUp");
                expToNextLevel = expToNextLevel.Next;
                // Overflow carries over. For example, 1200 of 1000 leaves 200 toward the new total
                // of 3000.
                experienceBar.Remaining -= experienceBar.Total;
                experienceBar.Total = expToNextLevel.Value;
                experienceBar.alignRemaining();
                level++;
                // Each level-up adds 50 to max hp and fully heals.
                this.hp.Total += 50;
                this.hp.Remaining = this.hp.Total;
            }

            foreach(Bullet b in enemyBulletList) {
                // A bullet within 4 units grazes, and its Grazed flag makes it count only once.
                if((b.Center - boundingCircle.Center).Length() <= 4 && !b.Grazed) {
                    b.Grazed = true;
                    grazeBar.Remaining+=1;
                }
                // In godMode, a hit leaves graze and hp untouched. Otherwise the graze bar resets,
                // and hp drops by Power times modeMultiplier. With Power 5 and multiplier 2, hp
                // goes from 100/100 to 90, and the bar width is set to 90% of the total width.
                if (boundingCircle.Collided(b.BoundingCircle)) {
                    if (!godMode) {
                        grazeBar.Remaining = 0;
                        hp.Remaining -= b.Power*modeMultiplier;
                        hp.BarRemaining.Width = hp.BarTotal.Width * (hp.Remaining / hp.Total);
                    }
                    if (hp.Remaining <= 0) {
                        hp.Remaining = 0;
                    }
                }
            }
            // The filled part is re-anchored to the frame's lower-left corner, so it shrinks from
            // the right.
            hp.BarRemaining.LowerLeft = hp.BarTotal.LowerLeft;

            // The bomb bar gains at least 1 per frame. An empty graze bar adds nothing extra, and
            // a graze bar exactly at its total adds grazeMultiplierMax, for 4 per frame. Neither
            // bar is capped here.
            bombBar.Remaining += 1 + (int)((grazeBar.Remaining / grazeBar.Total) * grazeMultiplierMax);
            bombBar.BarRemaining.LowerLeft = bombBar.BarTotal.LowerLeft;

            // Purple marks a full bomb bar, and orange marks one still charging.
            if(bombBar.Remaining >= bombBar.Total) {
                bombBar.BarRemaining.OutsideColor = Color.Purple;
                bombBar.BarRemaining.CenterColor = Color.Purple;
            } else {
                bombBar.BarRemaining.OutsideColor = Color.Orange;
                bombBar.BarRemaining.CenterColor = Color.Orange;
            }

            grazeBar.BarRemaining.LowerLeft = grazeBar.BarTotal.LowerLeft;
            // The graze bar likewise shows blue when full and orange otherwise.
            if (grazeBar.Remaining >= grazeBar.Total) {
                grazeBar.BarRemaining.OutsideColor = Color.Blue;
                grazeBar.BarRemaining.CenterColor = Color.Blue;
            } else {
                grazeBar.BarRemaining.OutsideColor = Color.Orange;
                grazeBar.BarRemaining.CenterColor = Color.Orange;
            }
        }

        /// <summary>
        /// Takes an item from the shared bullet pool and sets every field the shot uses. It places
        /// the dart at the sprite center plus offset, with radius 0.4 and speed 3, and heads it
        /// along direction. It also clears Hit, sets power to 1 and uses the dart texture at 1.3
        /// square.
        /// </summary>
        private Bullet getPlayerBullet(Vector2 direction, Vector2 offset) {
            Bullet b = CreatureGame.BulletPool.GetItem();
            b.BoundingCircle.Center = texture.Center + offset;
            b.BoundingCircle.Radius = 0.4f;
            b.BoundingCircle.VelocityDirection = direction;
            b.BoundingCircle.Speed = 3;
            b.BoundingCircle.ShouldTravel = true;

            b.Hit = false;

            b.Offset = Vector2.Zero;
            // The straight behavior gets the same direction as the circle, with zero for the first
            // two arguments and the speed 3 for the next two.
            b.Behavior = new MovementBehaviorStraight(0, 0, b.BoundingCircle.Speed, b.BoundingCircle.Speed, direction);

            b.Power = 1;

            b.Texture.Center = b.BoundingCircle.Center;
            b.Texture.Width = 1.3f;
            b.Texture.Height = b.Texture.Width;
            b.Texture.Texture = "dart";

            return b;
        }

        /// <summary>
        /// This field is separate from experienceBar.Remaining; the level-up check reads only the
        /// bar.
        /// </summary>
        public int Experience {
            get {
                return experience;
            }

            set {
                experience = value;
            }
        }

        public StatusBar ExperienceBar {
            get {
                return experienceBar;
            }
        }

        public int CapturedCounter
        {
            get
            {
                return capturedCounter;
            }

            set
            {
                capturedCounter = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole array, and nothing here adjusts CapturedCounter to match.
        /// </summary>
        public XNACS1Rectangle[] CaptureList
        {
            get
            {
                return captureList;
            }

            set
            {
                captureList = value;
            }
        }

        /// <summary>
        /// This class only fills the bomb bar and recolors it; outside code can reach the bar
        /// through this property.
        /// </summary>
        public StatusBar BombBar {
            get {
                return bombBar;
            }
        }

        public StatusBar GrazeBar {
            get {
                return grazeBar;
            }
        }

        /// <summary>
        /// This value is fixed at 3 by the constructor and has no setter.
        /// </summary>
        public int GrazeMultiplierMax {
            get {
                return grazeMultiplierMax;
            }
        }
    }
}

/*
 * Holds one projectile as a texture for drawing and a bounding circle for movement and hits, both
 * of which come from GameObject. Assigning Type calls SetType, which takes size, texture name, hit
 * radius and power from a fixed table and puts both shapes back on origin. Each frame, update lets
 * the attached behavior move the circle. While the bullet has not hit, it then turns the texture
 * to face the travel direction. Last, it places the texture ahead of the circle along that
 * direction. Hit, Grazed and Power are plain values that other code reads and writes.
 */
using System;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace CreatureInvaders
{
    class Bullet : GameObject
    {
        protected float power; //attack power
        /// <summary>
        /// Once set, update stops turning the texture, so a bullet that has hit keeps its last
        /// angle.
        /// </summary>
        protected bool hit; //bullet has hit / missed
        /// <summary>
        /// Only stored here; it has no effect inside this class.
        /// </summary>
        protected bool grazed;

        protected BulletType bulletType;

        public Bullet()
        {

        }

        /// <summary>
        /// Each case sets width, texture name, radius and power. A type with no case leaves all
        /// four as they were.
        /// </summary>
        void SetType(BulletType type)
        {
            switch (type)
            {
                case BulletType.SteelBall:
                    texture.Width = 1.5f;
                    texture.Texture = "enemy0attack";
                    boundingCircle.Radius = .2f;
                    power = 2;
                    break;
                case BulletType.Feather:
                    texture.Width = 1.5f;
                    texture.Texture = "enemy7attack";
                    boundingCircle.Radius = .3f;
                    power = 6;
                    break;
                case BulletType.Fireball:
                    texture.Width = 1.3f;
                    texture.Texture = "enemy2attack";
                    boundingCircle.Radius = .3f;
                    power = 4.6f;
                    break;
                case BulletType.Hailstone:
                    texture.Width = 1.5f;
                    texture.Texture = "enemy5attack";
                    boundingCircle.Radius = .35f;
                    power = 8;
                    break;
                case BulletType.Leaf:
                    texture.Width = 1.5f;
                    texture.Texture = "enemy1attack";
                    boundingCircle.Radius = .3f;
                    power = 4.1f;
                    break;
                case BulletType.Spider:
                    texture.Width = 1.3f;
                    texture.Texture = "enemy4attack";
                    boundingCircle.Radius = .3f;
                    power = 5.3f;
                    break;
                case BulletType.WaterBlade:
                    texture.Width = 3;
                    texture.Texture = "enemy8attack";
                    boundingCircle.Radius = 1f;
                    power = 4.5f;
                    break;
                case BulletType.WaterDrop:
                    texture.Width = 1.5f;
                    texture.Texture = "enemy3attack";
                    boundingCircle.Radius = .3f;
                    power = 3.5f;
                    break;
                case BulletType.Flower:
                    texture.Width = 3;
                    texture.Texture = "enemy9attack";
                    boundingCircle.Radius = 1f;
                    power = 5f;
                    break;
                case BulletType.Stinger:
                    texture.Width = 1.5f;
                    texture.Texture = "enemy10attack";
                    boundingCircle.Radius = .3f;
                    power = 2.5f;
                    break;
                case BulletType.SoccerBall:
                    texture.Width = 1.7f;
                    texture.Texture = "enemy11attack";
                    boundingCircle.Radius = .7f;
                    power = 5f;
                    break;
            }

            // Height copies width, so every bullet texture is square.
            texture.Height = texture.Width;
            // Both shapes are put back on origin, so assigning Type also moves the bullet. Set
            // Type first and then place the bullet.
            texture.Center = origin;
            boundingCircle.Center = origin;
        }
        //Updates bullet
        public void update()
        {
            // The behavior moves the circle first, so the angle and texture placement below use
            // this frame's velocity.
            behavior.update(ref boundingCircle);
            if (!hit)
            {
                // Atan2 gives radians counterclockwise from +X, and 180/π turns that into degrees.
                // For example, a direction of (0, -1) gives -90.
                texture.RotateAngle = (float)(Math.Atan2(boundingCircle.VelocityDirection.Y, boundingCircle.VelocityDirection.X) * 180 / (Math.PI));
            }

            //Center of bullet (with original texture set up) = 
            //center of bounding circle + (bounding circle origin's distance from center of bounding circle * general velocity direction)
            //i.e. center of bullet moves with respect to movement effected by said movement effects
            texture.Center =
                boundingCircle.Center + boundingCircleOffset.Length() * boundingCircle.VelocityDirection;
        }

        /***************/
        /*GET/SET*/
        /**********/
        public Vector2 Center
        {
            get { return texture.Center; }
            // Setting Center moves only the texture. The next update puts the texture back
            // relative to the bounding circle.
            set { texture.Center = value; }
        }
        public bool Hit
        {
            get { return hit; }
            set { hit = value; }
        }
        public float Power
        {
            get { return power; }
            // A value set here replaces the table value until Type is assigned again, which
            // restores the table power.
            set { power = value; }
        }
        public BulletType Type
        {
            get { return bulletType; }
            set
            {
                // The field is stored before SetType runs, but SetType never reads it.
                bulletType = value;
                SetType(value);
            }
        }
        public bool Grazed
        {
            get { return grazed; }
            set { grazed = value; }
        }
    }
}

/*
 * Common base for on-screen objects, pairing a library rectangle used as the visible texture with
 * an invisible circle that carries position, motion and collision. The setters for origin,
 * velocity direction, speed and travel write through to the circle, so the circle holds the live
 * values and the fields keep copies for reading back. HandleCollision pushes two overlapping
 * circles apart, and Show and Hide add or remove both shapes from the game's visible set.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace testShooterv1
{
    class GameObject
    {
        protected MovementBehavior behavior;
        protected XNACS1Lib.XNACS1Rectangle texture;
        protected XNACS1Lib.XNACS1Circle boundingCircle;
        protected Vector2 center;
        protected Vector2 pullVector;
        protected Vector2 velocityDirection;
        protected Vector2 origin;
        /// <summary>
        /// Added to the circle's centre to place the texture; Enemy.update applies it every frame.
        /// </summary>
        protected Vector2 boundingCircleOffset;
        protected float mass;
        protected float speed;
        protected float pullStrength;
        protected bool shouldTravel;

        public GameObject()
        {
            texture = new XNACS1Rectangle();

            boundingCircle = new XNACS1Circle();
            boundingCircleOffset = Vector2.Zero;
            // Both colours are transparent, so the circle takes part in motion and collision
            // without being seen.
            boundingCircle.CenterColor = Color.TransparentWhite;
            boundingCircle.OutsideColor = Color.TransparentWhite;
            origin = Vector2.Zero;

            
        }

        public XNACS1Rectangle Texture
        {
            get { return texture; }
        }

        public XNACS1Circle BoundingCircle
        {
            get { return boundingCircle; }
        }

        public Vector2 Offset
        {
            get { return boundingCircleOffset; }
            set { boundingCircleOffset = value; }
        }

        public float Mass
        {
            get { return mass; }
            set { mass = value; }
        }

        public void HandleCollision(GameObject c2)
        {
            //get normal and relative velocity
            Vector2 normal = c2.boundingCircle.Center - boundingCircle.Center;
            // The normal becomes the unit vector from this circle to c2, and Depth is how far the
            // two circles overlap along it.
            float distance = normal.Length();

            float Depth = c2.boundingCircle.Radius + boundingCircle.Radius - distance;

            normal /= distance;

            // Each object moves half the overlap away from the other, with c2 moving along +normal
            // and this one along −normal. For example, radii 1 and 1 at distance 1.5 give Depth
            // 0.5, so each centre moves 0.25 and the circles end exactly touching at distance 2.
            if(Depth > 0)
            {
                Depth *= 0.5f;
                c2.boundingCircle.Center -= Depth * -normal;
                boundingCircle.Center -= Depth * normal;

            }

            Vector2 tangent = new Vector2(normal.Y, -normal.X);
            float dpTanO1 = Vector2.Dot(boundingCircle.Velocity, tangent);
            float dpTanO2 = Vector2.Dot(c2.boundingCircle.Velocity, tangent);

            float dpNormO1 = Vector2.Dot(boundingCircle.Velocity, normal);
            float dpNormO2 = Vector2.Dot(c2.boundingCircle.Velocity, normal);

            float m1 = (2.0f * c2.Mass * dpNormO2 + dpNormO1 * (Mass - c2.Mass)) / (Mass + c2.Mass);
            float m2 = (2.0f * Mass * dpNormO1 - dpNormO2 * (Mass - c2.Mass)) / (Mass + c2.Mass);

        }


        public Vector2 Origin
        {
            get { return origin; }
            // Setting Origin also moves the circle there at once; the getter returns the stored
            // value, not the circle's current centre.
            set
            {
                origin = value;
                boundingCircle.Center = origin;
            }
        }

        //Velocity Direction will make itself into a unit vector
        public Vector2 VelocityDirection
        {
            // Returns the value last assigned, not one read back from the circle.
            get { return velocityDirection; }
            set
            {
                velocityDirection = value;
                boundingCircle.VelocityDirection = value;
            }
        }

        public float Speed
        {
            get { return speed; }
            set
            {
                speed = value;
                boundingCircle.Speed = value;
            }
        }

        public bool ShouldTravel
        {
            get { return shouldTravel; }
            set
            {
                shouldTravel = value;
                boundingCircle.ShouldTravel = value;
            }
        }

        public MovementBehavior Behavior
        {
            get { return behavior; }
            set { behavior = value; }
        }

        public Vector2 PullVector
        {
            get { return pullVector; }
            set { pullVector = value; }
        }

        public float PullStrength
        {
            get { return pullStrength; }
            set { pullStrength = value; }
        }

        /// <summary>
        /// Adds both shapes, including the transparent circle, to CreatureGame.VisibleSet; Hide
        /// removes the same two.
        /// </summary>
        public void Show()
        {
            CreatureGame.VisibleSet.AddToSet(texture);
            CreatureGame.VisibleSet.AddToSet(boundingCircle);
        }

        public void Hide()
        {
            CreatureGame.VisibleSet.RemoveFromSet(texture);
            CreatureGame.VisibleSet.RemoveFromSet(boundingCircle);
        }

    }
}

using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CreatureInvaders
{
    /// <summary>
    /// Base for anything drawn with a texture rectangle and collided with a bounding circle. The
    /// circle carries position and motion, and the texture is placed from it.
    /// </summary>
    class GameObject
    {
        protected MovementBehavior behavior;
        protected XNACS1Rectangle texture; //rectangle to draw for the character
        protected XNACS1Circle boundingCircle; //circle to track shape for collision
        protected Vector2 center;
        protected Vector2 pullVector;
        protected Vector2 velocityDirection;
        protected Vector2 origin; //beginning location of Character when created.
        protected Vector2 boundingCircleOffset; //if both circle and texture are at different locations, use that
        protected float mass;
        protected float speed;
        protected float pullStrength;
        protected bool shouldTravel; //circle is moving?

        public GameObject()
        {
            texture = new XNACS1Rectangle();
            // Both shapes leave the auto-draw set so that only Show and Hide decide visibility
            // through CreatureGame.VisibleSet.
            texture.RemoveFromAutoDrawSet();

            boundingCircle = new XNACS1Circle();
            // The circle is kept transparent so it can stay in the visible set without being seen.
            boundingCircle.CenterColor = Color.Transparent;
            boundingCircle.OutsideColor = Color.Transparent;
            boundingCircle.RemoveFromAutoDrawSet();

            boundingCircleOffset = Vector2.Zero;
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

        /// <summary>
        /// Pushes overlapping circles apart by half the overlap each. The bounced normal velocities
        /// are computed here but never written back to either circle.
        /// </summary>
        public void HandleCollision(GameObject c2)
        {
            // Get the direction of the collision.
            Vector2 n = c2.boundingCircle.Center - boundingCircle.Center;

            // Find the length of the direction.
            float length = n.Length();

            // Seperates the two circles in a realistic physics way by moving them away
            //from each other by depth of collision.
            float depth = c2.boundingCircle.Radius + boundingCircle.Radius - length;
            // When both centers coincide, length is zero and n stays zero, so the separation
            // below moves neither circle.
            if (length > 0)
                n /= length;
            if (depth > 0)
            {
                // Each circle moves half the overlap. For radii 2 and 2 at distance 3, the depth
                // is 1 and each circle shifts 0.5 apart.
                depth *= 0.5f;
                c2.boundingCircle.Center -= depth * -n;
                boundingCircle.Center -= depth * n;
            }

            // Gets the vector that is perpendicular to the direction of the collision.
            Vector2 t = new Vector2(n.Y, -n.X);
            // Calculate the tanget velocity for each character.
            float v1t = Vector2.Dot(boundingCircle.Velocity, t);
            float v2t = Vector2.Dot(c2.boundingCircle.Velocity, t);
            // Calculate the normal velocity for each character
            float v1n = Vector2.Dot(boundingCircle.Velocity, n);
            float v2n = Vector2.Dot(c2.boundingCircle.Velocity, n);
            // Calculates the normal velocity after the bounce.
            float new_v1n = (2 * c2.Mass * v2n + v1n * (Mass - c2.Mass)) / (Mass + c2.Mass);
            float new_v2n = (2 * Mass * v1n - v2n * (Mass - c2.Mass)) / (Mass + c2.Mass);
        }

        public Vector2 Origin
        {
            get { return origin; }
            set
            {
                origin = value;
                // Setting Origin also moves the circle, which puts the object back at its spawn
                // point.
                boundingCircle.Center = origin;
            }
        }

        public Vector2 VelocityDirection
        {
            get { return velocityDirection; }
            set
            {
                velocityDirection = value;
                // VelocityDirection, Speed and ShouldTravel mirror their values onto the circle,
                // because the circle is what actually moves.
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

        public virtual void Show()
        {
            CreatureGame.VisibleSet.AddToSet(texture);
            CreatureGame.VisibleSet.AddToSet(boundingCircle);
        }
        public virtual void Hide()
        {
            CreatureGame.VisibleSet.RemoveFromSet(texture);
            CreatureGame.VisibleSet.RemoveFromSet(boundingCircle);
        }
    };
}

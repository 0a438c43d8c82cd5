// Stands in for XNACS1Lib: a disc that can travel and tell whether it overlaps another.
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public class XNACS1Circle : XNACS1Primitive
    {
        public XNACS1Circle()
        {
            Radius = 1;
        }

        internal override Vector2 Size
        {
            get { return new Vector2(Radius * 2); }
        }

        public float Radius { get; set; }
        public Vector2 VelocityDirection { get; set; }
        public float Speed { get; set; }
        /// <summary>While drawn and the world runs, the circle moves by Velocity each frame.</summary>
        public bool ShouldTravel { get; set; }

        /// <summary>The unit direction times Speed; a zero direction gives no motion.</summary>
        public Vector2 Velocity
        {
            get
            {
                if (VelocityDirection == Vector2.Zero)
                    return Vector2.Zero;
                return Vector2.Normalize(VelocityDirection) * Speed;
            }
        }

        public bool Collided(XNACS1Circle other)
        {
            return (Center - other.Center).Length() < Radius + other.Radius;
        }
    }
}

// Stands in for XNACS1Lib: an axis-aligned box, drawn with its art or filled in its colour.
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public class XNACS1Rectangle : XNACS1Primitive
    {
        public XNACS1Rectangle() : this(Vector2.Zero, 1, 1) { }

        public XNACS1Rectangle(Vector2 center, float width, float height) : this(center, width, height, "") { }

        public XNACS1Rectangle(Vector2 center, float width, float height, string texture)
        {
            Center = center;
            Width = width;
            Height = height;
            Texture = texture;
        }

        internal override Vector2 Size
        {
            get { return new Vector2(Width, Height); }
        }

        public float Width { get; set; }
        public float Height { get; set; }

        public Vector2 MinBound
        {
            get { return Center - Size / 2; }
        }
        public Vector2 MaxBound
        {
            get { return Center + Size / 2; }
        }
        /// <summary>Setting it moves the box and keeps its size.</summary>
        public Vector2 LowerLeft
        {
            get { return MinBound; }
            set { Center = value + Size / 2; }
        }
    }
}

// Stands in for XNACS1Lib: the world's coordinates (Y up) and its pause flag.
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public class XNACS1World
    {
        readonly float aspect; // window width over height

        internal XNACS1World(float aspect)
        {
            this.aspect = aspect;
        }

        public Vector2 WorldMin { get; private set; }
        public Vector2 WorldMax { get; private set; }
        public Vector2 WorldDimension
        {
            get { return WorldMax - WorldMin; }
        }
        public bool Paused { get; set; }

        /// <summary>The height follows the window's shape: width 100 on 800x600 gives 75.</summary>
        public void SetWorldCoordinate(Vector2 lowerLeft, float width)
        {
            WorldMin = lowerLeft;
            WorldMax = lowerLeft + new Vector2(width, width / aspect);
        }
    }
}

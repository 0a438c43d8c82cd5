/*
 * Shows captured enemies as labelled icons in a panel along the right edge that spans the full
 * world height, with a per-type capture count on each icon.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace CreatureInvaders
{
    class CaptureWindow
    {
        private XNACS1Rectangle rect;
        private const int padding = 5;

        /// <summary>
        /// Capture tally indexed by EnemyType; the value after incrementing becomes the icon's
        /// label.
        /// </summary>
        private int[] creatureCount = new int[11];

        public CaptureWindow()
        {
            rect = new XNACS1Rectangle(new Vector2(XNACS1Base.World.WorldMax.X - 10, (XNACS1Base.World.WorldMax.Y - XNACS1Base.World.WorldMin.Y) / 2),
                20, (XNACS1Base.World.WorldMax.Y - XNACS1Base.World.WorldMin.Y), "panel");
        }

        public void AddCreature(Enemy creature)
        {
            int column;

            // Type picks the grid cell: row is type mod 3, and column is type div 3 capped at 3.
            // So type 5 lands in row 2, column 1, at MinBound.X + 4 + 2.45 on the 20-wide panel.
            int row = (creature.EnemyType) % 3;
            
            if (creature.EnemyType <= 2)
                column = 0;
            else if (creature.EnemyType <= 5)
                column = 1;
            else if (creature.EnemyType <= 8)
                column = 2;
            else
                column = 3;

                
            
            creature.Texture.Center = new Vector2(Rect.MinBound.X + ((Rect.MaxBound.X - Rect.MinBound.X) / 5) * column + 2.45f, 
                Rect.MaxBound.Y - (creature.Texture.Height * row + 2.45f));

            creature.Texture.AddToAutoDrawSet();
            creature.Texture.Label = (++creatureCount[creature.EnemyType]).ToString();
        }

        public XNACS1Rectangle Rect
        {
            get { return rect; }
        }
       
        public void Show()
        {
            CreatureGame.VisibleSet.AddToSet(Rect);
        }
    }
}

// Stands in for XNACS1Lib: what rectangles and circles share, and the draw lists that hold them.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    /// <summary>
    /// A list drawn in order, first at the bottom. The auto-draw set holds primitives and
    /// primitive sets; a primitive set holds primitives. A primitive is in at most one list.
    /// </summary>
    internal class DrawList
    {
        internal readonly LinkedList<object> Items = new LinkedList<object>();

        /// <summary>Every primitive drawn through this list, sets opened, in drawing order.</summary>
        internal IEnumerable<XNACS1Primitive> Drawn()
        {
            foreach (object item in Items)
            {
                XNACS1PrimitiveSet set = item as XNACS1PrimitiveSet;
                if (set == null)
                    yield return (XNACS1Primitive)item;
                else
                    foreach (XNACS1Primitive p in set.Members.Drawn())
                        yield return p;
            }
        }
    }

    public abstract class XNACS1Primitive
    {
        internal DrawList DrawnBy;
        LinkedListNode<object> node;

        /// <summary>A new primitive starts at the top of the auto-draw set, transparent.</summary>
        protected XNACS1Primitive()
        {
            Join(XNACS1Base.AutoDrawSet);
        }

        internal abstract Vector2 Size { get; }

        internal void Join(DrawList list)
        {
            Leave();
            DrawnBy = list;
            node = list.Items.AddLast(this);
        }

        internal void Leave()
        {
            if (DrawnBy != null)
                DrawnBy.Items.Remove(node);
            DrawnBy = null;
        }

        public Vector2 Center { get; set; }
        public float CenterX
        {
            get { return Center.X; }
            set { Center = new Vector2(value, Center.Y); }
        }
        public float CenterY
        {
            get { return Center.Y; }
            set { Center = new Vector2(Center.X, value); }
        }
        public Color CenterColor { get; set; }
        public Color OutsideColor { get; set; }
        /// <summary>Text drawn centred on the primitive; "" draws none.</summary>
        public string Label { get; set; }
        /// <summary>Name of the art under Content/Resources/Textures; empty means a plain fill.</summary>
        public string Texture { get; set; }
        /// <summary>Degrees, counter-clockwise.</summary>
        public float RotateAngle { get; set; }

        public void AddToAutoDrawSet()
        {
            if (DrawnBy != XNACS1Base.AutoDrawSet)
                Join(XNACS1Base.AutoDrawSet);
        }

        public void RemoveFromAutoDrawSet()
        {
            if (DrawnBy == XNACS1Base.AutoDrawSet)
                Leave();
        }

        /// <summary>Raises the primitive to the top of the list that draws it, if any.</summary>
        public void TopOfAutoDrawSet()
        {
            if (DrawnBy != null)
                Join(DrawnBy);
        }
    }
}

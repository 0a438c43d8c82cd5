// Stands in for XNACS1Lib: a list of primitives drawn in order where the set stands in the auto-draw set.
namespace XNACS1Lib
{
    public class XNACS1PrimitiveSet
    {
        internal readonly DrawList Members = new DrawList();
        readonly DrawList autoDrawSet;

        public XNACS1PrimitiveSet()
        {
            autoDrawSet = XNACS1Base.AutoDrawSet;
            autoDrawSet.Items.AddLast(this);
        }

        /// <summary>
        /// Puts p at the end of the set, once: a member moves there, anything else leaves the
        /// list that drew it.
        /// </summary>
        public void AddToSet(XNACS1Primitive p)
        {
            p.Join(Members);
        }

        /// <summary>p is drawn no more; it does not go back to the auto-draw set.</summary>
        public void RemoveFromSet(XNACS1Primitive p)
        {
            if (IsInDrawSet(p))
                p.Leave();
        }

        public void RemoveAllFromSet()
        {
            while (Members.Items.First != null)
                ((XNACS1Primitive)Members.Items.First.Value).Leave();
        }

        public void TopOfDrawSet(XNACS1Primitive p)
        {
            if (IsInDrawSet(p))
                p.Join(Members);
        }

        public bool IsInDrawSet(XNACS1Primitive p)
        {
            return p != null && p.DrawnBy == Members;
        }

        public void RemoveFromAutoDrawSet()
        {
            autoDrawSet.Items.Remove(this);
        }
    }
}

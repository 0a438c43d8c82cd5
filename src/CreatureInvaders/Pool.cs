using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace CreatureInvaders
{
    /// <summary>
    /// The pool keeps every object ever created. Returned items are hidden and reused, and nothing
    /// is ever freed.
    /// </summary>
    class Pool<T> where T : GameObject, new()
    {
        List<T> allocated = new List<T>();
        List<T> available = new List<T>();

        int bufferSize = 500;

        public Pool()
        {
            EnsureCapacity();
        }

        /// <summary>
        /// Always takes the first available item. Removing it from the front shifts the list,
        /// costing time linear in the available count.
        /// </summary>
        public T GetItem()
        {
            EnsureCapacity();
            T item = available[0];

            allocated.Add(item);
            available.Remove(item);

            return item;
        }

        /// <summary>
        /// Items not handed out by this pool, or already returned, are ignored, so a double return
        /// is harmless. A returned item's Origin goes back to zero, since patterns treat it as an
        /// offset from the shooter.
        /// </summary>
        public void ReturnItem(T item)
        {
            if (allocated.Contains(item))
            {
                item.Hide();
                item.Origin = Vector2.Zero;
                allocated.Remove(item);
                available.Add(item);
            }
        }

        /// <summary>
        /// Grows by 500 new items only once the available list is empty.
        /// </summary>
        private void EnsureCapacity()
        {
            if (available.Count <= 0)
            {
                for (int i = 0; i < bufferSize; i++)
                {
                    available.Add(new T());
                }
            }
        }
    }
}

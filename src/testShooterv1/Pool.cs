using System;
using System.Collections.Generic;
using System.Linq;

namespace testShooterv1
{
    /**
     * This class handles pseudo-dynamic pool space for general purposes such as for XNACS1Rectangle and Bullet.
     * It handles allocations and de-allocations for the Pool object. Once an item goes out of scope, it should
     * be placed back in the pool for reuse. Pool dimensions will adjust to how much memory is requested.
     * 
     * Type T must have a default constructor.
     * 
     * Each item returned MUST be returned again to prevent memory leaking
     */
    class Pool<T> where T : GameObject, new()
    {
        private List<T> allocated = new List<T>();
        private List<T> available = new List<T>();
        private int bufferSize = 500;


        /// <summary>
        /// The constructor fills the pool up front so the first GetItem does not have to allocate.
        /// </summary>
        public Pool()
        {
            EnsureCapacity();
        }

        /// <summary>
        /// The pool never runs dry: when no items are free, it allocates another block of
        /// bufferSize items and never shrinks afterwards.
        /// </summary>
        public T GetItem()
        {
            EnsureCapacity();

            // Taking index 0 and then calling Remove(item) means a linear search and shift of the
            // available list on every call.
            var item = available[0];
            allocated.Add(item);
            available.Remove(item);
            return item;
        }

        public void ReturnItem(T item)
        {
            // A second return, or an item this pool never handed out, is ignored. This stops an
            // item from appearing twice in the available list.
            if (allocated.Contains(item))
            {
                // Items are hidden on return so a reused object does not stay drawn at its old
                // position.
                item.Hide();
                allocated.Remove(item);
                available.Add(item);
            }
        }

        private void EnsureCapacity()
        {
            // The list is refilled only when it is completely empty, always by exactly bufferSize
            // items.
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

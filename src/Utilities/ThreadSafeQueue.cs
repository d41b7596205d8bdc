/*
 * Queue subclass whose DequeueSafe, EnqueueSafe and GetCount lock on the instance. The inherited
 * Enqueue, Dequeue and Count stay unlocked.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Norvelia.Core.Shared.Utilities
{
    public class ThreadSafeQueue<T> : Queue<T>
    {
        public int CountSafe { get { return GetCount(); } }

        /// <summary>
        /// Like Queue.Dequeue, this throws InvalidOperationException when the queue is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public T DequeueSafe()
        {
            return this.Dequeue();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void EnqueueSafe(T item)
        {
            base.Enqueue(item);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetCount()
        {
            return this.Count;
        }
    }
}

using System.Collections.Generic;

namespace Norvelia.Core.Shared.Utilities
{
    /// <summary>
    /// A list taken from a pool kept for its type; its owner gives it back with Release, and the
    /// next Get hands it out again, empty.
    /// </summary>
    public class PooledList<T> : List<T>
    {
        private static readonly Stack<PooledList<T>> _pool = new Stack<PooledList<T>>();

        /// <summary>
        /// Takes the list given back last, or a new one when the pool is empty.
        /// </summary>
        public static PooledList<T> Get()
        {
            return _pool.Count > 0 ? _pool.Pop() : new PooledList<T>();
        }

        /// <summary>
        /// Clears the list and puts it back into the pool; the owner must not use it afterwards.
        /// </summary>
        public void Release()
        {
            Clear();
            _pool.Push(this);
        }
    }
}

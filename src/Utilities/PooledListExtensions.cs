using System.Collections.Generic;

namespace Norvelia.Core.Shared.Utilities
{
    public static class PooledListExtensions
    {
        /// <summary>
        /// Takes a list from the pool and appends every element of the source sequence; the caller
        /// owns the returned list.
        /// </summary>
        public static PooledList<T> ToPooledList<T>(this IEnumerable<T> l) where T : new()
        {
            PooledList<T> list = PooledList<T>.Get();
            list.AddRange(l);
            return list;
        }

        /// <summary>
        /// Links a <see cref="List{T}"/> to a new <see cref="PooledList{T}"/> such that the values are copied into the new pooled list
        /// </summary>
        public static PooledList<T> ToPooledList<T>(this List<T> l)
        {
            // Selected over the IEnumerable overload for List arguments, and carries no new()
            // constraint on T.
            PooledList<T> list = PooledList<T>.Get();
            list.AddRange(l);
            return list;
        }
    }
}

/*
 * Dictionary subclass whose Add, Remove, ContainsKey, TryGetValue and GetCount lock on the
 * instance through MethodImplOptions.Synchronized, so these calls exclude each other. They hide
 * the base members with new rather than overriding them. Calls made through a Dictionary
 * reference, and the indexer, enumeration or plain Count, take no lock.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Norvelia.Core.Shared.Utilities
{
    public class ThreadSafeDictionary<T, T2> : Dictionary<T, T2>
    {
        public int CountSafe { get { return GetCount(); } }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void Add(T key, T2 value)
        {
            base.Add(key, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void Remove(T key)
        {
            base.Remove(key);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool ContainsKey(T key)
        {
            return base.ContainsKey(key);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool TryGetValue(T key, out T2 value)
        {
            return base.TryGetValue(key, out value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetCount()
        {
            return this.Count;
        }
    }
}

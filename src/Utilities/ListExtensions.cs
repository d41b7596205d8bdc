/*
 * Reverses a list in place by swapping mirrored pairs.
 */
using System.Collections.Generic;

namespace Norvelia.Core.Shared.Utilities
{
    public static class ListExtensions
    {
        public static void Reverse_NoHeapAlloc<T>(this List<T> list)
        {
            int count = list.Count;
            // With an odd count the middle element stays put: count 5 swaps indices 0↔4 and 1↔3,
            // leaving 2.
            for (int i = 0; i < count / 2; i++)
            {
                T t = list[i];
                list[i] = list[count - i - 1];
                list[count - i - 1] = t;
            }
        }
    }
}

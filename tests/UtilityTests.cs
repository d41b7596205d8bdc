/*
 * Runs the thread-safe dictionary and queue under Parallel.For and checks their counts and
 * contents. It also tests weighted choice by frequency, in-place list reversal, and reuse of a
 * pooled list after Release.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvelia.Core.Shared.Utilities;
using Xunit;

namespace Norvelia.Core.Shared.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void DictionaryIsSharedBetweenThreads()
        {
            ThreadSafeDictionary<int, string> dictionary = new ThreadSafeDictionary<int, string>();
            Parallel.For(0, 1000, i => dictionary.Add(i, i.ToString()));
            // Removing keys 0, 2, up to 998 from the 1000 added keys leaves the 500 odd keys, so
            // 10 is gone and 11 remains.
            Parallel.For(0, 500, i => dictionary.Remove(i * 2));

            Assert.Equal(500, dictionary.CountSafe);
            Assert.False(dictionary.ContainsKey(10));
            Assert.True(dictionary.TryGetValue(11, out string value));
            Assert.Equal("11", value);
        }

        [Fact]
        public void QueueIsSharedBetweenThreads()
        {
            ThreadSafeQueue<int> queue = new ThreadSafeQueue<int>();
            // The method group enqueues each loop index, so the items are 0 to 999.
            Parallel.For(0, 1000, queue.EnqueueSafe);
            Assert.Equal(1000, queue.CountSafe);

            List<int> taken = new List<int>();
            Parallel.For(0, 1000, _ =>
            {
                int item = queue.DequeueSafe();
                // The lock is needed because List is not thread-safe; the sorted result must equal
                // 0 to 999, so each item is dequeued exactly once.
                lock (taken)
                {
                    taken.Add(item);
                }
            });
            Assert.Equal(0, queue.CountSafe);
            Assert.Equal(Enumerable.Range(0, 1000), taken.OrderBy(i => i));
        }

        [Fact]
        public void WeightedChoiceFollowsWeights()
        {
            Dictionary<string, int> weights = new Dictionary<string, int> { { "never", 0 }, { "one", 1 }, { "three", 3 } };
            Dictionary<string, int> counts = new Dictionary<string, int> { { "never", 0 }, { "one", 0 }, { "three", 0 } };
            // The total weight is 4, so "one" is expected in about a quarter of 40000 draws,
            // 10000, give or take 1000, and weight 0 is never chosen.
            for (int i = 0; i < 40000; i++)
            {
                counts[WeightedRandomization.Choose(weights)]++;
            }

            Assert.Equal(0, counts["never"]);
            Assert.InRange(counts["one"], 9000, 11000);
            // An empty weight table is expected to yield null.
            Assert.Null(WeightedRandomization.Choose(new Dictionary<string, int>()));
        }

        [Theory]
        [InlineData(new[] { 1, 2, 3, 4, 5 }, new[] { 5, 4, 3, 2, 1 })]
        [InlineData(new[] { 1, 2, 3, 4 }, new[] { 4, 3, 2, 1 })]
        [InlineData(new int[0], new int[0])]
        public void ReverseInPlace(int[] items, int[] expected)
        {
            List<int> list = new List<int>(items);
            list.Reverse_NoHeapAlloc();
            Assert.Equal(expected, list);
        }

        [Fact]
        public void PooledListCopiesAndGivenBackListIsNextOut()
        {
            PooledList<int> fromList = new List<int> { 3, 1, 2 }.ToPooledList();
            PooledList<int> fromArray = new[] { 5, 4 }.ToPooledList();
            Assert.Equal(new[] { 3, 1, 2 }, fromList);
            Assert.Equal(new[] { 5, 4 }, fromArray);

            // Release clears the list and pushes it onto the pool, so the next Get must return
            // that same list, now empty.
            fromList.Release();
            PooledList<int> next = PooledList<int>.Get();
            Assert.Same(fromList, next);
            Assert.Empty(next);
            // The pool is now empty again, so another Get must build a different list.
            Assert.NotSame(next, PooledList<int>.Get());
        }
    }
}

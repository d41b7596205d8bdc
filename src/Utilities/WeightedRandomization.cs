/*
 * Picks a dictionary key at random, with probability proportional to its integer weight, using one
 * shared Random.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvelia.Core.Shared.Utilities
{
    public static class WeightedRandomization
    {
        public static Random random;

        static WeightedRandomization()
        {
            random = new Random();
        }

        /// <summary>
        /// Each key owns the range from the running sum up to the sum plus its weight, and the
        /// first range that reaches choice wins. With A:2 and B:3 the sum is 5, so choice 0–1 gives
        /// A and 2–4 gives B. Zero-weight keys get no range. If every weight is 0, the first key is
        /// returned. An empty dictionary returns default(T).
        /// </summary>
        public static T Choose<T>(Dictionary<T, int> listOfWeights) 
        {
            if (listOfWeights.Count == 0) return default(T);
            int sum = listOfWeights.Sum(c => c.Value);

            int choice = random.Next(sum);

            int sumOfWeightsBeingInspected = 0;
            foreach (var item in listOfWeights)
            {
                for (int i = sumOfWeightsBeingInspected; i < item.Value + sumOfWeightsBeingInspected; i++)
                {
                    if (i >= choice)
                    {
                        return item.Key;
                    }
                }
                sumOfWeightsBeingInspected += item.Value;
            }
            return listOfWeights.First().Key;
        }
    }
}

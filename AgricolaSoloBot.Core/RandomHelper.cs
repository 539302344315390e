/*
 * Shares one Random among all callers and shuffles lists in place using the Fisher-Yates method.
 */
using System;
using System.Collections.Generic;

namespace AgricolaSoloBot.Core
{
    public static class RandomHelper
    {
        private static readonly Random Rnd = new Random();

        public static int GetRandomNumber(int limit)
        {
            return Rnd.Next(limit);
        }

        public static void Shuffle<T>(this IList<T> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // k ranges from 0 to n inclusive, so an element may stay where it is; this keeps
                // every ordering equally likely.
                int k = Rnd.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}

/*
 * Adds an in-place shuffle to List<T>, with all callers sharing one Random.
 */
using System;
using System.Collections.Generic;

namespace Tools
{
    public static class ListExtensions
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Shuffles the list in place (Fisher-Yates), every order equally likely.
        /// </summary>
        public static void LinearShuffle<T>(this List<T> list)
        {
            // Random is not thread-safe, so concurrent calls take turns. An empty or one-item list
            // is left as it is.
            lock (random)
            {
                for (int i = list.Count - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    T item = list[i];
                    list[i] = list[j];
                    list[j] = item;
                }
            }
        }
    }
}

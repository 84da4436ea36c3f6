using System.Collections.Generic;
using System.Linq;

namespace Tools
{
    /// <summary>
    /// Goes through every ordering of a list once, starting with the list's own order.
    /// </summary>
    public class Permutator<T>
    {
        private readonly List<T> items;
        private int[] indices;

        public Permutator(List<T> items)
        {
            this.items = items;
        }

        /// <summary>
        /// n! for a list of n items; throws NumberOfAllPermutationsToLargeException where that
        /// does not fit an int.
        /// </summary>
        public int NumberOfAllPermutations
        {
            get
            {
                int result = 1;
                try
                {
                    for (int i = 2; i <= items.Count; i++)
                    {
                        result = checked(result * i);
                    }
                }
                catch (System.OverflowException ex)
                {
                    throw new NumberOfAllPermutationsToLargeException(items.Count + "!", ex);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the next ordering as a new list, in lexicographic order of the items'
        /// positions; throws NoMorePermutationException once every ordering was returned.
        /// </summary>
        public List<T> GetNextPermutation()
        {
            if (indices == null)
            {
                indices = Enumerable.Range(0, items.Count).ToArray();
            }
            else if (!MoveToNextIndices())
            {
                throw new NoMorePermutationException();
            }
            return indices.Select(i => items[i]).ToList();
        }

        private bool MoveToNextIndices()
        {
            int i = indices.Length - 2;
            while (i >= 0 && indices[i] > indices[i + 1])
            {
                i--;
            }
            if (i < 0)
            {
                return false;
            }
            int j = indices.Length - 1;
            while (indices[j] < indices[i])
            {
                j--;
            }
            (indices[i], indices[j]) = (indices[j], indices[i]);
            System.Array.Reverse(indices, i + 1, indices.Length - i - 1);
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SolverTesters.Abstractions;
using Tools;

namespace SolverTesters.Satu
{
    /// <summary>
    /// SATU, the standard unit of algorithm time, is the mean time this computer takes to go
    /// through every ordering of eight items, as the brute-force solvers do. A time limit given in
    /// SATU therefore means the same on a slow and on a fast computer. The value belongs to the
    /// whole program.
    /// </summary>
    public class SatuMeasurer : ISatuMeasurer
    {
        private const int NumberOfItems = 8;
        private const int MinimumNumberOfRuns = 3;
        private const long MinimumMeasuringMilliseconds = 1000;

        private static double satu = double.NaN;

        public event Action<double> SatuChanged;

        public double Satu => satu;

        internal static double CurrentSatu => satu;

        /// <summary>
        /// Runs the reference task at least three times and for at least a second, then sets Satu
        /// to the mean time of one run.
        /// </summary>
        public void MeasureSatu()
        {
            var items = Enumerable.Range(0, NumberOfItems).ToList();
            var stopwatch = Stopwatch.StartNew();
            int runs = 0;
            while (runs < MinimumNumberOfRuns || stopwatch.ElapsedMilliseconds < MinimumMeasuringMilliseconds)
            {
                GoThroughAllPermutations(items);
                runs++;
            }
            stopwatch.Stop();
            satu = stopwatch.Elapsed.TotalMilliseconds / runs;
            SatuChanged?.Invoke(satu);
        }

        private static void GoThroughAllPermutations(List<int> items)
        {
            var permutator = new Permutator<int>(items);
            try
            {
                while (true)
                {
                    permutator.GetNextPermutation();
                }
            }
            catch (NoMorePermutationException)
            {
            }
        }
    }
}

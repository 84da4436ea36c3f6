/*
 * Searches for an Eulerian solution by trying orderings of a cloned graph's edges until a check
 * supplied by a subclass accepts one. Solve first applies a cheap exclusion test, then loops over
 * permutations from a Permutator, raising progress events only when the total count can be
 * computed. The loop ends on success (FinishedSolving with the marked clone), on exhaustion
 * (NoSolutionFound), or when StopSolvingProcess sets the shared cancellation flag.
 */
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using Tools;

namespace Solvers.Abstractions
{
    public abstract class DefaultEulerianSolverBase : IGraphSolver
    {
        /// <summary>
        /// Set by StopSolvingProcess and read by the loop in Solve before each permutation, so a
        /// stop halts the search before the next candidate; a stopped search raises neither result
        /// event.
        /// </summary>
        private bool solvingCancelled = false;
        private Permutator<IEdge> permutator;

        protected bool isCycle;

        public abstract string Name { get; }

        public event Action NoSolutionFound;


        public event Action<int> StartingProgressWithNumberOfPossibilities;

        public event Action<int> StartingNthSolutionPossibility;


        public event Action<IGraph> FinishedSolving;

        public abstract void Solve(IGraph graph);

        protected void Solve(IGraph graph, Predicate<IGraph> obviousExclusionCondition)
        {
            if (obviousExclusionCondition(graph))
            {
                NoSolutionFound?.Invoke();
                return;
            }

            var graphClone = graph.GetClone();
            permutator = new Permutator<IEdge>(graphClone.Edges.ToList());

            int solutionCounter = 0;

            // When the permutation count is too large to compute, the search still runs but raises
            // no progress events.
            var shouldNotify = ShouldNotify(permutator, out int numberOfAllPermutations);

            if (shouldNotify)
                StartingProgressWithNumberOfPossibilities?.Invoke(permutator.NumberOfAllPermutations);

            // Cleared here so that a stop from an earlier run does not end this one at once.
            solvingCancelled = false;

            bool edgesLinked = false;
            while (!edgesLinked && !solvingCancelled)
            {
                if (shouldNotify)
                    StartingNthSolutionPossibility?.Invoke(solutionCounter++);

                List<IEdge> edgePermutation = null;
                try
                {
                    edgePermutation = permutator.GetNextPermutation();

                    if (AreEdgesLinkedInCurrentPermutation(edgePermutation))
                    {
                        edgesLinked = true;
                        // Every edge of the clone is marked, since the accepted permutation
                        // contains all of its edges.
                        graphClone.Edges.ToList().ForEach(e => e.IsMarked = true);
                        FinishedSolving?.Invoke(graphClone);
                    }
                }
                catch (NoMorePermutationException)
                {
                    // Running out of permutations means none passed the check; setting the flag
                    // ends the loop.
                    NoSolutionFound?.Invoke();
                    edgesLinked = true;
                }
            }
        }

        protected abstract bool AreEdgesLinkedInCurrentPermutation(List<IEdge> edgePermutation);

        public void StopSolvingProcess()
        {
            solvingCancelled = true;
        }


        private bool ShouldNotify(Permutator<IEdge> permutator, out int numberOfAllPermutations)
        {
            try
            {
                numberOfAllPermutations = permutator.NumberOfAllPermutations;
                return true;
            }
            catch (NumberOfAllPermutationsToLargeException)
            {
                numberOfAllPermutations = 0;
                return false;
            }
        }
    }
}

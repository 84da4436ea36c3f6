/*
 * Searches for a Hamiltonian path or cycle by trying orderings of a cloned graph's vertices until
 * each pair of consecutive vertices is joined by an edge. The constructor fixes how an edge is
 * judged to join two vertices and whether the last vertex must link back to the first. Solve runs
 * the exclusion test and then the permutation loop with progress events. On success it marks the
 * found path's edges on the clone and raises FinishedSolving; exhaustion raises NoSolutionFound,
 * and StopSolvingProcess ends the loop through a shared flag.
 */
using GrapherDevelopersLibrary.GraphItems;
using System;
using System.Collections.Generic;
using System.Linq;
using Tools;

namespace Solvers.Abstractions
{
    public abstract class DefaultHamiltonianSolverBase
    {
        private bool solvingCancelled = false;
        private Permutator<IVertex> permutator;

        /// <summary>
        /// Decides whether an edge joins the first vertex to the second; the first graph edge that
        /// satisfies it is taken as the link.
        /// </summary>
        private readonly Func<IVertex, IVertex, IEdge, bool> linkingCondition;
        /// <summary>
        /// When true, an edge from the last vertex back to the first is also required, which turns
        /// the path check into a cycle check.
        /// </summary>
        private readonly bool shouldCheckCycleLinking;

        protected DefaultHamiltonianSolverBase(Func<IVertex, IVertex, IEdge, bool> linkingCondition, bool shouldCheckCycleLinking)
        {
            this.linkingCondition = linkingCondition;
            this.shouldCheckCycleLinking = shouldCheckCycleLinking;
        }

        public event Action NoSolutionFound;


        public event Action<int> StartingProgressWithNumberOfPossibilities;

        public event Action<int> StartingNthSolutionPossibility;


        public event Action<IGraph> FinishedSolving;

        protected void Solve(IGraph graph, Predicate<IGraph> obviousExclusionCondition)
        {
            if (obviousExclusionCondition(graph))
            {
                NoSolutionFound?.Invoke();
                return;
            }

            var graphClone = graph.GetClone();

            permutator = new Permutator<IVertex>(graphClone.Vertices.ToList());

            int solutionCounter = 0;

            var shouldNotify = ShouldNotify(permutator, out int numberOfAllPermutations);

            if (shouldNotify)
                StartingProgressWithNumberOfPossibilities?.Invoke(permutator.NumberOfAllPermutations);

            solvingCancelled = false;

            bool verticesLinked = false;
            while (!verticesLinked && !solvingCancelled)
            {
                if (shouldNotify)
                    StartingNthSolutionPossibility?.Invoke(solutionCounter++);

                List<IVertex> vertexPermutation = null;
                try
                {
                    vertexPermutation = permutator.GetNextPermutation();

                    if (AreVerticesLinkedInCurrentPermutation(graphClone, vertexPermutation, out List<IEdge> pathEdges))
                    {
                        verticesLinked = true;
                        // Marks the clone edges whose names match the edges of the found path.
                        pathEdges.ForEach(e => graphClone.Edges.First(ec => ec.HasSameNameAs(e)).IsMarked = true);
                        FinishedSolving?.Invoke(graphClone);
                    }
                }
                catch (NoMorePermutationException)
                {
                    NoSolutionFound?.Invoke();
                    verticesLinked = true;
                }
            }
        }

        /// <summary>
        /// Walks consecutive pairs, e.g. A,B,C checks A–B then B–C, plus C–A when cycle linking is
        /// checked. Any missing edge rejects the permutation; otherwise pathEdges holds one edge
        /// per pair, in order.
        /// </summary>
        private bool AreVerticesLinkedInCurrentPermutation(IGraph graph, List<IVertex> vertexPermutation, out List<IEdge> pathEdges)
        {
            pathEdges = new List<IEdge>();

            for (int i = 0; i < vertexPermutation.Count() - 1; i++)
            {
                var vertex1 = vertexPermutation[i];
                var vertex2 = vertexPermutation[i + 1];

                var edge = graph.Edges.FirstOrDefault(e => AreVerticesLinkedByEdge(vertex1, vertex2, e));

                if (edge is null)
                    return false;
                
                pathEdges.Add(edge);
            }
            
            // With a single vertex, the loop above adds nothing, and this step looks for an edge
            // from that vertex to itself.
            if (shouldCheckCycleLinking)
            {
                var vertex1 = vertexPermutation.Last();
                var vertex2 = vertexPermutation.First();

                var edge = graph.Edges.FirstOrDefault(e => AreVerticesLinkedByEdge(vertex1, vertex2, e));
                if (edge is null)
                    return false;
                
                pathEdges.Add(edge);
            }
         
            return true;
        }

        private bool AreVerticesLinkedByEdge(IVertex vertex1, IVertex vertex2, IEdge edge)
        {
            return linkingCondition(vertex1, vertex2, edge);
        }

        public void StopSolvingProcess()
        {
            solvingCancelled = true;
        }
        private bool ShouldNotify(Permutator<IVertex> permutator, out int numberOfAllPermutations)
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

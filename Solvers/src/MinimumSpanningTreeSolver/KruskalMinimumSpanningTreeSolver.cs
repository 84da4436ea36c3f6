/*
 * Builds a minimum spanning tree with Kruskal's method. Edges are taken in ascending weight, and
 * each one that joins two separate components is marked; the components are kept as vertex lists
 * and merged when an edge is accepted. Solve resets state, reports the edge count, runs the
 * search, and then publishes either the graph with tree edges marked or NoSolutionFound when
 * several components remain. A stop request suppresses both outcomes.
 */
using Domain.GraphItems;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvers.MinimumSpanningTreeSolver
{
    public class KruskalMinimumSpanningTreeSolver : IMinimumSpanningTreeSolver
    {
        private bool shouldStopSolving;
        private List<IVertex> vertices;
        private List<IEdge> edges;
        private List<IEdge> edgesChecked;
        private List<List<IVertex>> vertexSets;
        private int iterationCounter;

        public string Name => Resources.MinimumSpanningTreeSolverName;

        public event Action NoSolutionFound;

        public event Action<int> StartingProgressWithNumberOfPossibilities;

        public event Action<int> StartingNthSolutionPossibility;

        public event Action<IGraph> FinishedSolving;

        public void Solve(IGraph graph)
        {
            SetupSolver(graph);
            StartingProgressWithNumberOfPossibilities?.Invoke(graph.EdgeCount);
            SearchForSpanningTree();
            PublishResult();
        }

        private void SetupSolver(IGraph graph)
        {
            iterationCounter = 0;
            shouldStopSolving = false;
            vertices = graph.Vertices.ToList();
            // OrderBy is stable, so edges of equal weight keep the graph's order, and that order
            // decides which of them enter the tree.
            edges = graph.Edges.OrderBy(e => e.Weight).ToList();
            edgesChecked = new List<IEdge>();
            vertexSets = new List<List<IVertex>>();
            vertices.ForEach(v => vertexSets.Add(new List<IVertex> { v }));
        }

        private void SearchForSpanningTree()
        {
            // The loop ends once every edge is checked or a single component remains; a tree needs
            // one merge fewer than the vertex count.
            while (!shouldStopSolving && edgesChecked.Count < edges.Count && vertexSets.Count > 1)
            {
                StartingNthSolutionPossibility?.Invoke(++iterationCounter);

                // Checked edges always form a prefix of the sorted list, so this is the next edge
                // by weight.
                IEdge actEdge = edges.First(e => !edgesChecked.Contains(e));
                edgesChecked.Add(actEdge);

                List<IVertex> setContainingStartVertex = vertexSets.First(s => s.Contains(actEdge.StartVertex));
                List<IVertex> setContainingEndVertex = vertexSets.First(s => s.Contains(actEdge.EndVertex));
                // Ends in the same component mean the edge would close a cycle, so it stays
                // unmarked; otherwise the end vertex's set is appended to the start vertex's set
                // and then dropped.
                if (setContainingStartVertex != setContainingEndVertex)
                {
                    actEdge.IsMarked = true;
                    setContainingEndVertex.ForEach(v => setContainingStartVertex.Add(v));
                    vertexSets.Remove(setContainingEndVertex);
                }
            }
        }

        private void PublishResult()
        {
            if (shouldStopSolving)
            {
                return;
            }
            else if (vertexSets.Count == 1) // Graph is connected
            {
                FinishedSolving?.Invoke(new Graph(vertices, edges));
            }
            else
            {
                NoSolutionFound?.Invoke();
            }
        }

        public void StopSolvingProcess()
        {
            shouldStopSolving = true;
        }
    }
}

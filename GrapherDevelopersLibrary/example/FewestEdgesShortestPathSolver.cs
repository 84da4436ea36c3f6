/*
 * Runs a breadth-first search from the graph's first vertex, recording for each newly reached
 * vertex the edge it came by, until the last vertex is reached or the queue runs dry. On success
 * it walks the recorded edges back from the last vertex, marking the path, and raises
 * FinishedSolving. Otherwise it raises NoSolutionFound, and a stop request ends it with no event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;

namespace ExampleSolver
{
    /// <summary>
    /// An example of a solver DLL: the shortest path by fewest edges from the first vertex to the
    /// last, found breadth first over the edges in either direction. Each vertex's result value is
    /// its number of edges from the first vertex.
    /// </summary>
    public class FewestEdgesShortestPathSolver : IShortestPathSolver
    {
        private bool shouldStop;

        public string Name => "Fewest edges shortest path (example)";

        public event Action NoSolutionFound;
        public event Action<int> StartingProgressWithNumberOfPossibilities;
        public event Action<int> StartingNthSolutionPossibility;
        public event Action<IGraph> FinishedSolving;

        public void Solve(IGraph graph)
        {
            shouldStop = false;
            IVertex start = graph.Vertices.First();
            IVertex end = graph.Vertices.Last();
            // Maps each discovered vertex to the edge it was reached by, with null for the start.
            // Whether a key is present is also the visited check.
            var previousEdges = new Dictionary<IVertex, IEdge> { [start] = null };
            var queue = new Queue<IVertex>();
            queue.Enqueue(start);
            start.ResultValue = 0;
            StartingProgressWithNumberOfPossibilities?.Invoke(graph.VertexCount);

            while (queue.Count > 0 && !previousEdges.ContainsKey(end))
            {
                if (shouldStop)
                    return;
                IVertex vertex = queue.Dequeue();
                // Reports how many vertices have been discovered so far, out of the VertexCount
                // given at the start.
                StartingNthSolutionPossibility?.Invoke(previousEdges.Count);
                foreach (IEdge edge in graph.GetEdgesByVertex(vertex))
                {
                    // Takes the edge's other end by name, then looks it up in the graph, so
                    // dictionary keys and ResultValue writes land on the graph's own vertex
                    // objects. A self-loop leads back to an already visited vertex and is skipped.
                    IVertex other = edge.StartVertex.HasSameNameAs(vertex) ? edge.EndVertex : edge.StartVertex;
                    other = graph.GetVertexByName(other.Name);
                    if (!previousEdges.ContainsKey(other))
                    {
                        previousEdges[other] = edge;
                        other.ResultValue = vertex.ResultValue + 1;
                        queue.Enqueue(other);
                    }
                }
            }

            if (!previousEdges.ContainsKey(end))
            {
                NoSolutionFound?.Invoke();
                return;
            }
            // For a path A–B–C this marks C and edge B–C, steps to B, marks B and A–B, and stops
            // at A, which is marked after the loop. When the first and last vertex are the same,
            // the body never runs.
            for (IVertex vertex = end; vertex != start;)
            {
                IEdge edge = previousEdges[vertex];
                vertex.IsMarked = true;
                edge.IsMarked = true;
                vertex = graph.GetVertexByName(edge.StartVertex.HasSameNameAs(vertex) ? edge.End : edge.Start);
            }
            start.IsMarked = true;
            FinishedSolving?.Invoke(graph);
        }

        public void StopSolvingProcess()
        {
            // Checked once per dequeued vertex, so the search ends before the next vertex is
            // expanded.
            shouldStop = true;
        }
    }
}

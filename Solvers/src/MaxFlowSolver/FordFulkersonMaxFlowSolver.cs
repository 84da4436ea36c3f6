/*
 * Computes a maximum flow from the graph's first vertex to its last. It lists every simple
 * source-to-sink path up front, ignoring edge direction, then pushes flow along those paths in
 * rounds until no round improves any of them. Weight is each edge's capacity and ResultValue holds
 * its flow, and a step taken against an edge's direction cancels flow. StopSolvingProcess sets a
 * flag that both stages poll, after which no result is published.
 */
using Domain.GraphItems;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvers.MaxFlowSolver
{
    public class FordFulkersonMaxFlowSolver : IMaxFlowSolver
    {
        #region Inner classes
        /// <summary>
        /// One step of a path: the edge used, and whether the walk crossed it from StartVertex to
        /// EndVertex.
        /// </summary>
        private class GraphPathElement
        {
            public IEdge Edge { get; set; }
            public bool IsForward { get; set; }
        }

        private class GraphPath
        {
            public List<GraphPathElement> GraphPathElements { get; set; }
            public int BottleNeckValue { get; private set; }

            public GraphPath()
            {
                GraphPathElements = new List<GraphPathElement>();
            }

            /// <summary>
            /// Fails on the first step with zero reserve, meaning unused capacity going forward or
            /// current flow going backward; otherwise it leaves the smallest reserve in
            /// BottleNeckValue. Forward Weight 5 with ResultValue 2 (reserve 3), followed by a
            /// backward step with ResultValue 1, gives 1. Because reading this property sets
            /// BottleNeckValue, it must be read before ReducePathByBottleneck.
            /// </summary>
            public bool IsAugmented
            {
                get
                {
                    BottleNeckValue = int.MaxValue;
                    foreach (var e in GraphPathElements)
                    {
                        int reserve = e.IsForward ? e.Edge.Weight - e.Edge.ResultValue : e.Edge.ResultValue;
                        if (reserve == 0)
                        {
                            return false;
                        }
                        else if (reserve < BottleNeckValue)
                        {
                            BottleNeckValue = reserve;
                        }
                    }
                    return true;
                }
            }

            /// <summary>
            /// Adds the bottleneck to forward edges and subtracts it from backward ones, which
            /// empties at least one reserve on the path.
            /// </summary>
            public void ReducePathByBottleneck()
            {
                GraphPathElements.ForEach(e =>
                {
                    int change = e.IsForward ? BottleNeckValue : -BottleNeckValue;
                    e.Edge.ResultValue += change;
                });
            }
        }
        #endregion

        private bool shouldStopSolving;
        private List<IVertex> vertices;
        private List<IEdge> edges;
        private List<GraphPath> graphPaths;
        private IVertex sourceVertex;
        private IVertex sinkVertex;
        private int iterationCounter;
        private int maxFlow;

        public string Name => Resources.MaxFlowSolverName;

        public event Action NoSolutionFound;
        public event Action<int> StartingProgressWithNumberOfPossibilities;
        public event Action<int> StartingNthSolutionPossibility;
        public event Action<IGraph> FinishedSolving;

        public void Solve(IGraph graph)
        {
            iterationCounter = 0;
            vertices = new List<IVertex>(graph.Vertices);
            edges = new List<IEdge>(graph.Edges);
            // The first vertex is the source and the last is the sink, so vertex order defines the
            // problem; an empty graph makes First throw.
            sourceVertex = vertices.First();
            sinkVertex = vertices.Last();
            shouldStopSolving = false;
            graphPaths = new List<GraphPath>();
            FindAllPaths(graph);
            // Each stage runs only if no stop was requested, so a stopped run raises neither the
            // path count nor FinishedSolving.
            if (!shouldStopSolving)
            {
                StartingProgressWithNumberOfPossibilities?.Invoke(graphPaths.Count);
                HandlePaths();
            }
            if (!shouldStopSolving)
            {
                maxFlow = CountMaxFlow();
                FinishedSolving?.Invoke(CreateResultGraph());
            }
        }

        private IGraph CreateResultGraph()
        {
            vertices.First().IsMarked = true;
            vertices.First().ResultValue = maxFlow;
            vertices.Last().IsMarked = true;
            vertices.Last().ResultValue = maxFlow;
            edges.ForEach(e => e.IsMarked = true);
            return new Graph(vertices, edges);
        }

        private void FindAllPaths(IGraph graph)
        {
            List<IVertex> visitedVertices = new List<IVertex> { sourceVertex };
            List<IEdge> visitedEdges = new List<IEdge>();
            DoNextStepOfSearch(visitedVertices, visitedEdges);
        }

        /// <summary>
        /// Depth-first enumeration of simple paths: each branch gets its own copies of the visited
        /// lists, so sibling branches never see each other's steps. An edge may be followed either
        /// way if its far end is unvisited, which lets paths include backward steps; the number of
        /// paths can grow exponentially.
        /// </summary>
        private void DoNextStepOfSearch(List<IVertex> visitedVertices, List<IEdge> visitedEdges)
        {
            if (shouldStopSolving)
            {
                return;
            }

            IVertex actVertex = visitedVertices.Last();
            // Reaching the sink records the path and ends the branch, so no recorded path passes
            // through the sink.
            if (actVertex == sinkVertex)
            {
                AddPathToList(visitedEdges);
                return;
            }

            List<IEdge> edgesTowardsEndVertex = edges.Where(e => !visitedEdges.Contains(e) && ((e.StartVertex == actVertex && !visitedVertices.Contains(e.EndVertex)) || (e.EndVertex == actVertex && !visitedVertices.Contains(e.StartVertex)))).ToList();
            edgesTowardsEndVertex.ForEach(e =>
            {
                List<IEdge> newVisitedEdges = new List<IEdge>(visitedEdges);
                newVisitedEdges.Add(e);

                List<IVertex> newVisitedVertices = new List<IVertex>(visitedVertices);
                IVertex newActVertex = e.StartVertex == actVertex ? e.EndVertex : e.StartVertex;
                newVisitedVertices.Add(newActVertex);

                DoNextStepOfSearch(newVisitedVertices, newVisitedEdges);
            });
        }

        /// <summary>
        /// Recovers each step's direction by walking from the source: an edge is forward when it
        /// starts at the current vertex, and the walk then moves to its other end.
        /// </summary>
        private void AddPathToList(List<IEdge> visitedEdges)
        {
            GraphPath graphPath = new GraphPath();
            IVertex actVertex = sourceVertex;
            visitedEdges.ForEach(e =>
            {
                bool isForward = e.StartVertex == actVertex;
                graphPath.GraphPathElements.Add(new GraphPathElement
                {
                    Edge = e,
                    IsForward = isForward
                });
                actVertex = isForward ? e.EndVertex : e.StartVertex;
            });
            graphPaths.Add(graphPath);
        }

        private void HandlePaths()
        {
            // The paths are tried in the order found, and again while a round still pushes flow,
            // since flow pushed along a later path can give an earlier one reserve.
            bool isAnyPathAugmented = true;
            while (isAnyPathAugmented)
            {
                isAnyPathAugmented = false;
                foreach (GraphPath graphPath in graphPaths)
                {
                    if (shouldStopSolving)
                    {
                        return;
                    }
                    StartingNthSolutionPossibility?.Invoke(++iterationCounter);
                    if (graphPath.IsAugmented)
                    {
                        graphPath.ReducePathByBottleneck();
                        isAnyPathAugmented = true;
                    }
                }
            }
        }

        public void StopSolvingProcess()
        {
            shouldStopSolving = true;
        }

        /// <summary>
        /// Net flow into the sink: the flow on edges ending there minus the flow on edges leaving
        /// it. Inbound flows 4 and 3 with one outbound flow of 2 give 5.
        /// </summary>
        private int CountMaxFlow()
        {
            return edges.Where(e => e.EndVertex == sinkVertex).Sum(e => e.ResultValue) - edges.Where(e => e.StartVertex == sinkVertex).Sum(e => e.ResultValue);
        }
    }
}

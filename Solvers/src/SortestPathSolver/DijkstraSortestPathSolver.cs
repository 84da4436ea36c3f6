/*
 * Finds a cheapest route from the graph's first vertex to its last with Dijkstra's method, and an
 * edge can be used in either direction. SetupSolver stores tentative distances in each vertex's
 * ResultValue, GoAheadToEndVertex relaxes edges and recurses on the next closest vertex, and
 * EvaluateResult either marks the route and raises FinishedSolving or raises NoSolutionFound.
 * StopSolvingProcess sets a flag that halts the recursion and suppresses both events.
 */
using Domain.GraphItems;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvers.SortestPathSolver
{
	public class DijkstraSortestPathSolver : IShortestPathSolver
	{
		public string Name => Resources.ShortestPathSolverName;

		private bool shouldStopSolving = false;
		private List<IVertex> vertices;
		private List<IVertex> verticesVisited;
		private List<IVertex> verticesUnvisited;
		private List<IEdge> edges;
		private IVertex startVertex;
		private IVertex endVertex;
		private IVertex actVertex;
		/// <summary>
		/// Holds the predecessor on the best route found so far, which is null for the start vertex
		/// and for any vertex not yet reached.
		/// </summary>
		private Dictionary<IVertex, IVertex> previousVertexByVertex;
		public event Action NoSolutionFound;
		public event Action<int> StartingProgressWithNumberOfPossibilities;
		public event Action<int> StartingNthSolutionPossibility;
		public event Action<IGraph> FinishedSolving;

		public void Solve(IGraph graph)
		{
			SetupSolver(graph);
			GoAheadToEndVertex();
			EvaluateResult();
		}

		private void SetupSolver(IGraph graph)
		{
			// Reset here so a stop requested during an earlier run does not end this one.
			shouldStopSolving = false;
			vertices = graph.Vertices.ToList();
			previousVertexByVertex = new Dictionary<IVertex, IVertex>();
			vertices.ForEach(v => previousVertexByVertex.Add(v, null));
			verticesUnvisited = graph.Vertices.ToList();
			verticesVisited = new List<IVertex>();
			edges = graph.Edges.ToList();
			startVertex = verticesUnvisited.First();
			endVertex = verticesUnvisited.Last();
			actVertex = startVertex;
			verticesVisited.Add(startVertex);
			verticesUnvisited.Remove(startVertex);
			startVertex.ResultValue = 0;
			verticesUnvisited.ForEach(v => v.ResultValue = int.MaxValue);
		}

		private void GoAheadToEndVertex()
		{
			if (actVertex == endVertex)
				return;
			// The exclusive or keeps only edges with exactly one end at the current vertex, so
			// self-loops are skipped.
			var edgesWithActVertex = edges.Where(e => (e.StartVertex == actVertex) ^ (e.EndVertex == actVertex));
			foreach (var e in edgesWithActVertex)
			{
				var theOtherVertex = e.StartVertex == actVertex ? e.EndVertex : e.StartVertex;
				if (verticesVisited.Contains(theOtherVertex))
					continue;
				// Example: from A at 0 with edges A-B 4, A-C 1 and C-B 2, B first gets 4, then
				// drops to 3 once C is current, and its predecessor becomes C.
				var distance = actVertex.ResultValue + e.Weight;
				if (distance < theOtherVertex.ResultValue)
				{
					theOtherVertex.ResultValue = distance;
					previousVertexByVertex[theOtherVertex] = actVertex;
				}
			}
			var minimalDistanceVertex = verticesUnvisited.OrderBy(v => v.ResultValue).FirstOrDefault();
			if (minimalDistanceVertex == null)
				return;
			// Every remaining vertex is unreachable, so the search stops short of the end vertex
			// and EvaluateResult reports no solution.
			if (minimalDistanceVertex.ResultValue == int.MaxValue)
				return;

			actVertex = minimalDistanceVertex;
			verticesVisited.Add(actVertex);
			verticesUnvisited.Remove(actVertex);

			if (!shouldStopSolving)
				GoAheadToEndVertex();
		}

		private void EvaluateResult()
		{
			if (shouldStopSolving)
				return;
			if (actVertex == endVertex)
			{
				MarkEdgesAndVertices();
				FinishedSolving?.Invoke(new Graph(vertices, edges));
			}
			else
			{
				NoSolutionFound?.Invoke();
			}
		}

		private void MarkEdgesAndVertices()
		{
			var act = endVertex;
			act.IsMarked = true;
			while (act != startVertex)
			{
				var prev = previousVertexByVertex[act];
				// With parallel edges between the same pair, the cheapest one is marked, which
				// matches the weight that relaxation kept.
				var edge = edges
					.Where(e => (e.StartVertex == act && e.EndVertex == prev) || (e.StartVertex == prev && e.EndVertex == act))
					.OrderBy(e => e.Weight)
					.First();
				edge.IsMarked = true;
				act = prev;
				act.IsMarked = true;
			}
			startVertex.IsMarked = true;
			endVertex.IsMarked = true;
		}

		public void StopSolvingProcess()
		{
			shouldStopSolving = true;
		}
	}
}

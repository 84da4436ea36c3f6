/*
 * Quick necessary-condition tests that return true when a graph plainly cannot have a Hamiltonian
 * or Eulerian path or cycle, and false when these checks leave it possible. The Hamiltonian tests
 * use vertex and edge counts and the number of vertices with degree below two. The four Eulerian
 * entry points share two private helpers that count degree imbalances and differ only in whether a
 * cycle is required.
 */
using System;
using System.Linq;
using GrapherDevelopersLibrary.GraphItems;

namespace Solvers
{
	public static class ExclusionChecker
	{
		public static bool ObviouslyCannotHaveHamiltonPath(IGraph graph)
		{
			if (graph.VertexCount < 2)
				return true;
			// A path through V vertices uses V-1 edges, so with 5 vertices and 3 edges the
			// difference is 2 and no path can fit.
			if (graph.VertexCount - graph.EdgeCount > 1)
				return true;
			int numberOfVerticesWithDegreeBelowTwo = 0;
			foreach (var v in graph.Vertices)
				if (v.Degree < 2)
					numberOfVerticesWithDegreeBelowTwo++;
			if (numberOfVerticesWithDegreeBelowTwo > 2)
				return true;
			return false;
		}

		public static bool ObviouslyCannotHaveHamiltonCycle(IGraph graph)
		{
			if (graph.VertexCount < 3)
				return true;
			// A cycle through V vertices needs V edges, so 4 vertices with 3 edges are rejected
			// here.
			if (graph.VertexCount > graph.EdgeCount)
				return true;
			int numberOfVerticesWithDegreeBelowTwo = 0;
			foreach (var v in graph.Vertices)
				if (v.Degree < 2)
					numberOfVerticesWithDegreeBelowTwo++;
			if (numberOfVerticesWithDegreeBelowTwo > 2)
				return true;
			return false;
		}

		public static bool ObviouslyCannotHaveEulerianPath(IGraph graph)
		{
			return CannotBeNonDirectedEulerian(graph, isCycle: false);
		}

		public static bool ObviouslyCannotHaveEulerianCycle(IGraph graph)
		{
			return CannotBeNonDirectedEulerian(graph, isCycle: true);
		}

		public static bool ObviouslyCannotHaveEulerianDirectedPath(IGraph graph)
		{
			return CannotBeDirectedEulerian(graph, isCycle: false);
		}

		public static bool ObviouslyCannotHaveEulerianDirectedCycle(IGraph graph)
		{
			return CannotBeDirectedEulerian(graph, isCycle: true);
		}

		private static bool CannotBeNonDirectedEulerian(IGraph graph, bool isCycle)
		{
			int numberOfVerticesWithOddDegree = 0;
			graph.Vertices.ToList().ForEach(v =>
			{
				if (v.Degree % 2 == 1)
					numberOfVerticesWithOddDegree++;
			});

			// With zero odd-degree vertices both a path and a cycle stay possible, and exactly two
			// allows only a path, so 4 odd vertices reject both.
			if (numberOfVerticesWithOddDegree == 0)
				return false;
			if (!isCycle && numberOfVerticesWithOddDegree == 2)
				return false;
			return true;
		}

		private static bool CannotBeDirectedEulerian(IGraph graph, bool isCycle)
		{
			int numberOfWrongVertices = 0;
			foreach (var vertex in graph.Vertices.ToList())
			{
				// One vertex with in-degree 3 and out-degree 1 already rules out any directed
				// Eulerian walk, so the loop exits early.
				if (Math.Abs(vertex.InputDegree - vertex.OutputDegree) > 1)
					return true;
				if (vertex.InputDegree != vertex.OutputDegree)
					numberOfWrongVertices++;
			}
			if (numberOfWrongVertices == 0)
				return false;
			if (!isCycle && numberOfWrongVertices == 2)
				return false;
			return true;
		}
	}
}

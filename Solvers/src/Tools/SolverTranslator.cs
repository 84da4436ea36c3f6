/*
 * Converts between SolverVariant values and solver interface types and answers questions about
 * each kind of solver. Two static lists back the lookups: one fixes each interface's position so a
 * type can be turned back into a variant, and the other names the kinds whose results are counted
 * in vertices. The description lookup returns resource text for each kind.
 */
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solvers.Tools
{
	public static class SolverTranslator
	{
		/// <summary>
		/// Order matters here, because GetSolverVariant casts a position in this list to
		/// SolverVariant, so the list must follow the enum's numeric values.
		/// </summary>
		private static List<Type> solverTypes = new List<Type> {
			typeof(IGraphSolver),
			typeof(IHamiltonianPathSolver),
			typeof(IHamiltonianDirectedPathSolver),
			typeof(IHamiltonianCycleSolver),
			typeof(IHamiltonianDirectedCycleSolver),
			typeof(IEulerianPathSolver),
			typeof(IEulerianDirectedPathSolver),
			typeof(IEulerianCycleSolver),
			typeof(IEulerianDirectedCycleSolver),
			typeof(IMaxFlowSolver),
			typeof(IMinimumSpanningTreeSolver),
			typeof(IShortestPathSolver)
		};

		private static List<Type> vertexBasedSolverTypes = new List<Type> {
			typeof(IHamiltonianPathSolver),
			typeof(IHamiltonianDirectedPathSolver),
			typeof(IHamiltonianCycleSolver),
			typeof(IHamiltonianDirectedCycleSolver)
		};

		/// <summary>
		/// Any variant not listed, including an undefined numeric value, falls back to
		/// IGraphSolver.
		/// </summary>
		public static Type GetSolverType(SolverVariant solverVariant) => solverVariant switch
		{
			SolverVariant.HamiltonianPath => typeof(IHamiltonianPathSolver),
			SolverVariant.HamiltonianPathDirected => typeof(IHamiltonianDirectedPathSolver),
			SolverVariant.HamiltonianCycle => typeof(IHamiltonianCycleSolver),
			SolverVariant.HamiltonianCycleDirected => typeof(IHamiltonianDirectedCycleSolver),
			SolverVariant.EulerianPath => typeof(IEulerianPathSolver),
			SolverVariant.EulerianPathDirected => typeof(IEulerianDirectedPathSolver),
			SolverVariant.EulerianCycle => typeof(IEulerianCycleSolver),
			SolverVariant.EulerianCycleDirected => typeof(IEulerianDirectedCycleSolver),
			SolverVariant.MaxFlow => typeof(IMaxFlowSolver),
			SolverVariant.MinimumSpanningTree => typeof(IMinimumSpanningTreeSolver),
			SolverVariant.ShortestPath => typeof(IShortestPathSolver),
			_ => typeof(IGraphSolver)
		};

		/// <summary>
		/// A type missing from the list gives an IndexOf of -1, which the cast turns into an
		/// undeclared SolverVariant value of -1 rather than an exception.
		/// </summary>
		public static SolverVariant GetSolverVariant(Type solverType)
			=> (SolverVariant)solverTypes.IndexOf(solverType);

		/// <summary>
		/// Types are compared exactly, so a class implementing one of these interfaces is not
		/// counted and only the interface types themselves match.
		/// </summary>
		public static bool IsSolverVertexBased(Type solverType) => vertexBasedSolverTypes.Contains(solverType);

		public static string GetBaseMetricDescription(Type solverType)
		{
			if (solverType == typeof(IHamiltonianPathSolver)
				|| solverType == typeof(IHamiltonianDirectedPathSolver)
				|| solverType == typeof(IHamiltonianCycleSolver)
				|| solverType == typeof(IHamiltonianDirectedCycleSolver))
				return Resources.NumberOfVerticesText;
			else if (solverType == typeof(IEulerianPathSolver)
				|| solverType == typeof(IEulerianDirectedPathSolver)
				|| solverType == typeof(IEulerianCycleSolver)
				|| solverType == typeof(IEulerianDirectedCycleSolver))
				return Resources.NumberOfEdgesText;
			else if (solverType == typeof(IMaxFlowSolver))
				return Resources.MinimumNumberOfEdgesFromSourceToSinkText;
			else if (solverType == typeof(IMinimumSpanningTreeSolver))
				return Resources.MinimumNumberOfEdgesInSpanningTreeText;
			else if (solverType == typeof(IShortestPathSolver))
				return Resources.MinimumNumberOfEdgesInShortestPathText;
	
			// IGraphSolver and any other unlisted type fall through to an empty description.
			return string.Empty;
		}
	}
}

/*
 * Turns a SolverVariant value into display text from the project's localized resources, so callers
 * can show a readable problem name for each kind of solver.
 */
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Properties;

namespace Solvers.Tools
{
	/// <summary>
	/// C# names are case-sensitive, so callers must write Tostring() to get this text; calling
	/// ToString() on a SolverVariant still runs the enum's own method, which returns the member
	/// name instead of the localized label.
	/// </summary>
	public static class SolverTypeExtensions
	{
		/// <summary>
		/// Maps each variant to its localized label. Any other value falls back to the "all
		/// problems" text.
		/// </summary>
		public static string Tostring(this SolverVariant solverVariant) => solverVariant switch
		{
			SolverVariant.HamiltonianPath => Resources.HamiltonianPathProblemDescription,
			SolverVariant.HamiltonianPathDirected => Resources.HamiltonianPathProblemDirectedDescription,
			SolverVariant.HamiltonianCycle => Resources.HamiltonianCycleProblemDescription,
			SolverVariant.HamiltonianCycleDirected => Resources.HamiltonianCycleProblemDirectedDescription,
			SolverVariant.EulerianPath => Resources.EulerianPathProblemDescription,
			SolverVariant.EulerianPathDirected => Resources.EulerianPathProblemDirectedDescription,
			SolverVariant.EulerianCycle => Resources.EulerianCycleProblemDescription,
			SolverVariant.EulerianCycleDirected => Resources.EulerianCycleDirectedProblemDescription,
			SolverVariant.MaxFlow => Resources.MaxFlowProblemDescription,
			SolverVariant.MinimumSpanningTree => Resources.SpanningTreeProblemDescription,
			SolverVariant.ShortestPath => Resources.ShortestPathProblemDescription,
			_ => Resources.AllGraphProblemsText
		};
	}
}

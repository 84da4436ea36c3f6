using System;
using Solvers;
using Solvers.Tools;

namespace DTO {
	public class GraphProblemSolverDefinition {
		/// <summary>
		/// Both names are set once, here, and never refreshed: the solver name is the one given,
		/// or else read from a throwaway instance.
		/// </summary>
		public GraphProblemSolverDefinition(Type solverType, Type solverInstanceType, string solverName = null) {
			SolverType = solverType;
			SolverInstanceType = solverInstanceType;
			ProblemName = SolverTranslator.GetSolverVariant(SolverType).Tostring();

			// Any exception from building a throwaway instance with a null argument is swallowed,
			// and a fixed name is used instead.
			try {
				SolverName = solverName ?? new SolverFactory().CreateSolver(SolverInstanceType, null).Name;
			} catch {
				SolverName = "Anonym solver";
			}
		}

		public Type SolverType { get; }
		public Type SolverInstanceType { get; }
		public string SolverName { get; }
		public string ProblemName { get; }
	}
}

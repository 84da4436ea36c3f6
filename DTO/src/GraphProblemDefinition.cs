/*
 * Pairs a solver type with a problem name and its ResultDefinition; all three are fixed at
 * construction and read-only.
 */
using System;

namespace DTO {
	public class GraphProblemDefinition {

		public GraphProblemDefinition( Type solverType, string name, ResultDefinition resultDefinition) {
			SolverType = solverType;
			Name = name;
			ResultDefinition = resultDefinition;
		}

		public Type SolverType { get; }
		public string Name { get; }
		public ResultDefinition ResultDefinition { get; }
	}
}

/*
 * Gathers a solver's result cases for one problem, along with the problem and solver names and a
 * description of the base metric.
 */
using System.Collections.Generic;

namespace DTO {

	public class SolverTestResult {

		public SolverTestResult(List<ResultCaseDescriptor> resultCases, bool isVertexBased, string problemName, string solverName, string baseMetricDescription) {
			ResultCases = resultCases;
			IsVertexBased = isVertexBased;
			ProblemName = problemName;
			SolverName = solverName;
			BaseMetricDescription = baseMetricDescription;
		}

		public List<ResultCaseDescriptor> ResultCases { get; set; }
		public bool IsVertexBased { get; set; }
		public string ProblemName { get; set; }
		public string SolverName { get; set; }
		public string BaseMetricDescription { get; set; }
		/// <summary>
		/// The constructor does not set this, so it stays 0 until it is assigned.
		/// </summary>
		public int SolvingTimeLimit { get; set; }
	}
}

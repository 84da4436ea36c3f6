/*
 * Records the outcome of one test subcase: graph size, saturation, test count, and how the tests
 * split into success, failure and over-time percentages.
 */
namespace DTO {
	public class ResultSubcaseDescriptor {

		public ResultSubcaseDescriptor(int graphBaseMetric, double saturation, int successPercentage, int failurePercentage, int numberOfTests, int numberOfVertices, int numberOfEdges) {
			GraphBaseMetric = graphBaseMetric;
			GraphSaturation = saturation;
			NumberOfVertices = numberOfVertices;
			NumberOfEdges = numberOfEdges;
			NumberOfTests = numberOfTests;
			SuccessPercentage = successPercentage;
			FailurePercentage = failurePercentage;
			// The over-time share is whatever remains of 100, so 70 success and 20 failure give
			// 10. It is computed only once here, and later setter changes to the other two do not
			// update it.
			OverTimePercentage = 100- SuccessPercentage - FailurePercentage;
		}

		public int SuccessPercentage { get; set; }
		public int FailurePercentage { get; set; }
		public int OverTimePercentage { get; set; }
		public int GraphBaseMetric { get; set; }
		public double GraphSaturation { get; set; }
		public int NumberOfVertices { get; set; }
		public int NumberOfEdges { get; set; }
		public int NumberOfTests { get; set; }
	}
}

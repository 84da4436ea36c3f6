/*
 * Groups subcase results under one base metric, keeping the given array itself rather than a copy.
 */
namespace DTO {
	public class ResultCaseDescriptor {

		public ResultCaseDescriptor(ResultSubcaseDescriptor[] subcases, int graphBaseMetric) {
			Subcases = subcases;
			GraphBaseMetric = graphBaseMetric;
		}

		public ResultSubcaseDescriptor[] Subcases { get; set; }
		public int GraphBaseMetric { get; set; }
	}
}

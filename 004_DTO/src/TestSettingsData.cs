namespace DTO {
	/// <summary>
	/// Parameters for a test run.
	/// </summary>
	public class TestSettingsData {

		public TestSettingsData(int solvingTimeLimit, int acceptancePercentage, int numberOfTests, int numberOfSubcasesPerTestCase) {
			SolvingTimeLimit = solvingTimeLimit;
			AcceptancePercentage = acceptancePercentage;
			// The numberOfTests argument becomes the count per subcase, not a total.
			NumberOfTestsPerSubcase = numberOfTests;
			NumberOfSubcasesPerTestCase = numberOfSubcasesPerTestCase;
		}

		public int SolvingTimeLimit { get; set; }
		public int AcceptancePercentage { get; set; }
		public int NumberOfTestsPerSubcase { get; set; }
		public int NumberOfSubcasesPerTestCase { get; set; }
	}
}

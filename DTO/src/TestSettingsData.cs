/*
 * Carries four integer settings for a test run; the constructor stores each value exactly as
 * given, and every property stays writable afterwards.
 */
namespace DTO {
	/// <summary>
	/// Parameters for a test run.
	/// </summary>
	public class TestSettingsData {

		/// <summary>
		/// All four parameters are ints, so passing two of them in swapped order still compiles and
		/// silently mixes up the settings.
		/// </summary>
		public TestSettingsData(int solvingTimeLimit, int acceptancePercentage, int numberOfTestsPerSubcase, int numberOfSubcasesPerTestCase) {
			SolvingTimeLimit = solvingTimeLimit;
			AcceptancePercentage = acceptancePercentage;
			NumberOfTestsPerSubcase = numberOfTestsPerSubcase;
			NumberOfSubcasesPerTestCase = numberOfSubcasesPerTestCase;
		}

		public int SolvingTimeLimit { get; set; }
		public int AcceptancePercentage { get; set; }
		public int NumberOfTestsPerSubcase { get; set; }
		public int NumberOfSubcasesPerTestCase { get; set; }
	}
}

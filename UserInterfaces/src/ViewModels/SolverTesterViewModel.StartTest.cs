using System.Threading;
using DTO;

namespace UserInterfaces.ViewModels
{
    public partial class SolverTesterViewModel
    {
        /// <summary>
        /// Builds a tester from the current values and runs it on a thread of its own.
        /// </summary>
        private void StartTest()
        {
            var settings = new TestSettingsData(TimeLimit, AcceptancePercentage, NumberOfTestsPerSubcase, NumberOfSubcasesPerTestCase);
            tester = objectFactory.GetSolverTester(problemSolverDefinition, settings);
            tester.MessageGenerated += OnMessageGenerated;
            tester.ResultReady += OnResultReady;
            IsResultReady = false;
            IsTestInProgress = true;
            testerThread = new Thread(tester.StartTest) { IsBackground = true };
            testerThread.Start();
        }
    }
}

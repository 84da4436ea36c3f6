using System;
using DTO;
using UserInterfaces.Abstractions;

namespace UserInterfaces.ViewModels
{
    /// <summary>
    /// View model of a result tab: one test result and the colours it is shown with.
    /// </summary>
    public class TestResulterTabPageViewModel : ITestResulterTabPageViewModel
    {
        private ResultSettingsData resultSettingsData;

        public event Action<ResultSettingsData> ResultSettingsChanged;

        public TestResulterTabPageViewModel(SolverTestResult solverTestResult)
        {
            SolverTestResult = solverTestResult;
        }

        public SolverTestResult SolverTestResult { get; }

        public ResultSettingsData ResultSettingsData
        {
            get => resultSettingsData;
            set
            {
                resultSettingsData = value;
                ResultSettingsChanged?.Invoke(value);
            }
        }
    }
}

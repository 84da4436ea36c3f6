/*
 * Declares the solver-test window's view model: test parameters, in-progress and result-ready
 * flags, a Messages collection, and start, cancel and display-result commands.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface ISolverTesterViewModel
    {
        string ProblemName { get; set; }
        string SolverName { get; set; }
        int AcceptancePercentage { get; set; }
        int TimeLimit { get; set; }
        int NumberOfTestsPerSubcase { get; set; }
        int NumberOfSubcasesPerTestCase { get; set; }
        bool IsResultReady { get; set; }
        bool IsTestInProgress { get; set; }
        ObservableCollection<string> Messages { get; set; }

        ICommand StartTestCommand { get; }
        ICommand CancelCommand { get; }
        ICommand DisplayResultCommand { get; }

        /// <summary>
        /// FinishedTesting carries no data, while ResultReady passes a SolverTestResult, the type
        /// that GetTestResulterTabPageViewModel takes.
        /// </summary>
        event System.Action FinishedTesting;
        event System.Action<SolverTestResult> ResultReady; 
    }
}

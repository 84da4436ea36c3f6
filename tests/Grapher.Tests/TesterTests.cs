/*
 * Drives the solver tester through the main window: a tester selector is configured through its
 * view model and text boxes, the tester window runs the tests, and the results open in a result
 * tab. The result can be exported and imported through the communicator's queued file paths.
 * OpenMainWindow shows tester windows without blocking, and SelectTester builds the window for the
 * last recorded selector, so the selector's command must run before SelectTester. The other tests
 * cover cancelling a running test and testing a solver from a DLL with or without importing it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using SolverTesters.Satu;
using Tools;
using UserInterfaces.Abstractions;
using UserInterfaces.ViewModels;
using UserInterfaces.Views;
using Xunit;

namespace Grapher.Tests
{
    public class TesterTests
    {
        /// <summary>
        /// The main window with the test's communicator; tester selectors are recorded and tester
        /// windows shown without blocking.
        /// </summary>
        private static (GrapherMainWindow, GrapherMainViewModel, TestWindowManager) OpenMainWindow(TestUserCommunicator communicator)
        {
            var windowManager = new TestWindowManager();
            // Selectors are only recorded here; SelectTester builds their window.
            windowManager.OnShow = vm =>
            {
                if (vm is ISolverTesterViewModel testerViewModel)
                    new SolverTesterWindow(testerViewModel).Show();
            };
            var viewModel = new GrapherMainViewModel(Ui.Factory(communicator, windowManager));
            var window = new GrapherMainWindow(viewModel);
            window.Show();
            return (window, viewModel, windowManager);
        }

        /// <summary>
        /// After OK the program asks to show the tester view model, and OnShow opens the window
        /// returned below.
        /// </summary>
        private static SolverTesterWindow SelectTester(TestWindowManager windowManager, string solverName, int tests, int subcases)
        {
            var selector = windowManager.Shown.OfType<ITesterSelectorViewModel>().Last();
            var selectorWindow = new TesterSelectorWindow(selector);
            selectorWindow.Show();
            // A fresh selector shows a time limit of 3.
            Assert.Equal("3", Ui.Field<TextBox>(selectorWindow, "timeLimitTextBox").Text);
            selector.ProblemSolverSelected = selector.ProblemSolvers.First(p => p.SolverName == solverName);
            // Set through the text box rather than the view model, so the window's parsing is
            // exercised; the tester then reports 1.
            Ui.Field<TextBox>(selectorWindow, "timeLimitTextBox").Text = "1";
            selector.NumberOfTestsPerSubcase = tests;
            selector.NumberOfSubcasesPerTestCase = subcases;
            // The subcase count set on the view model must show in its text box.
            Assert.Equal(subcases.ToString(), Ui.Field<TextBox>(selectorWindow, "subcaseNumberTextBox").Text);
            Ui.Field<Button>(selectorWindow, "okButton").PerformClick();
            return Application.OpenForms.OfType<SolverTesterWindow>().Single();
        }

        [Fact]
        public void TestingALibrarySolverOpensAResultTabThatIsExportedAndImported()
        {
            var communicator = new TestUserCommunicator();
            Ui.Run(() =>
            {
                var (window, viewModel, windowManager) = OpenMainWindow(communicator);
                viewModel.TestSolverAddedCommand.Execute(null);
                SolverTesterWindow testerWindow = SelectTester(windowManager, "Default Hamiltonian Path Solver", 2, 2);
                var testerViewModel = windowManager.Shown.OfType<ISolverTesterViewModel>().Single();
                Assert.Equal(1, testerViewModel.TimeLimit);
                // A definition built for a type keeps the name passed in, instead of deriving one.
                Assert.Equal("Given name", UserInterfaces.Utilities.ProblemSolverDefinitionFactory.GetInstance(Ui.Factory(communicator), new Solvers.SolverFactory())
                    .CreateGraphProblemSolverDefinition(typeof(Solvers.SortestPathSolver.DijkstraSortestPathSolver), "Given name").SolverName);

                Ui.Field<Button>(testerWindow, "startButton").PerformClick();
                Ui.PumpUntil(() => testerViewModel.IsResultReady);
                ListBox messages = Ui.Field<ListBox>(testerWindow, "messageListBox");
                Ui.PumpUntil(() => messages.Items.Count == testerViewModel.Messages.Count);
                Assert.Contains("Case with base metric 2 finished", messages.Items[2].ToString());

                Ui.Field<Button>(testerWindow, "displayResultButton").PerformClick();
                TestResulterTabPage page = Ui.Field<TabControl>(window, "graphTabs").TabPages.OfType<TestResulterTabPage>().Single();
                DataGridView table = Ui.Find<DataGridView>(Ui.Find<ResultDisplayer>(page));
                SolverTestResult result = viewModel.TestResulterTabPageViewModelSelected.SolverTestResult;
                Assert.Equal(result.ResultCases.Count, table.Rows.Count);
                Assert.Equal(2, table.Columns.Count);
                Assert.Equal(1, result.SolvingTimeLimit);
                ResultSubcaseDescriptor first = result.ResultCases[0].Subcases[0];
                // Each cell shows success, failure and over-time percentages separated by " / ".
                Assert.Equal(string.Format("{0} / {1} / {2}", first.SuccessPercentage, first.FailurePercentage, first.OverTimePercentage), table.Rows[0].Cells[0].Value);
                // The cell color is the ResultSettingsData property for the success percentage
                // rounded down to tens and padded to three digits: 87 gives 80 and
                // Color080Percent, 100 gives Color100Percent.
                Assert.Equal(typeof(ResultSettingsData).GetProperty(string.Format("Color{0:000}Percent", first.SuccessPercentage / 10 * 10)).GetValue(Color(viewModel)),
                    table.Rows[0].Cells[0].Style.BackColor);

                string path = Path.Combine(Path.GetTempPath(), "result.str");
                // Export and import each dequeue one path, so the same temp file is written and
                // then read back.
                communicator.FilePaths.Enqueue(path);
                viewModel.ExportResultCommand.Execute(null);
                communicator.FilePaths.Enqueue(path);
                viewModel.ImportResultCommand.Execute(null);
                var pages = Ui.Field<TabControl>(window, "graphTabs").TabPages.OfType<TestResulterTabPage>().ToList();
                Assert.Equal(2, pages.Count);
                DataGridView importedTable = Ui.Find<DataGridView>(Ui.Find<ResultDisplayer>(pages[1]));
                // Row headers and cell values of the imported table must match the original, as
                // must the displayer's label.
                Assert.Equal(Cells(table), Cells(importedTable));
                Assert.Equal(Ui.Find<Label>(Ui.Find<ResultDisplayer>(page)).Text, Ui.Find<Label>(Ui.Find<ResultDisplayer>(pages[1])).Text);

                // Removing a result that is not selected removes its own tab.
                viewModel.TestResulterTabPageViewModels.RemoveAt(0);
                Assert.Same(pages[1], Ui.Field<TabControl>(window, "graphTabs").TabPages.OfType<TestResulterTabPage>().Single());
            });
        }

        private static string Cells(DataGridView table)
            => string.Join("|", table.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value + ":" + string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));

        private static ResultSettingsData Color(GrapherMainViewModel viewModel) => viewModel.TestResulterTabPageViewModelSelected.ResultSettingsData;

        [Fact]
        public void CancellingARunningTestAsksThenStopsIt()
        {
            var communicator = new TestUserCommunicator();
            // Refuses the question raised by closing the window during a test.
            communicator.Verifications.Enqueue(false);
            // Accepts the question raised by the cancel button.
            communicator.Verifications.Enqueue(true);
            Ui.Run(() =>
            {
                var (window, viewModel, windowManager) = OpenMainWindow(communicator);
                viewModel.TestSolverAddedCommand.Execute(null);
                // 10 tests over 11 subcases, so the run is still going when it is cancelled.
                SolverTesterWindow testerWindow = SelectTester(windowManager, "DijkstraBoi", 10, 11);
                var testerViewModel = windowManager.Shown.OfType<ISolverTesterViewModel>().Single();
                Ui.Field<Button>(testerWindow, "startButton").PerformClick();
                Ui.PumpUntil(() => testerViewModel.Messages.Count > 0);

                testerWindow.Close();
                // The refused question keeps the window open.
                Assert.True(testerWindow.Visible);
                Ui.Field<Button>(testerWindow, "cancelButton").PerformClick();

                Assert.Equal(2, communicator.Questions.Count);
                Assert.False(testerViewModel.IsTestInProgress);
                int messageCount = testerViewModel.Messages.Count;
                System.Threading.Thread.Sleep(500);
                // After cancelling, at most one more message may arrive within 500 ms, and no
                // result becomes ready.
                Assert.InRange(testerViewModel.Messages.Count, messageCount, messageCount + 1);
                Assert.False(testerViewModel.IsResultReady);
            });
        }

        [Fact]
        public void ANewSolverFromADllIsTestedWithOrWithoutJoiningTheLibrary()
        {
            var communicator = new TestUserCommunicator();
            string imported = Path.Combine(DllManager.ImportedFolderPath, "ExampleSolver.dll");
            Ui.Run(() =>
            {
                var (window, viewModel, windowManager) = OpenMainWindow(communicator);
                // Waits until a new SatuMeasurer reports a number rather than NaN before any test
                // runs.
                Ui.PumpUntil(() => !double.IsNaN(new SatuMeasurer().Satu));

                // This assembly holds no solver, so it must only produce one message.
                communicator.FilePaths.Enqueue(typeof(IGraph).Assembly.Location);
                // False tests the DLL without copying it into the imported folder.
                viewModel.TestNewSolverCommand.Execute(false);
                Assert.Single(communicator.Messages);

                communicator.FilePaths.Enqueue(Ui.ExampleSolverDll);
                viewModel.TestNewSolverCommand.Execute(false);
                Assert.False(File.Exists(imported));
                SolverTesterWindow testerWindow = SelectTester(windowManager, "Fewest edges shortest path (example)", 1, 2);
                var testerViewModel = windowManager.Shown.OfType<ISolverTesterViewModel>().Single();
                Assert.Equal("Shortest Path", testerViewModel.ProblemName);
                Ui.Field<Button>(testerWindow, "startButton").PerformClick();
                Ui.PumpUntil(() => testerViewModel.Messages.Count >= 3);
                // The first message must report full success for the example solver.
                Assert.Contains("100% success", testerViewModel.Messages[0]);
                testerViewModel.Messages.Clear();

                communicator.FilePaths.Enqueue(Ui.ExampleSolverDll);
                // True copies the DLL into the imported folder, so its solver then appears in the
                // selector that TestSolverAddedCommand opens.
                viewModel.TestNewSolverCommand.Execute(true);
                Assert.True(File.Exists(imported));
                viewModel.TestSolverAddedCommand.Execute(null);
                Assert.Contains(windowManager.Shown.OfType<ITesterSelectorViewModel>().Last().ProblemSolvers,
                    p => p.SolverName == "Fewest edges shortest path (example)");
                // Removes the imported DLL so later tests do not see this solver.
                new DllManager().DeleteDll("ExampleSolver.dll");
            });
        }
    }
}

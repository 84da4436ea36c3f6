/*
 * Drives the solver window end to end: each test draws a small graph in a new main-window tab,
 * starts a Solvers menu item, and then checks the window, its displayer and the user messages.
 * OpenSolverWindow wires a test window manager so that the solver window is captured and shown
 * without blocking, while progress view models go to the real window manager. All UI work runs
 * inside Ui.Run on the shared UI thread, and Ui.PumpUntil keeps messages flowing while background
 * solves finish. The last test also covers the imported-DLL folder, which persists across main
 * view models.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using Solvers.Tools;
using Tools;
using UserInterfaces.Abstractions;
using UserInterfaces.BootStrapper;
using UserInterfaces.ViewModels;
using UserInterfaces.Views;
using Xunit;

namespace Grapher.Tests
{
    public class SolverWindowTests
    {
        /// <summary>
        /// Draws the edges in a new tab of the main view model and runs a Solvers menu item on it.
        /// Solver windows are shown without blocking; progress windows as the program shows them.
        /// </summary>
        private static SolverWindow OpenSolverWindow(TestUserCommunicator communicator, SolverVariant variant, params string[] edges)
        {
            // Records every view model the program asks to show, and OnShow below decides which of
            // them get a real window.
            var windowManager = new TestWindowManager();
            var realWindowManager = new WindowManager();
            // Stays null unless the program asks to show an ISolverViewModel, and the caller then
            // receives null.
            SolverWindow solverWindow = null;
            // Runs synchronously inside StartSolverCommand, so solverWindow is set before the
            // method returns.
            windowManager.OnShow = vm =>
            {
                if (vm is ISolverViewModel solverViewModel)
                {
                    solverWindow = new SolverWindow(solverViewModel);
                    solverWindow.Show();
                }
                else if (vm is IProgressManagerViewModel progress)
                {
                    realWindowManager.ShowProgressManagerWindow(progress);
                }
            };
            // The factory returns the test communicator and window manager, so every dialog the
            // program raises is answered from the communicator's queues.
            var main = new GrapherMainViewModel(Ui.Factory(communicator, windowManager));
            new GrapherMainWindow(main).Show();
            IGrapherTabPageViewModel tab = main.GrapherTabPageViewModelSelected;
            foreach (string name in edges.SelectMany(e => e.Split('>')).Distinct())
                tab.AddVertexCommand.Execute(new[] { 10 + 450 * tab.Vertices.Count, 20 });
            // Same distinct order as the loop above, so IndexOf(name) is the index of the vertex
            // created for that name.
            var names = edges.SelectMany(e => e.Split('>')).Distinct().ToList();
            foreach (var pair in edges.Select(e => e.Split('>')))
                tab.AddEdgeCommand.Execute(new[] { tab.Vertices[names.IndexOf(pair[0])].Name, tab.Vertices[names.IndexOf(pair[1])].Name });

            // The command takes the enum's integer value as a string.
            main.StartSolverCommand.Execute(((int)variant).ToString());
            return solverWindow;
        }

        /// <summary>
        /// Reads the window's non-public instance field "viewModel" by reflection.
        /// </summary>
        private static ISolverViewModel ViewModelOf(SolverWindow window) => Ui.Field<ISolverViewModel>(window, "viewModel");

        [Theory]
        [InlineData(SolverVariant.HamiltonianPath, 2)]
        [InlineData(SolverVariant.HamiltonianPathDirected, 2)]
        [InlineData(SolverVariant.HamiltonianCycle, 3)]
        [InlineData(SolverVariant.HamiltonianCycleDirected, 3)]
        [InlineData(SolverVariant.EulerianPath, 3)]
        [InlineData(SolverVariant.EulerianPathDirected, 3)]
        [InlineData(SolverVariant.EulerianCycle, 3)]
        [InlineData(SolverVariant.EulerianCycleDirected, 3)]
        [InlineData(SolverVariant.MaxFlow, 3)]
        [InlineData(SolverVariant.MinimumSpanningTree, 2)]
        [InlineData(SolverVariant.ShortestPath, 1)]
        public void EachSolversMenuItemSolvesAndShowsTheResultHighlighted(SolverVariant variant, int markedEdges)
        {
            Ui.Run(() =>
            {
                SolverWindow window = OpenSolverWindow(new TestUserCommunicator(), variant, "A>B", "B>C", "C>A");
                ISolverViewModel viewModel = ViewModelOf(window);
                GraphDisplayer displayer = Ui.Find<GraphDisplayer>(window);

                // Opening from a specific menu item preselects that problem and lists it alone,
                // with its first solver selected.
                Assert.Equal(variant.Tostring(), viewModel.GraphProblemSelected.Name);
                Assert.Single(viewModel.GraphProblems);
                Assert.Same(viewModel.GraphSolvers.First(), viewModel.GraphSolverSelected);
                ResultDefinition definition = viewModel.GraphProblemSelected.ResultDefinition;
                // The displayer's highlight flags must follow the selected problem's
                // ResultDefinition.
                Assert.Equal(definition.IsVertexResultValuePartOfResult, displayer.IsVertexResultValuePartOfHighlightion);
                Assert.Equal(definition.IsEdgeDirectionPartOfResult, displayer.IsEdgeDirectionArrowPartOfHighlightion);
                Assert.Equal(HighlightMode.HighlightIfMarked, displayer.HighlightMode);

                // The graph reaches beyond this window's canvas: it is fitted to it, and the result
                // is drawn in the same place.
                int[] ShownXs() => displayer.VertexGrid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["X"].Value).ToArray();
                // Taken before solving, so the comparison below shows that solving leaves the
                // fitted layout untouched.
                int[] fitted = ShownXs();
                Assert.All(fitted, x => Assert.InRange(x, 0, displayer.Canvas.Width));

                Ui.Field<Button>(window, "solveButton").PerformClick();
                // Solving completes asynchronously, so the messages are pumped until the expected
                // number of edges is marked, or for the 20 s default.
                Ui.PumpUntil(() => viewModel.Edges.Count(e => e.IsMarked) == markedEdges);
                Assert.Equal(fitted, ShownXs());

                // Solved again after a resize, the result is drawn where the graph is shown.
                window.Width += 300;
                // Widening the window refits the graph, so these positions can differ from fitted.
                int[] resized = ShownXs();
                // The edge count may already equal markedEdges before the second solve, so
                // completion is detected by the first vertex being replaced with a new instance.
                IVertex firstResult = viewModel.Vertices[0];
                Ui.Field<Button>(window, "solveButton").PerformClick();
                Ui.PumpUntil(() => viewModel.Vertices[0] != firstResult);
                Assert.Equal(resized, ShownXs());

                // One grid row per edge of the triangle; the IsMarked column must agree with the
                // view model's marked count.
                Assert.Equal(3, displayer.EdgeGrid.Rows.Count);
                Assert.Equal(markedEdges, displayer.EdgeGrid.Rows.Cast<DataGridViewRow>().Count(r => (bool)r.Cells["IsMarked"].Value));
                window.Dispose();
            });
        }

        [Fact]
        public void AnyListsAllElevenProblemsWithTheirSolvers()
        {
            Ui.Run(() =>
            {
                ISolverViewModel viewModel = ViewModelOf(OpenSolverWindow(new TestUserCommunicator(), SolverVariant.Any, "A>B"));

                // The Any item lists every problem instead of one; choosing the last one must
                // select the solver named DijkstraBoi and turn on vertex result values.
                Assert.Equal(11, viewModel.GraphProblems.Count);
                viewModel.GraphProblemSelected = viewModel.GraphProblems.Last();
                Assert.Equal("DijkstraBoi", viewModel.GraphSolverSelected.Name);
                Assert.True(viewModel.IsVertexResultValuePartOfResult);
            });
        }

        [Fact]
        public void AGraphWithNoSolutionSaysSo()
        {
            var communicator = new TestUserCommunicator();
            Ui.Run(() =>
            {
                // A>B and C>D share no vertex, so no path visits all four vertices.
                SolverWindow window = OpenSolverWindow(communicator, SolverVariant.HamiltonianPath, "A>B", "C>D");

                // No verification answer is queued, so an unexpected confirmation dialog would
                // fail the test on an empty queue.
                ViewModelOf(window).SolveCommand.Execute(null);

                // Waits for the asynchronous solve to report; exactly one message is allowed, and
                // nothing may be marked.
                Ui.PumpUntil(() => communicator.Messages.Any());
                Assert.Contains("no solution", communicator.Messages.Single());
                Assert.DoesNotContain(ViewModelOf(window).Edges, e => e.IsMarked);
            });
        }

        [Fact]
        public void ALongSearchCanBeCancelledFromTheProgressWindow()
        {
            var communicator = new TestUserCommunicator();
            // The answer to the single question that closing the progress window raises.
            communicator.Verifications.Enqueue(true);
            Ui.Run(() =>
            {
                // The Petersen graph passes the quick checks and has no Hamiltonian cycle.
                SolverWindow window = OpenSolverWindow(communicator, SolverVariant.HamiltonianCycle,
                    "0>1", "1>2", "2>3", "3>4", "4>0", "0>5", "1>6", "2>7", "3>8", "4>9", "5>7", "7>9", "9>6", "6>8", "8>5");
                // A WinForms timer ticks on this UI thread, so it fires while the progress
                // window's message loop is running, after 1.5 s of searching.
                var timer = new Timer { Interval = 1500 };
                timer.Tick += (o, e) =>
                {
                    timer.Stop();
                    Form progressWindow = Application.OpenForms.OfType<ProgressManagerWindow>().Single();
                    progressWindow.Close();
                };
                timer.Start();

                // The assertions below run right after Execute, so they hold only once the
                // progress window has been closed.
                ViewModelOf(window).SolveCommand.Execute(null);

                Assert.Single(communicator.Questions);
                Assert.Empty(communicator.Messages);
                Assert.Empty(Application.OpenForms.OfType<ProgressManagerWindow>());
            });
        }

        [Fact]
        public void TheProgressOfASearchOfOverAHundredthOfIntMaxStepsRisesToTheEnd()
        {
            var communicator = new TestUserCommunicator();
            IProgressManagerViewModel progress = Ui.Factory(communicator).GetProgressManagerViewModel(communicator);

            // 12! orderings, as in a Hamiltonian search on 12 vertices.
            progress.StartProgress(479001600);
            progress.DisplayNthStep(300000000);
            // 300,000,000 / 479,001,600 is about 0.626, which gives 62 percent.
            Assert.Equal(62, progress.Percentage);
        }

        [Fact]
        public void SolverDllsAreAddedAndDeletedAtTheNextStart()
        {
            var communicator = new TestUserCommunicator();
            // Where an added solver DLL is copied; its existence is how the test observes adding
            // and deleting.
            string imported = Path.Combine(DllManager.ImportedFolderPath, "ExampleSolver.dll");
            string developersLibrary = typeof(IGraph).Assembly.Location;
            Ui.Run(() =>
            {
                ISolverViewModel viewModel = ViewModelOf(OpenSolverWindow(communicator, SolverVariant.ShortestPath, "A>B", "B>C"));
                // The only listed solver cannot be deleted.
                Assert.False(viewModel.DeleteSolverCommand.CanExecute(null));

                // This assembly holds no solver, so adding it must only show one message and leave
                // the list at its single solver.
                communicator.FilePaths.Enqueue(developersLibrary);
                viewModel.AddSolverCommand.Execute(null);
                Assert.Single(communicator.Messages);
                Assert.Single(viewModel.GraphSolvers);

                communicator.FilePaths.Enqueue(Ui.ExampleSolverDll);
                viewModel.AddSolverCommand.Execute(null);
                Assert.True(File.Exists(imported));
                GraphSolverDefinition example = viewModel.GraphSolvers.Single(s => s.AssemblyName == "ExampleSolver.dll");

                viewModel.GraphSolverSelected = example;
                viewModel.SolveCommand.Execute(null);
                // On A>B>C the example solver gives C a result value of 2 and marks both edges.
                Ui.PumpUntil(() => viewModel.Vertices.Last().ResultValue == 2 && viewModel.Edges.All(e => e.IsMarked));

                // Confirms the deletion question.
                communicator.Verifications.Enqueue(true);
                viewModel.DeleteSolverCommand.Execute(null);
                // Deleting only marks the definition dirty and drops it from the list; the file is
                // still on disk.
                Assert.True(example.IsDirty);
                Assert.DoesNotContain(example, viewModel.GraphSolvers);

                // It stays out of this session's lists, and added again it is kept.
                ISolverViewModel again = ViewModelOf(OpenSolverWindow(communicator, SolverVariant.ShortestPath, "A>B"));
                // A window opened afterwards still shows only the built-in solver.
                Assert.Single(again.GraphSolvers);
                communicator.FilePaths.Enqueue(Ui.ExampleSolverDll);
                again.AddSolverCommand.Execute(null);
                // A new main view model is built as at the next start; the DLL re-added after its
                // deletion must survive it.
                new GrapherMainViewModel(Ui.Factory(communicator));
                Assert.True(File.Exists(imported));

                again.GraphSolverSelected = again.GraphSolvers.Single(s => s.AssemblyName == "ExampleSolver.dll");
                communicator.Verifications.Enqueue(true);
                again.DeleteSolverCommand.Execute(null);
                // This time the deletion is the latest change, so the next start removes the file.
                new GrapherMainViewModel(Ui.Factory(communicator));
                Assert.False(File.Exists(imported));
            });
        }
    }
}

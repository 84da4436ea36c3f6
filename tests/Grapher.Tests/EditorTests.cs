/*
 * xUnit tests drive the graph editor's main window, its view model and an integer input reader end
 * to end, with each test body run inside Ui.Run. A TestUserCommunicator answers the program's
 * requests from queues the tests fill (integers, file paths and yes/no verifications) and records
 * the messages and questions it receives. WithMainWindow builds the view model from Ui.Factory,
 * shows the window, runs the test and disposes the window in a finally block. Protected mouse
 * handlers of Control are invoked by reflection to imitate clicks on the canvas and on the tab
 * strip.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Tools;
using UserInterfaces.Abstractions;
using UserInterfaces.ViewModels;
using UserInterfaces.Views;
using Xunit;

namespace Grapher.Tests
{
    public class EditorTests
    {
        private static void WithMainWindow(TestUserCommunicator communicator, System.Action<GrapherMainWindow, GrapherMainViewModel> test)
        {
            Ui.Run(() =>
            {
                var viewModel = new GrapherMainViewModel(Ui.Factory(communicator));
                var window = new GrapherMainWindow(viewModel);
                // Showing the window creates its handle and child controls before the test body
                // touches them.
                window.Show();
                try
                {
                    test(window, viewModel);
                }
                finally
                {
                    // The window is disposed even when an assertion throws, so no form outlives
                    // its test.
                    window.Dispose();
                }
            });
        }

        [Fact]
        public void StartShowsTheVersionOneUntitledTabAndEnablesTestsOnceSatuIsKnown()
        {
            Ui.Run(() =>
            {
                var viewModel = new GrapherMainViewModel(Ui.Factory(new TestUserCommunicator()));
                // A value measured before the window is shown enables the tests too.
                Ui.PumpUntil(() => !double.IsNaN(viewModel.Satu));
                var window = new GrapherMainWindow(viewModel);
                window.Show();
                var testItem = Ui.Field<ToolStripMenuItem>(window, "testSolverIncludedInLibraryToolStripMenuItem");
                // Waits, with a limit of 500, for the solver test menu item to become enabled.
                Ui.PumpUntil(() => testItem.Enabled, 500);

                Assert.Equal("Grapher - v" + VersionManager.GetCurrentVersion(), window.Text);
                // A non-empty version keeps the title check from passing on a bare "Grapher - v".
                Assert.NotEqual("", VersionManager.GetCurrentVersion());
                TabControl tabs = Ui.Field<TabControl>(window, "graphTabs");
                Assert.Equal(new[] { "Untitled" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                window.Dispose();
            });
        }

        [Fact]
        public void DrawingOnTheCanvasAddsSelectsAndMovesItems()
        {
            var communicator = new TestUserCommunicator();
            WithMainWindow(communicator, (window, viewModel) =>
            {
                GraphDisplayer displayer = Ui.Find<GraphDisplayer>(Ui.Field<TabControl>(window, "graphTabs").TabPages[0]);
                IGrapherTabPageViewModel tab = viewModel.GrapherTabPageViewModelSelected;

                // Vertices are named in creation order, Va then Vb, and keep the coordinates they
                // were given.
                displayer.NewVertexNeeded(100, 120);
                displayer.NewVertexNeeded(300, 200);
                displayer.NewEdgeNeeded("Va", "Vb");
                // An edge to the unknown vertex Vz adds nothing but a message naming Vz, so one
                // edge and two vertex rows remain.
                displayer.NewEdgeNeeded("Va", "Vz");

                Assert.Equal(new[] { "Va", "Vb" }, tab.Vertices.Select(v => v.Name));
                Assert.Equal((100, 120), (tab.Vertices[0].X, tab.Vertices[0].Y));
                Assert.Equal(("Ea", "Va", "Vb"), (tab.Edges.Single().Name, tab.Edges[0].Start, tab.Edges[0].End));
                Assert.Contains(communicator.Messages, m => m.Contains("Vz"));
                Assert.Equal((2, 1), (displayer.VertexGrid.Rows.Count, displayer.EdgeGrid.Rows.Count));
                // A new edge leaves its own row selected and no vertex row selected.
                Assert.Equal((0, 1), (displayer.VertexGrid.SelectedRows.Count, displayer.EdgeGrid.SelectedRows.Count));
                Assert.Equal(("Vertices (2)", "Edges (1)"), (Ui.Field<Label>(displayer, "vertexLabel").Text, Ui.Field<Label>(displayer, "edgeLabel").Text));
                Assert.Equal(120, displayer.VertexGrid.Columns[2].Width);
                // The "* " prefix marks unsaved changes; the undo loop in the next test waits for
                // it to disappear.
                Assert.Equal("* Untitled", tab.GraphName);

                displayer.VertexHit("Va");
                Assert.Equal("Va", tab.VertexSelected.Name);
                Assert.True(displayer.VertexGrid.Rows[0].Selected);

                displayer.EdgeGrid.Rows[0].Selected = true;
                Assert.Equal("Ea", tab.EdgeSelected?.Name);

                // Dragging writes the new position into the vertex's row.
                displayer.VertexGrid.Rows[1].Cells["X"].Value = 250;
                Assert.Equal(250, tab.Vertices[1].X);

                // A canvas shrunk to nothing and restored keeps the drawing.
                System.Drawing.Size size = displayer.Canvas.Size;
                // Dock is cleared first so the sizes set here take effect; shrinking to 0 by 0 and
                // back must not rescale the stored coordinates.
                displayer.Canvas.Dock = DockStyle.None;
                displayer.Canvas.Size = System.Drawing.Size.Empty;
                displayer.Canvas.Size = size;
                Assert.Equal((100, 120), (tab.Vertices[0].X, tab.Vertices[0].Y));

                // An upright edge is hit beside it, within the tolerance.
                displayer.NewVertexNeeded(200, 60);
                displayer.NewVertexNeeded(200, 180);
                displayer.NewEdgeNeeded("Vc", "Vd");
                displayer.VertexHit("Va");
                // OnMouseDown is protected, so it is reached by reflection. The point (202, 120)
                // lies 2 pixels right of edge Eb, halfway along its run from (200, 60) to (200,
                // 180). Because Va is selected first, the hit must switch the selection to Eb.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(displayer.Canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 202, 120, 0) });
                Assert.Equal("Eb", tab.EdgeSelected?.Name);
            });
        }

        [Fact]
        public void EditingCommandsChangeTheGraphAndUndoStepsBack()
        {
            var communicator = new TestUserCommunicator();
            WithMainWindow(communicator, (window, viewModel) =>
            {
                GraphDisplayer displayer = Ui.Find<GraphDisplayer>(Ui.Field<TabControl>(window, "graphTabs").TabPages[0]);
                IGrapherTabPageViewModel tab = viewModel.GrapherTabPageViewModelSelected;
                // This builds Va at (10, 10), Vb at (50, 50) and Vc at (90, 10), with edge Ea from
                // Va to Vb.
                tab.AddVertexCommand.Execute(new[] { 10, 10 });
                tab.AddVertexCommand.Execute(new[] { 50, 50 });
                tab.AddVertexCommand.Execute(new[] { 90, 10 });
                tab.AddEdgeCommand.Execute(new[] { "Va", "Vb" });

                tab.SelectEdgeCommand.Execute("Ea");
                communicator.IntInputs.Enqueue(7);
                // The command reads the queued 7 as the weight; reversing the edge then turns it
                // from Va to Vb into Vb to Va.
                viewModel.EditEdgeWeightCommand.Execute(null);
                viewModel.ChangeEdgeDirectionCommand.Execute(null);
                Assert.Equal((7, "Vb", "Va"), (tab.Edges.Single().Weight, tab.Edges[0].Start, tab.Edges[0].End));
                Assert.True(displayer.EdgeGrid.Rows[0].Selected);

                tab.SelectVertexCommand.Execute("Vc");
                // Starting from Va Vb Vc, moving Vc to the start gives Vc Va Vb, and Vc's row, now
                // first, stays selected.
                viewModel.MoveVertexToCollectionStartCommand.Execute(null);
                Assert.Equal("Vc Va Vb", string.Join(" ", tab.Vertices.Select(v => v.Name)));
                Assert.True(displayer.VertexGrid.Rows[0].Selected);
                viewModel.MoveVertexCloserToCollectionEndCommand.Execute(null);
                Assert.Equal("Va Vc Vb", string.Join(" ", tab.Vertices.Select(v => v.Name)));
                viewModel.MoveVertexToCollectionEndCommand.Execute(null);
                // Moving to the end gives Va Vb Vc, and one step back gives Va Vc Vb again.
                viewModel.MoveVertexCloserToCollectionStartCommand.Execute(null);
                Assert.Equal("Va Vc Vb", string.Join(" ", tab.Vertices.Select(v => v.Name)));

                tab.SelectVertexCommand.Execute("Va");
                // Deleting Va also removes Ea, which touches it, and clears the vertex selection.
                viewModel.DeleteSelectionCommand.Execute(null);
                Assert.Equal((2, 0), (tab.Vertices.Count, tab.Edges.Count));
                Assert.Equal((null, 0), (tab.VertexSelected, displayer.VertexGrid.SelectedRows.Count));

                // A single undo restores the vertex and its edge together.
                viewModel.UndoCommand.Execute(null);
                Assert.Equal((3, 1), (tab.Vertices.Count, tab.Edges.Count));
                // Undo repeats until the "* " mark is gone, at most 20 times so the loop always
                // ends, which leaves the empty Untitled graph with vertex operations unavailable.
                for (int i = 0; i < 20 && tab.GraphName.StartsWith("* "); i++)
                    viewModel.UndoCommand.Execute(null);
                Assert.Equal(("Untitled", 0, false), (tab.GraphName, tab.Vertices.Count, tab.CanDoVertexOperation));
                Assert.Null(tab.VertexSelected);

                // The Edit menu's vertex items do nothing without a selected vertex.
                viewModel.MoveVertexToCollectionStartCommand.Execute(null);
                viewModel.MoveVertexCloserToCollectionStartCommand.Execute(null);
                viewModel.MoveVertexToCollectionEndCommand.Execute(null);
                viewModel.MoveVertexCloserToCollectionEndCommand.Execute(null);
                // An unchanged name and no messages show that the four commands did nothing.
                Assert.Equal(("Untitled", 0), (tab.GraphName, communicator.Messages.Count));
            });
        }

        [Fact]
        public void WrongWeightInputIsRefusedAndKeepsTheDialogOpen()
        {
            var communicator = new TestUserCommunicator();
            var factory = Ui.Factory(communicator);
            IInputReaderViewModel<int> reader = factory.GetIntegerInputReaderViewModel("Edge weight", "Enter", 3);
            int? valueSet = null;
            reader.ValueSet += v => valueSet = v;
            // The arguments start with Cancel set to false, so a true value after the command
            // shows that the input was refused.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

            reader.Value = "abc";
            // Invalid text keeps the dialog open, raises no ValueSet, restores the default "3" and
            // produces a message that quotes the rejected text.
            reader.SendValueCommand.Execute(closing);

            Assert.True(closing.Cancel);
            Assert.Null(valueSet);
            Assert.Equal("3", reader.Value);
            Assert.Contains(communicator.Messages, m => m.Contains("\"abc\""));
        }

        [Fact]
        public void GraphFilesAndTabsAreSavedOpenedAndClosedAsking()
        {
            var communicator = new TestUserCommunicator();
            // The file name contains a space, and the saved graph takes the name without its .gdf
            // extension.
            string path = Path.Combine(Path.GetTempPath(), "editor test.gdf");
            WithMainWindow(communicator, (window, viewModel) =>
            {
                IGrapherTabPageViewModel tab = viewModel.GrapherTabPageViewModelSelected;
                tab.AddVertexCommand.Execute(new[] { 10, 20 });
                tab.AddVertexCommand.Execute(new[] { 30, 40 });
                tab.AddEdgeCommand.Execute(new[] { "Vb", "Va" });

                communicator.FilePaths.Enqueue(path);
                viewModel.SaveAsCommand.Execute(null);
                Assert.Equal("editor test", tab.GraphName);
                string[] lines = File.ReadAllLines(path);
                // The file starts with the graph name, then Vb, Ea and a "*V*" marker; the two
                // lines after the marker go unchecked, and the edge section holds "Vb;Va;Ea;1"
                // before the closing "***".
                Assert.Equal(new[] { "editor test", "Vb", "Ea", "*V*" }, lines.Take(4));
                Assert.Equal(new[] { "*E*", "Vb;Va;Ea;1", "***" }, lines.Skip(6));

                communicator.FilePaths.Enqueue(path);
                // Loading the same file opens it in a new tab instead of reusing the saved one.
                viewModel.LoadCommand.Execute(null);
                IGrapherTabPageViewModel opened = viewModel.GrapherTabPageViewModelSelected;
                Assert.NotSame(tab, opened);
                Assert.Equal(("editor test", "Va Vb", "Ea"), (opened.GraphName, string.Join(" ", opened.Vertices.Select(v => v.Name)), opened.Edges.Single().Name));
                opened.AddVertexCommand.Execute(new[] { 5, 5 });
                // New vertex names continue after the loaded ones, giving Vc.
                Assert.Equal("Vc", opened.Vertices.Last().Name);

                // A double click beside the tabs opens a new one.
                TabControl tabs = Ui.Field<TabControl>(window, "graphTabs");
                // A double click at (Width - 5, 5) lands on the tab strip to the right of the
                // headers and adds a third tab.
                typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 2, tabs.Width - 5, 5, 0) });
                Assert.Equal(3, viewModel.GrapherTabPageViewModels.Count);
                viewModel.CloseTabCommand.Execute(null);
                Assert.Empty(communicator.Questions);

                viewModel.GrapherTabPageViewModelSelected = opened;
                communicator.Verifications.Enqueue(false);
                // The changed reopened tab is asked about, and answering false keeps it, so two
                // tabs remain.
                viewModel.CloseTabCommand.Execute(null);
                Assert.Equal(2, viewModel.GrapherTabPageViewModels.Count);
                // The tab that takes the closed one's place is shown and acted on.
                viewModel.GrapherTabPageViewModelSelected = tab;
                viewModel.CloseTabCommand.Execute(null);
                // Closing the saved, unchanged tab asks nothing and moves the selection to the
                // reopened tab.
                Assert.Same(opened, viewModel.GrapherTabPageViewModelSelected);
                Assert.True(tabs.SelectedTab.Visible);

                communicator.Verifications.Enqueue(false);
                window.Close();
                Assert.False(window.IsDisposed);
                // A false answer keeps the window open, and the question lists the reopened graph
                // after a tab character, with no Untitled entry.
                Assert.Contains("\teditor test", communicator.Questions.Last());
                Assert.DoesNotContain("\tUntitled", communicator.Questions.Last());

                // The last tab closes while a button of its side panel has the focus.
                Ui.Find<GraphDisplayer>(tabs.SelectedTab).MoveVertexToTopButton.Focus();
                communicator.Verifications.Enqueue(true);
                // A true answer closes the last tab without any message, leaving no tabs and a
                // SelectedIndex of -1.
                viewModel.CloseTabCommand.Execute(null);
                Assert.Empty(communicator.Messages);
                Assert.Equal((0, -1), (tabs.TabCount, tabs.SelectedIndex));
            });
        }
    }
}

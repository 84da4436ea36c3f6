/*
 * Builds a form with a toolbar of two drop-down lists and three buttons above a graph display, and
 * binds each control to the view model. The constructor fixes the display's drawing mode, applies
 * the view model's result flags once, and then binds the lists, grids and buttons. Afterwards,
 * each PropertyChanged event from the view model copies those flags onto the display again and
 * repaints it.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using UserInterfaces.Abstractions;
using WindowsFormsBinder;

namespace UserInterfaces.Views
{
    /// <summary>
    /// Lets the user choose a problem and a solver, add or delete solvers, solve, and see the
    /// result highlighted as the problem's result definition says.
    /// </summary>
    public class SolverWindow : Form
    {
        private readonly ISolverViewModel viewModel;
        private readonly ComboBox problemComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly ComboBox solverComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly Button addSolverButton = new Button { Text = Properties.Resources.AddSolverText, AutoSize = true };
        private readonly Button deleteSolverButton = new Button { Text = Properties.Resources.DeleteSolverText, AutoSize = true };
        private readonly Button solveButton = new Button { Text = Properties.Resources.SolveText, AutoSize = true };
        private readonly GraphDisplayer graphDisplayer = new GraphDisplayer { Dock = DockStyle.Fill };

        public SolverWindow(ISolverViewModel viewModel)
        {
            this.viewModel = viewModel;

            var toolPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            toolPanel.Controls.AddRange(new Control[] { problemComboBox, solverComboBox, addSolverButton, deleteSolverButton, solveButton });
            // The Fill display is added before the Top panel, so the panel takes its strip first
            // and the display fills only what remains; in the other order the panel would cover
            // the display's top edge.
            Controls.Add(graphDisplayer);
            Controls.Add(toolPanel);
            ClientSize = new Size(1000, 650);
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.SolversMenuItemName;

            graphDisplayer.IsResponsive = false;
            // The graph's own coordinates may lie beyond this smaller canvas, so they are fitted to
            // it once. The result is solved from the fitted graph; fitted again while its vertices
            // are added one by one, it would be drawn out of shape.
            graphDisplayer.IsResizer = true;
            // Shown is raised once, on the first showing, so resizing stays on only for that first
            // layout and is then switched off for good.
            Shown += (o, e) => graphDisplayer.IsResizer = false;
            graphDisplayer.HighlightMode = HighlightMode.HighlightIfMarked;
            graphDisplayer.HighlightionCheckBox.Checked = true;
            ShowResultDefinition();
            // The handler ignores which property changed, so any change reapplies all six flags
            // and repaints.
            viewModel.PropertyChanged += (o, e) => ShowResultDefinition();

            // The lists show each definition's Name, and the chosen item is written to the view
            // model's selected problem or solver.
            problemComboBox.Binds(viewModel, viewModel.GraphProblems, nameof(viewModel.GraphProblemSelected), nameof(GraphProblemDefinition.Name));
            solverComboBox.Binds(viewModel, viewModel.GraphSolvers, nameof(viewModel.GraphSolverSelected), nameof(GraphSolverDefinition.Name));
            graphDisplayer.VertexGrid.Binds<IVertex>(viewModel, viewModel.Vertices);
            graphDisplayer.EdgeGrid.Binds<IEdge>(viewModel, viewModel.Edges);
            addSolverButton.Binds(viewModel, viewModel.AddSolverCommand);
            deleteSolverButton.Binds(viewModel, viewModel.DeleteSolverCommand);
            solveButton.Binds(viewModel, viewModel.SolveCommand);
        }

        /// <summary>
        /// Copies the view model's six result flags onto the display's highlight settings.
        /// Invalidate then asks for a repaint so the new settings are drawn.
        /// </summary>
        private void ShowResultDefinition()
        {
            graphDisplayer.IsEdgeLinePartOfHighlightion = viewModel.IsEdgePartOfResult;
            graphDisplayer.IsEdgeWeightPartOfHighlightion = viewModel.IsEdgeWeightPartOfResult;
            graphDisplayer.IsEdgeResultValuePartOfHighlightion = viewModel.IsEdgeResultValuePartOfResult;
            graphDisplayer.IsEdgeDirectionArrowPartOfHighlightion = viewModel.IsEdgeDirectionPartOfResult;
            graphDisplayer.IsVertexPartOfHighlightion = viewModel.IsVertexPartOfResult;
            graphDisplayer.IsVertexResultValuePartOfHighlightion = viewModel.IsVertexResultValuePartOfResult;
            graphDisplayer.Invalidate();
        }
    }
}

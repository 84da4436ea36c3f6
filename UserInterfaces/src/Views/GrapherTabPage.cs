/*
 * Hosts a graph editor on one tab page. It builds a GraphDisplayer and binds its grids, canvas
 * size, title and buttons to a GrapherTabPageViewModel. It also turns the displayer's add and hit
 * events into view-model command calls. The constructor's order matters: the displayer must exist
 * before bindings and events are set up, and column widths can only be set once binding has made
 * the grid columns. Designer settings flow only from the view model into the displayer, and are
 * copied again on each change.
 */
using System.Windows.Forms;
using CustomControls;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using UserInterfaces.ViewModels;
using WindowsFormsBinder;

namespace UserInterfaces.Views
{
    internal class GrapherTabPage : TabPage
    {
        private readonly GrapherTabPageViewModel viewModel;
        private GraphDisplayer graphDisplayer;

        public GrapherTabPage(TabControl parent, GrapherTabPageViewModel viewModel)
        {
            // The page joins its tab control before anything else is built, so it is already in
            // the control tree while its layout is created.
            parent.Controls.Add(this);
            this.viewModel = viewModel;

            // CreateLayout must run first, because CreateBindings, SignUpForEvents and
            // DefineColumnWidths all use the graphDisplayer field it assigns.
            CreateLayout();
            CreateBindings();
            SignUpForEvents();
            // Runs after CreateBindings because the grid columns it indexes come from binding the
            // vertex and edge lists.
            DefineColumnWidths();
            // Mono makes the columns anew when a grid is bound again.
            graphDisplayer.VertexGrid.DataBindingComplete += (o, e) => DefineColumnWidths();
            graphDisplayer.EdgeGrid.DataBindingComplete += (o, e) => DefineColumnWidths();

            // Each change copies the whole settings object into the displayer again.
            viewModel.DesignerSettingsChanged += s => RereadSettings();
        }

        public void RereadSettings()
        {
            DesignerSettingsData designerSettings = viewModel.DesignerSettingsData;

            graphDisplayer.ColorVertexBoundary = designerSettings.VertexBorderColor;
            graphDisplayer.ColorVertexFill = designerSettings.VertexFillColor;
            graphDisplayer.ColorVertexHighlightedFill = designerSettings.VertexHighLightedFillColor;
            graphDisplayer.ColorVertexText = designerSettings.VertexLabelColor;
            graphDisplayer.ColorEdge = designerSettings.EdgeColor;
            graphDisplayer.ColorEdgeHighlighted = designerSettings.EdgeHighlightedColor;
            graphDisplayer.VertexMarkerSize = designerSettings.MarkerSize;
            graphDisplayer.WidthEdge = designerSettings.EdgeLineWidth;
            graphDisplayer.WidthEdgeHighlighted = designerSettings.EdgeHighlightedLineWidth;
            graphDisplayer.SelfEdgeDiameter = designerSettings.SelfEdgeDiameter;
            graphDisplayer.LineHitTolerance = designerSettings.LineHitTolerance;

            // Requests a repaint so the new colors and widths appear at once.
            graphDisplayer.Invalidate();
        }

        private void CreateLayout()
        {
            graphDisplayer = new GraphDisplayer { Dock = DockStyle.Fill };
            graphDisplayer.IsResponsive = true;

            graphDisplayer.HighlightMode = CustomControls.HighlightMode.HighlightIfSelected;

            graphDisplayer.IsEdgeLinePartOfHighlightion = true;
            graphDisplayer.IsEdgeDirectionArrowPartOfHighlightion = true;
            // Under selection highlighting, the result values of edges and vertices keep their
            // normal look, while lines, arrows, weights and vertices are highlighted.
            graphDisplayer.IsEdgeResultValuePartOfHighlightion = false;
            graphDisplayer.IsEdgeWeightPartOfHighlightion = true;

            graphDisplayer.IsVertexPartOfHighlightion = true;
            graphDisplayer.IsVertexResultValuePartOfHighlightion = false;
            // Applies the designer settings before the displayer is added to the page.
            RereadSettings();

            this.Controls.Add(graphDisplayer);
        }

        private void CreateBindings()
        {
            this.Binds(nameof(Text), viewModel, nameof(viewModel.GraphName), BindingWay.OneWay);

            graphDisplayer.VertexGrid.Binds<IVertex>(viewModel, viewModel.Vertices, nameof(viewModel.VertexSelected), null);
            graphDisplayer.EdgeGrid.Binds<IEdge>(viewModel, viewModel.Edges, nameof(viewModel.EdgeSelected), null);

            // OneWayToSource: the binding only writes the canvas width and height into LimitForX
            // and LimitForY; the view model does not resize the canvas through it.
            graphDisplayer.Canvas.Binds(nameof(Width), viewModel, nameof(viewModel.LimitForX), BindingWay.OneWayToSource);
            graphDisplayer.Canvas.Binds(nameof(Height), viewModel, nameof(viewModel.LimitForY), BindingWay.OneWayToSource);

            graphDisplayer.DeleteVertexButton.Binds(viewModel, viewModel.DeleteVertexCommand, null);
            graphDisplayer.MoveVertexUpButton.Binds(viewModel, viewModel.MoveVertexCloserToCollectionStartCommand, null);
            graphDisplayer.MoveVertexToTopButton.Binds(viewModel, viewModel.MoveVertexToCollectionStartCommand, null);
            graphDisplayer.MoveVertexDownButton.Binds(viewModel, viewModel.MoveVertexCloserToCollectionEndCommand, null);
            graphDisplayer.MoveVertexToBottomButton.Binds(viewModel, viewModel.MoveVertexToCollectionEndCommand, null);

            graphDisplayer.DeleteEdgeButton.Binds(viewModel, viewModel.DeleteEdgeCommand, null);
            graphDisplayer.EditEdgeWeightButton.Binds(viewModel, viewModel.EditEdgeWeightCommand, null);
            graphDisplayer.FlipEdgeDirectionButton.Binds(viewModel, viewModel.ChangeEdgeDirectionCommand, null);
        }

        private void SignUpForEvents()
        {
            // The click position reaches the add command as a two-element array, x first and then
            // y; a new edge arrives as its two endpoint strings in the same order.
            graphDisplayer.NewVertexNeeded += (x, y) => viewModel.AddVertexCommand.Execute(new int[] { x, y });
            graphDisplayer.NewEdgeNeeded += (a, b) => viewModel.AddEdgeCommand.Execute(new string[] { a, b });

            // A hit vertex or edge is passed unchanged to the matching select command.
            graphDisplayer.VertexHit += x => viewModel.SelectVertexCommand.Execute(x);
            graphDisplayer.EdgeHit += x => viewModel.SelectEdgeCommand.Execute(x);
        }

        /// <summary>
        /// Needs at least three vertex columns and six edge columns, because indexing past the end
        /// of a column collection throws.
        /// </summary>
        private void DefineColumnWidths()
        {
            graphDisplayer.VertexGrid.Columns[0].Width = 60;
            graphDisplayer.VertexGrid.Columns[1].Width = 60;
            graphDisplayer.VertexGrid.Columns[2].Width = 120;

            graphDisplayer.EdgeGrid.Columns[2].Width = 40;
            graphDisplayer.EdgeGrid.Columns[3].Width = 40;
            graphDisplayer.EdgeGrid.Columns[4].Width = 100;
            graphDisplayer.EdgeGrid.Columns[5].Width = 60;

            // The first two edge columns are hidden, so they get no width above.
            graphDisplayer.EdgeGrid.Columns[0].Visible = false;
            graphDisplayer.EdgeGrid.Columns[1].Visible = false;
        }
    }
}

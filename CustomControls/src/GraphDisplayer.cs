/*
 * Draws a graph that lives only in two DataGridViews onto the canvas PictureBox and lets the mouse
 * edit it. Vertex rows carry X, Y, Name, IsMarked and ResultValue; edge rows carry Start, End,
 * Weight, ResultValue, IsMarked and Name. Painting reads these cells, dragging writes new X/Y
 * values back, and canvas resizing or rebinding rescales them. While IsResponsive is on, a small
 * mouse state machine runs: a press grabs a vertex or tests edges, a move drags the vertex or
 * stretches a rubber line, and a release raises NewVertexNeeded or NewEdgeNeeded. The control adds
 * no rows itself and leaves that to the host's handlers. Pens and brushes are rebuilt by the
 * appearance setters and released when the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapherDevelopersLibrary.GraphItems;

namespace CustomControls
{
    public partial class GraphDisplayer : UserControl
    {
        /// <summary>
        /// Drawing tools are rebuilt by the colour and width setters below and released together in
        /// DisposePens when the control is disposed.
        /// </summary>
        private Pen penVertexBorder;
        private Brush brushVertexHighlighted;
        private Brush brushVertex;
        private Brush brushVertexText;
        private Pen penEdgeHighlighted;
        private Pen penEdge;
        private Brush brushEdgeHighlighted;
        private Brush brushEdge;

        /// <summary>
        /// Default, or EdgeMode while a right-button drag from a vertex is drawing a line.
        /// OnMouseDown only acts in Default, and OnMouseUp always returns to it.
        /// </summary>
        private CanvasState canvasState;
        /// <summary>
        /// Row index in vertexGrid of the vertex grabbed by the last press, or -1. This is canvas
        /// grab state, separate from the grid's own row selection. OnMouseMove drags this vertex,
        /// and a right release uses it as the edge start.
        /// </summary>
        private int selectedVertexIndex;
        /// <summary>
        /// Row index in edgeGrid of the edge hit by the last left press, or -1. While it is set, a
        /// left release asks for no new vertex.
        /// </summary>
        private int selectedEdgeIndex;
        /// <summary>
        /// Offset from the cursor to the grabbed vertex's centre. Keeping it stops the vertex from
        /// jumping so that its centre sits under the cursor when a drag starts.
        /// </summary>
        private int dX;
        private int dY;
        /// <summary>
        /// Cursor position used as the loose end of the rubber line in EdgeMode.
        /// </summary>
        private int currentX;
        private int currentY;
        /// <summary>
        /// Square of LineHitTolerance, cached so the hit tests can compare squared distances and
        /// skip a square root.
        /// </summary>
        private int lineHitToleranceSquare;

        /// <summary>
        /// Canvas size at the last rescale. Canvas_SizeChanged divides the new size by it to get
        /// the scale ratios.
        /// </summary>
        private int lastWidth;
        private int lastHeight;

        /// <summary>
        /// Backing colours for the vertex appearance; each setter also builds the matching pen or
        /// brush.
        /// </summary>
        private Color colorVertexBorder;
        private Color colorVertexFill;
        private Color colorVertexHighlightedFill;
        private Color colorVertexText;

        /// <summary>
        /// Backing values for the edge appearance and the edge hit tolerance.
        /// </summary>
        private Color colorEdge;
        private Color colorEdgeHighlighted;
        private int widthEdge;
        private int lineHitTolerance;
        private int widthEdgeHighlighted;

        /// <summary>
        /// Backing flags for IsResponsive and IsResizer. Their setters attach or detach handlers
        /// only when the value really changes.
        /// </summary>
        private bool isResponsive;
        private bool isResizer;

        /// <summary>
        /// Action as double click on the canvas.
        /// Returns x and y position of click to the subsribed event.
        /// </summary>
        public Action<int, int> NewVertexNeeded;

        /// <summary>
        /// Action as right click on two vertices.
        /// Returns names of start and end vertices.
        /// </summary>
        public Action<string, string> NewEdgeNeeded;

        /// <summary>
        /// Action as one time click on vertex on the canvas.
        /// Returns the name of vertex.
        /// </summary>
        public Action<string> VertexHit;

        /// <summary>
        /// Action as one time click on edge on the canvas.
        /// Returns the name of edge.
        /// </summary>
        public Action<string> EdgeHit;

        /// <summary>
        /// Constructor of GraphDisplayer.
        /// </summary>
        public GraphDisplayer()
        {
            // Must run first, because every later step touches the designer-created grids, labels
            // and canvas.
            InitializeComponent();

            // Both labels are filled right away so they show "Vertices (0)" and "Edges (0)" before
            // any data is bound.
            SetLabel(true);
            SetLabel(false);

            // Wires grid, canvas and disposal events. The mouse handlers are not attached here;
            // that happens through IsResponsive in SetDefaults.
            SetEvents();

            SetDefaults();

            // Stores the initial canvas size as the base for the first proportional rescale in
            // Canvas_SizeChanged.
            RecordSize();
        }

        /// <summary>
        /// Gets grid with vertices.
        /// </summary>
        public DataGridView VertexGrid => vertexGrid;

        /// <summary>
        /// Gets grid with edges.
        /// </summary>
        public DataGridView EdgeGrid => edgeGrid;

        /// <summary>
        /// Gets Delete vertex button.
        /// </summary>
        public Button DeleteVertexButton => deleteVertexButton;

        /// <summary>
        /// Gets Move vertex to bottom button.
        /// </summary>
        public Button MoveVertexToBottomButton => moveVertexToBottomButton;

        /// <summary>
        /// Gets Move vertex down button.
        /// </summary>
        public Button MoveVertexDownButton => moveVertexDownButton;

        /// <summary>
        /// Gets Move vertex to top button.
        /// </summary>
        public Button MoveVertexToTopButton => moveVertexToTopButton;

        /// <summary>
        /// Gets Move vertex up button.
        /// </summary>
        public Button MoveVertexUpButton => moveVertexUpButton;

        /// <summary>
        /// Gets Delete edge button.
        /// </summary>
        public Button DeleteEdgeButton => deleteEdgeButton;

        /// <summary>
        /// Gets Edit edge weight button.
        /// </summary>
        public Button EditEdgeWeightButton => editEdgeWeightButton;

        /// <summary>
        /// Gets Flip edge direction button.
        /// </summary>
        public Button FlipEdgeDirectionButton => flipEdgeDirectionButton;

        /// <summary>
        /// Gets Canvas.
        /// </summary>
        public PictureBox Canvas => canvas;

        /// <summary>
        /// Gets Highlight check box.
        /// </summary>
        public CheckBox HighlightionCheckBox => highlightCheckBox;

        /// <summary>
        /// Gets or sets visibility for Grid panel.
        /// </summary>
        public bool GridPanelVisible
        {
            // Hiding the grid panel leaves the canvas, which spans the percent column, as the main
            // content.
            get => GridPanel.Visible;
            set => GridPanel.Visible = value;
        }

        /// <summary>
        /// Gets or sets visibility for Highlight check box.
        /// </summary>
        public bool HighlightCheckBoxVisible
        {
            get => highlightCheckBox.Visible;
            set => highlightCheckBox.Visible = value;
        }

        /// <summary>
        /// Gets or sets color of boundary of vertices.
        /// </summary>
        public Color ColorVertexBoundary
        {
            get => colorVertexBorder;
            set
            {
                colorVertexBorder = value;
                // A fresh pen is built on each set, so painting always uses the current colour.
                penVertexBorder = new Pen(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets color of fill for regular vertices.
        /// </summary>
        public Color ColorVertexFill
        {
            get => colorVertexFill;
            set
            {
                colorVertexFill = value;
                brushVertex = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Gets or sets color of fill for highlighted vertices.
        /// </summary>
        public Color ColorVertexHighlightedFill
        {
            get => colorVertexHighlightedFill;
            set
            {
                colorVertexHighlightedFill = value;
                brushVertexHighlighted = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Gets or sets color of text of vertices.
        /// </summary>
        public Color ColorVertexText
        {
            get => colorVertexText;
            set
            {
                colorVertexText = value;
                brushVertexText = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Gets or sets color of regular edges.
        /// </summary>
        public Color ColorEdge
        {
            get => colorEdge;
            set
            {
                colorEdge = value;
                // The pen takes the current WidthEdge, and WidthEdge's setter takes the current
                // ColorEdge, so either order of assignment ends with a pen that has both values.
                // The brush paints the direction arrows and the weight labels.
                penEdge = new Pen(value, WidthEdge);
                brushEdge = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Gets or sets color of highlighted edges.
        /// </summary>
        public Color ColorEdgeHighlighted
        {
            get => colorEdgeHighlighted;
            set
            {
                colorEdgeHighlighted = value;
                // Mirrors ColorEdge for the highlighted style: the pen takes WidthEdgeHighlighted,
                // and the brush is used for highlighted arrows and labels.
                penEdgeHighlighted = new Pen(value, WidthEdgeHighlighted);
                brushEdgeHighlighted = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Gets or sets width of regular edges.
        /// </summary>
        public int WidthEdge
        {
            get => widthEdge;
            set
            {
                widthEdge = value;
                // Rebuilds only the pen, because width has no effect on the brushes.
                penEdge = new Pen(ColorEdge, value);
            }
        }

        /// <summary>
        /// Gets or sets max distance when an edge is considered as selected after click,
        /// measured as a distance from a point to a line.
        /// </summary>
        public int LineHitTolerance
        {
            get => lineHitTolerance;
            set
            {
                lineHitTolerance = value;
                // The default tolerance of 4 gives 16, which TrySelectEdge compares with squared
                // distances.
                lineHitToleranceSquare = value * value;
            }
        }

        /// <summary>
        /// Gets or sets width of highlighted edges.
        /// </summary>
        public int WidthEdgeHighlighted
        {
            get => widthEdgeHighlighted;
            set
            {
                widthEdgeHighlighted = value;
                // Rebuilds the highlighted pen with the current highlighted colour and the new
                // width.
                penEdgeHighlighted = new Pen(ColorEdgeHighlighted, value);
            }
        }

        /// <summary>
        /// Gets or sets diameter of loop self edge.
        /// </summary>
        public int SelfEdgeDiameter { get; set; }

        /// <summary>
        /// Gets or sets diameter of vertices.
        /// </summary>
        public int VertexMarkerSize { get; set; }

        /// <summary>
        /// Gets or sets whether the canvas is mouse responsive.
        /// </summary>
        public bool IsResponsive
        {
            get => isResponsive;
            set
            {
                // The guard matters because subscribing twice would run each mouse handler twice
                // per event, and unsubscribing when nothing is attached would leave the state out
                // of step.
                if (isResponsive != value)
                {
                    isResponsive = value;
                    SetResponsiveEvents(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the canvas coordinates is resizing after binding.
        /// </summary>
        public bool IsResizer
        {
            get => isResizer;
            set
            {
                // Same guard as IsResponsive, so ResizeGraph is attached to DataBindingComplete at
                // most once.
                if (isResizer != value)
                {
                    isResizer = value;
                    SetResizerEvents(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets name for highlight control.
        /// </summary>
        public string HighlightionText
        {
            get => highlightCheckBox.Text;
            set => highlightCheckBox.Text = value;
        }

        /// <summary>
        /// Gets or sets enable for highlight control.
        /// </summary>
        public bool HighlightionEnabled
        {
            get => highlightCheckBox.Enabled;
            set => highlightCheckBox.Enabled = value;
        }

        /// <summary>
        /// Gets or sets mode of higlighting when Checkbox checked.
        /// </summary>
        public HighlightMode HighlightMode { get; set; }

        /// <summary>
        /// Gets or sets if edge line should be highlighted when Highlight checkbox checked.
        /// </summary>
        public bool IsEdgeLinePartOfHighlightion { get; set; }

        /// <summary>
        /// Gets or sets if edge weight label should be highlighted when Highlight checkbox checked.
        /// </summary>
        public bool IsEdgeWeightPartOfHighlightion { get; set; }

        /// <summary>
        /// Gets or sets if edge result value label should be highlighted when Highlight checkbox checked.
        /// </summary>
        public bool IsEdgeResultValuePartOfHighlightion { get; set; }

        /// <summary>
        /// Gets or sets if edge direction arrow should be highlighted when Highlight checkbox checked.
        /// </summary>
        public bool IsEdgeDirectionArrowPartOfHighlightion { get; set; }

        /// <summary>
        /// Gets or sets if vertex shape should be highlighted when Highlight checkbox checked.
        /// </summary>
        public bool IsVertexPartOfHighlightion { get; set; }

        /// <summary>
        /// Gets or sets if vertex result value label should be highlighted when Highlight checkbox checked.
        /// </summary>
        public bool IsVertexResultValuePartOfHighlightion { get; set; }

        /// <summary>
        /// Redraw canvas and itself.
        /// </summary>
        public new void Invalidate()
        {
            // Because this hides rather than overrides, a call made through a Control or
            // UserControl reference runs only the base version and does not redraw the canvas.
            base.Invalidate();
            canvas.Invalidate();
        }

        /// <summary>
        /// The colours are set before the widths. ColorEdge therefore first builds a pen with width
        /// 0, which WidthEdge = 2 then replaces; the highlighted pen is replaced the same way.
        /// </summary>
        private void SetDefaults()
        {
            ColorVertexBoundary = Color.Red;
            ColorVertexFill = Color.White;
            ColorVertexHighlightedFill = Color.Aqua;
            ColorVertexText = Color.Black;
            ColorEdge = Color.Black;
            ColorEdgeHighlighted = Color.Blue;

            WidthEdge = 2;
            WidthEdgeHighlighted = 4;
            SelfEdgeDiameter = 60;
            VertexMarkerSize = 18;
            LineHitTolerance = 4;

            // No gesture is in progress and nothing is grabbed, so the first mouse move drags
            // nothing.
            canvasState = CanvasState.Default;
            selectedVertexIndex = -1;
            selectedEdgeIndex = -1;
            // Placeholder offsets until TrySelectVertex sets real ones. They are never read before
            // that, because dragging needs selectedVertexIndex other than -1.
            dX = int.MaxValue;
            dY = int.MaxValue;

            // The isResponsive field starts as false, so this assignment goes through the setter
            // and attaches the mouse handlers. IsResizer = false matches the field, so nothing is
            // attached for resizing.
            IsResponsive = true;
            IsResizer = false;
        }

        /// <summary>
        /// Any cell edit, selection change or row-count change redraws the canvas. Row-count
        /// changes and rebinding also refresh the count labels.
        /// </summary>
        private void SetEvents()
        {
            vertexGrid.CellValueChanged += (o, e) => canvas.Invalidate();
            vertexGrid.SelectionChanged += OnVertexGridSelectionChanged;
            vertexGrid.RowsAdded += (o, e) => { canvas.Invalidate(); SetLabel(true); };
            vertexGrid.RowsRemoved += (o, e) => { canvas.Invalidate(); SetLabel(true); };
            // Mono raises no RowsAdded when a grid is bound anew.
            vertexGrid.DataBindingComplete += (o, e) => SetLabel(true);

            edgeGrid.CellValueChanged += (o, e) => canvas.Invalidate();
            edgeGrid.SelectionChanged += OnEdgeGridSelectionChanged;
            edgeGrid.RowsAdded += (o, e) => { canvas.Invalidate(); SetLabel(false); };
            edgeGrid.RowsRemoved += (o, e) => { canvas.Invalidate(); SetLabel(false); };
            edgeGrid.DataBindingComplete += (o, e) => SetLabel(false);

            canvas.Paint += OnPaint;
            canvas.SizeChanged += Canvas_SizeChanged;
            highlightCheckBox.CheckedChanged += (o, e) => canvas.Invalidate();

            // The pens and brushes are GDI+ objects, so they are released when the control is
            // disposed.
            Disposed += DisposePens;
        }

        private void DisposePens(object sender, EventArgs e)
        {
            penVertexBorder.Dispose();
            brushVertexHighlighted.Dispose();
            brushVertex.Dispose();
            brushVertexText.Dispose();
            penEdgeHighlighted.Dispose();
            penEdge.Dispose();
            brushEdgeHighlighted.Dispose();
            brushEdge.Dispose();
        }

        /// <summary>
        /// Only the canvas is made mouse responsive. The grids keep their own mouse handling either
        /// way.
        /// </summary>
        private void SetResponsiveEvents(bool isResponsive)
        {
            if (isResponsive)
            {
                canvas.MouseDown += OnMouseDown;
                canvas.MouseMove += OnMouseMove;
                canvas.MouseUp += OnMouseUp;
            }
            else
            {
                canvas.MouseDown -= OnMouseDown;
                canvas.MouseMove -= OnMouseMove;
                canvas.MouseUp -= OnMouseUp;
            }
        }

        /// <summary>
        /// Ignores a press while a gesture is already in progress, for example a second button
        /// pressed during a right-drag.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (canvasState != CanvasState.Default)
            {
                return;
            }

            int x = e.X;
            int y = e.Y;
            // The hit test already records the grabbed vertex and its offset. So a left or middle
            // press on a vertex starts a drag even though neither branch below runs.
            bool vertexIsSelected = TrySelectVertex(x, y);
            // A right press on a vertex starts edge mode; the hand cursor shows that a line is
            // being drawn.
            if (vertexIsSelected && e.Button == MouseButtons.Right)
            {
                canvasState = CanvasState.EdgeMode;
                canvas.Cursor = Cursors.Hand;
            }
            else if (!vertexIsSelected && e.Button == MouseButtons.Left)
            {
                // A left press on empty space may still fall on an edge. The result shows up
                // through selectedEdgeIndex, which OnLeftMouseUp checks.
                TrySelectEdge(x, y);
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Edge mode comes first. selectedVertexIndex is also set during it, but the start
            // vertex must stay in place while the rubber line follows the cursor.
            if (canvasState == CanvasState.EdgeMode)
            {
                currentX = e.X;
                currentY = e.Y;
                Canvas.Invalidate();
            }
            else if (selectedVertexIndex != -1)
            {
                // Adding the grab offset keeps the cursor at the same spot on the marker. For
                // example, a centre at 100 grabbed at x 97 gives dX 3, so a move to 150 puts the
                // centre at 153.
                int nX = e.X + dX;
                int nY = e.Y + dY;
                MoveVertex(nX, nY);
            }
        }

        /// <summary>
        /// Releases are sent by button. Afterwards the shared reset ends any gesture, whichever
        /// button it was.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                OnLeftMouseUp(sender, e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                OnRightMouseUp(sender, e);
            }
            else
            {
                // Any other button only ends the drag of a vertex it grabbed.
                selectedVertexIndex = -1;
            }

            // Always returns to Default and redraws, which also clears the rubber line from the
            // canvas.
            canvasState = CanvasState.Default;
            canvas.Cursor = Cursors.Default;
            canvas.Invalidate();
        }

        /// <summary>
        /// A left release either finishes an edge hit, finishes a vertex drag, or asks for a new
        /// vertex at the release point.
        /// </summary>
        private void OnLeftMouseUp(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            // The press hit an edge, so this release only ends that click and no vertex is
            // requested.
            if (selectedEdgeIndex != -1)
            {
                return;
            }

            // Ends a drag. The vertex already sits where the last MouseMove put it.
            if (selectedVertexIndex != -1)
            {
                selectedVertexIndex = -1;
                return;
            }

            // Only a left press and release on empty canvas gets here. The host decides whether to
            // add a vertex at (x, y).
            NewVertexNeeded?.Invoke(x, y);
        }

        /// <summary>
        /// Finishes an edge-mode gesture. With no start vertex, the press missed every vertex and
        /// there is nothing to connect.
        /// </summary>
        private void OnRightMouseUp(object sender, MouseEventArgs e)
        {
            if (selectedVertexIndex == -1)
            {
                return;
            }

            // Cell 2 is read as the vertex name. It must be read now, because TrySelectVertex
            // below overwrites selectedVertexIndex with the vertex under the release point.
            string selectedName = vertexGrid.Rows[selectedVertexIndex].Cells[2].Value.ToString();
            int x = e.X;
            int y = e.Y;
            bool vertexIsSelected = TrySelectVertex(x, y);

            if (vertexIsSelected)
            {
                string name = vertexGrid.Rows[selectedVertexIndex].Cells[2].Value.ToString();
                // Start and end may be the same vertex, which asks for a self loop. The hit test
                // above has also raised VertexHit for the end vertex.
                NewEdgeNeeded?.Invoke(selectedName, name);
            }

            selectedVertexIndex = -1;
        }

        /// <summary>
        /// The designer sets AllowUserToAddRows to false, so Rows.Count counts only data rows; for
        /// example, 3 vertices read "Vertices (3)".
        /// </summary>
        private void SetLabel(bool isVertex)
        {
            int count = isVertex ? vertexGrid.Rows.Count : edgeGrid.Rows.Count;
            string format = isVertex ? "Vertices ({0})" : "Edges ({0})";
            Label label = isVertex ? vertexLabel : edgeLabel;
            label.Text = string.Format(format, count);
        }

        /// <summary>
        /// Hooks rescaling to binding so that freshly bound coordinates are fitted to the canvas.
        /// </summary>
        private void SetResizerEvents(bool shouldResize)
        {
            if (shouldResize)
            {
                VertexGrid.DataBindingComplete += ResizeGraph;
            }
            else
            {
                VertexGrid.DataBindingComplete -= ResizeGraph;
            }
        }

        /// <summary>
        /// Maps the vertices' bounding box linearly onto the canvas while keeping margins for self
        /// loops. An empty grid leaves nothing to change.
        /// </summary>
        private void ResizeGraph(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;
            // With the designer canvas of 303 by 417 and SelfEdgeDiameter 60, the usable width is
            // 233 and the height is 267. X then runs from 35 to 268 and Y from 75 to 342, which
            // leaves 35 on the left and right and 75 at the top and bottom. The top 75 makes room
            // for a loop and its label above a vertex.
            int width = Canvas.Width - SelfEdgeDiameter - 10;
            int height = Canvas.Height - 2 * (SelfEdgeDiameter + 15);

            foreach (DataGridViewRow row in VertexGrid.Rows)
            {
                int x = int.Parse(row.Cells[0].Value.ToString());
                int y = int.Parse(row.Cells[1].Value.ToString());

                if (x < minX)
                {
                    minX = x;
                }

                if (x > maxX)
                {
                    maxX = x;
                }

                if (y < minY)
                {
                    minY = y;
                }

                if (y > maxY)
                {
                    maxY = y;
                }
            }

            // All vertices share one point, so there is no spread to scale. Each one is placed at
            // half of the usable width and height, 116 and 133 in the example above.
            if (maxX == minX && maxY == minY)
            {
                foreach (DataGridViewRow row in VertexGrid.Rows)
                {
                    row.Cells[0].Value = width / 2;
                    row.Cells[1].Value = height / 2;
                }

                return;
            }

            // When one axis has no spread, its float division yields infinity. That factor is then
            // used only in the branches that need the other axis.
            float aX = width / (maxX - minX);
            float aY = height / (maxY - minY);

            // A vertical column of vertices: X is fixed at half the usable width and only Y is
            // spread.
            if (maxX == minX)
            {
                foreach (DataGridViewRow row in VertexGrid.Rows)
                {
                    row.Cells[0].Value = width / 2;
                    float bY = SelfEdgeDiameter + 15 + ((int.Parse(row.Cells[1].Value.ToString()) - minY) * aY);
                    row.Cells[1].Value = (int)bY;
                }
            }
            else if (maxY == minY)
            {
                foreach (DataGridViewRow row in VertexGrid.Rows)
                {
                    // A horizontal row of vertices: X is spread from the left margin, and Y is
                    // fixed at half the usable height.
                    float bX = (SelfEdgeDiameter / 2) + 5 + ((int.Parse(row.Cells[0].Value.ToString()) - minX) * aX);
                    row.Cells[0].Value = (int)bX;
                    row.Cells[1].Value = height / 2;
                }
            }
            else
            {
                foreach (DataGridViewRow row in VertexGrid.Rows)
                {
                    // For example, with minX 10, maxX 110 and aX 2.33, a vertex at x 60 maps to 30
                    // + 5 + 50 * 2.33, which is about 151.
                    float bX = (SelfEdgeDiameter / 2) + 5 + ((int.Parse(row.Cells[0].Value.ToString()) - minX) * aX);
                    float bY = SelfEdgeDiameter + 15 + ((int.Parse(row.Cells[1].Value.ToString()) - minY) * aY);
                    row.Cells[0].Value = (int)bX;
                    row.Cells[1].Value = (int)bY;
                }
            }
        }

        /// <summary>
        /// Each paint redraws the whole graph from the grid cells.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;

            // Edges are drawn first so that vertex markers cover the line ends; the rubber line is
            // drawn last so it lies on top.
            foreach (DataGridViewRow edgeDataRow in edgeGrid.Rows)
            {
                DisplayEdge(graphics, edgeDataRow);
            }

            foreach (DataGridViewRow vertexDataRow in vertexGrid.Rows)
            {
                DisplayVertex(graphics, vertexDataRow);
            }

            if (canvasState == CanvasState.EdgeMode && selectedVertexIndex != -1)
            {
                DisplayEdgeToBe(graphics);
            }
        }

        /// <summary>
        /// Draws the edge being created from the start vertex's centre to the cursor, in the
        /// regular edge style.
        /// </summary>
        private void DisplayEdgeToBe(Graphics graphics)
        {
            var startCell = vertexGrid.Rows[selectedVertexIndex].Cells;
            int startX = Convert.ToInt32(startCell["X"].Value);
            int startY = Convert.ToInt32(startCell["Y"].Value);
            graphics.DrawLine(penEdge, startX, startY, currentX, currentY);
        }

        /// <summary>
        /// Draws one edge as a line with a direction arrow at its middle, or as a loop above the
        /// vertex when start and end are the same vertex, plus a text label.
        /// </summary>
        private void DisplayEdge(Graphics graphics, DataGridViewRow edgeDataRow)
        {
            DataGridViewRow startDataRow = null;
            DataGridViewRow endDataRow = null;

            bool isSelected = edgeDataRow.Selected;
            bool isMarked = (bool)edgeDataRow.Cells["IsMarked"].Value;
            // Highlighting requires the check box to be ticked and the row to match the mode:
            // selected in the grid, or flagged IsMarked.
            bool isHighlighted =
                highlightCheckBox.Checked &&
                ((HighlightMode == HighlightMode.HighlightIfSelected && isSelected) ||
                (HighlightMode == HighlightMode.HighlightIfMarked && isMarked));
            // The line and the arrow share this choice, so the arrow switches style together with
            // the line.
            var pen = isHighlighted && IsEdgeLinePartOfHighlightion ? penEdgeHighlighted : penEdge;
            var edgePartBrush = isHighlighted && IsEdgeLinePartOfHighlightion ? brushEdgeHighlighted : brushEdge;
            var labelBrush =
                isHighlighted &&
                (IsEdgeWeightPartOfHighlightion || IsEdgeResultValuePartOfHighlightion) ?
                brushEdgeHighlighted : brushEdge;
            string weight = edgeDataRow.Cells["Weight"].Value.ToString();
            string resultValue = edgeDataRow.Cells["ResultValue"].Value.ToString();
            string label;

            // An edge that is not highlighted shows its weight. A highlighted edge shows
            // "result/weight" when both flags are on, otherwise its result value if that flag is
            // on, and its weight in all other cases.
            if (!isHighlighted)
            {
                label = weight;
            }
            else if (IsEdgeWeightPartOfHighlightion && IsEdgeResultValuePartOfHighlightion)
            {
                label = resultValue + '/' + weight;
            }
            else
            {
                label = IsEdgeResultValuePartOfHighlightion ? resultValue : weight;
            }

            // Matches the edge's Start and End text against vertex names, and stops once both ends
            // are found.
            foreach (DataGridViewRow vertexDataRow in vertexGrid.Rows)
            {
                if (startDataRow == null &&
                    vertexDataRow.Cells["Name"].Value.ToString() ==
                    edgeDataRow.Cells["Start"].Value.ToString())
                {
                    startDataRow = vertexDataRow;
                }

                if (endDataRow == null &&
                    vertexDataRow.Cells["Name"].Value.ToString() ==
                    edgeDataRow.Cells["End"].Value.ToString())
                {
                    endDataRow = vertexDataRow;
                }

                if (startDataRow != null && endDataRow != null)
                {
                    break;
                }
            }

            // Every edge's ends must be present in vertexGrid; otherwise the row here stays null.
            int x1 = int.Parse(startDataRow.Cells["X"].Value.ToString());
            int y1 = int.Parse(startDataRow.Cells["Y"].Value.ToString());

            if (startDataRow.Cells["Name"].Value.ToString() == endDataRow.Cells["Name"].Value.ToString())
            {
                // The loop's bounding box sits above the vertex with its bottom at the vertex
                // centre, so its centre is (x1, y1 - D/2), the same centre
                // GetDistanceSquareFromCircle uses.
                int x = x1 - (SelfEdgeDiameter / 2);
                int y = y1 - SelfEdgeDiameter;
                graphics.DrawEllipse(pen, x, y, SelfEdgeDiameter, SelfEdgeDiameter);

                // The label goes just above the top of the loop. VertexMarkerSize / 2 is integer
                // division, so the font size becomes 0 when VertexMarkerSize is below 2, and Font
                // does not accept a size of 0.
                var point = new Point(x1 - (VertexMarkerSize / 2), y1 - SelfEdgeDiameter - VertexMarkerSize);
                using (Font font = new Font("Arial", VertexMarkerSize / 2))
                {
                    graphics.DrawString(label, font, labelBrush, point);
                }
            }
            else
            {
                int x2 = int.Parse(endDataRow.Cells["X"].Value.ToString());
                int y2 = int.Parse(endDataRow.Cells["Y"].Value.ToString());
                graphics.DrawLine(pen, x1, y1, x2, y2);

                int fixX = x2 - x1;
                int fixY = y2 - y1;
                // The label position is the midpoint of the line, and the arrow tip is placed
                // there.
                var labelPosition = new Point(x1 + (fixX / 2), y1 + (fixY / 2));
                // Scales the direction vector to half the marker size. For a line from (0,0) to
                // (100,0) with size 18, the vector becomes (9,0).
                double coefficient = VertexMarkerSize / 2f / Math.Sqrt((fixX * fixX) + (fixY * fixY));
                fixX = (int)(fixX * coefficient);
                fixY = (int)(fixY * coefficient);

                // The arrow is drawn unless the edge is highlighted and arrows are left out of the
                // highlight.
                if (!isHighlighted || (isHighlighted && IsEdgeDirectionArrowPartOfHighlightion))
                {
                    // The base corners lie two vector lengths back from the tip, one vector length
                    // to either side. In the example they are (32,-9) and (32,9), pointing toward
                    // (50,0), which is the direction of the end vertex.
                    var p1 = new Point(labelPosition.X - (2 * fixX) + fixY, labelPosition.Y - (2 * fixY) - fixX);
                    var p2 = new Point(labelPosition.X - (2 * fixX) - fixY, labelPosition.Y - (2 * fixY) + fixX);
                    graphics.FillPolygon(edgePartBrush, new Point[] { p1, p2, labelPosition });
                }

                // Offsets the label sideways by twice the rotated vector. In the example it lands
                // at (50,-18), clear of the line.
                var point = new Point(labelPosition.X + (2 * fixY), labelPosition.Y - (2 * fixX));
                using (Font font = new Font("Arial", VertexMarkerSize / 2))
                {
                    graphics.DrawString(label, font, labelBrush, point);
                }
            }
        }

        /// <summary>
        /// Draws a filled, bordered square centred on the vertex position with its label inside.
        /// The label's font shrinks as the label gets longer.
        /// </summary>
        private void DisplayVertex(Graphics graphics, DataGridViewRow vertexDataRow)
        {
            int x = int.Parse(vertexDataRow.Cells["X"].Value.ToString());
            int y = int.Parse(vertexDataRow.Cells["Y"].Value.ToString());
            bool isSelected = vertexDataRow.Selected;
            bool isMarked = (bool)vertexDataRow.Cells["IsMarked"].Value;
            bool isHighlighted =
                highlightCheckBox.Checked &&
                ((HighlightMode == HighlightMode.HighlightIfSelected && isSelected) ||
                (HighlightMode == HighlightMode.HighlightIfMarked && isMarked));
            string name = vertexDataRow.Cells["Name"].Value.ToString();
            string resultValue = vertexDataRow.Cells["ResultValue"].Value.ToString();
            // A vertex that is not highlighted shows its name. A highlighted vertex shows its
            // result value only when that flag is on.
            string label = !isHighlighted ? name : (IsVertexResultValuePartOfHighlightion ? resultValue : name);
            var brush = isHighlighted && IsVertexPartOfHighlightion ? brushVertexHighlighted : brushVertex;

            graphics.FillRectangle(
                brush,
                x - (VertexMarkerSize / 2),
                y - (VertexMarkerSize / 2),
                VertexMarkerSize,
                VertexMarkerSize);
            graphics.DrawRectangle(
                penVertexBorder,
                x - (VertexMarkerSize / 2),
                y - (VertexMarkerSize / 2),
                VertexMarkerSize,
                VertexMarkerSize);

            // With size 18, "A" gets size 19 and "v10" gets 7. An empty label would make this
            // integer division throw.
            int fontSize = (VertexMarkerSize / label.Length) + 1;
            using (Font font = new Font("Arial", fontSize))
            {
                // The text is anchored at the square's top-left corner, not centred.
                graphics.DrawString(
                    label,
                    font,
                    brushVertexText,
                    x - (VertexMarkerSize / 2),
                    y - (VertexMarkerSize / 2));
            }
        }

        /// <summary>
        /// Finds the first vertex in grid order whose marker contains the point. Edges are cleared
        /// and the grab offset is stored as part of the hit.
        /// </summary>
        private bool TrySelectVertex(int x, int y)
        {
            foreach (DataGridViewRow row in vertexGrid.Rows)
            {
                // Columns 0, 1 and 2 are read as X, Y and Name, so the vertex grid's columns must
                // keep that order.
                int left = int.Parse(row.Cells[0].Value.ToString()) - (VertexMarkerSize / 2);
                int right = left + VertexMarkerSize;
                int top = int.Parse(row.Cells[1].Value.ToString()) - (VertexMarkerSize / 2);
                int bottom = top + VertexMarkerSize;

                // The comparisons are strict, so a click exactly on the border misses. For centre
                // (100,50) and size 18, x must lie strictly between 91 and 109.
                if (left < x && x < right && top < y && y < bottom)
                {
                    // This is the centre minus the click. A click at (97,45) on centre (100,50)
                    // gives an offset of (3,5), which OnMouseMove adds back.
                    dX = left + (VertexMarkerSize / 2) - x;
                    dY = top + (VertexMarkerSize / 2) - y;
                    selectedVertexIndex = vertexGrid.Rows.IndexOf(row);
                    selectedEdgeIndex = -1;
                    string name = row.Cells["Name"].Value.ToString();
                    VertexHit?.Invoke(name);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first edge in grid order within LineHitTolerance and raises EdgeHit with its
        /// name. The callers only read the selectedEdgeIndex it leaves behind.
        /// </summary>
        private bool TrySelectEdge(int x, int y)
        {
            foreach (DataGridViewRow row in edgeGrid.Rows)
            {
                // Cleared for each row, so a miss on every edge leaves it at -1.
                selectedEdgeIndex = -1;

                GetVerticesByEdge(row, out DataGridViewRow startNode, out DataGridViewRow endNode);
                int startX = int.Parse(startNode.Cells[0].Value.ToString());
                int startY = int.Parse(startNode.Cells[1].Value.ToString());
                int endX = int.Parse(endNode.Cells[0].Value.ToString());
                int endY = int.Parse(endNode.Cells[1].Value.ToString());
                // Ends with the same name are treated as a self loop and measured against its
                // circle; other edges are measured against their line.
                double distanceSquare =
                    startNode.Cells[2].Value.ToString() == endNode.Cells[2].Value.ToString() ?
                    GetDistanceSquareFromCircle(x, y, startX, startY) :
                    GetDistanceSquareFromLine(x, y, startX, startY, endX, endY);

                if (distanceSquare <= lineHitToleranceSquare)
                {
                    selectedEdgeIndex = edgeGrid.Rows.IndexOf(row);
                    selectedVertexIndex = -1;
                    // Column 4 is read as the edge name, so the edge grid's column order must keep
                    // it there.
                    string name = row.Cells[4].Value.ToString();
                    EdgeHit?.Invoke(name);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the squared distance from the point to the self-loop circle. With D 60 and a
        /// vertex at (100,100), the centre is (100,70), and a click at (100,42) gives (30 - 28)² =
        /// 4, which is within the default 16.
        /// </summary>
        private double GetDistanceSquareFromCircle(int x, int y, int startPointX, int startPointY)
        {
            int centerX = startPointX;
            int centerY = startPointY - (SelfEdgeDiameter / 2);
            int fixX = centerX - x;
            int fixY = centerY - y;
            double distanceFromCenter = Math.Sqrt((fixX * fixX) + (fixY * fixY));
            double distanceFromBoundary = (SelfEdgeDiameter / 2) - distanceFromCenter;

            return distanceFromBoundary * distanceFromBoundary;
        }

        /// <summary>
        /// Returns the squared perpendicular distance to the infinite line through both vertices.
        /// The box check first confines hits to the area near the segment.
        /// </summary>
        private double GetDistanceSquareFromLine(int x, int y, int startPointX, int startPointY, int endPointX, int endPointY)
        {
            int leftMostX = Math.Min(startPointX, endPointX) - lineHitTolerance;
            int rightMostX = Math.Max(startPointX, endPointX) + lineHitTolerance;
            int topMostY = Math.Min(startPointY, endPointY) - lineHitTolerance;
            int bottomMostY = Math.Max(startPointY, endPointY) + lineHitTolerance;
            // Points outside the edge's span, widened by the tolerance so that upright edges can
            // be hit too, return double.MaxValue, so they never pass the tolerance test and hits
            // stay near the segment.
            if (leftMostX > x || x > rightMostX || topMostY > y || y > bottomMostY)
            {
                return double.MaxValue;
            }

            // Uses the line equation c·x - a·y + (a·y0 - c·x0) = 0. For (0,0) to (100,0), a click
            // at (50,3) gives (-300)² / 10000 = 9.
            int a = endPointX - startPointX;
            int c = endPointY - startPointY;
            int dirNorX = c;
            int dirNorY = -a;
            int dirNorRef = (a * startPointY) - (c * startPointX);
            return ((double)((dirNorX * x) + (dirNorY * y) + dirNorRef) * ((dirNorX * x) + (dirNorY * y) + dirNorRef)) / ((dirNorX * dirNorX) + (dirNorY * dirNorY));
        }

        /// <summary>
        /// Looks up the two vertex rows whose Name cell, column 2, equals the Name of the IVertex
        /// in edge columns 0 and 1. A name that is not found leaves its row null.
        /// </summary>
        private void GetVerticesByEdge(DataGridViewRow edgeRow, out DataGridViewRow startNodeRow, out DataGridViewRow endNodeRow)
        {
            startNodeRow = null;
            endNodeRow = null;

            foreach (DataGridViewRow row in vertexGrid.Rows)
            {
                if (startNodeRow == null && row.Cells[2].Value.ToString() == (edgeRow.Cells[0].Value as IVertex).Name)
                {
                    startNodeRow = row;
                }

                if (endNodeRow == null && row.Cells[2].Value.ToString() == (edgeRow.Cells[1].Value as IVertex).Name)
                {
                    endNodeRow = row;
                }

                if (startNodeRow != null && endNodeRow != null)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Clamps the centre so the whole marker stays on the canvas. With size 18 and width 303, x
        /// is kept between 9 and 294.
        /// </summary>
        private void MoveVertex(int newX, int newY)
        {
            if (newX < VertexMarkerSize / 2)
            {
                newX = VertexMarkerSize / 2;
            }

            if (newX > canvas.Width - (VertexMarkerSize / 2))
            {
                newX = canvas.Width - (VertexMarkerSize / 2);
            }

            if (newY < VertexMarkerSize / 2)
            {
                newY = VertexMarkerSize / 2;
            }

            if (newY > canvas.Height - (VertexMarkerSize / 2))
            {
                newY = canvas.Height - (VertexMarkerSize / 2);
            }

            // Writing the cells also fires CellValueChanged, which redraws the canvas as well.
            DataGridViewRow selectedVertexRow = vertexGrid.Rows[selectedVertexIndex];
            selectedVertexRow.Cells[0].Value = newX;
            selectedVertexRow.Cells[1].Value = newY;
            canvas.Invalidate();
        }

        /// <summary>
        /// Keeps grid selection exclusive. Selecting a vertex row clears the edge selection and
        /// reports the vertex through VertexHit.
        /// </summary>
        private void OnVertexGridSelectionChanged(object sender, EventArgs e)
        {
            canvas.Invalidate();
            if (VertexGrid.SelectedRows.Count == 0)
            {
                return;
            }

            string name = VertexGrid.SelectedRows[0].Cells["Name"].Value.ToString();
            // This fires the edge grid's SelectionChanged, which finds no selected rows and only
            // redraws.
            edgeGrid.ClearSelection();
            VertexHit?.Invoke(name);
        }

        /// <summary>
        /// The counterpart for edges: it clears the vertex selection and reports the edge through
        /// EdgeHit.
        /// </summary>
        private void OnEdgeGridSelectionChanged(object sender, EventArgs e)
        {
            canvas.Invalidate();
            if (EdgeGrid.SelectedRows.Count == 0)
            {
                return;
            }

            string name = EdgeGrid.SelectedRows[0].Cells["Name"].Value.ToString();
            vertexGrid.ClearSelection();
            EdgeHit?.Invoke(name);
        }

        /// <summary>
        /// Stores the base that the next canvas resize is scaled from.
        /// </summary>
        private void RecordSize()
        {
            lastWidth = canvas.Width;
            lastHeight = canvas.Height;
        }

        /// <summary>
        /// Scales every vertex position by the change in canvas size, so the drawing stretches with
        /// the control.
        /// </summary>
        private void Canvas_SizeChanged(object sender, EventArgs e)
        {
            int width = canvas.Width;
            int height = canvas.Height;
            // A canvas shrunk to nothing, as in a minimised window, keeps the vertices and the
            // last size, so that restoring it scales from that size.
            if (width == 0 || height == 0)
            {
                return;
            }
            // Growing from 300 to 600 wide gives a ratio of 2, so x 50 becomes 100.
            float ratioWidth = (float)width / lastWidth;
            float ratioHeight = (float)height / lastHeight;

            foreach (DataGridViewRow row in vertexGrid.Rows)
            {
                var cells = row.Cells;
                float x = float.Parse(cells[0].Value.ToString());
                float y = float.Parse(cells[1].Value.ToString());
                x *= ratioWidth;
                y *= ratioHeight;
                // Truncating to int makes repeated resizes drift slightly from the exact
                // proportions.
                cells[0].Value = (int)x;
                cells[1].Value = (int)y;
            }

            RecordSize();
        }

        private void highlightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            canvas.Invalidate();
        }
    }
}

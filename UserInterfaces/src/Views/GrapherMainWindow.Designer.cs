namespace UserInterfaces.Views
{
    partial class GrapherMainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrapherMainWindow));
            this.emptyArea = new System.Windows.Forms.TableLayoutPanel();
            this.Menu = new System.Windows.Forms.MenuStrip();
            this.graphingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTabMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveGraphAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitGrapherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.changeEdgeDirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editEdgeWeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.moveVertexUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveVertexDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeVertexFirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeVertexLastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hamiltonPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hamiltonianPathDirectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hamiltonianCycleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hamiltonianCycleDirectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.eulerianPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eulerianPathDirectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eulerianCycleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eulerianCycleDirectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.maxFlowInFlowNetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.minimumspanningtreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.shortestPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.anyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testSolverIncludedInLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testNewSolverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testNewSolverAndAddItToLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.exportResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howSolverTestingWorksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whatIsBaseMetricAndSaturationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whatIsSATUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valueOfSATUOnCurrentComputerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphTabs = new System.Windows.Forms.TabControl();
            this.emptyArea.SuspendLayout();
            this.Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // emptyArea
            // 
            this.emptyArea.ColumnCount = 1;
            this.emptyArea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.emptyArea.Controls.Add(this.Menu, 0, 0);
            this.emptyArea.Controls.Add(this.graphTabs, 0, 1);
            this.emptyArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyArea.Location = new System.Drawing.Point(0, 0);
            this.emptyArea.Name = "emptyArea";
            this.emptyArea.RowCount = 2;
            this.emptyArea.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.emptyArea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.emptyArea.Size = new System.Drawing.Size(1084, 611);
            this.emptyArea.TabIndex = 0;
            // 
            // Menu
            // 
            this.Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphingToolStripMenuItem,
            this.editToolStripMenuItem,
            this.solversToolStripMenuItem,
            this.testToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.Menu.Location = new System.Drawing.Point(0, 0);
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(1084, 24);
            this.Menu.TabIndex = 0;
            this.Menu.Text = "menuStrip1";
            // 
            // graphingToolStripMenuItem
            // 
            this.graphingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTabMenuItem,
            this.openGraphToolStripMenuItem,
            this.saveGraphToolStripMenuItem,
            this.saveGraphAsToolStripMenuItem,
            this.closeTabToolStripMenuItem,
            this.exitGrapherToolStripMenuItem});
            this.graphingToolStripMenuItem.Name = "graphingToolStripMenuItem";
            this.graphingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.graphingToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.graphingToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.GraphingMenuItemName;
            // 
            // newTabMenuItem
            // 
            this.newTabMenuItem.Name = "newTabMenuItem";
            this.newTabMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newTabMenuItem.Size = new System.Drawing.Size(188, 22);
            this.newTabMenuItem.Text = global::UserInterfaces.Properties.Resources.NewGraphMenuItemName;
            // 
            // openGraphToolStripMenuItem
            // 
            this.openGraphToolStripMenuItem.Name = "openGraphToolStripMenuItem";
            this.openGraphToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openGraphToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.openGraphToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.OpenGraphMenuItemName;
            // 
            // saveGraphToolStripMenuItem
            // 
            this.saveGraphToolStripMenuItem.Name = "saveGraphToolStripMenuItem";
            this.saveGraphToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveGraphToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveGraphToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.SaveGraphMenuItemName;
            // 
            // saveGraphAsToolStripMenuItem
            // 
            this.saveGraphAsToolStripMenuItem.Name = "saveGraphAsToolStripMenuItem";
            this.saveGraphAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.saveGraphAsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveGraphAsToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.SaveGraphAsMenuItemName;
            // 
            // closeTabToolStripMenuItem
            // 
            this.closeTabToolStripMenuItem.Name = "closeTabToolStripMenuItem";
            this.closeTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.closeTabToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.closeTabToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.CloseTabMenuItemName;
            // 
            // exitGrapherToolStripMenuItem
            // 
            this.exitGrapherToolStripMenuItem.Name = "exitGrapherToolStripMenuItem";
            this.exitGrapherToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.exitGrapherToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exitGrapherToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.ExitGrapherMenuItemName;
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator8,
            this.deleteSelectionToolStripMenuItem,
            this.toolStripSeparator6,
            this.changeEdgeDirectionToolStripMenuItem,
            this.editEdgeWeightToolStripMenuItem,
            this.toolStripSeparator7,
            this.moveVertexUpToolStripMenuItem,
            this.moveVertexDownToolStripMenuItem,
            this.makeVertexFirstToolStripMenuItem,
            this.makeVertexLastToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.ShortcutKeyDisplayString = "→";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.EditMenuItemName;
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.undoToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.UndoMenuItemName;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(256, 6);
            // 
            // deleteSelectionToolStripMenuItem
            // 
            this.deleteSelectionToolStripMenuItem.Name = "deleteSelectionToolStripMenuItem";
            this.deleteSelectionToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.deleteSelectionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteSelectionToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.deleteSelectionToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.DeleteSelectionMenuItemName;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(256, 6);
            // 
            // changeEdgeDirectionToolStripMenuItem
            // 
            this.changeEdgeDirectionToolStripMenuItem.Name = "changeEdgeDirectionToolStripMenuItem";
            this.changeEdgeDirectionToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.changeEdgeDirectionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.changeEdgeDirectionToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.changeEdgeDirectionToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.ChangeEdgeDirectionMenuItemName;
            // 
            // editEdgeWeightToolStripMenuItem
            // 
            this.editEdgeWeightToolStripMenuItem.Name = "editEdgeWeightToolStripMenuItem";
            this.editEdgeWeightToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.editEdgeWeightToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Space)));
            this.editEdgeWeightToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.editEdgeWeightToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.EditEdgeWeightMenuItemName;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(256, 6);
            // 
            // moveVertexUpToolStripMenuItem
            // 
            this.moveVertexUpToolStripMenuItem.Name = "moveVertexUpToolStripMenuItem";
            this.moveVertexUpToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + ↑";
            this.moveVertexUpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.moveVertexUpToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.moveVertexUpToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.MoveVertexUpMenuItemName;
            // 
            // moveVertexDownToolStripMenuItem
            // 
            this.moveVertexDownToolStripMenuItem.Name = "moveVertexDownToolStripMenuItem";
            this.moveVertexDownToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + ↓";
            this.moveVertexDownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.moveVertexDownToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.moveVertexDownToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.MoveVertexDownMenuItemName;
            // 
            // makeVertexFirstToolStripMenuItem
            // 
            this.makeVertexFirstToolStripMenuItem.Name = "makeVertexFirstToolStripMenuItem";
            this.makeVertexFirstToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + ←";
            this.makeVertexFirstToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.makeVertexFirstToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.makeVertexFirstToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.MakeVertexFirstMenuItemName;
            // 
            // makeVertexLastToolStripMenuItem
            // 
            this.makeVertexLastToolStripMenuItem.Name = "makeVertexLastToolStripMenuItem";
            this.makeVertexLastToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + →";
            this.makeVertexLastToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.makeVertexLastToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.makeVertexLastToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.MakeVertexLastMenuItemName;
            // 
            // solversToolStripMenuItem
            // 
            this.solversToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hamiltonPathToolStripMenuItem,
            this.hamiltonianPathDirectedToolStripMenuItem,
            this.hamiltonianCycleToolStripMenuItem,
            this.hamiltonianCycleDirectedToolStripMenuItem,
            this.toolStripSeparator1,
            this.eulerianPathToolStripMenuItem,
            this.eulerianPathDirectedToolStripMenuItem,
            this.eulerianCycleToolStripMenuItem,
            this.eulerianCycleDirectedToolStripMenuItem,
            this.toolStripSeparator2,
            this.maxFlowInFlowNetworkToolStripMenuItem,
            this.toolStripSeparator3,
            this.minimumspanningtreeToolStripMenuItem,
            this.toolStripSeparator4,
            this.shortestPathToolStripMenuItem,
            this.toolStripSeparator5,
            this.anyToolStripMenuItem});
            this.solversToolStripMenuItem.Name = "solversToolStripMenuItem";
            this.solversToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.solversToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.SolversMenuItemName;
            // 
            // hamiltonPathToolStripMenuItem
            // 
            this.hamiltonPathToolStripMenuItem.Name = "hamiltonPathToolStripMenuItem";
            this.hamiltonPathToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.hamiltonPathToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.hamiltonPathToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.HamiltonianPathMenuItemName;
            // 
            // hamiltonianPathDirectedToolStripMenuItem
            // 
            this.hamiltonianPathDirectedToolStripMenuItem.Name = "hamiltonianPathDirectedToolStripMenuItem";
            this.hamiltonianPathDirectedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.hamiltonianPathDirectedToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.hamiltonianPathDirectedToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.HamiltonianPathDirectedMenuItemName;
            // 
            // hamiltonianCycleToolStripMenuItem
            // 
            this.hamiltonianCycleToolStripMenuItem.Name = "hamiltonianCycleToolStripMenuItem";
            this.hamiltonianCycleToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F3)));
            this.hamiltonianCycleToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.hamiltonianCycleToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.HamiltonianCycleMenuItemName;
            // 
            // hamiltonianCycleDirectedToolStripMenuItem
            // 
            this.hamiltonianCycleDirectedToolStripMenuItem.Name = "hamiltonianCycleDirectedToolStripMenuItem";
            this.hamiltonianCycleDirectedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
            this.hamiltonianCycleDirectedToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.hamiltonianCycleDirectedToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.HamiltonianCycleDirectedMenuItemName;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(264, 6);
            // 
            // eulerianPathToolStripMenuItem
            // 
            this.eulerianPathToolStripMenuItem.Name = "eulerianPathToolStripMenuItem";
            this.eulerianPathToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
            this.eulerianPathToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.eulerianPathToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.EulerianPathMenuItemName;
            // 
            // eulerianPathDirectedToolStripMenuItem
            // 
            this.eulerianPathDirectedToolStripMenuItem.Name = "eulerianPathDirectedToolStripMenuItem";
            this.eulerianPathDirectedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F6)));
            this.eulerianPathDirectedToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.eulerianPathDirectedToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.EulerianPathDirectedMenuItemName;
            // 
            // eulerianCycleToolStripMenuItem
            // 
            this.eulerianCycleToolStripMenuItem.Name = "eulerianCycleToolStripMenuItem";
            this.eulerianCycleToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F7)));
            this.eulerianCycleToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.eulerianCycleToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.EulerianCycleMenuItemName;
            // 
            // eulerianCycleDirectedToolStripMenuItem
            // 
            this.eulerianCycleDirectedToolStripMenuItem.Name = "eulerianCycleDirectedToolStripMenuItem";
            this.eulerianCycleDirectedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F8)));
            this.eulerianCycleDirectedToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.eulerianCycleDirectedToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.EulerianCycleDirectedMenuItemName;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(264, 6);
            // 
            // maxFlowInFlowNetworkToolStripMenuItem
            // 
            this.maxFlowInFlowNetworkToolStripMenuItem.Name = "maxFlowInFlowNetworkToolStripMenuItem";
            this.maxFlowInFlowNetworkToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9)));
            this.maxFlowInFlowNetworkToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.maxFlowInFlowNetworkToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.MaxFlowMenuItemName;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(264, 6);
            // 
            // minimumspanningtreeToolStripMenuItem
            // 
            this.minimumspanningtreeToolStripMenuItem.Name = "minimumspanningtreeToolStripMenuItem";
            this.minimumspanningtreeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F10)));
            this.minimumspanningtreeToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.minimumspanningtreeToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.SpanningTreeMenuItemName;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(264, 6);
            // 
            // shortestPathToolStripMenuItem
            // 
            this.shortestPathToolStripMenuItem.Name = "shortestPathToolStripMenuItem";
            this.shortestPathToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F11)));
            this.shortestPathToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.shortestPathToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.ShortestPathMenuItemName;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(264, 6);
            // 
            // anyToolStripMenuItem
            // 
            this.anyToolStripMenuItem.Name = "anyToolStripMenuItem";
            this.anyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
            this.anyToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.anyToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.AnyMenuItemName;
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testSolverIncludedInLibraryToolStripMenuItem,
            this.testNewSolverToolStripMenuItem,
            this.testNewSolverAndAddItToLibraryToolStripMenuItem,
            this.toolStripSeparator9,
            this.exportResultToolStripMenuItem,
            this.importResultToolStripMenuItem,
            this.toolStripSeparator10,
            this.helpToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.testToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.TestMenuItemName;
            // 
            // testSolverIncludedInLibraryToolStripMenuItem
            // 
            this.testSolverIncludedInLibraryToolStripMenuItem.Name = "testSolverIncludedInLibraryToolStripMenuItem";
            this.testSolverIncludedInLibraryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F1)));
            this.testSolverIncludedInLibraryToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.testSolverIncludedInLibraryToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.TestIncludedMenuItemName;
            // 
            // testNewSolverToolStripMenuItem
            // 
            this.testNewSolverToolStripMenuItem.Name = "testNewSolverToolStripMenuItem";
            this.testNewSolverToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F2)));
            this.testNewSolverToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.testNewSolverToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.TestNewMenuItemName;
            // 
            // testNewSolverAndAddItToLibraryToolStripMenuItem
            // 
            this.testNewSolverAndAddItToLibraryToolStripMenuItem.Name = "testNewSolverAndAddItToLibraryToolStripMenuItem";
            this.testNewSolverAndAddItToLibraryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F3)));
            this.testNewSolverAndAddItToLibraryToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.testNewSolverAndAddItToLibraryToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.TestAndAddNewMenuItemName;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(298, 6);
            // 
            // exportResultToolStripMenuItem
            // 
            this.exportResultToolStripMenuItem.Name = "exportResultToolStripMenuItem";
            this.exportResultToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.exportResultToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.exportResultToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.ExportResultMenuItemName;
            // 
            // importResultToolStripMenuItem
            // 
            this.importResultToolStripMenuItem.Name = "importResultToolStripMenuItem";
            this.importResultToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
            this.importResultToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.importResultToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.ImportResultMenuItemName;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(298, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howSolverTestingWorksToolStripMenuItem,
            this.whatIsBaseMetricAndSaturationToolStripMenuItem,
            this.whatIsSATUToolStripMenuItem,
            this.valueOfSATUOnCurrentComputerToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.helpToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.HelpMenuItemName;
            // 
            // howSolverTestingWorksToolStripMenuItem
            // 
            this.howSolverTestingWorksToolStripMenuItem.Name = "howSolverTestingWorksToolStripMenuItem";
            this.howSolverTestingWorksToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.howSolverTestingWorksToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.HowSolverTestingWorksMenuItemName;
            // 
            // whatIsBaseMetricAndSaturationToolStripMenuItem
            // 
            this.whatIsBaseMetricAndSaturationToolStripMenuItem.Name = "whatIsBaseMetricAndSaturationToolStripMenuItem";
            this.whatIsBaseMetricAndSaturationToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.whatIsBaseMetricAndSaturationToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.WhatBaseMetricSsaturationMenuItemName;
            // 
            // whatIsSATUToolStripMenuItem
            // 
            this.whatIsSATUToolStripMenuItem.Name = "whatIsSATUToolStripMenuItem";
            this.whatIsSATUToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.whatIsSATUToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.WhatSATUMenuItemName;
            // 
            // valueOfSATUOnCurrentComputerToolStripMenuItem
            // 
            this.valueOfSATUOnCurrentComputerToolStripMenuItem.Name = "valueOfSATUOnCurrentComputerToolStripMenuItem";
            this.valueOfSATUOnCurrentComputerToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.valueOfSATUOnCurrentComputerToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.ValueOfSATUMenuItemName;
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = global::UserInterfaces.Properties.Resources.SettingsMenuItemName;
            // 
            // graphTabs
            // 
            this.graphTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphTabs.Location = new System.Drawing.Point(0, 24);
            this.graphTabs.Margin = new System.Windows.Forms.Padding(0);
            this.graphTabs.Name = "graphTabs";
            this.graphTabs.SelectedIndex = 0;
            this.graphTabs.Size = new System.Drawing.Size(1084, 587);
            this.graphTabs.TabIndex = 1;
            // 
            // GrapherMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 611);
            this.Controls.Add(this.emptyArea);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.Menu;
            this.MinimumSize = new System.Drawing.Size(1100, 650);
            this.Name = "GrapherMainWindow";
            this.Text = "Grapher";
            this.emptyArea.ResumeLayout(false);
            this.emptyArea.PerformLayout();
            this.Menu.ResumeLayout(false);
            this.Menu.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel emptyArea;
        private System.Windows.Forms.MenuStrip Menu;
        private System.Windows.Forms.ToolStripMenuItem graphingToolStripMenuItem;
        private System.Windows.Forms.TabControl graphTabs;
        private System.Windows.Forms.ToolStripMenuItem newTabMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solversToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hamiltonPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hamiltonianPathDirectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hamiltonianCycleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hamiltonianCycleDirectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem anyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eulerianPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eulerianPathDirectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eulerianCycleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eulerianCycleDirectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem maxFlowInFlowNetworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem minimumspanningtreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem shortestPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem changeEdgeDirectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editEdgeWeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem moveVertexUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveVertexDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeVertexFirstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeVertexLastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testSolverIncludedInLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testNewSolverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testNewSolverAndAddItToLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveGraphAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitGrapherToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem exportResultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importResultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howSolverTestingWorksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whatIsBaseMetricAndSaturationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whatIsSATUToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valueOfSATUOnCurrentComputerToolStripMenuItem;
    }
}

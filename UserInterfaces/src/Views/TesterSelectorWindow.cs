/*
 * Lets the user pick a solver from a grid and set a time limit, an acceptance percentage, and the
 * test and subcase counts. The constructor calls InitializeComponent to create and place the
 * controls. Setup then binds the grid's rows and selection, the OK button's command and the four
 * text boxes two-way to the view model. Three of the numbers are shown by a read-only text box
 * paired with a slider, and change handlers copy each side to the other until both agree. The
 * time-limit box is typed into directly and is rewritten to a positive integer on every change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UserInterfaces.Abstractions;
using WindowsFormsBinder;
using static WindowsFormsBinder.ObjectBindingExtensions;

namespace UserInterfaces.Views
{
    /// <summary>
    /// Dialog for choosing a solver and its test attributes. Each slider stays in step with its
    /// number box.
    /// </summary>
    public class TesterSelectorWindow : Form
    {
        private ITesterSelectorViewModel viewModel;
        private DataGridView solverGrid;
        private TableLayoutPanel tableLayoutPanel1;
        private Button okButton;
        private Button cancelButton;
        private Label label1;
        private TextBox timeLimitTextBox;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel2;
        private TrackBar percentageTrackBar;
        private TextBox percentageTextBox;
        private Label label3;
        private Label numberOfSubcasesLabel;
        private TableLayoutPanel tableLayoutPanel3;
        private TrackBar testNumberTrackBar;
        private TextBox testNumberTextBox;
        private TableLayoutPanel tableLayoutPanel4;
        private TrackBar subcaseNumberTrackBar;
        private TextBox subcaseNumberTextBox;
        private IContainer components = null;

        public TesterSelectorWindow(ITesterSelectorViewModel viewModel)
        {
            this.viewModel = viewModel;
            // The controls must exist before Setup wires events and bindings to them.
            this.InitializeComponent();
            // Setup depends on the slider ranges from InitializeComponent (10..100, 1..20 and
            // 1..4) being in place before bound values arrive, because TrackBar.Value rejects
            // anything outside them.
            this.Setup();
        }

        private void Setup()
        {
            // The grid lists ProblemSolvers and writes the chosen row to ProblemSolverSelected;
            // the definition array pairs the SolverName property with the text "Solver to test".
            this.solverGrid.Binds(this.viewModel, this.viewModel.ProblemSolvers,
                nameof(this.viewModel.ProblemSolverSelected), new GridColumnDisplayDefinitions(
                    new string[] {nameof(DTO.GraphProblemSolverDefinition.SolverName), "Solver to test"}));
            // The width is set here for the first binding and again in DataBindingComplete for
            // every later one.
            this.solverGrid.Columns[nameof(DTO.GraphProblemSolverDefinition.SolverName)].Width = 712;
            // Mono makes the columns anew when the grid is bound again.
            this.solverGrid.DataBindingComplete += (o, e) => this.solverGrid.Columns[nameof(DTO.GraphProblemSolverDefinition.SolverName)].Width = 712;
            this.okButton.Binds(this.viewModel, this.viewModel.SelectTesterCommand);
            // Both buttons only close the form; any effect that OK has on the view model comes
            // from the command bound above.
            this.okButton.Click += (o, e) => this.Close();
            this.cancelButton.Click += (o, e) => this.Close();

            // The handlers are attached before the bindings below, so text the bindings write also
            // moves the sliders.
            this.timeLimitTextBox.TextChanged += this.OnTimeLimitTextChanged;
            this.percentageTrackBar.ValueChanged += this.OnPercentageTrackBarValueChanged;
            this.percentageTextBox.TextChanged += this.OnPercentageTextBoxTextChanged;
            this.testNumberTrackBar.ValueChanged += this.OnTestNumberTrackBarValueChanged;
            this.testNumberTextBox.TextChanged += this.OnTestNumberTextBoxTextChanged;
            this.subcaseNumberTrackBar.ValueChanged += this.OnSubcaseNumberTrackBarValueChanged;
            this.subcaseNumberTextBox.TextChanged += this.OnSubcaseNumberTextBoxTextChanged;

            this.timeLimitTextBox.Binds("Text", this.viewModel, nameof(this.viewModel.TimeLimit), BindingWay.TwoWay,
                new IntStringConverter());
            this.percentageTextBox.Binds("Text", this.viewModel, nameof(this.viewModel.AcceptancePercentage), BindingWay.TwoWay,
                new IntStringConverter());
            this.testNumberTextBox.Binds("Text", this.viewModel, nameof(this.viewModel.NumberOfTestsPerSubcase), BindingWay.TwoWay,
                new IntStringConverter());
            this.subcaseNumberTextBox.Binds("Text", this.viewModel, nameof(this.viewModel.NumberOfSubcasesPerTestCase), BindingWay.TwoWay,
                new IntStringConverter());

            this.Text = "Graphet - " + Properties.Resources.SelectTestAttributesText;
        }

        private void OnSubcaseNumberTextBoxTextChanged(object sender, EventArgs e)
        {
            // Text-to-slider map: "2"→1, "3"→2, "6"→3, and any other number→4. The text box is
            // read-only, so only the binding or the slider handler sets it, and it must hold an
            // integer for int.Parse.
            int number = int.Parse(this.subcaseNumberTextBox.Text) switch { 2 => 1, 3 => 2, 6 => 3, _ => 4 };
            // The inequality checks keep each slider/text pair from re-firing each other's change
            // handlers without end.
            if (this.subcaseNumberTrackBar.Value != number)
            {
                this.subcaseNumberTrackBar.Value = number;
            }
        }

        private void OnSubcaseNumberTrackBarValueChanged(object sender, EventArgs e)
        {
            // Slider positions 1..4 show 2, 3, 6 and 11 subcases. For example, position 3 writes
            // "6", which maps back to 3, so the round trip stops.
            string number = (this.subcaseNumberTrackBar.Value switch { 1 => 2, 2 => 3, 3 => 6, _ => 11 }).ToString();
            // An unlisted count such as "5" maps to position 4, which writes "11", so the box
            // settles on 11 rather than 5.
            if (this.subcaseNumberTextBox.Text != number)
            {
                this.subcaseNumberTextBox.Text = number;
            }
        }

        private void OnTestNumberTextBoxTextChanged(object sender, EventArgs e)
        {
            // The parsed value must lie within the slider's 1..20 range, because TrackBar.Value
            // throws outside Minimum..Maximum.
            int number = int.Parse(this.testNumberTextBox.Text);
            if (this.testNumberTrackBar.Value != number)
            {
                // Setting Value raises ValueChanged, whose handler finds the text already equal
                // and writes nothing.
                this.testNumberTrackBar.Value = number;
            }
        }

        private void OnTestNumberTrackBarValueChanged(object sender, EventArgs e)
        {
            if (this.testNumberTextBox.Text != this.testNumberTrackBar.Value.ToString())
            {
                // For example, moving the slider to 12 writes "12"; the text handler then parses
                // 12, finds the slider equal and stops.
                this.testNumberTextBox.Text = this.testNumberTrackBar.Value.ToString();
            }
        }

        private void OnPercentageTextBoxTextChanged(object sender, EventArgs e)
        {
            // The parsed value must lie within the slider's 10..100 range.
            int number = int.Parse(this.percentageTextBox.Text);
            if (this.percentageTrackBar.Value != number)
            {
                // For example, "80" moves the slider to 80, and the slider handler then finds "80"
                // already in the box and writes nothing back.
                this.percentageTrackBar.Value = number;
            }
        }

        private void OnPercentageTrackBarValueChanged(object sender, EventArgs e)
        {
            if (this.percentageTextBox.Text != this.percentageTrackBar.Value.ToString())
            {
                this.percentageTextBox.Text = this.percentageTrackBar.Value.ToString();
            }
        }

        private void OnTimeLimitTextChanged(object sender, EventArgs e)
        {
            // Writing Text here re-raises TextChanged. The second pass sees an equal string and
            // stops. For example, "007" becomes "7".
            if (int.TryParse(this.timeLimitTextBox.Text, out int number) && number > 0)
            {
                // A positive number is written back in plain form, so "+12" or " 12 " becomes
                // "12", because int.TryParse accepts a sign and surrounding spaces.
                this.timeLimitTextBox.Text = number.ToString();
            }
            else
            {
                // Unparsable, zero or negative input resets the box to "1". For example, "-5" or
                // "abc" gives "1".
                this.timeLimitTextBox.Text = "1";
                // Puts the caret after the reset text so that typing continues at the end.
                this.timeLimitTextBox.SelectionStart = this.timeLimitTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on a managed Dispose call and only once the field has
            // been set.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // base.Dispose disposes the form together with its child controls, including the grid,
            // the sliders and the text boxes.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TesterSelectorWindow));
            this.solverGrid = new DataGridView();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.label1 = new Label();
            this.timeLimitTextBox = new TextBox();
            this.label2 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.percentageTrackBar = new TrackBar();
            this.percentageTextBox = new TextBox();
            this.label3 = new Label();
            this.numberOfSubcasesLabel = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.testNumberTrackBar = new TrackBar();
            this.testNumberTextBox = new TextBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.subcaseNumberTrackBar = new TrackBar();
            this.subcaseNumberTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.solverGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.percentageTrackBar)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testNumberTrackBar)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subcaseNumberTrackBar)).BeginInit();
            this.SuspendLayout();
            //
            // solverGrid
            //
            this.solverGrid.AllowUserToAddRows = false;
            this.solverGrid.AllowUserToDeleteRows = false;
            this.solverGrid.AllowUserToOrderColumns = true;
            this.solverGrid.AllowUserToResizeColumns = false;
            this.solverGrid.AllowUserToResizeRows = false;
            this.solverGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.solverGrid.Location = new Point(12, 12);
            this.solverGrid.MultiSelect = false;
            this.solverGrid.Name = "solverGrid";
            this.solverGrid.RowHeadersVisible = false;
            this.solverGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.solverGrid.Size = new Size(732, 150);
            this.solverGrid.TabIndex = 0;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.okButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeLimitTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numberOfSubcasesLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 3);
            this.tableLayoutPanel1.Location = new Point(12, 168);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanel1.Size = new Size(732, 155);
            this.tableLayoutPanel1.TabIndex = 1;
            //
            // okButton
            //
            this.okButton.Dock = DockStyle.Right;
            this.okButton.Location = new Point(109, 127);
            this.okButton.Margin = new Padding(3, 3, 120, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(137, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            //
            // cancelButton
            //
            this.cancelButton.Dock = DockStyle.Left;
            this.cancelButton.Location = new Point(486, 127);
            this.cancelButton.Margin = new Padding(120, 3, 3, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(137, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = Properties.Resources.CancelText;
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(360, 31);
            this.label1.TabIndex = 3;
            this.label1.Text = "Time limit in SATU:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // timeLimitTextBox
            //
            this.timeLimitTextBox.Dock = DockStyle.Left;
            this.timeLimitTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.timeLimitTextBox.Location = new Point(369, 3);
            this.timeLimitTextBox.Name = "timeLimitTextBox";
            this.timeLimitTextBox.Size = new Size(211, 26);
            this.timeLimitTextBox.TabIndex = 4;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(360, 31);
            this.label2.TabIndex = 5;
            this.label2.Text = "Minimum success percentage of acceptance:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.7235F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.2765F));
            this.tableLayoutPanel2.Controls.Add(this.percentageTrackBar, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.percentageTextBox, 1, 0);
            this.tableLayoutPanel2.Location = new Point(366, 31);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(217, 31);
            this.tableLayoutPanel2.TabIndex = 6;
            //
            // percentageTrackBar
            //
            this.percentageTrackBar.Dock = DockStyle.Fill;
            this.percentageTrackBar.Location = new Point(3, 3);
            this.percentageTrackBar.Maximum = 100;
            this.percentageTrackBar.Minimum = 10;
            this.percentageTrackBar.Name = "percentageTrackBar";
            this.percentageTrackBar.Size = new Size(167, 25);
            this.percentageTrackBar.TabIndex = 0;
            this.percentageTrackBar.Value = 75;
            //
            // percentageTextBox
            //
            this.percentageTextBox.Dock = DockStyle.Fill;
            this.percentageTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.percentageTextBox.Location = new Point(176, 3);
            this.percentageTextBox.Name = "percentageTextBox";
            this.percentageTextBox.ReadOnly = true;
            this.percentageTextBox.Size = new Size(38, 26);
            this.percentageTextBox.TabIndex = 1;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(3, 62);
            this.label3.Name = "label3";
            this.label3.Size = new Size(360, 31);
            this.label3.TabIndex = 7;
            this.label3.Text = "Number of tests per subcase:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            //
            // numberOfSubcasesLabel
            //
            this.numberOfSubcasesLabel.AutoSize = true;
            this.numberOfSubcasesLabel.Dock = DockStyle.Fill;
            this.numberOfSubcasesLabel.Location = new Point(3, 93);
            this.numberOfSubcasesLabel.Name = "numberOfSubcasesLabel";
            this.numberOfSubcasesLabel.Size = new Size(360, 31);
            this.numberOfSubcasesLabel.TabIndex = 8;
            this.numberOfSubcasesLabel.Text = "Number of subcases per test case:";
            this.numberOfSubcasesLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.7235F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.2765F));
            this.tableLayoutPanel3.Controls.Add(this.testNumberTrackBar, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.testNumberTextBox, 1, 0);
            this.tableLayoutPanel3.Location = new Point(366, 62);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new Size(217, 31);
            this.tableLayoutPanel3.TabIndex = 11;
            //
            // testNumberTrackBar
            //
            this.testNumberTrackBar.Dock = DockStyle.Fill;
            this.testNumberTrackBar.Location = new Point(3, 3);
            this.testNumberTrackBar.Maximum = 20;
            this.testNumberTrackBar.Minimum = 1;
            this.testNumberTrackBar.Name = "testNumberTrackBar";
            this.testNumberTrackBar.Size = new Size(167, 25);
            this.testNumberTrackBar.TabIndex = 0;
            this.testNumberTrackBar.Value = 10;
            //
            // testNumberTextBox
            //
            this.testNumberTextBox.Dock = DockStyle.Fill;
            this.testNumberTextBox.Font = new Font("Microsoft Sans Serif", 12F);
            this.testNumberTextBox.Location = new Point(176, 3);
            this.testNumberTextBox.Name = "testNumberTextBox";
            this.testNumberTextBox.ReadOnly = true;
            this.testNumberTextBox.Size = new Size(38, 26);
            this.testNumberTextBox.TabIndex = 1;
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.7235F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.2765F));
            this.tableLayoutPanel4.Controls.Add(this.subcaseNumberTrackBar, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.subcaseNumberTextBox, 1, 0);
            this.tableLayoutPanel4.Location = new Point(366, 93);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new Size(217, 31);
            this.tableLayoutPanel4.TabIndex = 12;
            //
            // subcaseNumberTrackBar
            //
            this.subcaseNumberTrackBar.Dock = DockStyle.Fill;
            this.subcaseNumberTrackBar.Location = new Point(3, 3);
            this.subcaseNumberTrackBar.Maximum = 4;
            this.subcaseNumberTrackBar.Minimum = 1;
            this.subcaseNumberTrackBar.Name = "subcaseNumberTrackBar";
            this.subcaseNumberTrackBar.Size = new Size(167, 25);
            this.subcaseNumberTrackBar.TabIndex = 0;
            this.subcaseNumberTrackBar.Value = 1;
            //
            // subcaseNumberTextBox
            //
            this.subcaseNumberTextBox.Dock = DockStyle.Fill;
            this.subcaseNumberTextBox.Font = new Font("Microsoft Sans Serif", 12F);
            this.subcaseNumberTextBox.Location = new Point(176, 3);
            this.subcaseNumberTextBox.Name = "subcaseNumberTextBox";
            this.subcaseNumberTextBox.ReadOnly = true;
            this.subcaseNumberTextBox.Size = new Size(38, 26);
            this.subcaseNumberTextBox.TabIndex = 1;
            //
            // TesterSelectorWindow
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(756, 326);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.solverGrid);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(772, 365);
            this.MinimumSize = new Size(772, 365);
            this.Name = "TesterSelectorWindow";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.solverGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.percentageTrackBar)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testNumberTrackBar)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subcaseNumberTrackBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

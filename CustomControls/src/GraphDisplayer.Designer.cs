namespace CustomControls
{
    public partial class GraphDisplayer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.highlightCheckBox = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.GridPanel = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.vertexLabel = new System.Windows.Forms.Label();
            this.deleteVertexButton = new System.Windows.Forms.Button();
            this.vertexGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.deleteEdgeButton = new System.Windows.Forms.Button();
            this.edgeLabel = new System.Windows.Forms.Label();
            this.edgeGrid = new System.Windows.Forms.DataGridView();
            this.canvas = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.moveVertexToTopButton = new System.Windows.Forms.Button();
            this.moveVertexUpButton = new System.Windows.Forms.Button();
            this.moveVertexDownButton = new System.Windows.Forms.Button();
            this.moveVertexToBottomButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.editEdgeWeightButton = new System.Windows.Forms.Button();
            this.flipEdgeDirectionButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPanel)).BeginInit();
            this.GridPanel.Panel1.SuspendLayout();
            this.GridPanel.Panel2.SuspendLayout();
            this.GridPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vertexGrid)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edgeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.highlightCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(553, 434);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // highlightCheckBox
            // 
            this.highlightCheckBox.AutoSize = true;
            this.highlightCheckBox.Checked = true;
            this.highlightCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.highlightCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.highlightCheckBox.Enabled = false;
            this.highlightCheckBox.Location = new System.Drawing.Point(0, 417);
            this.highlightCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.highlightCheckBox.Name = "highlightCheckBox";
            this.highlightCheckBox.Size = new System.Drawing.Size(105, 17);
            this.highlightCheckBox.TabIndex = 0;
            this.highlightCheckBox.Text = "Highlight marked";
            this.highlightCheckBox.UseVisualStyleBackColor = true;
            this.highlightCheckBox.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.GridPanel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.canvas, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(553, 417);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // GridPanel
            // 
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(303, 0);
            this.GridPanel.Margin = new System.Windows.Forms.Padding(0);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // GridPanel.Panel1
            // 
            this.GridPanel.Panel1.Controls.Add(this.tableLayoutPanel3);
            // 
            // GridPanel.Panel2
            // 
            this.GridPanel.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.GridPanel.Size = new System.Drawing.Size(250, 417);
            this.GridPanel.SplitterDistance = 199;
            this.GridPanel.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.vertexLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.deleteVertexButton, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.vertexGrid, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(250, 199);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // vertexLabel
            // 
            this.vertexLabel.AutoSize = true;
            this.vertexLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vertexLabel.Location = new System.Drawing.Point(3, 0);
            this.vertexLabel.Name = "vertexLabel";
            this.vertexLabel.Size = new System.Drawing.Size(244, 13);
            this.vertexLabel.TabIndex = 0;
            this.vertexLabel.Text = "Vertices";
            this.vertexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deleteVertexButton
            // 
            this.deleteVertexButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteVertexButton.Location = new System.Drawing.Point(3, 153);
            this.deleteVertexButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.deleteVertexButton.Name = "deleteVertexButton";
            this.deleteVertexButton.Size = new System.Drawing.Size(244, 23);
            this.deleteVertexButton.TabIndex = 1;
            this.deleteVertexButton.Text = "Delete vertex";
            this.deleteVertexButton.UseVisualStyleBackColor = true;
            // 
            // vertexGrid
            // 
            this.vertexGrid.AllowUserToAddRows = false;
            this.vertexGrid.AllowUserToDeleteRows = false;
            this.vertexGrid.AllowUserToResizeColumns = false;
            this.vertexGrid.AllowUserToResizeRows = false;
            this.vertexGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vertexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vertexGrid.Location = new System.Drawing.Point(3, 13);
            this.vertexGrid.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.vertexGrid.MultiSelect = false;
            this.vertexGrid.Name = "vertexGrid";
            this.vertexGrid.ReadOnly = true;
            this.vertexGrid.RowHeadersVisible = false;
            this.vertexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.vertexGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vertexGrid.Size = new System.Drawing.Size(244, 140);
            this.vertexGrid.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.deleteEdgeButton, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.edgeLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.edgeGrid, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(250, 214);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // deleteEdgeButton
            // 
            this.deleteEdgeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteEdgeButton.Location = new System.Drawing.Point(3, 168);
            this.deleteEdgeButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.deleteEdgeButton.Name = "deleteEdgeButton";
            this.deleteEdgeButton.Size = new System.Drawing.Size(244, 23);
            this.deleteEdgeButton.TabIndex = 1;
            this.deleteEdgeButton.Text = "Delete edge";
            this.deleteEdgeButton.UseVisualStyleBackColor = true;
            // 
            // edgeLabel
            // 
            this.edgeLabel.AutoSize = true;
            this.edgeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgeLabel.Location = new System.Drawing.Point(3, 0);
            this.edgeLabel.Name = "edgeLabel";
            this.edgeLabel.Size = new System.Drawing.Size(244, 13);
            this.edgeLabel.TabIndex = 2;
            this.edgeLabel.Text = "Edges";
            this.edgeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edgeGrid
            // 
            this.edgeGrid.AllowUserToAddRows = false;
            this.edgeGrid.AllowUserToDeleteRows = false;
            this.edgeGrid.AllowUserToResizeColumns = false;
            this.edgeGrid.AllowUserToResizeRows = false;
            this.edgeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.edgeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgeGrid.Location = new System.Drawing.Point(3, 13);
            this.edgeGrid.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.edgeGrid.MultiSelect = false;
            this.edgeGrid.Name = "edgeGrid";
            this.edgeGrid.ReadOnly = true;
            this.edgeGrid.RowHeadersVisible = false;
            this.edgeGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edgeGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.edgeGrid.Size = new System.Drawing.Size(244, 155);
            this.edgeGrid.TabIndex = 3;
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Location = new System.Drawing.Point(0, 0);
            this.canvas.Margin = new System.Windows.Forms.Padding(0);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(303, 417);
            this.canvas.TabIndex = 1;
            this.canvas.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.Controls.Add(this.moveVertexToTopButton, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.moveVertexUpButton, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.moveVertexDownButton, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.moveVertexToBottomButton, 3, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 176);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(250, 23);
            this.tableLayoutPanel5.TabIndex = 3;
            // 
            // moveVertexToTopButton
            // 
            this.moveVertexToTopButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveVertexToTopButton.Location = new System.Drawing.Point(3, 0);
            this.moveVertexToTopButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.moveVertexToTopButton.Name = "moveVertexToTopButton";
            this.moveVertexToTopButton.Size = new System.Drawing.Size(59, 23);
            this.moveVertexToTopButton.TabIndex = 0;
            this.moveVertexToTopButton.Text = "<<";
            this.moveVertexToTopButton.UseVisualStyleBackColor = true;
            // 
            // moveVertexUpButton
            // 
            this.moveVertexUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveVertexUpButton.Location = new System.Drawing.Point(62, 0);
            this.moveVertexUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.moveVertexUpButton.Name = "moveVertexUpButton";
            this.moveVertexUpButton.Size = new System.Drawing.Size(62, 23);
            this.moveVertexUpButton.TabIndex = 1;
            this.moveVertexUpButton.Text = "<";
            this.moveVertexUpButton.UseVisualStyleBackColor = true;
            // 
            // moveVertexDownButton
            // 
            this.moveVertexDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveVertexDownButton.Location = new System.Drawing.Point(124, 0);
            this.moveVertexDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.moveVertexDownButton.Name = "moveVertexDownButton";
            this.moveVertexDownButton.Size = new System.Drawing.Size(62, 23);
            this.moveVertexDownButton.TabIndex = 2;
            this.moveVertexDownButton.Text = ">";
            this.moveVertexDownButton.UseVisualStyleBackColor = true;
            // 
            // moveVertexToBottomButton
            // 
            this.moveVertexToBottomButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveVertexToBottomButton.Location = new System.Drawing.Point(186, 0);
            this.moveVertexToBottomButton.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.moveVertexToBottomButton.Name = "moveVertexToBottomButton";
            this.moveVertexToBottomButton.Size = new System.Drawing.Size(61, 23);
            this.moveVertexToBottomButton.TabIndex = 3;
            this.moveVertexToBottomButton.Text = ">>";
            this.moveVertexToBottomButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.editEdgeWeightButton, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.flipEdgeDirectionButton, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 191);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(250, 23);
            this.tableLayoutPanel6.TabIndex = 4;
            // 
            // editEdgeWeightButton
            // 
            this.editEdgeWeightButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editEdgeWeightButton.Location = new System.Drawing.Point(3, 0);
            this.editEdgeWeightButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.editEdgeWeightButton.Name = "editEdgeWeightButton";
            this.editEdgeWeightButton.Size = new System.Drawing.Size(122, 23);
            this.editEdgeWeightButton.TabIndex = 0;
            this.editEdgeWeightButton.Text = "Edit edge weight";
            this.editEdgeWeightButton.UseVisualStyleBackColor = true;
            // 
            // flipEdgeDirectionButton
            // 
            this.flipEdgeDirectionButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flipEdgeDirectionButton.Location = new System.Drawing.Point(125, 0);
            this.flipEdgeDirectionButton.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flipEdgeDirectionButton.Name = "flipEdgeDirectionButton";
            this.flipEdgeDirectionButton.Size = new System.Drawing.Size(122, 23);
            this.flipEdgeDirectionButton.TabIndex = 1;
            this.flipEdgeDirectionButton.Text = "Flip edge direction";
            this.flipEdgeDirectionButton.UseVisualStyleBackColor = true;
            // 
            // GraphDisplayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(350, 250);
            this.Name = "GraphDisplayer";
            this.Size = new System.Drawing.Size(553, 434);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.GridPanel.Panel1.ResumeLayout(false);
            this.GridPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPanel)).EndInit();
            this.GridPanel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vertexGrid)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edgeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox highlightCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.SplitContainer GridPanel;
        private System.Windows.Forms.PictureBox canvas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label vertexLabel;
        private System.Windows.Forms.Button deleteVertexButton;
        private System.Windows.Forms.DataGridView vertexGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button deleteEdgeButton;
        private System.Windows.Forms.Label edgeLabel;
        private System.Windows.Forms.DataGridView edgeGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button moveVertexToTopButton;
        private System.Windows.Forms.Button moveVertexUpButton;
        private System.Windows.Forms.Button moveVertexDownButton;
        private System.Windows.Forms.Button moveVertexToBottomButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button editEdgeWeightButton;
        private System.Windows.Forms.Button flipEdgeDirectionButton;
    }
}

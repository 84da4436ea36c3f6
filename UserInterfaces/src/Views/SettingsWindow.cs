/*
 * Builds three tabs of rows. Each row is a caption plus a control bound by property name to the
 * view model, and each tab ends with a Reset button bound to a command. Color buttons bind
 * BackColor both ways, number boxes bind one way and write back only valid numbers through
 * reflection, and sliders map their positions onto fixed value lists. The designer tab's displayer
 * is refreshed from the view model whenever DesignerSettingsChanged fires. Every name passed in
 * must be a public property of the view model's runtime type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using UserInterfaces.Abstractions;
using WindowsFormsBinder;

namespace UserInterfaces.Views
{
    /// <summary>
    /// One tab for each settings group, each with its Reset button. The designer tab draws a
    /// sample graph with the current designer settings, so that a change shows at once.
    /// </summary>
    public class SettingsWindow : Form
    {
        private readonly ISettingsViewModel viewModel;
        /// <summary>
        /// Kept as a field because ShowDesignerSettings updates it long after the page is built.
        /// </summary>
        private readonly GraphDisplayer graphDisplayer = new GraphDisplayer { Dock = DockStyle.Fill };

        public SettingsWindow(ISettingsViewModel viewModel)
        {
            this.viewModel = viewModel;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(CreateDesignerPage());
            tabs.TabPages.Add(CreateTestPage());
            tabs.TabPages.Add(CreateResultPage());
            Controls.Add(tabs);
            ClientSize = new Size(1000, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.SettingsMenuItemName;
        }

        private TabPage CreateDesignerPage()
        {
            TableLayoutPanel table = CreateTable();
            AddColorButton(table, "Vertex border", nameof(viewModel.VertexBorderColor));
            AddColorButton(table, "Vertex fill", nameof(viewModel.VertexFillColor));
            AddColorButton(table, "Highlighted vertex fill", nameof(viewModel.VertexHighLightedFillColor));
            AddColorButton(table, "Vertex label", nameof(viewModel.VertexLabelColor));
            AddColorButton(table, "Edge", nameof(viewModel.EdgeColor));
            AddColorButton(table, "Highlighted edge", nameof(viewModel.EdgeHighlightedColor));
            // The vertex label's font is half the marker size, and a font needs a size of one.
            AddNumberBox(table, "Marker size", nameof(viewModel.MarkerSize), 2);
            AddNumberBox(table, "Edge line width", nameof(viewModel.EdgeLineWidth), 1);
            AddNumberBox(table, "Highlighted edge line width", nameof(viewModel.EdgeHighlightedLineWidth), 1);
            AddNumberBox(table, "Self edge diameter", nameof(viewModel.SelfEdgeDiameter), 1);
            AddNumberBox(table, "Line hit tolerance", nameof(viewModel.LineHitTolerance), 1);
            AddResetButton(table, viewModel.ResetDesignerSettingsCommand);
            table.Dock = DockStyle.Left;
            table.Width = 360;

            graphDisplayer.IsResponsive = false;
            graphDisplayer.IsResizer = true;
            // Highlighting is turned on for every part, so selecting a row in a grid shows the
            // highlighted colors and widths next to the normal ones.
            graphDisplayer.HighlightMode = HighlightMode.HighlightIfSelected;
            graphDisplayer.HighlightionCheckBox.Checked = true;
            graphDisplayer.IsEdgeLinePartOfHighlightion = true;
            graphDisplayer.IsEdgeDirectionArrowPartOfHighlightion = true;
            graphDisplayer.IsEdgeWeightPartOfHighlightion = true;
            graphDisplayer.IsVertexPartOfHighlightion = true;
            // Bound once the grids have their handles: Mono binds a grid anew when its handle is
            // made, and selects the first row.
            Load += (o, e) =>
            {
                graphDisplayer.VertexGrid.Binds<IVertex>(viewModel, viewModel.Vertices, nameof(viewModel.VertexSelected));
                graphDisplayer.EdgeGrid.Binds<IEdge>(viewModel, viewModel.Edges, nameof(viewModel.EdgeSelected));
            };
            // Called once for the starting values, then again on every designer settings change.
            ShowDesignerSettings();
            viewModel.DesignerSettingsChanged += s => ShowDesignerSettings();

            var page = new TabPage(Properties.Resources.DesignerText);
            page.Controls.Add(graphDisplayer);
            // The Left-docked table is added last, so it is laid out first and the filling
            // displayer takes the remaining space.
            page.Controls.Add(table);
            return page;
        }

        private TabPage CreateTestPage()
        {
            TableLayoutPanel table = CreateTable();
            // The values that the tester selector's time limit box and sliders take.
            AddNumberBox(table, "Solving time limit (SATU)", nameof(viewModel.SolvingTimeLimit), 1);
            // Range(10, 91) gives the values 10 through 100.
            AddSlider(table, "Acceptance percentage", nameof(viewModel.AcceptancePercentage), Enumerable.Range(10, 91).ToArray());
            AddSlider(table, "Number of tests per subcase", nameof(viewModel.NumberOfTestsPerSubcase), Enumerable.Range(1, 20).ToArray());
            // Only these four values can be chosen; a bound value between them snaps down, as
            // AddSlider describes.
            AddSlider(table, "Number of subcases per test case", nameof(viewModel.NumberOfSubcasesPerTestCase), new[] { 2, 3, 6, 11 });
            AddResetButton(table, viewModel.ResetTestSettingsCommand);
            var page = new TabPage(Properties.Resources.TestText);
            page.Controls.Add(table);
            return page;
        }

        private TabPage CreateResultPage()
        {
            TableLayoutPanel table = CreateTable();
            string[] names =
            {
                nameof(viewModel.Color000Percent), nameof(viewModel.Color010Percent), nameof(viewModel.Color020Percent),
                nameof(viewModel.Color030Percent), nameof(viewModel.Color040Percent), nameof(viewModel.Color050Percent),
                nameof(viewModel.Color060Percent), nameof(viewModel.Color070Percent), nameof(viewModel.Color080Percent),
                nameof(viewModel.Color090Percent), nameof(viewModel.Color100Percent)
            };
            for (int i = 0; i < names.Length; i++)
            {
                // i * 10 gives captions from 0% to 100%, in the same order as the names.
                AddColorButton(table, string.Format("{0}% success", i * 10), names[i]);
            }
            AddResetButton(table, viewModel.ResetResultSettingsCommand);
            var page = new TabPage(Properties.Resources.ResultText);
            page.Controls.Add(table);
            return page;
        }

        private void ShowDesignerSettings()
        {
            graphDisplayer.ColorVertexBoundary = viewModel.VertexBorderColor;
            graphDisplayer.ColorVertexFill = viewModel.VertexFillColor;
            graphDisplayer.ColorVertexHighlightedFill = viewModel.VertexHighLightedFillColor;
            graphDisplayer.ColorVertexText = viewModel.VertexLabelColor;
            graphDisplayer.ColorEdge = viewModel.EdgeColor;
            graphDisplayer.ColorEdgeHighlighted = viewModel.EdgeHighlightedColor;
            graphDisplayer.VertexMarkerSize = viewModel.MarkerSize;
            graphDisplayer.WidthEdge = viewModel.EdgeLineWidth;
            graphDisplayer.WidthEdgeHighlighted = viewModel.EdgeHighlightedLineWidth;
            graphDisplayer.SelfEdgeDiameter = viewModel.SelfEdgeDiameter;
            graphDisplayer.LineHitTolerance = viewModel.LineHitTolerance;
            graphDisplayer.Invalidate();
        }

        /// <summary>
        /// Two columns, so each AddRow puts its label and its control on one row.
        /// </summary>
        private static TableLayoutPanel CreateTable()
            => new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };

        private static void AddRow(TableLayoutPanel table, string caption, Control control)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        private void AddColorButton(TableLayoutPanel table, string caption, string propertyName)
        {
            var button = new Button { Width = 80, FlatStyle = FlatStyle.Flat };
            // Two-way, so a Reset shows the new color on the button, and a color set from the
            // dialog reaches the view model.
            button.Binds(nameof(button.BackColor), viewModel, propertyName, BindingWay.TwoWay);
            button.Click += (o, e) =>
            {
                using (var colorDialog = new ColorDialog { Color = button.BackColor })
                {
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Setting BackColor is what writes the color to the view model, through
                        // the binding.
                        button.BackColor = colorDialog.Color;
                    }
                }
            };
            AddRow(table, caption, button);
        }

        /// <summary>
        /// As the tester selector's time limit box, only a number from the minimum up reaches the
        /// view model, so that a number can be typed digit by digit. Other text is replaced by the
        /// minimum when the box is left.
        /// </summary>
        private void AddNumberBox(TableLayoutPanel table, string caption, string propertyName, int minimum)
        {
            var textBox = new TextBox { Width = 80 };
            // One-way, so typed text never goes through the binder, yet view model changes such as
            // a Reset still show in the box.
            textBox.Binds(nameof(textBox.Text), viewModel, propertyName, BindingWay.OneWay, new IntStringConverter());
            bool IsValid(out int number) => int.TryParse(textBox.Text, out number) && number >= minimum;
            textBox.TextChanged += (o, e) =>
            {
                // For example, with minimum 2, typing "1" then "12" writes nothing for "1" and
                // then writes 12.
                if (IsValid(out int number))
                    viewModel.GetType().GetProperty(propertyName).SetValue(viewModel, number);
            };
            textBox.Leave += (o, e) =>
            {
                // For example, with minimum 2, an empty box or "0" becomes "2"; that new text then
                // fires TextChanged and is written to the view model.
                if (!IsValid(out _))
                    textBox.Text = minimum.ToString();
            };
            AddRow(table, caption, textBox);
        }

        /// <summary>
        /// As in the tester selector, a slider sets the number box; its positions stand for the
        /// values, and a value between them is moved down to one of them (below all, to the first).
        /// </summary>
        private void AddSlider(TableLayoutPanel table, string caption, string propertyName, int[] values)
        {
            // Read-only, so only the slider or the binding sets the text.
            var textBox = new TextBox { Width = 80, ReadOnly = true };
            // Slider positions 0 to Length - 1 are indexes into values.
            var slider = new TrackBar { Maximum = values.Length - 1, Width = 240 };
            slider.ValueChanged += (o, e) => textBox.Text = values[slider.Value].ToString();
            textBox.TextChanged += (o, e) =>
            {
                // When parsing fails, number is 0, so the text snaps to the first value.
                int.TryParse(textBox.Text, out int number);
                // For example, with values {2, 3, 6, 11}, "7" gives index 2 and then "6"; "1"
                // gives -1, which is raised to 0 and then "2".
                slider.Value = Math.Max(0, Array.FindLastIndex(values, v => v <= number));
                // The comparison stops the rewrite from repeating: on the second pass the text
                // already matches.
                if (textBox.Text != values[slider.Value].ToString())
                    textBox.Text = values[slider.Value].ToString();
            };
            // The handlers are attached before binding, so a value set by the binding is snapped
            // the same way, and the snapped text goes back to the view model.
            textBox.Binds(nameof(textBox.Text), viewModel, propertyName, BindingWay.TwoWay, new IntStringConverter());
            var pair = new FlowLayoutPanel { AutoSize = true };
            pair.Controls.Add(textBox);
            pair.Controls.Add(slider);
            AddRow(table, caption, pair);
        }

        private void AddResetButton(TableLayoutPanel table, System.Windows.Input.ICommand command)
        {
            var button = new Button { Text = Properties.Resources.ResetText, AutoSize = true };
            button.Binds(viewModel, command);
            // The empty caption keeps the button in the control column.
            AddRow(table, string.Empty, button);
        }
    }
}

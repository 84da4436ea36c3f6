/*
 * Turns a SolverTestResult into a description label and a grid, and recolours the grid whenever a
 * colour property changes. Setting SolverTestResult rebuilds everything through ShowResult, which
 * clears the grid, adds one column per distinct saturation and one row per case, fills the cells,
 * then calls ColorCells. Each filled cell keeps its success percentage in Tag. ColorCells reads
 * only that Tag, so a colour setter works on whatever grid is shown at the time, including an
 * empty one.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DTO;

namespace CustomControls
{
    /// <summary>
    /// Shows a solver test result: its problem, solver, base metric and time limit, and a table
    /// with a row for each case and a column for each saturation. A cell gives the subcase's
    /// success, failure and over-time percentages and has the colour of its success percentage,
    /// in steps of ten.
    /// </summary>
    public class ResultDisplayer : UserControl
    {
        private readonly Label descriptionLabel;
        private readonly DataGridView resultGrid;
        /// <summary>
        /// One colour per ten-percent step, from index 0 for 0–9% up to index 10 for 100%. The
        /// eleven ColorNNNPercent properties read and write these slots.
        /// </summary>
        private readonly Color[] colors = new Color[11];
        private SolverTestResult solverTestResult;

        public ResultDisplayer()
        {
            resultGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersWidth = 120,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
            };
            descriptionLabel = new Label { Dock = DockStyle.Top, Height = 80 };
            // Windows Forms lays out docked controls from the last added to the first. The label
            // therefore claims its 80-pixel top strip and the grid fills what is left; added the
            // other way round, the label would sit over the grid's top rows.
            Controls.Add(resultGrid);
            Controls.Add(descriptionLabel);
        }

        public SolverTestResult SolverTestResult
        {
            get => solverTestResult;
            // Every assignment rebuilds the grid from scratch, even one with the same object.
            set
            {
                solverTestResult = value;
                ShowResult();
            }
        }

        public Color Color000Percent { get => colors[0]; set => SetColor(0, value); }
        public Color Color010Percent { get => colors[1]; set => SetColor(1, value); }
        public Color Color020Percent { get => colors[2]; set => SetColor(2, value); }
        public Color Color030Percent { get => colors[3]; set => SetColor(3, value); }
        public Color Color040Percent { get => colors[4]; set => SetColor(4, value); }
        public Color Color050Percent { get => colors[5]; set => SetColor(5, value); }
        public Color Color060Percent { get => colors[6]; set => SetColor(6, value); }
        public Color Color070Percent { get => colors[7]; set => SetColor(7, value); }
        public Color Color080Percent { get => colors[8]; set => SetColor(8, value); }
        public Color Color090Percent { get => colors[9]; set => SetColor(9, value); }
        public Color Color100Percent { get => colors[10]; set => SetColor(10, value); }

        /// <summary>
        /// Recolours at once, so a colour changed after a result is shown takes effect without
        /// rebuilding the grid. Callers pass steps 0 to 10 only.
        /// </summary>
        private void SetColor(int step, Color color)
        {
            colors[step] = color;
            ColorCells();
        }

        private void ShowResult()
        {
            resultGrid.Rows.Clear();
            resultGrid.Columns.Clear();
            // A null result leaves an empty grid and a blank label.
            if (solverTestResult == null)
            {
                descriptionLabel.Text = string.Empty;
                return;
            }

            descriptionLabel.Text = string.Format("Problem: {0}\nSolver: {1}\nBase metric: {2}\nTime limit: {3} SATU\nCell: success % / failure % / over time %",
                solverTestResult.ProblemName, solverTestResult.SolverName, solverTestResult.BaseMetricDescription, solverTestResult.SolvingTimeLimit);

            // Saturations from all cases are merged, de-duplicated and sorted, so a case that
            // lacks some saturation still lines up with the others. For example, subcases at 0,
            // 0.5 and 1 in one case and at 0 and 1 in another give three columns, and the second
            // row's middle cell stays empty and uncoloured.
            var saturations = solverTestResult.ResultCases.SelectMany(c => c.Subcases)
                .Select(s => s.GraphSaturation).Distinct().OrderBy(s => s).ToList();
            // The column name is the full invariant-culture value, while the header rounds to two
            // decimals, so 0.333… shows as "Saturation 0.33".
            saturations.ForEach(s => resultGrid.Columns.Add(s.ToString(CultureInfo.InvariantCulture),
                "Saturation " + s.ToString("0.##", CultureInfo.InvariantCulture)));

            foreach (ResultCaseDescriptor resultCase in solverTestResult.ResultCases)
            {
                int rowIndex = resultGrid.Rows.Add();
                DataGridViewRow row = resultGrid.Rows[rowIndex];
                row.HeaderCell.Value = resultCase.GraphBaseMetric.ToString();
                foreach (ResultSubcaseDescriptor subcase in resultCase.Subcases)
                {
                    // IndexOf always finds the saturation, because the columns were added in the
                    // order of this same list, built from these same values.
                    DataGridViewCell cell = row.Cells[saturations.IndexOf(subcase.GraphSaturation)];
                    cell.Value = string.Format("{0} / {1} / {2}", subcase.SuccessPercentage, subcase.FailurePercentage, subcase.OverTimePercentage);
                    // ColorCells colours by this integer. Cells with no subcase keep a null Tag
                    // and their default colour.
                    cell.Tag = subcase.SuccessPercentage;
                }
            }
            // The new cells have no style yet, so they are coloured here after every rebuild.
            ColorCells();
        }

        private void ColorCells()
        {
            foreach (DataGridViewRow row in resultGrid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Tag is int successPercentage)
                    {
                        // Integer division picks the step and the clamp keeps the index within
                        // 0..10. A value of 75 gives 7 (Color070Percent) and 100 gives 10; 120
                        // would give 10 and -5 would give 0.
                        cell.Style.BackColor = colors[Math.Max(0, Math.Min(10, successPercentage / 10))];
                    }
                }
            }
        }
    }
}

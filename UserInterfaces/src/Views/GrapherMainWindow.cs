/*
 * The main window ties its menu items and tab control to a GrapherMainViewModel, so each menu
 * click runs a view-model command and the tabs follow the view model's two tab collections. The
 * constructor runs its steps in a fixed order: controls are built, bindings and close handling are
 * attached, a first graph tab is added through the same command as the New tab item, and the title
 * is set. Menu enabling waits until the window is shown. It then depends on two inputs: whether a
 * SATU value exists, which gates the test items, and which kind of tab is selected, which gates
 * editing, solving, saving and export.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tools;
using UserInterfaces.Abstractions;
using UserInterfaces.ViewModels;
using WindowsFormsBinder;

namespace UserInterfaces.Views
{
	public partial class GrapherMainWindow : Form
	{
		/// <summary>
		/// The view model that every handler in this class reads from and sends commands to. It is
		/// stored before CreateBindings runs.
		/// </summary>
		private readonly GrapherMainViewModel viewModel;

		/********** Public and internal methods **********/

		public GrapherMainWindow(GrapherMainViewModel viewModel)
		{
			// Must come first, because every control field used below is created here and is null
			// until then.
			InitializeComponent();

			this.viewModel = viewModel;

			CreateBindings(viewModel);
			SetCloseEvent();
			InitializeFirstGraphTab();
			// Deferred to Shown because Control.Invoke, used in SetMenuEnabilityDependingOnSatu,
			// needs the window handle to exist.
			Shown += (o, e) => SetMenuEnability();
			SetHeader();
		}

		/********** Private and protected methods **********/

		private void InitializeFirstGraphTab() => viewModel.AddGrapherTabPageViewModelCommand.Execute(null);

		private void CreateBindings(GrapherMainViewModel viewModel)
		{
			// Both tab collections share the one graphTabs control, and each reports its selection
			// through its own view-model property.
			graphTabs.Binds<GrapherTabPage, IGrapherTabPageViewModel> (viewModel, viewModel.GrapherTabPageViewModels, nameof(viewModel.GrapherTabPageViewModelSelected));
			graphTabs.Binds<TestResulterTabPage, ITestResulterTabPageViewModel> (viewModel, viewModel.TestResulterTabPageViewModels, nameof(viewModel.TestResulterTabPageViewModelSelected), "Test result");
			newTabMenuItem.Binds (viewModel, viewModel.AddGrapherTabPageViewModelCommand);

			// All solver items share StartSolverCommand and differ only in the integer passed: 1
			// to 11 follow the menu order, and the last item passes 0.
			hamiltonPathToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 1);
			hamiltonianPathDirectedToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 2);
			hamiltonianCycleToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 3);
			hamiltonianCycleDirectedToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 4);
			eulerianPathToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 5);
			eulerianPathDirectedToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 6);
			eulerianCycleToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 7);
			eulerianCycleDirectedToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 8);
			maxFlowInFlowNetworkToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 9);
			minimumspanningtreeToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 10);
			shortestPathToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 11);
			anyToolStripMenuItem.Binds (viewModel, viewModel.StartSolverCommand, 0);

			changeEdgeDirectionToolStripMenuItem.Binds (viewModel, viewModel.ChangeEdgeDirectionCommand);
			deleteSelectionToolStripMenuItem.Binds (viewModel, viewModel.DeleteSelectionCommand);
			editEdgeWeightToolStripMenuItem.Binds (viewModel, viewModel.EditEdgeWeightCommand);
			moveVertexUpToolStripMenuItem.Binds (viewModel, viewModel.MoveVertexCloserToCollectionStartCommand);
			moveVertexDownToolStripMenuItem.Binds (viewModel, viewModel.MoveVertexCloserToCollectionEndCommand);
			makeVertexFirstToolStripMenuItem.Binds (viewModel, viewModel.MoveVertexToCollectionStartCommand);
			makeVertexLastToolStripMenuItem.Binds (viewModel, viewModel.MoveVertexToCollectionEndCommand);
			undoToolStripMenuItem.Binds (viewModel, viewModel.UndoCommand);

			saveGraphAsToolStripMenuItem.Binds (viewModel, viewModel.SaveAsCommand);
			saveGraphToolStripMenuItem.Binds (viewModel, viewModel.SaveCommand);
			openGraphToolStripMenuItem.Binds (viewModel, viewModel.LoadCommand);
			closeTabToolStripMenuItem.Binds (viewModel, viewModel.CloseTabCommand, true);

			testSolverIncludedInLibraryToolStripMenuItem.Binds (viewModel, viewModel.TestSolverAddedCommand);
			// Both items run TestNewSolverCommand. The plain test passes false, and the item that
			// also adds to the library passes true.
			testNewSolverToolStripMenuItem.Binds (viewModel, viewModel.TestNewSolverCommand, false);
			testNewSolverAndAddItToLibraryToolStripMenuItem.Binds (viewModel, viewModel.TestNewSolverCommand, true);
			exportResultToolStripMenuItem.Binds (viewModel, viewModel.ExportResultCommand);
			importResultToolStripMenuItem.Binds (viewModel, viewModel.ImportResultCommand);

			settingsToolStripMenuItem.Binds (viewModel, viewModel.SettingsCommand);

			// HelpCommand takes a topic key string, while the SATU value item uses its own
			// SatuValueCommand.
			howSolverTestingWorksToolStripMenuItem.Binds (viewModel, viewModel.HelpCommand, "HowSolverTestingWorks");
			whatIsBaseMetricAndSaturationToolStripMenuItem.Binds (viewModel, viewModel.HelpCommand, "WhatIsBaseMetricAndSaturation");
			whatIsSATUToolStripMenuItem.Binds (viewModel, viewModel.HelpCommand, "WhatIsSatu");
			valueOfSATUOnCurrentComputerToolStripMenuItem.Binds (viewModel, viewModel.SatuValueCommand);

			// Whatever tab page is added, including one created by a command, becomes the selected
			// tab at once.
			graphTabs.ControlAdded += (o, e) => graphTabs.SelectedTab = (TabPage) e.Control;
			emptyArea.DoubleClick += (o, e) => viewModel.AddGrapherTabPageViewModelCommand.Execute(null);
			// Windows lets a click beside the tabs through to the empty area; Mono gives it to the tab control.
			graphTabs.MouseDoubleClick += (o, e) =>
			{
				// A tab is added only when the double-click falls outside every tab header
				// rectangle, so double-clicking a header does nothing here.
				if (!Enumerable.Range(0, graphTabs.TabCount).Any(i => graphTabs.GetTabRect(i).Contains(e.Location)))
					viewModel.AddGrapherTabPageViewModelCommand.Execute(null);
			};
		}

		private void SetCloseEvent()
		{
			// Exit goes through Close, so the FormClosing handler below also runs for it.
			exitGrapherToolStripMenuItem.Click += (o, e) => Close();
			// The FormClosingEventArgs, which carries Cancel, is handed to CloseCommand.
			FormClosing += (o, e) => viewModel.CloseCommand.Execute(e);
		}

		private void SetMenuEnability()
		{
			SetMenuEnabilityDependingOnSatu(); // sets all related to test items to false initially
			viewModel.SatuChanged += d => SetMenuEnabilityDependingOnSatu(d);
			// A value measured before the window was shown was reported to no one.
			SetMenuEnabilityDependingOnSatu(viewModel.Satu);
			viewModel.PropertyChanged += (o, e) =>
			{
				// Only changes to the two selection properties re-evaluate the menus. Other
				// property changes are ignored.
				if (e.PropertyName == nameof(viewModel.GrapherTabPageViewModelSelected) || e.PropertyName == nameof(viewModel.TestResulterTabPageViewModelSelected))
				{
					SetMenuEnabilityOnTabChange ();
				}
			};
		}

		/// <summary>
		/// NaN means no SATU value is known and disables the four test-related items. Any real
		/// number, 0.0 included, enables them.
		/// </summary>
		private void SetMenuEnabilityDependingOnSatu(double satu = double.NaN)
		{
			try
			{
				bool shouldEnableTests = !double.IsNaN (satu);
				// Invoke is synchronous, so the calling thread waits until the UI thread has
				// applied the new Enabled values.
				this.Invoke((MethodInvoker) (() =>
				{
					testSolverIncludedInLibraryToolStripMenuItem.Enabled = shouldEnableTests;
					testNewSolverToolStripMenuItem.Enabled = shouldEnableTests;
					testNewSolverAndAddItToLibraryToolStripMenuItem.Enabled = shouldEnableTests;
					valueOfSATUOnCurrentComputerToolStripMenuItem.Enabled = shouldEnableTests;
				})); // Invoke the UI from another thread. Invoke() uncharacteristically accepts "Delegate" as its parameter. Casting needed.
			}
			catch { } // A fix for the rare situation in which user switches to a new windows after, but really close to, the computation of the SATU value; a lazy way, I know.
		}

		/// <summary>
		/// Three states are handled: graph tab selected, test-result tab selected, or neither, as
		/// when no tab is open.
		/// </summary>
		private void SetMenuEnabilityOnTabChange()
		{
			if (viewModel.GrapherTabPageViewModelSelected != null)
			{
				editToolStripMenuItem.Enabled = true;
				solversToolStripMenuItem.Enabled = true;

				// Export is enabled only while a test-result tab is selected, and Close tab is
				// enabled whenever either kind of tab is selected.
				exportResultToolStripMenuItem.Enabled = false;

				saveGraphToolStripMenuItem.Enabled = true;
				saveGraphAsToolStripMenuItem.Enabled = true;
				closeTabToolStripMenuItem.Enabled = true;
			}
			else if (viewModel.TestResulterTabPageViewModelSelected != null)
			{
				editToolStripMenuItem.Enabled = false;
				solversToolStripMenuItem.Enabled = false;

				exportResultToolStripMenuItem.Enabled = true;

				saveGraphToolStripMenuItem.Enabled = false;
				saveGraphAsToolStripMenuItem.Enabled = false;
				closeTabToolStripMenuItem.Enabled = true;
			}
			else
			{
				editToolStripMenuItem.Enabled = false;
				solversToolStripMenuItem.Enabled = false;

				exportResultToolStripMenuItem.Enabled = false;

				saveGraphToolStripMenuItem.Enabled = false;
				saveGraphAsToolStripMenuItem.Enabled = false;
				closeTabToolStripMenuItem.Enabled = false;
			}
		}

		private void SetHeader()
		{
			// The window title is rebuilt from VersionManager each time, replacing the "Grapher"
			// text set in InitializeComponent.
			string currentVersion = VersionManager.GetCurrentVersion();
			this.Text = "Grapher - v" + currentVersion;
		}
	}
}

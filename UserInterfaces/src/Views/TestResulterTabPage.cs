/*
 * Shows a solver test result in a ResultDisplayer that fills the tab, and keeps the displayer's
 * eleven percentage colors in step with the view model's result settings by copying them again
 * whenever the view model raises ResultSettingsChanged.
 */
using System.Windows.Forms;
using CustomControls;
using Solvers;
using UserInterfaces.ViewModels;
using DTO;

namespace UserInterfaces.Views
{
    public class TestResulterTabPage : TabPage
	{
		#region Attributes
		private TestResulterTabPageViewModel viewModel;
		private CustomControls.ResultDisplayer resultDisplayer;
		#endregion

		#region Constructors
		/// <summary>
		/// The page adds itself to the parent's tabs first, then builds its layout, and subscribes
		/// to settings changes last, so the handler cannot run before resultDisplayer exists.
		/// </summary>
		public TestResulterTabPage(TabControl parent, TestResulterTabPageViewModel viewModel,  string header)
		{
			parent.Controls.Add(this);
			this.viewModel = viewModel;
			this.Text = header;
			CreateLayout();
			viewModel.ResultSettingsChanged += (s) => RereadSettings();
		}
		#endregion
		#region Methods
		private void CreateLayout()
		{
			resultDisplayer = new ResultDisplayer();
			// The result is assigned only here; later settings changes update colors only.
			resultDisplayer.SolverTestResult = viewModel.SolverTestResult;
			resultDisplayer.Dock = DockStyle.Fill;
			RereadSettings();
			Controls.Add(resultDisplayer);

		}
		/// <summary>
		/// Copies the color stops from 0% to 100% in 10% steps out of the view model's current
		/// settings. It runs once during layout and again on each ResultSettingsChanged.
		/// </summary>
		private void RereadSettings()
		{
			ResultSettingsData settingsData = viewModel.ResultSettingsData;
			resultDisplayer.Color000Percent = settingsData.Color000Percent;
			resultDisplayer.Color010Percent = settingsData.Color010Percent;
			resultDisplayer.Color020Percent = settingsData.Color020Percent;
			resultDisplayer.Color030Percent = settingsData.Color030Percent;
			resultDisplayer.Color040Percent = settingsData.Color040Percent;
			resultDisplayer.Color050Percent = settingsData.Color050Percent;
			resultDisplayer.Color060Percent = settingsData.Color060Percent;
			resultDisplayer.Color070Percent = settingsData.Color070Percent;
			resultDisplayer.Color080Percent = settingsData.Color080Percent;
			resultDisplayer.Color090Percent = settingsData.Color090Percent;
			resultDisplayer.Color100Percent = settingsData.Color100Percent;
		}
		#endregion
	}
}

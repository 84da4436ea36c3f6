/*
 * Opens each kind of application window modally for a given view model, and lets other code close
 * the two tester windows while their dialogs are running.
 */
using System.Windows.Forms;
using UserInterfaces.Abstractions;
using UserInterfaces.Views;

namespace UserInterfaces.BootStrapper
{
    /// <summary>
    /// Every window is created anew, shown modally and disposed once closed. Only the tester
    /// selector and solver tester are kept, so they can be closed from elsewhere.
    /// </summary>
    public class WindowManager : IWindowManager
    {
        /// <summary>
        /// Each holds the window from the latest call to its Show method; the reference remains
        /// after the dialog returns and the window has been disposed.
        /// </summary>
        private TesterSelectorWindow testerSelectorWindow;
        private SolverTesterWindow solverTesterWindow;

        #region methods
        public void ShowProgressManagerWindow(IProgressManagerViewModel viewModel)
        {
            using (var window = new ProgressManagerWindow(viewModel))
            {
                window.ShowDialog();
            }
        }

        public void ShowSolverWindow(ISolverViewModel viewModel)
        {
            using (var window = new SolverWindow(viewModel))
            {
                window.ShowDialog();
            }
        }

        public void ShowTesterSelectorWindow(ITesterSelectorViewModel viewModel)
        {
            // The field is assigned inside the using, so CloseTesterSelectorWindow can reach this
            // window while ShowDialog blocks the caller.
            using (testerSelectorWindow = new TesterSelectorWindow(viewModel))
            {
                testerSelectorWindow.ShowDialog();
            }
        }

        public void ShowSolverTesterWindow(ISolverTesterViewModel viewModel)
        {
            using (solverTesterWindow = new SolverTesterWindow(viewModel))
            {
                solverTesterWindow.ShowDialog();
            }
        }

        public void CloseTesterSelectorWindow()
        {
            // The null-conditional calls make closing a no-op when no selector has been shown yet;
            // hiding takes the window off screen before Close runs.
            testerSelectorWindow?.Hide();
            testerSelectorWindow?.Close();
        }

        public void CloseSolverTesterWindow()
        {
            solverTesterWindow?.Close();
        }

        public void ShowSettingsWindow(ISettingsViewModel viewModel)
        {
            using (var window = new SettingsWindow(viewModel))
            {
                window.ShowDialog();
            }
        }

        public void ShowHelpWindow(IHelpViewModel viewModel)
        {
            using (var window = new HelpWindow(viewModel))
            {
                window.ShowDialog();
            }
        }
        #endregion
    }
}

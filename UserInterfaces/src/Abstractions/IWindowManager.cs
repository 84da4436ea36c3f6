/*
 * Declares a show method per view model type, while only the solver-tester and tester-selector
 * windows have close methods here.
 */
namespace UserInterfaces.Abstractions
{
    public interface IWindowManager
    {
        void ShowTesterSelectorWindow(ITesterSelectorViewModel viewModel);
        void ShowSolverWindow(ISolverViewModel viewModel);
        void ShowProgressManagerWindow(IProgressManagerViewModel viewModel);
        void ShowSolverTesterWindow(ISolverTesterViewModel viewModel);
        void ShowSettingsWindow(ISettingsViewModel viewModel);
        void ShowHelpWindow(IHelpViewModel viewModel);

        void CloseSolverTesterWindow();
        void CloseTesterSelectorWindow();
    }
}

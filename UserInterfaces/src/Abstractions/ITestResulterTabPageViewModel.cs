/*
 * Declares a tab view model holding a read-only SolverTestResult and a settable
 * ResultSettingsData.
 */
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface ITestResulterTabPageViewModel : INotifyResultSettingsChanged
    {
        SolverTestResult SolverTestResult { get; }

        // Result Settings:
        ResultSettingsData ResultSettingsData { get; set; }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Input;

namespace UserInterfaces.Abstractions
{
    public interface IProgressManagerViewModel : INotifyPropertyChanged
    {
        bool CanCancel { get; set; }
        ICommand CancelCommand { get; }
        int Percentage { get; set; }
        string Title { get; set; }
        string Message { get; set; }

        event Action ProgressCancelled;
        event Action ProgressIsOver;

        void DisplayNthStep(int n);
        /// <summary>
        /// Sets the step total that later DisplayNthStep calls are reported against.
        /// shouldVerifyCancelling defaults to false.
        /// </summary>
        void StartProgress(int numberOfAllSteps, bool shouldVerifyCancelling = false);
        void StopDisplaying();
    }
}

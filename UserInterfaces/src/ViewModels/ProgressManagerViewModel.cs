/*
 * Tracks a long-running operation's progress for display, raising property-change notifications
 * for its title, message, percentage and whether it can be cancelled. A run begins with
 * StartProgress, which sets the step count and the confirmation mode; DisplayNthStep then turns a
 * step index into a percentage. The cancel command may ask the user through the communicator
 * before raising ProgressCancelled, and StopDisplaying raises ProgressIsOver.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;
using UserInterfaces.UserCommunication;

namespace UserInterfaces.ViewModels
{
    public class ProgressManagerViewModel : ViewModelBase, IProgressManagerViewModel, INotifyPropertyChanged
    {
        private readonly IUserCommunicator userCommunicator;
        /// <summary>
        /// Set for each run by StartProgress; when true, the cancel command asks the user for
        /// confirmation before cancelling.
        /// </summary>
        private bool shouldVerifyCancelling;

        /// <summary>
        /// Held as a float so DisplayNthStep divides in floating point; it stays zero until
        /// StartProgress sets it, so StartProgress must come first.
        /// </summary>
        private float numberOfAllSteps;

        private int percentage;

        private string title;
        private bool canCancel;
        private string message;
        private ICommand cancelCommand;

        public event Action ProgressCancelled;
        public event Action ProgressIsOver;

        public ProgressManagerViewModel(string title, string initialMessage, IUserCommunicator userCommunicator)
        {
            Title = title;
            this.userCommunicator = userCommunicator;
            // Cancelling stays off until StartProgress opens a run.
            CanCancel = false;
            Message = initialMessage;
        }

        public int Percentage
        {
            get => percentage;
            set
            {
                if (percentage != value)
                {
                    // Clamps to 0..100, so 130 is stored as 100 and -5 as 0; the check above
                    // compares the value before clamping.
                    percentage = value > 100 ? 100 : value < 0 ? 0 : value;
                    OnPropertyChanged(nameof(Percentage));
                }
            }
        }
        public string Title
        {
            get => title;
            set
            {
                if (title != value)
                {
                    title = value;
                    OnPropertyChanged(nameof(Title));
                }
            }
        }
        public bool CanCancel
        {
            get => canCancel;
            set
            {
                if (canCancel != value)
                {
                    canCancel = value;
                    OnPropertyChanged(nameof(CanCancel));
                }
            }
        }
        public string Message
        {
            get => message;
            set
            {
                if (message != value)
                {
                    message = value;
                    OnPropertyChanged(nameof(Message));
                }
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    // Built on first read and reused for every later read.
                    cancelCommand = new RelayCommand(ExecuteAndHandle(
                        o =>
                        {
                            var args = o as CancelEventArgs;
                            var shouldCancel = true;

                            if (shouldVerifyCancelling)
                            {
                                var title = Resources.CancelQuestion;
                                var message = Resources.SureToCancelProgressMessage;
                                shouldCancel = userCommunicator.AskForVerification(title, message);
                            }

                            if (shouldCancel)
                            {
                                ProgressCancelled?.Invoke();
                            }
                            else
                            {
                                // When the user declines, setting Cancel on the passed
                                // CancelEventArgs reports the refusal back to whoever raised them,
                                // and ProgressCancelled is not raised.
                                args.Cancel = true;
                            }
                        }));
                }

                return cancelCommand;
            }
        }

        public void StartProgress(int numberOfAllSteps, bool shouldVerifyCancelling = false)
        {
            // Resets the whole state, so calling it again restarts the run from zero with an empty
            // message.
            CanCancel = true;
            this.numberOfAllSteps = numberOfAllSteps;
            this.shouldVerifyCancelling = shouldVerifyCancelling;
            Percentage = 0;
            Message = string.Empty;
        }

        public void DisplayNthStep(int n)
        {
            // Multiplied and divided in floating point, so a step past int.MaxValue / 100 does not
            // overflow, and the cast truncates: step 1 of 3 gives 33.33, shown as 33.
            Percentage = (int)(100f * n / numberOfAllSteps);
        }

        public void StopDisplaying()
        {
            // Only raises ProgressIsOver; CanCancel and the other values keep their current state.
            ProgressIsOver?.Invoke();
        }
    }
}

using DTO;
using SolverTesters.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;
using UserInterfaces.UserCommunication;

namespace UserInterfaces.ViewModels
{
    /// <summary>
    /// View model for the solver tester
    /// </summary>
    public partial class SolverTesterViewModel : ViewModelBase, ISolverTesterViewModel
    {
        /// <summary>
        /// An event that is raised when the testing is done
        /// </summary>
        public event Action FinishedTesting;
        /// <summary>
        /// An event that is raised when the test result is ready
        /// </summary>
        public event Action<SolverTestResult> ResultReady;

        /// <summary>
        /// Gets or sets the name of the solving problem
        /// </summary>
        public string ProblemName
        {
            get
            {
                return problemName;
            }
            set
            {
                if (problemName != value)
                {
                    problemName = value;
                    OnPropertyChanged(nameof(ProblemName));
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the solver
        /// </summary>
        public string SolverName
        {
            get
            {
                return solverName;
            }
            set
            {
                if (solverName != value)
                {
                    solverName = value;
                    OnPropertyChanged(nameof(SolverName));
                }
            }
        }
        /// <summary>
        /// Gets or sets the acceptable time limit for the one test run
        /// </summary>
        public int TimeLimit
        {
            get
            {
                return timeLimit;
            }
            set
            {
                if (timeLimit != value)
                {
                    timeLimit = value;
                    OnPropertyChanged(nameof(TimeLimit));
                }
            }
        }
        /// <summary>
        /// Gets or sets the percentage of the correctly solved problems in all performed tests
        /// that represents success of the test in general
        /// </summary>
        public int AcceptancePercentage
        {
            get
            {
                return acceptancePercentage;
            }
            set
            {
                if (acceptancePercentage != value)
                {
                    acceptancePercentage = value;
                    OnPropertyChanged(nameof(AcceptancePercentage));
                }
            }
        }
        /// <summary>
        /// Gets or sets the number of tests to be generated for one subcase
        /// </summary>
        public int NumberOfTestsPerSubcase
        {
            get
            {
                return numberOfTestsPerSubcase;
            }
            set
            {
                if (numberOfTestsPerSubcase != value)
                {
                    numberOfTestsPerSubcase = value;
                    OnPropertyChanged(nameof(NumberOfTestsPerSubcase));
                }
            }
        }
        /// <summary>
        /// Gets or sets the number of subcases to be generated for one test case
        /// </summary>
        public int NumberOfSubcasesPerTestCase
        {
            get
            {
                return numberOfSubcasesPerTestCase;
            }
            set
            {
                if (numberOfSubcasesPerTestCase != value)
                {
                    numberOfSubcasesPerTestCase = value;
                    OnPropertyChanged(nameof(NumberOfSubcasesPerTestCase));
                }
            }
        }
        /// <summary>
        /// Gets or sets the collection of messages generated with the solver tester
        /// </summary>
        public ObservableCollection<string> Messages
        {
            get
            {
                return messages;
            }
            set
            {
                if (messages != value)
                {
                    messages = value;
                    OnPropertyChanged(nameof(Messages));
                }
            }
        }
        /// <summary>
        /// Gets or sets whether the test is in progress
        /// </summary>
        public bool IsTestInProgress
        {
            get
            {
                return isTestInProgress;
            }
            set
            {
                if (isTestInProgress != value)
                {
                    isTestInProgress = value;
                    OnPropertyChanged(nameof(IsTestInProgress));
                }
            }
        }
        /// <summary>
        /// Gets or sets wheather the the test result gets ready
        /// </summary>
        public bool IsResultReady
        {
            get
            {
                return isResultReady;
            }
            set
            {
                if (isResultReady != value)
                {
                    isResultReady = value;
                    OnPropertyChanged(nameof(IsResultReady));
                }
            }
        }
        /// <summary>
        /// Gets the command to start the test of the solver
        /// </summary>
        public ICommand StartTestCommand
        {
            get
            {
                if (startTestCommand == null)
                {
                    // Start can be executed only while no test is in progress, so a second test
                    // cannot begin during a run.
                    startTestCommand = new RelayCommand(
                        ExecuteAndHandle(ExecuteStartTest),
                        o => !IsTestInProgress
                    );
                }
                return startTestCommand;
            }
        }
        /// <summary>
        /// Gets the command to cancel the progress of the test
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    // Cancel can be executed only while a test is in progress.
                    cancelCommand = new RelayCommand(
                        ExecuteAndHandle(o => 
                        {
                            // The parameter must be a CancelEventArgs whenever the user may
                            // decline, because declining sets Cancel on it.
                            var cancelArgs = o as CancelEventArgs;

                            string queryMessage = Resources.CancelQuestion;
                            string textMessage = Resources.SureToCancelProgressMessage;

                            bool cancelConfirmed = userCommunicator.AskForVerification(queryMessage, textMessage);

                            // Clearing IsTestInProgress enables Start again and disables Cancel.
                            if(cancelConfirmed)
                            {
                                //The test in progress...
                                IsTestInProgress = false;

                                //...must be stopped
                                tester?.StopTest();
                                // The null-conditional call above keeps a cancel without a current
                                // tester from throwing.
                                tester = null;
                            }
                            else
                            {
                                // Declining sets Cancel, so the operation that supplied these
                                // arguments is called off.
                                cancelArgs.Cancel = true;
                            }
                        }
                    ),
                        o => IsTestInProgress
                    );
                }
                return cancelCommand;
            }
        }
        /// <summary>
        /// Gets the command to display the test result
        /// </summary>
        public ICommand DisplayResultCommand
        {
            get
            {
                if (displayResultCommand == null)
                {
                    displayResultCommand = new RelayCommand(
                        ExecuteAndHandle(
                            o =>
                            {
                                // The current time limit is stamped onto the result before it is
                                // handed over. The command is enabled only after OnResultReady,
                                // which assigns the result.
                                result.SolvingTimeLimit = TimeLimit;
                                ResultReady?.Invoke(result);
                            }
                        ),
                        o => IsResultReady
                    );
                }
                return displayResultCommand;
            }
        }
        /// <summary>
        /// Initializes a new instance of the SolverTesterViewModel class.
        /// </summary>
        /// <param name="objectFactory">The object factory to create the dependencies</param>
        /// <param name="problemSolverDefinition">The information about testing solver</param>
        /// <param name="testSettingsData">The test settings that have to be saved in the TestSettings.xml file</param>
        public SolverTesterViewModel(IObjectFactory objectFactory, GraphProblemSolverDefinition problemSolverDefinition, TestSettingsData testSettingsData)
            : base(objectFactory)
        {
            this.testSettingsData = testSettingsData;
            this.objectFactory = objectFactory;
            userCommunicator = objectFactory.GetUserCommunicator();
            satuMeasurer = objectFactory.GetSatuMeasurer();

            this.problemSolverDefinition = problemSolverDefinition;

            ProblemName = problemSolverDefinition.ProblemName;
            SolverName = problemSolverDefinition.SolverName;

            // TimeLimit is taken from SolvingTimeLimit in the settings.
            AcceptancePercentage = testSettingsData.AcceptancePercentage;
            TimeLimit = testSettingsData.SolvingTimeLimit;
            NumberOfSubcasesPerTestCase = testSettingsData.NumberOfSubcasesPerTestCase;
            NumberOfTestsPerSubcase = testSettingsData.NumberOfTestsPerSubcase;

            // With both flags false, Start is enabled while Cancel and Display are disabled.
            IsTestInProgress = false;
            IsResultReady = false;

            // Each instance starts with an empty message list.
            Messages = new ObservableCollection<string>();
        }

        /// <summary>
        /// The method for the tester to report that the test result is ready
        /// </summary>
        /// <param name="result">The result of the test of the solver</param>
        private void OnResultReady(SolverTestResult result)
        {
            //The result is ready (otherwise the command "DisplayResultCommand" isn't enabled)
            IsResultReady = true;
            // Clearing this flag re-enables Start and disables Cancel, the same as after a
            // confirmed cancel.
            IsTestInProgress = false;

            //Report to the tester that the view model don't need to observe for it now
            tester.MessageGenerated -= OnMessageGenerated;
            // After unsubscribing, a stale tester can no longer reach this view model.
            tester.ResultReady -= OnResultReady;
            testerThread = null;

            //Getting ready the result of the test
            this.result = result;

            //Raise the event that test is finished
            FinishedTesting?.Invoke();
        }

        /// <summary>
        /// The method for the tester to send messages to display to the user
        /// </summary>
        /// <param name="message">The message with some text</param>
        private void OnMessageGenerated(string message)
        {
            // Messages are appended in the order they arrive.
            Messages.Add(message);
        }

        private readonly IUserCommunicator userCommunicator;
        private readonly IObjectFactory objectFactory;
        private readonly GraphProblemSolverDefinition problemSolverDefinition;
        private readonly ISatuMeasurer satuMeasurer;
        private ISolverTester tester;
        private Thread testerThread;
        private SolverTestResult result;
        private TestSettingsData testSettingsData;
        private string problemName;
        private string solverName;
        private int timeLimit;
        private int acceptancePercentage;
        private int numberOfTestsPerSubcase;
        private int numberOfSubcasesPerTestCase;
        private ObservableCollection<string> messages;
        private bool isTestInProgress;
        private bool isResultReady;
        private ICommand startTestCommand;
        private ICommand cancelCommand;        
        private ICommand displayResultCommand;

        private void ExecuteStartTest(object o)
        {
            // This local variable shadows the field and is fetched from the factory on every
            // start.
            ISatuMeasurer satuMeasurer = objectFactory.GetSatuMeasurer();

            // A NaN Satu means it has not been measured yet.
            if (double.IsNaN(satuMeasurer.Satu))
            {
                // The measurer must also implement INotifySatuChanged, or the cast below throws
                // InvalidCastException.
                Thread measurerThread = new Thread(satuMeasurer.MeasureSatu);
                ((INotifySatuChanged)satuMeasurer).SatuChanged += s =>
                {
                    // StartTest then runs on whichever thread raises SatuChanged.
                    StartTest();
                };

                // The thread is started only after the handler is attached, so a SatuChanged
                // raised by MeasureSatu cannot be missed.
                measurerThread.Start();
            }
            else
            {
                // Satu is already known, so the test starts directly on the calling thread.
                StartTest();
            }
        }
    }
}

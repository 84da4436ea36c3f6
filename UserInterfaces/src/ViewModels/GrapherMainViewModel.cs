/*
 * Main-window view model that holds two tab collections, graph designer tabs and solver test
 * result tabs, and turns menu and toolbar commands into work on them. Most editing and saving
 * commands are passed on to the selected designer tab, while the file, testing, settings and help
 * commands open dialogs and windows through services taken from the object factory. A test runs as
 * a chain: the selector window calls StartTesting, the tester window's ResultReady calls
 * TestResultReady, and the result becomes a new result tab. Adding a tab of one kind selects it
 * and clears the selection of the other kind, and CloseTabCommand relies on this to decide which
 * tab to close. The constructor also starts a background measurement and passes its SatuChanged
 * on, and it deletes assemblies that were marked for deletion.
 */
using UserInterfaces.Abstractions;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Tools.Abstractions;
using System.Linq;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using SolverTesters.Abstractions;
using System;
using System.Threading;
using DTO;
using System.ComponentModel;

namespace UserInterfaces.ViewModels
{
    public class GrapherMainViewModel : ViewModelBase, INotifySatuChanged
    {
        public event Action<double> SatuChanged;
        /// <summary>
        /// The value measured so far; NaN until SatuChanged has been raised.
        /// </summary>
        public double Satu => objectFactory.GetSatuMeasurer().Satu;
        /// <summary>
        /// Services are resolved once from the factory in the constructor and shared by every
        /// command below.
        /// </summary>
        private readonly IObjectFactory objectFactory;
        private readonly IWindowManager windowManager;
        private readonly UserCommunication.IUserCommunicator userCommunicator;
        private readonly IDllManager dllManager;
        private readonly ISettingsManager settingsManager;

        private ObservableCollection<IGrapherTabPageViewModel> grapherTabPageViewModels;
        /// <summary>
        /// The whole collection can be replaced, and change notification is raised only when a
        /// different instance is assigned. Adding or removing tabs goes through the collection's
        /// own notifications.
        /// </summary>
        public ObservableCollection<IGrapherTabPageViewModel> GrapherTabPageViewModels
        {
            get => grapherTabPageViewModels;
            set
            {
                if (grapherTabPageViewModels != value)
                {
                    grapherTabPageViewModels = value;
                    OnPropertyChanged("GrapherTabPageViewModels");
                }
            }
        }
        private IGrapherTabPageViewModel grapherTabPageViewModelSelected;
        /// <summary>
        /// The selected designer tab receives every forwarded editing command. AddResultTabPage
        /// sets it to null, so a command issued while a result tab is active does nothing.
        /// </summary>
        public IGrapherTabPageViewModel GrapherTabPageViewModelSelected
        {
            get => grapherTabPageViewModelSelected;
            set
            {
                if (grapherTabPageViewModelSelected != value)
                {
                    grapherTabPageViewModelSelected = value;
                    OnPropertyChanged("GrapherTabPageViewModelSelected");
                }
            }
        }
        private ObservableCollection<ITestResulterTabPageViewModel> testResulterTabPageViewModels;
        public ObservableCollection<ITestResulterTabPageViewModel> TestResulterTabPageViewModels
        {
            get => testResulterTabPageViewModels;
            set
            {
                if (testResulterTabPageViewModels != value)
                {
                    testResulterTabPageViewModels = value;
                    OnPropertyChanged("TestResulterTabPageViewModels");
                }
            }
        }
        private ITestResulterTabPageViewModel testResulterTabPageViewModelSelected;
        /// <summary>
        /// CloseTabCommand checks this first, ExportResultCommand can run only while it is
        /// non-null, and AddNewGrapherViewModel clears it.
        /// </summary>
        public ITestResulterTabPageViewModel TestResulterTabPageViewModelSelected
        {
            get => testResulterTabPageViewModelSelected;
            set
            {
                if (testResulterTabPageViewModelSelected != value)
                {
                    testResulterTabPageViewModelSelected = value;
                    OnPropertyChanged("TestResulterTabPageViewModelSelected");
                }
            }
        }

        #region commands
        private ICommand addGrapherTabPageViewModelCommand;
        public ICommand AddGrapherTabPageViewModelCommand
        {
            get
            {
                // Each command is created on the first get and cached in its field, so bindings
                // that read the property more than once share one instance. The same lazy pattern
                // is repeated below.
                if (addGrapherTabPageViewModelCommand == null)
                {
                    addGrapherTabPageViewModelCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // Passing null rather than a path asks the factory for an empty tab.
                            // LoadCommand passes a file path through the same factory call.
                            IGrapherTabPageViewModel newViewModel = objectFactory.GetGrapherTabPageViewModel(null);
                            AddNewGrapherViewModel(newViewModel);
                        }), null);
                }
                return addGrapherTabPageViewModelCommand;
            }
        }

        private ICommand startSolverCommand;
        public ICommand StartSolverCommand
        {
            get
            {
                if (startSolverCommand == null)
                {
                    startSolverCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // This and the commands below forward the parameter unchanged to the
                            // matching command of the selected designer tab, if there is one.
                            GrapherTabPageViewModelSelected?.StartSolverCommand.Execute(o);
                        }), null);
                }
                return startSolverCommand;
            }
        }
        private ICommand deleteSelectionCommand;
        public ICommand DeleteSelectionCommand
        {
            get
            {
                if (deleteSelectionCommand == null)
                {
                    deleteSelectionCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // If no designer tab is selected, the null-conditional call skips the
                            // forward without raising an error.
                            GrapherTabPageViewModelSelected?.DeleteSelectionCommand.Execute(o);
                        }), null);
                }
                return deleteSelectionCommand;
            }
        }
        private ICommand changeEdgeDirectionCommand;
        public ICommand ChangeEdgeDirectionCommand
        {
            get
            {
                if (changeEdgeDirectionCommand == null)
                {
                    changeEdgeDirectionCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.ChangeEdgeDirectionCommand.Execute(o);
                        }), null);
                }
                return changeEdgeDirectionCommand;
            }
        }

        private ICommand editEdgeWeightCommand;
        public ICommand EditEdgeWeightCommand
        {
            get
            {
                if (editEdgeWeightCommand == null)
                {
                    editEdgeWeightCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.EditEdgeWeightCommand.Execute(o);
                        }), null);
                }
                return editEdgeWeightCommand;
            }
        }

        private ICommand moveVertexCloserToCollectionStartCommand;
        public ICommand MoveVertexCloserToCollectionStartCommand
        {
            get
            {
                if (moveVertexCloserToCollectionStartCommand == null)
                {
                    moveVertexCloserToCollectionStartCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.MoveVertexCloserToCollectionStartCommand.Execute(o);
                        }), null);
                }
                return moveVertexCloserToCollectionStartCommand;
            }
        }

        private ICommand moveVertexCloserToCollectionEndCommand;
        public ICommand MoveVertexCloserToCollectionEndCommand
        {
            get
            {
                if (moveVertexCloserToCollectionEndCommand == null)
                {
                    moveVertexCloserToCollectionEndCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.MoveVertexCloserToCollectionEndCommand.Execute(o);
                        }), null);
                }
                return moveVertexCloserToCollectionEndCommand;
            }
        }

        private ICommand moveVertexToCollectionStartCommand;
        public ICommand MoveVertexToCollectionStartCommand
        {
            get
            {
                if (moveVertexToCollectionStartCommand == null)
                {
                    moveVertexToCollectionStartCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.MoveVertexToCollectionStartCommand.Execute(o);
                        }), null);
                }
                return moveVertexToCollectionStartCommand;
            }
        }

        private ICommand moveVertexToCollectionEndCommand;
        public ICommand MoveVertexToCollectionEndCommand
        {
            get
            {
                if (moveVertexToCollectionEndCommand == null)
                {
                    moveVertexToCollectionEndCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.MoveVertexToCollectionEndCommand.Execute(o);
                        }), null);
                }
                return moveVertexToCollectionEndCommand;
            }
        }

        private ICommand undoCommand;
        public ICommand UndoCommand
        {
            get
            {
                if (undoCommand == null)
                {
                    undoCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.UndoCommand.Execute(o);
                        }), null);
                }
                return undoCommand;
            }
        }

        private ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    saveCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.SaveCommand.Execute(o);
                        }), null);
                }
                return saveCommand;
            }
        }

        private ICommand saveAsCommand;
        public ICommand SaveAsCommand
        {
            get
            {
                if (saveAsCommand == null)
                {
                    saveAsCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            GrapherTabPageViewModelSelected?.SaveAsCommand.Execute(o);
                        }), null);
                }
                return saveAsCommand;
            }
        }
        private ICommand loadCommand;
        public ICommand LoadCommand
        {
            get
            {
                if (loadCommand == null)
                {
                    loadCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // An empty or null path is taken as a cancelled dialog, and nothing
                            // else happens.
                            string path = userCommunicator.GetFilePathForOpening("Grapher Design File | *.gdf");
                            if (string.IsNullOrEmpty(path))
                            {
                                return;
                            }

                            IGrapherTabPageViewModel newViewModel = objectFactory.GetGrapherTabPageViewModel(path);
                            
                            // A loaded tab goes through the same path as a new one, so it picks up
                            // the current designer settings and becomes the selected tab.
                            AddNewGrapherViewModel(newViewModel);
                        }), null);
                }
                return loadCommand;
            }
        }

        private ICommand closeTabCommand;
        public ICommand CloseTabCommand
        {
            get
            {
                if (closeTabCommand == null)
                {
                    closeTabCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // The result tab is checked first. Because AddNewGrapherViewModel and
                            // AddResultTabPage each clear the other kind's selection, normally
                            // only one of the two is set.
                            if (TestResulterTabPageViewModelSelected != null)
                            {
                                TestResulterTabPageViewModels.Remove(TestResulterTabPageViewModelSelected);
                            }
                            else if (GrapherTabPageViewModelSelected != null)
                            {
                                bool isUnsaved = GrapherTabPageViewModelSelected.IsUnsaved;
                                // Short-circuit evaluation means the user is asked to confirm only
                                // when the tab has unsaved changes. A saved tab closes at once,
                                // and a refused confirmation leaves the tab open.
                                bool tabCanBeClosed = !isUnsaved ||
                                                      (isUnsaved &&
                                                       userCommunicator.AskForVerification(Properties.Resources.WarningText,
                                                           Properties.Resources.UnsavedChangesWarningMessage));
                                if (tabCanBeClosed)
                                {
                                    GrapherTabPageViewModels.Remove(GrapherTabPageViewModelSelected);
                                }
                            }
                        }), null);
                }
                return closeTabCommand;
            }
        }

        private ICommand testSolverAddedCommand;
        public ICommand TestSolverAddedCommand
        {
            get
            {
                if (testSolverAddedCommand == null)
                {
                    testSolverAddedCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // The selector gets null here instead of the list of solver classes
                            // that TestNewSolverCommand passes.
                            ITesterSelectorViewModel newViewModel = objectFactory.GetTesterSelectorViewModel(null);
                            // The handler is attached before the window is shown, so the choice
                            // made in the selector reaches StartTesting, which also closes the
                            // selector window.
                            newViewModel.TesterAttributesSelected += delegate (DTO.GraphProblemSolverDefinition d, TestSettingsData s)
                            {
                                StartTesting(d, s);
                            };
                            windowManager.ShowTesterSelectorWindow(newViewModel);
                        }), null);
                }
                return testSolverAddedCommand;
            }
        }
        private ICommand testNewSolverCommand;
        public ICommand TestNewSolverCommand
        {
            get
            {
                if (testNewSolverCommand == null)
                {
                    testNewSolverCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // The dialog filter limits the choice to DLL files. An empty result
                            // means the user cancelled.
                            string dllPath = userCommunicator.GetFilePathForOpening("Solver File | *.dll");

                            if (string.IsNullOrEmpty(dllPath))
                                return;

                            // Only classes that implement IGraphSolver count as solvers. If none
                            // are found, an error message is shown and no selector opens.
                            var solverClasses = dllManager.GetImplementingClasses(typeof(IGraphSolver), dllPath);

                            if (!solverClasses.Any())
                            {
                                userCommunicator.ShowMessage(
                                    Properties.Resources.NotFoundText,
                                    Properties.Resources.SelectedDllErrorMessage,
                                    true);
                            }
                            else
                            {
                                // The command parameter is unboxed directly to bool, so the
                                // binding must supply a boolean value here.
                                bool copyDll = (bool)o;
                                if (copyDll)
                                {
                                    // The DLL is copied to the imported folder, and its file name
                                    // is removed from the delete marks that DeleteDirtySolvers
                                    // uses at the next start.
                                    dllManager.CopyDllToImportedFolder(dllPath);
                                    settingsManager.UnmarkAssemblyForDelete(System.IO.Path.GetFileName(dllPath));
                                }
                                // The selector is built from the classes found in the chosen DLL,
                                // and a selection goes to StartTesting in the same way as in
                                // TestSolverAddedCommand.
                                ITesterSelectorViewModel newViewModel = objectFactory.GetTesterSelectorViewModel(solverClasses);
                                newViewModel.TesterAttributesSelected += delegate (DTO.GraphProblemSolverDefinition d, TestSettingsData s)
                                {
                                    StartTesting(d, s);
                                };
                                windowManager.ShowTesterSelectorWindow(newViewModel);
                            }
                        }), null);
                }
                return testNewSolverCommand;
            }
        }

        private ICommand exportResultCommand;
        public ICommand ExportResultCommand
        {
            get
            {
                if (exportResultCommand == null)
                {
                    exportResultCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // The result is read before the save dialog opens. The can-execute
                            // predicate below lets this run only while a result tab is selected.
                            SolverTestResult selectedSolverTestResult = TestResulterTabPageViewModelSelected.SolverTestResult;
                            string path = userCommunicator.GetFilePathForSaving("Solver Test Result File | *.str");
                            if (string.IsNullOrEmpty(path))
                            {
                                return;
                            }
                            ISolverTestResultManager solverTestResultManager = objectFactory.GetSolverTestResultManager();
                            // The result manager is requested from the factory on each export and
                            // import rather than kept in a field.
                            solverTestResultManager.ExportSolverTestResult(selectedSolverTestResult, path);
                        }), o => TestResulterTabPageViewModelSelected != null);
                }
                return exportResultCommand;
            }
        }


        private ICommand importResultCommand;
        public ICommand ImportResultCommand
        {
            get
            {
                if (importResultCommand == null)
                {
                    importResultCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            string path = userCommunicator.GetFilePathForOpening("Solver Test Result File | *.str");

                            if (string.IsNullOrEmpty(path))
                            {
                                return;
                            }

                            ISolverTestResultManager solverTestResultManager = objectFactory.GetSolverTestResultManager();
                            // An imported result is shown in the same kind of tab as a freshly
                            // tested one, with the current result settings applied.
                            SolverTestResult importedSolverTestResult = solverTestResultManager.ImportSolverTestResult(path);

                            AddResultTabPage(importedSolverTestResult);
                        }), null);
                }
                return importResultCommand;
            }
        }
        private ICommand closeCommand = null;
        public ICommand CloseCommand
        {
            get
            {
                if (closeCommand == null)
                {
                    closeCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // The parameter is expected to be the cancel arguments of the
                            // window-closing event. Setting Cancel keeps the window open.
                            CancelEventArgs e = o as CancelEventArgs;

                            // The names come back as one string in which each name is preceded by
                            // a newline and a tab. An empty string means every designer tab is
                            // saved.
                            string unsavedGrapherVMNames = GetUnsavedGrapherVMs();

                            string message = Properties.Resources.SureToExitText;
                            if (!string.IsNullOrEmpty(unsavedGrapherVMNames))
                            {
                                // The unsaved names, a newline and the plain exit question are
                                // passed as format arguments. Their layout in the message depends
                                // on the resource format string.
                                message = string.Format(Properties.Resources.UnsavedChangesMessage, unsavedGrapherVMNames, "\n", message);
                            }
                            // A declined confirmation cancels the close whether or not any tab has
                            // unsaved changes.
                            if (!userCommunicator.AskForVerification(Properties.Resources.ExitGrapherText, message))
                            {
                                e.Cancel = true;
                            }
                        }), null);
                }
                return closeCommand;
            }
        }

        private ICommand settingsCommand;
        public ICommand SettingsCommand
        {
            get
            {
                if (settingsCommand == null)
                {
                    settingsCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            ISettingsViewModel newViewModel = objectFactory.GetSettingsViewModel();
                            // The settings window reports changes through these two events. The
                            // handlers push the new settings into every open tab of the matching
                            // kind.
                            newViewModel.DesignerSettingsChanged += OnDesignerSettingsChanged;
                            newViewModel.ResultSettingsChanged += OnResultSettingsChanged;
                                
                            windowManager.ShowSettingsWindow(newViewModel);
                        }), null);
                }
                return settingsCommand;
            }
        }

        private ICommand helpCommand;
        public ICommand HelpCommand
        {
            get
            {
                if (helpCommand == null)
                {
                    helpCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            // A parameter that is not a string becomes null through the as-cast,
                            // and that null is passed on to the help view model.
                            string sectionNameSelected = o as string;
                            IHelpViewModel newViewModel = objectFactory.GetHelpViewModel(sectionNameSelected);
                            windowManager.ShowHelpWindow(newViewModel);
                        }), null);
                }
                return helpCommand;
            }
        }

        private ICommand satuValueCommand;
        public ICommand SatuValueCommand
        {
            get
            {
                if (satuValueCommand == null)
                {
                    satuValueCommand = new RelayCommand(
                        ExecuteAndHandle(delegate (object o)
                        {
                            var satuMeasurer = objectFactory.GetSatuMeasurer();
                            // A measurer with NaN has not produced a value yet, and in that case
                            // the command shows no message.
                            double satu = satuMeasurer.Satu;

                            if (!double.IsNaN(satu))
                            {
                                userCommunicator.ShowMessage(
                                                "SATU",
                                                string.Format(UserInterfaces.Properties.Resources.SatuValueText, satu),
                                                false);
                            }
                        }), null);
                }
                return satuValueCommand;
            }
        }
        #endregion

        /// <summary>
        /// The order matters here. The service fields must be assigned before ComputeSatu and
        /// DeleteDirtySolvers read them, and both collections are created last through their
        /// setters, so they exist before any command adds a tab.
        /// </summary>
        public GrapherMainViewModel(IObjectFactory objectFactory) : base(objectFactory)
        {
            this.objectFactory = objectFactory;
            this.userCommunicator = objectFactory.GetUserCommunicator();
            this.windowManager = objectFactory.GetWindowManager();
            this.dllManager = objectFactory.GetDllManager();
            this.settingsManager = objectFactory.GetSettingsManager();

            ComputeSatu();
            DeleteDirtySolvers();
            GrapherTabPageViewModels = new ObservableCollection<IGrapherTabPageViewModel>();
            TestResulterTabPageViewModels = new ObservableCollection<ITestResulterTabPageViewModel>();
        }

        /// <summary>
        /// Builds the list of unsaved designer tab names for the exit prompt. For tabs "* A"
        /// (unsaved) and "B" (saved), the result is "\n\tA". Replace removes every occurrence of "*
        /// " in a name, not only a leading one.
        /// </summary>
        private string GetUnsavedGrapherVMs()
        {
            string unsavedGrapherVMNames = string.Empty;
            foreach (IGrapherTabPageViewModel grapherTabPageViewModel in GrapherTabPageViewModels)
            {
                if (grapherTabPageViewModel.IsUnsaved)
                {
                    unsavedGrapherVMNames += "\n\t" + grapherTabPageViewModel.GraphName.Replace("* ", "");
                }
            }

            return unsavedGrapherVMNames;
        }

        /// <summary>
        /// MeasureSatu runs on a new thread, so the constructor does not wait for it. Handlers of
        /// SatuChanged run on whatever thread the measurer raises its event from.
        /// </summary>
        private void ComputeSatu()
        {
            var satuMeasurer = objectFactory.GetSatuMeasurer();
            Thread satuThread = new Thread(satuMeasurer.MeasureSatu);
            // The forwarding handler is attached before Start, so no change raised by the measurer
            // is lost; a subscriber that comes later reads Satu.
            satuMeasurer.SatuChanged += i => SatuChanged?.Invoke(i);
            satuThread.Start();
        }

        private void DeleteDirtySolvers()
        {
            // The assembly names returned by the settings manager are collected into a list before
            // any DLL is deleted. The list is then handed to the DLL manager one name at a time.
            settingsManager.ClearAssembliesMarkedForDelete().ToList().ForEach(a => dllManager.DeleteDll(a));
        }

        /// <summary>
        /// New and loaded designer tabs take the current designer settings from the settings
        /// manager. Later changes reach them through OnDesignerSettingsChanged.
        /// </summary>
        private void AddNewGrapherViewModel(IGrapherTabPageViewModel newViewModel)
        {
            DTO.DesignerSettingsData designerSettingsData = settingsManager.GetCurrentDesignerSettingsData();
            newViewModel.DesignerSettingsData = designerSettingsData;
            GrapherTabPageViewModels.Add(newViewModel);
            GrapherTabPageViewModelSelected = newViewModel;
            // The result tab selection is cleared so that CloseTabCommand and the forwarded
            // editing commands act on the new designer tab.
            TestResulterTabPageViewModelSelected = null;
        }
        /// <summary>
        /// The selector window is closed before the tester window opens. The tester's ResultReady
        /// leads to TestResultReady, which closes the tester window and adds the result tab.
        /// </summary>
        private void StartTesting(DTO.GraphProblemSolverDefinition problemSolverDefinition, DTO.TestSettingsData settings)
        {
            windowManager.CloseTesterSelectorWindow();
            ISolverTesterViewModel solverTesterViewModel = objectFactory.GetSolverTesterViewModel(problemSolverDefinition, settings);
            solverTesterViewModel.ResultReady += TestResultReady;
            windowManager.ShowSolverTesterWindow(solverTesterViewModel);
        }
        /// <summary>
        /// Closing the tester window first, then adding the tab, makes the new result tab the
        /// selected one in the main window.
        /// </summary>
        private void TestResultReady(SolverTestResult result)
        {
            windowManager.CloseSolverTesterWindow();
            AddResultTabPage(result);
        }
        /// <summary>
        /// Mirrors AddNewGrapherViewModel for results. The new tab gets the current result
        /// settings, becomes selected, and the designer tab selection is cleared.
        /// </summary>
        private void AddResultTabPage(SolverTestResult result)
        {
            ITestResulterTabPageViewModel newViewModel = objectFactory.GetTestResulterTabPageViewModel(result);
            newViewModel.ResultSettingsData = settingsManager.GetCurrentResultSettingsData();
            TestResulterTabPageViewModels.Add(newViewModel);
            TestResulterTabPageViewModelSelected = newViewModel;
            GrapherTabPageViewModelSelected = null;
        }
        private void OnDesignerSettingsChanged(DesignerSettingsData designerSettingsData)
        {
            // A snapshot of the collection is taken with ToList, and the same settings object is
            // assigned to every open designer tab.
            GrapherTabPageViewModels.ToList().ForEach(vm => vm.DesignerSettingsData = designerSettingsData);
        }
        private void OnResultSettingsChanged(ResultSettingsData resultSettingsData)
        {
            // Result tabs receive the changed result settings the same way, through a snapshot of
            // the collection.
            TestResulterTabPageViewModels.ToList().ForEach(vm => vm.ResultSettingsData = resultSettingsData);
        }
    }
}

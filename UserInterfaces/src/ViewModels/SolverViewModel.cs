/*
 * Lets the user pick a graph problem, lists the solver types that the DLL manager finds for it,
 * and runs the selected solver on a copy of the graph on a background thread. Selecting a problem
 * copies its result definition flags and refills the solver list, which in turn selects the first
 * solver. Solve hooks the solver's events to a progress view model, starts the thread and shows
 * the progress window; the events that end a run are posted to the context captured in the
 * constructor, so Vertices and Edges are replaced on that thread. Import copies a DLL and unmarks
 * it for deletion; delete marks its assembly and drops all of its solvers from the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers;
using Solvers.Tools;
using Tools.Abstractions;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;
using UserInterfaces.UserCommunication;
using UserInterfaces.Utilities;

namespace UserInterfaces.ViewModels
{
    /// <summary>
    /// View model of the solver window: the problems and the library's solvers for the selected
    /// one, and the graph that the selected solver gives back.
    /// </summary>
    public class SolverViewModel : ViewModelBase, ISolverViewModel
    {
        /// <summary>
        /// Never changed by solving: each run works on a clone, so every solve starts from this
        /// graph.
        /// </summary>
        private readonly IGraph graph;
        private readonly IObjectFactory objectFactory;
        private readonly ISolverFactory solverFactory;
        private readonly IUserCommunicator userCommunicator;
        private readonly IWindowManager windowManager;
        private readonly IDllManager dllManager;
        private readonly SynchronizationContext synchronizationContext;

        /// <summary>
        /// These six flags mirror the selected problem's ResultDefinition and are set only by the
        /// GraphProblemSelected setter.
        /// </summary>
        private bool isEdgePartOfResult;
        private bool isEdgeWeightPartOfResult;
        private bool isEdgeResultValuePartOfResult;
        private bool isEdgeDirectionPartOfResult;
        private bool isVertexPartOfResult;
        private bool isVertexResultValuePartOfResult;
        private ObservableCollection<GraphProblemDefinition> graphProblems;
        private GraphProblemDefinition graphProblemSelected;
        private ObservableCollection<GraphSolverDefinition> graphSolvers;
        private GraphSolverDefinition graphSolverSelected;
        private ObservableCollection<IVertex> vertices;
        private ObservableCollection<IEdge> edges;
        private ICommand addSolverCommand;
        private ICommand deleteSolverCommand;
        private ICommand solveCommand;

        public SolverViewModel(IGraph graph, SolverVariant solverVariant, IObjectFactory objectFactory, ISolverFactory solverFactory)
            : base(objectFactory)
        {
            this.graph = graph;
            this.objectFactory = objectFactory;
            this.solverFactory = solverFactory;
            userCommunicator = objectFactory.GetUserCommunicator();
            windowManager = objectFactory.GetWindowManager();
            dllManager = objectFactory.GetDllManager();
            // The solver's events come from its own thread; the results are handed to the thread
            // that made this view model.
            synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();

            // Vertices and Edges start as the graph's own items; after a solve they hold the
            // result's items instead.
            Vertices = new ObservableCollection<IVertex>(graph.Vertices);
            Edges = new ObservableCollection<IEdge>(graph.Edges);
            GraphSolvers = new ObservableCollection<GraphSolverDefinition>();

            // With Any, every other variant is offered in enum declaration order; with any other
            // variant, only that one is offered.
            var variants = solverVariant == SolverVariant.Any
                ? Enum.GetValues(typeof(SolverVariant)).Cast<SolverVariant>().Where(v => v != SolverVariant.Any)
                : new[] { solverVariant };
            GraphProblems = new ObservableCollection<GraphProblemDefinition>(variants.Select(v =>
            {
                // The same solver type serves both to find the library's classes for the problem
                // and to get its result definition.
                Type solverType = SolverTranslator.GetSolverType(v);
                return new GraphProblemDefinition(solverType, v.Tostring(), ResultDefinitionFactory.GetResultDefinition(solverType));
            }));
            // Going through the setter fills the flags and the solver list before the view binds;
            // First throws if no variant is left.
            GraphProblemSelected = GraphProblems.First();
        }

        #region properties
        public bool IsEdgePartOfResult
        {
            get => isEdgePartOfResult;
            set { if (isEdgePartOfResult != value) { isEdgePartOfResult = value; OnPropertyChanged(nameof(IsEdgePartOfResult)); } }
        }

        public bool IsEdgeWeightPartOfResult
        {
            get => isEdgeWeightPartOfResult;
            set { if (isEdgeWeightPartOfResult != value) { isEdgeWeightPartOfResult = value; OnPropertyChanged(nameof(IsEdgeWeightPartOfResult)); } }
        }

        public bool IsEdgeResultValuePartOfResult
        {
            get => isEdgeResultValuePartOfResult;
            set { if (isEdgeResultValuePartOfResult != value) { isEdgeResultValuePartOfResult = value; OnPropertyChanged(nameof(IsEdgeResultValuePartOfResult)); } }
        }

        public bool IsEdgeDirectionPartOfResult
        {
            get => isEdgeDirectionPartOfResult;
            set { if (isEdgeDirectionPartOfResult != value) { isEdgeDirectionPartOfResult = value; OnPropertyChanged(nameof(IsEdgeDirectionPartOfResult)); } }
        }

        public bool IsVertexPartOfResult
        {
            get => isVertexPartOfResult;
            set { if (isVertexPartOfResult != value) { isVertexPartOfResult = value; OnPropertyChanged(nameof(IsVertexPartOfResult)); } }
        }

        public bool IsVertexResultValuePartOfResult
        {
            get => isVertexResultValuePartOfResult;
            set { if (isVertexResultValuePartOfResult != value) { isVertexResultValuePartOfResult = value; OnPropertyChanged(nameof(IsVertexResultValuePartOfResult)); } }
        }

        public ObservableCollection<GraphProblemDefinition> GraphProblems
        {
            get => graphProblems;
            set { if (graphProblems != value) { graphProblems = value; OnPropertyChanged(nameof(GraphProblems)); } }
        }

        /// <summary>
        /// Selecting a problem shows its result definition and lists the library's solvers for it.
        /// </summary>
        public GraphProblemDefinition GraphProblemSelected
        {
            get => graphProblemSelected;
            set
            {
                // Setting the same problem again does nothing, so the solver list is not refilled.
                if (graphProblemSelected != value)
                {
                    graphProblemSelected = value;
                    OnPropertyChanged(nameof(GraphProblemSelected));
                    // A null selection keeps the flags and the solver list as they were.
                    if (value != null)
                    {
                        ResultDefinition resultDefinition = value.ResultDefinition;
                        IsEdgePartOfResult = resultDefinition.IsEdgePartOfResult;
                        IsEdgeWeightPartOfResult = resultDefinition.IsEdgeWeightPartOfResult;
                        IsEdgeResultValuePartOfResult = resultDefinition.IsEdgeResultValuePartOfResult;
                        IsEdgeDirectionPartOfResult = resultDefinition.IsEdgeDirectionPartOfResult;
                        IsVertexPartOfResult = resultDefinition.IsVertexPartOfResult;
                        IsVertexResultValuePartOfResult = resultDefinition.IsVertexResultValuePartOfResult;
                        FillGraphSolvers();
                    }
                }
            }
        }

        public ObservableCollection<GraphSolverDefinition> GraphSolvers
        {
            get => graphSolvers;
            set { if (graphSolvers != value) { graphSolvers = value; OnPropertyChanged(nameof(GraphSolvers)); } }
        }

        public GraphSolverDefinition GraphSolverSelected
        {
            get => graphSolverSelected;
            set { if (graphSolverSelected != value) { graphSolverSelected = value; OnPropertyChanged(nameof(GraphSolverSelected)); } }
        }

        public ObservableCollection<IVertex> Vertices
        {
            get => vertices;
            set { if (vertices != value) { vertices = value; OnPropertyChanged(nameof(Vertices)); } }
        }

        public ObservableCollection<IEdge> Edges
        {
            get => edges;
            set { if (edges != value) { edges = value; OnPropertyChanged(nameof(Edges)); } }
        }
        #endregion

        #region commands
        public ICommand AddSolverCommand =>
            addSolverCommand ?? (addSolverCommand = new RelayCommand(ExecuteAndHandle(o =>
            {
                string dllPath = userCommunicator.GetFilePathForOpening("Solver File | *.dll");
                // An empty or null path ends the command with nothing changed.
                if (string.IsNullOrEmpty(dllPath))
                {
                    return;
                }
                // The DLL is accepted only if it holds at least one class for the selected
                // problem's solver type.
                if (!dllManager.GetImplementingClasses(GraphProblemSelected.SolverType, dllPath).Any())
                {
                    userCommunicator.ShowMessage(Resources.NotFoundText, Resources.SelectedDllErrorMessage, true);
                    return;
                }
                dllManager.CopyDllToImportedFolder(dllPath);
                // Unmarking by file name undoes a pending delete of a DLL with the same name,
                // since FillGraphSolvers skips marked assemblies.
                objectFactory.GetSettingsManager().UnmarkAssemblyForDelete(System.IO.Path.GetFileName(dllPath));
                // Comes after the unmark, so the newly imported solvers are not filtered out.
                FillGraphSolvers();
            })));

        /// <summary>
        /// Only an imported solver can be deleted; its DLL is deleted at the next start.
        /// </summary>
        public ICommand DeleteSolverCommand =>
            deleteSolverCommand ?? (deleteSolverCommand = new RelayCommand(ExecuteAndHandle(o =>
            {
                // Kept in a local because the selection is replaced at the end.
                GraphSolverDefinition solverToDelete = GraphSolverSelected;
                if (!userCommunicator.AskForVerification(Resources.WarningText, string.Format(Resources.SureToDeleteSolverQuestion, solverToDelete.Name)))
                {
                    return;
                }
                objectFactory.GetSettingsManager().MarkAssemblyForDelete(solverToDelete.AssemblyName);
                // ToList takes a snapshot, so removing items does not change the collection while
                // it is being enumerated; every solver from the same DLL goes, because the whole
                // assembly is marked.
                GraphSolvers.Where(s => s.AssemblyName == solverToDelete.AssemblyName).ToList().ForEach(s =>
                {
                    s.IsDirty = true;
                    GraphSolvers.Remove(s);
                });
                // Null when the list is empty, which turns off both Delete and Solve.
                GraphSolverSelected = GraphSolvers.FirstOrDefault();
            }), o => GraphSolverSelected?.AssemblyName != null));

        public ICommand SolveCommand =>
            solveCommand ?? (solveCommand = new RelayCommand(ExecuteAndHandle(o =>
            {
                // A fresh solver on each run means handlers from earlier runs are never attached
                // to it.
                IGraphSolver solver = solverFactory.CreateSolver(GraphSolverSelected.SolverInstanceType);
                IProgressManagerViewModel progress = objectFactory.GetProgressManagerViewModel(userCommunicator);
                // These locals are shared with the handlers below; the posted handlers set them on
                // the context's thread.
                bool isCancelled = false;
                bool hasNoSolution = false;
                string errorMessage = null;

                // These two handlers are not posted, so they run on whichever thread the solver
                // raises them from.
                solver.StartingProgressWithNumberOfPossibilities += n => progress.StartProgress(n, true);
                solver.StartingNthSolutionPossibility += n => progress.DisplayNthStep(n);
                progress.ProgressCancelled += () =>
                {
                    // The flag is set before stopping, so a result that is posted afterwards is
                    // dropped.
                    isCancelled = true;
                    solver.StopSolvingProcess();
                    progress.StopDisplaying();
                };
                // Posted rather than sent, so the solver thread does not wait for the UI.
                solver.FinishedSolving += result => synchronizationContext.Post(s =>
                {
                    if (isCancelled)
                        return;
                    ShowResultGraph(result);
                    progress.StopDisplaying();
                }, null);
                solver.NoSolutionFound += () => synchronizationContext.Post(s =>
                {
                    if (isCancelled)
                        return;
                    // Read only after ShowProgressManagerWindow returns.
                    hasNoSolution = true;
                    progress.StopDisplaying();
                }, null);

                // The solver gets a clone, so the shown graph and the stored graph stay untouched.
                IGraph graphToSolve = graph.GetClone();
                // A shown result holds vertices of its own, which the canvas rescales in place of
                // the graph's, so the graph is solved where it is shown now.
                foreach (IVertex shown in Vertices)
                {
                    // Matched by name, because the shown vertices may be objects of an earlier
                    // result rather than of the graph.
                    IVertex vertex = graphToSolve.GetVertexByName(shown.Name);
                    vertex.X = shown.X;
                    vertex.Y = shown.Y;
                }
                // A background thread does not keep the process alive if the application exits
                // during a solve.
                var solverThread = new Thread(() =>
                {
                    try
                    {
                        solver.Solve(graphToSolve);
                    }
                    catch (Exception ex)
                    {
                        // The message is stored on the context's thread and shown after the
                        // progress window returns.
                        synchronizationContext.Post(s =>
                        {
                            errorMessage = ex.Message;
                            progress.StopDisplaying();
                        }, null);
                    }
                }) { IsBackground = true };
                // All handlers are attached before the thread starts, so no early event is missed.
                solverThread.Start();
                windowManager.ShowProgressManagerWindow(progress);

                // Told once the progress window is closed, so that no message stands over it.
                if (hasNoSolution)
                    userCommunicator.ShowMessage(Resources.NotFoundText, string.Format(Resources.NoSolutionFoundMessage, GraphProblemSelected.Name), false);
                if (errorMessage != null)
                    userCommunicator.ShowMessage(Resources.ErrorText, errorMessage, true);
            }), o => GraphSolverSelected != null));
        #endregion

        /// <summary>
        /// Clears and refills the list in place with the library's classes for the selected
        /// problem, skipping assemblies marked for delete; needs a non-null GraphProblemSelected.
        /// </summary>
        private void FillGraphSolvers()
        {
            var solverDefinitionFactory = SolverDefinitionFactory.GetInstance(solverFactory);
            GraphSolvers.Clear();
            foreach (Type solverInstanceType in dllManager.GetLibraryClasses(GraphProblemSelected.SolverType, objectFactory.GetSettingsManager().GetAssembliesMarkedForDelete()))
            {
                // An imported solver carries the file name of its DLL.
                string assemblyName = solverInstanceType.Assembly == typeof(SolverFactory).Assembly
                    ? null
                    : System.IO.Path.GetFileName(solverInstanceType.Assembly.Location);
                // A built-in solver gets a null assembly name, which keeps DeleteSolverCommand
                // disabled for it.
                GraphSolvers.Add(solverDefinitionFactory.CreateGraphSolverDefinition(solverInstanceType, null, assemblyName));
            }
            // Null when nothing was found.
            GraphSolverSelected = GraphSolvers.FirstOrDefault();
        }

        /// <summary>
        /// Replaces the contents of the existing collections instead of assigning new ones, so
        /// whatever holds these instances sees the result.
        /// </summary>
        private void ShowResultGraph(IGraph result)
        {
            Vertices.Clear();
            result.Vertices.ToList().ForEach(v => Vertices.Add(v));
            Edges.Clear();
            result.Edges.ToList().ForEach(e => Edges.Add(e));
        }
    }
}

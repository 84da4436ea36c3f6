namespace UserInterfaces.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using DTO;
    using Domain.GraphItems;
    using UserInterfaces.Abstractions;
    using UserInterfaces.Properties;
    using Tools.Abstractions;
    using UserInterfaces.UserCommunication;
    using GrapherDevelopersLibrary.GraphItems;
    using Solvers.Tools;

    /// <summary>
    /// View model for the tab page that contains a complete Grapher.
    /// </summary>
    public class GrapherTabPageViewModel : ViewModelBase, IGrapherTabPageViewModel, INotifyDesignerSettingsChanged
    {
        /// <summary>
        /// Static, so every Grapher tab shares one pair of limits. They are passed along with every
        /// load, record, undo and save.
        /// </summary>
        private static int limitForX;
        private static int limitForY;

        private readonly IObjectFactory objectFactory;
        private readonly IWindowManager windowManager;
        private readonly IUserCommunicator userCommunicator;
        private readonly IGraphStateManager graphStateManager;

        private INameProvider vertexNameProvider;
        private INameProvider edgeNameProvider;
        private string lastVertexName;
        private string lastEdgeName;

        private string filePath;
        private string graphName;
        private ObservableCollection<IVertex> vertices;
        private ObservableCollection<IEdge> edges;
        private IVertex vertexSelected;
        private IEdge edgeSelected;
        private ICommand addVertexCommand;
        private bool canDoVertexOperation;
        private ICommand deleteVertexCommand;
        private ICommand moveVertexCloserToCollectionStartCommand;
        private ICommand moveVertexToCollectionStartCommand;
        private ICommand moveVertexCloserToCollectionEndCommand;
        private ICommand moveVertexToCollectionEndCommand;
        private ICommand addEdgeCommand;
        private bool canDeleteOrEditEdge;
        private ICommand deleteEdgeCommand;
        private ICommand editEdgeWeightCommand;
        private ICommand changeEdgeDirectionCommand;
        private ICommand selectVertexCommand;
        private ICommand selectEdgeCommand;
        private ICommand startSolverCommand;
        private ICommand deleteSelectionCommand;
        private ICommand undoCommand;
        private ICommand saveAsCommand;
        private ICommand saveCommand;
        private DesignerSettingsData designerSettingsData;

        /// <summary>
        /// Initializes a new instance of the <see cref="GrapherTabPageViewModel"/> class.
        /// </summary>
        /// <param name="objectFactory">Object factory for the view model.</param>
        /// <param name="filePath">Path to the file from which to load graph.</param>
        public GrapherTabPageViewModel(IObjectFactory objectFactory, string filePath = null)
                : base(objectFactory)
        {
            this.objectFactory = objectFactory;
            this.windowManager = objectFactory.GetWindowManager();
            this.vertexNameProvider = objectFactory.GetNameProvider(true);
            this.edgeNameProvider = objectFactory.GetNameProvider(false);
            this.userCommunicator = objectFactory.GetUserCommunicator();
            this.graphStateManager = objectFactory.GetGraphStateManager();

            // An empty path is stored as null, so Save on a new graph behaves like Save As.
            this.filePath = string.IsNullOrEmpty(filePath) ? null : filePath;
            this.GraphName = Resources.UntitledText;
            this.Vertices = new ObservableCollection<IVertex>();
            this.Edges = new ObservableCollection<IEdge>();

            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // The out arguments write the lastVertexName and lastEdgeName fields directly. They
            // are then handed to the name providers so that new vertices and edges continue after
            // the names already in the file.
            var graph = this.graphStateManager.LoadGrapherStateFromFile(filePath, this.LimitForX, this.LimitForY, out lastVertexName, out lastEdgeName);
            graph.Vertices.ToList().ForEach(v => this.vertices.Add(v));
            graph.Edges.ToList().ForEach(e => this.edges.Add(e));
            vertexNameProvider.SetLatestName(lastVertexName);
            edgeNameProvider.SetLatestName(lastEdgeName);
            // Loading starts with an empty undo history. IsUnsaved is therefore false and the
            // title carries no "* " marker until the first change.
            this.graphStateManager.DeleteStates();
            this.GraphName = GetNameFromFilePath(filePath);
        }

        /// <summary>
        /// Gets or sets the name of this instance of Grapher.
        /// </summary>
        public string GraphName
        {
            get => this.graphName;
            set
            {
                if (this.graphName != value)
                {
                    this.graphName = value;
                    this.OnPropertyChanged("GraphName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of vertices on this instance of Grapher.
        /// </summary>
        public ObservableCollection<IVertex> Vertices
        {
            get => this.vertices;
            set
            {
                if (this.vertices != value)
                {
                    this.vertices = value;
                    this.OnPropertyChanged("Vertices");
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of edges on this instance of Grapher.
        /// </summary>
        public ObservableCollection<IEdge> Edges
        {
            get => this.edges;
            set
            {
                if (this.edges != value)
                {
                    this.edges = value;
                    this.OnPropertyChanged("Edges");
                }
            }
        }

        /// <summary>
        /// Gets or sets the currently selected vertex on this instance of Grapher.
        /// </summary>
        public IVertex VertexSelected
        {
            get => this.vertexSelected;
            set
            {
                if (value != this.vertexSelected)
                {
                    this.vertexSelected = value;
                    // Vertex and edge selection exclude each other. Clearing the edge with null
                    // does not touch VertexSelected, so the two setters never call each other in a
                    // loop.
                    if (value != null)
                    {
                        this.EdgeSelected = null;
                    }
                    this.OnPropertyChanged("VertexSelected");
                }

                // Runs even when the value is unchanged, so CanDoVertexOperation always matches
                // the selection, including after a move that re-selects the same vertex.
                this.CanDoVertexOperation = this.VertexSelected != null;

            }
        }

        /// <summary>
        /// Gets or sets the currently selected edge on this instance of Grapher.
        /// </summary>
        public IEdge EdgeSelected
        {
            get => this.edgeSelected;
            set
            {
                if (value != this.edgeSelected)
                {
                    this.edgeSelected = value;
                    // Mirror of the vertex setter: picking an edge clears the vertex, while
                    // setting null leaves the vertex selection alone.
                    if (value != null)
                    {
                        this.VertexSelected = null;
                    }
                    this.OnPropertyChanged("EdgeSelected");
                }

                // Re-evaluated on every set, as in VertexSelected, so CanDeleteOrEditEdge follows
                // the current edge selection.
                this.CanDeleteOrEditEdge = this.EdgeSelected != null;
            }
        }

        /// <summary>
        /// Gets or sets the limit for the label X on Grapher page.
        /// </summary>
        /// <remarks>For whatever reason this doesn't get initialized correctly if we use "{get; set;}" so we use a private variable.</remarks>
        public int LimitForX
        {
            get => limitForX;
            set
            {
                if (LimitForX != value)
                {
                    limitForX = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the limit for the label Y on Grapher page.
        /// </summary>
        /// <remarks>For whatever reason this doesn't get initialized correctly if we use "{get; set;}" so we use a private variable.</remarks>
        public int LimitForY
        {
            get => limitForY;
            set
            {
                if (LimitForY != value)
                {
                    limitForY = value;
                }
            }
        }

        /// <summary>
        /// Gets the command to add new vertex to this instance of Grapher.
        /// </summary>
        /// <remarks>Add vertex command expects one parameter: The array of two integers denoting X and Y coordinates of the new vertex.</remarks>
        public ICommand AddVertexCommand =>
            this.addVertexCommand ?? (this.addVertexCommand = new RelayCommand(this.ExecuteAndHandle(o =>
            {
                this.RecordGraphState();

                int[] coordinates = o as int[];
                var x = coordinates[0];
                var y = coordinates[1];

                // Kept in a field because RecordGraphState and save pass the latest issued name on
                // with the graph.
                this.lastVertexName = this.vertexNameProvider.GetNextName();
                // A name already on the graph is rejected rather than creating a second vertex
                // with it.
                if (this.Vertices.Any(v => v.Name == this.lastVertexName))
                {
                    throw new ArgumentException(string.Format(Resources.VertexAlreadyAddedMessage, this.lastVertexName));
                }

                var vertex = new Vertex(x, y, this.lastVertexName);
                this.Vertices.Add(vertex);
                this.VertexSelected = vertex;
            })));

        /// <summary>
        /// Gets or sets a value indicating whether vertex-related operations can be done.
        /// </summary>
        public bool CanDoVertexOperation
        {
            get => this.canDoVertexOperation;
            
            private set
            {
                if (this.canDoVertexOperation != value)
                {
                    this.canDoVertexOperation = value;
                    this.OnPropertyChanged("CanDoVertexOperation");
                }
            }
        }

        /// <summary>
        /// Gets the command to delete the selected vertex from the instance of Grapher.
        /// </summary>
        public ICommand DeleteVertexCommand =>
                    this.deleteVertexCommand ?? (this.deleteVertexCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                    {
                        this.RecordGraphState();

                        var vertexToRemove = this.VertexSelected;

                        // ToList takes a copy first; removing from Edges while the Where query is
                        // still enumerating it would throw InvalidOperationException. Edges
                        // touching the vertex go before the vertex, so no edge is left pointing at
                        // it.
                        this.Edges.Where(e => e.StartVertex == vertexToRemove || e.EndVertex == vertexToRemove).ToList().ForEach(e => this.Edges.Remove(e));
                        this.Vertices.Remove(vertexToRemove);

                        this.VertexSelected = null;
                        this.EdgeSelected = null;
                    }),
                    o => this.CanDoVertexOperation));

        /// <summary>
        /// Gets the command to move the selected vertex one spot closer to beginning of the collection, i.e. order of things on bottom left
        /// </summary>
        public ICommand MoveVertexCloserToCollectionStartCommand =>
                    this.moveVertexCloserToCollectionStartCommand ?? (this.moveVertexCloserToCollectionStartCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                        {
                            if (this.VertexSelected == null)
                            {
                                return;
                            }

                            var currentPosition = this.Vertices.IndexOf(this.VertexSelected);

                            if (currentPosition == 0)
                            {
                                return;
                            }

                            this.RecordGraphState();

                            // Example: selected vertex at index 2 moves to index 1; at index 0
                            // nothing moves.
                            var newPosition = currentPosition - 1;
                            this.Vertices.Move(currentPosition, newPosition);
                            // Re-selected by index after Move so the selection and the can-do flag
                            // stay in sync with the new order.
                            this.VertexSelected = this.Vertices[newPosition];
                        }),
                        o => this.CanDoVertexOperation));

        /// <summary>
        /// Gets the command to move the selected vertex to the beginning of the collection, i.e. order of things on bottom left
        /// </summary>
        public ICommand MoveVertexToCollectionStartCommand =>
                    this.moveVertexToCollectionStartCommand ?? (this.moveVertexToCollectionStartCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                        {
                            if (this.VertexSelected == null)
                            {
                                return;
                            }

                            var currentPosition = this.Vertices.IndexOf(this.VertexSelected);
                            if (currentPosition == 0)
                            {
                                return;
                            }

                            this.RecordGraphState();

                            var newPosition = 0;
                            this.Vertices.Move(currentPosition, newPosition);
                            this.VertexSelected = this.Vertices[newPosition];
                        }),
                        o => this.CanDoVertexOperation));

        /// <summary>
        /// Gets the command to move the selected vertex one spot closer to end of the collection, i.e. order of things on bottom left
        /// </summary>
        public ICommand MoveVertexCloserToCollectionEndCommand =>
                    this.moveVertexCloserToCollectionEndCommand ?? (this.moveVertexCloserToCollectionEndCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                        {
                            if (this.VertexSelected == null)
                            {
                                return;
                            }

                            var currentPosition = this.Vertices.IndexOf(this.VertexSelected);
                            var lastPosition = this.Vertices.Count - 1;
                            if (currentPosition == lastPosition)
                            {
                                return;
                            }

                            this.RecordGraphState();

                            // Example: with 4 vertices, index 2 moves to 3; at index 3 (the last)
                            // nothing moves.
                            var newPosition = currentPosition + 1;
                            this.Vertices.Move(currentPosition, newPosition);
                            this.VertexSelected = this.Vertices[newPosition];
                        }),
                        o => this.CanDoVertexOperation));

        /// <summary>
        /// Gets the command to move the selected vertex to the end of the collection, i.e. order of things on bottom left
        /// </summary>
        public ICommand MoveVertexToCollectionEndCommand =>
                    this.moveVertexToCollectionEndCommand ?? (this.moveVertexToCollectionEndCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                        {
                            if (this.VertexSelected == null)
                            {
                                return;
                            }

                            var currentPosition = this.Vertices.IndexOf(this.VertexSelected);
                            var lastPosition = this.Vertices.Count - 1;
                            if (currentPosition == lastPosition)
                            {
                                return;
                            }

                            this.RecordGraphState();

                            // Example: with 5 vertices, lastPosition is 4 and the selected vertex
                            // goes there.
                            var newPosition = lastPosition;
                            this.Vertices.Move(currentPosition, newPosition);
                            this.VertexSelected = this.Vertices[newPosition];
                        }),
                        o => this.CanDoVertexOperation));

        /// <summary>
        /// Gets the command to add new edge to this instance of Grapher.
        /// </summary>
        /// <remarks>Add edge command expects one parameter: Array of two strings. The names of start and end vertices for the new edge.</remarks>
        public ICommand AddEdgeCommand =>
           this.addEdgeCommand ?? (this.addEdgeCommand = new RelayCommand(this.ExecuteAndHandle(o =>
            {
                var vertexNames = o as string[];

                // Parameter order is start name, then end name.
                var startVertex = Vertices.FirstOrDefault(v => v.Name == vertexNames[0]);
                var endVertex = Vertices.FirstOrDefault(v => v.Name == vertexNames[1]);

                if (startVertex == null || endVertex == null)
                {
                    // When both names are missing, only the start name is reported.
                    throw new ArgumentException(string.Format(Resources.VertexNotExistMessage, startVertex == null ? vertexNames[0] : vertexNames[1]));
                }

                this.RecordGraphState();

                this.lastEdgeName = this.edgeNameProvider.GetNextName();
                if (this.Edges.Any(e => e.Name == this.lastEdgeName))
                {
                    throw new ArgumentException(string.Format(Resources.EdgeAlreadyAddedMessage, this.lastEdgeName));
                }

                var edge = new Edge(startVertex, endVertex, this.lastEdgeName);
                this.Edges.Add(edge);
                this.EdgeSelected = edge;
            })));

        /// <summary>
        /// Gets or sets a value indicating whether edge-related operations can be done.
        /// </summary>
        public bool CanDeleteOrEditEdge
        {
            get => this.canDeleteOrEditEdge;

            private set
            {
                if (this.canDeleteOrEditEdge != value)
                {
                    this.canDeleteOrEditEdge = value;
                    this.OnPropertyChanged("CanDeleteOrEditEdge");
                }
            }
        }

        /// <summary>
        /// Gets the command to delete selected edge from this instance of Grapher.
        /// </summary>
        public ICommand DeleteEdgeCommand =>
                           this.deleteEdgeCommand ?? (this.deleteEdgeCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                               {
                                   this.RecordGraphState();

                                   this.Edges.Remove(this.EdgeSelected);

                                   this.VertexSelected = null;
                                   this.EdgeSelected = null;
                               }),
                               o => this.CanDeleteOrEditEdge));

        /// <summary>
        /// Gets the command to change the weight of the selected edge in this instance of Grapher.
        /// </summary>
        public ICommand EditEdgeWeightCommand =>
                this.editEdgeWeightCommand ?? (this.editEdgeWeightCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                {
                    // Checked before recording, so a call without a selected edge adds no undo
                    // entry and no "* " marker.
                    if (this.EdgeSelected == null)
                    {
                        return;
                    }

                    this.RecordGraphState();

                    var edgeIndex = this.Edges.IndexOf(this.EdgeSelected);
                    var currentEdgeWeight = this.EdgeSelected.Weight;

                    var windowTitle = Resources.EdgeWeightText;
                    var message = string.Format(Resources.EnterWeightMessage, this.EdgeSelected.Name);

                    var newWeight = this.userCommunicator.AskForIntInput(currentEdgeWeight, windowTitle, message);

                    // The edge is rebuilt at the same index, so list order is kept and the
                    // collection raises a replace notification for the view.
                    this.Edges[edgeIndex] = new Edge(this.EdgeSelected.StartVertex, this.EdgeSelected.EndVertex, this.EdgeSelected.Name, newWeight);
                    // Re-selects the new instance; the old reference is no longer in Edges.
                    this.EdgeSelected = this.Edges[edgeIndex];
                    }),
                    o => this.CanDeleteOrEditEdge));

        /// <summary>
        /// Gets the command to change the direction of the selected edge in this instance of Grapher.
        /// </summary>
        public ICommand ChangeEdgeDirectionCommand =>
                   this.changeEdgeDirectionCommand ?? (this.changeEdgeDirectionCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                   {
                       if (this.EdgeSelected == null)
                       {
                           return;
                       }

                       this.RecordGraphState();

                       var edgeIndex = this.Edges.IndexOf(this.EdgeSelected);
                       // Start and end are swapped; name, weight, IsMarked and ResultValue carry
                       // over unchanged.
                       var newEdge = new Edge(this.EdgeSelected.EndVertex, this.EdgeSelected.StartVertex, this.EdgeSelected.Name, this.EdgeSelected.Weight)
                       {
                           IsMarked = this.EdgeSelected.IsMarked,
                           ResultValue = this.EdgeSelected.ResultValue
                       };
                       this.Edges[edgeIndex] = newEdge;
                       this.EdgeSelected = newEdge;
                   }),
                   o => this.CanDeleteOrEditEdge));

        /// <summary>
        /// Gets the command to select a vertex from the Grapher.
        /// </summary>
        /// <remarks>Select vertex command expects one parameter: The name of the vertex to select.</remarks>
        public ICommand SelectVertexCommand =>
                    this.selectVertexCommand ?? (this.selectVertexCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                    {
                        var vertexName = o as string;
                        // An unknown name yields null and clears the vertex selection. A selected
                        // edge is kept in that case, since null does not clear it.
                        var selectedVertex = this.vertices.FirstOrDefault(v => v.Name == vertexName);

                        this.VertexSelected = selectedVertex;
                    })));

        /// <summary>
        /// Gets the command to select an edge from the Grapher.
        /// </summary>
        /// <remarks>Select edge command expects one parameter: The name of the edge to select.</remarks>
        public ICommand SelectEdgeCommand =>
                   this.selectEdgeCommand ?? (this.selectEdgeCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                   {
                       var edgeName = o as string;
                       // An unknown name yields null and clears the edge selection.
                       var selectedEdge = this.Edges.FirstOrDefault(e => e.Name == edgeName);

                       this.EdgeSelected = selectedEdge;
                   })));

        /// <summary>
        /// Gets the command to start a Graph solver for the loaded graph.
        /// </summary>
        public ICommand StartSolverCommand =>
                    this.startSolverCommand ?? (this.startSolverCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                    {
                        // The solver receives a clone, not the editor's own collections.
                        var graphClone = new Graph(this.Vertices, this.Edges).GetClone();
                        // The parameter is the enum's integer value as text, e.g. "2" gives
                        // (SolverVariant)2. Non-numeric text makes int.Parse throw
                        // FormatException.
                        SolverVariant variant = (SolverVariant)int.Parse(o.ToString());
                        var viewModel = this.objectFactory.GetSolverViewModel(graphClone, variant);
                        this.windowManager.ShowSolverWindow(viewModel);
                    })));

        /// <summary>
        /// Gets the command to delete selected element.
        /// </summary>
        public ICommand DeleteSelectionCommand =>
                    this.deleteSelectionCommand ?? (this.deleteSelectionCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                    {
                        // A vertex takes precedence. The setters keep at most one of the two
                        // selected anyway.
                        if (this.VertexSelected != null)
                        {
                            this.DeleteVertexCommand.Execute(o);
                        }
                        else if (this.EdgeSelected != null)
                        {
                            this.DeleteEdgeCommand.Execute(o);
                        }
                    })));

        /// <summary>
        /// Gets the command to undo the last change.
        /// </summary>
        public ICommand UndoCommand =>
                    this.undoCommand ?? (this.undoCommand = new RelayCommand(this.ExecuteAndHandle(o =>
                    {
                        if (!this.graphStateManager.HasStateRecorded)
                        {
                            return;
                        }

                        // The out arguments replace both name provider fields with the ones
                        // returned for the snapshot. Names handed out afterwards follow the
                        // restored state, not the providers used before the undo.
                        var graph = this.graphStateManager.GetLastState(this.LimitForX, this.LimitForY, out this.vertexNameProvider, out this.edgeNameProvider);

                        // Edges are cleared before vertices, so at no point does the collection
                        // hold an edge whose vertex is gone. Both collections are emptied and
                        // refilled in place, so views bound to them keep the same instances.
                        this.Edges.Clear();
                        this.Vertices.Clear();
                        // The old items are in neither collection any more; a refill that adds
                        // items selects one of them anew.
                        this.VertexSelected = null;
                        this.EdgeSelected = null;

                        graph.Vertices.ToList().ForEach(v => this.vertices.Add(v));
                        graph.Edges.ToList().ForEach(e => this.edges.Add(e));

                        // The "* " marker is dropped only once the history is empty, i.e. the
                        // graph is back at its loaded or last saved state.
                        if (!this.graphStateManager.HasStateRecorded && this.GraphName.StartsWith("* "))
                        {
                            this.GraphName = this.GraphName.Remove(0, 2);
                        }
                    })));

        /// <summary>
        /// Gets the command to save the graph as a .gdf file.
        /// </summary>
        public ICommand SaveAsCommand =>
                    this.saveAsCommand ?? (this.saveAsCommand = new RelayCommand(this.ExecuteAndHandle(o => this.DoSaveToFile(null))));

        /// <summary>
        /// Gets the command to save the graph as a .gdf file.
        /// </summary>
        public ICommand SaveCommand =>
                    this.saveCommand ?? (this.saveCommand = new RelayCommand(this.ExecuteAndHandle(o => this.DoSaveToFile(this.filePath))));

        /// <summary>
        /// Gets a value indicating whether this instance of grapher has unsaved changes.
        /// </summary>
        public bool IsUnsaved => this.graphStateManager.HasStateRecorded;
        
        /// <summary>
        /// Occurs when the designer settings have changed.
        /// </summary>
        public event Action<DesignerSettingsData> DesignerSettingsChanged;

        /// <summary>
        /// Gets or sets the designer settings.
        /// </summary>
        public DesignerSettingsData DesignerSettingsData
        {
            get => designerSettingsData;
            set
            {
                // Handlers fire only when the reference changes, and receive the new value, which
                // may be null.
                if (this.designerSettingsData != value)
                {
                    this.designerSettingsData = value;
                    this.DesignerSettingsChanged?.Invoke(value);
                }
            }
        }

        /// <summary>
        /// Does save with or without new file name.
        /// </summary>
        /// <param name="filePathToSave">New file name if Save As... command is executed.</param>
        private void DoSaveToFile(string filePathToSave)
        {
            // Save with a known path and nothing recorded has nothing to write. A null path (Save
            // As, or Save on a graph never saved) always reaches the state manager.
            if (!string.IsNullOrEmpty(filePathToSave) && !this.graphStateManager.HasStateRecorded)
            {
                return;
            }

            var savedFilePath = this.graphStateManager.SaveGrapherStateToFile(new Graph(this.vertices, this.edges), this.LimitForX, this.LimitForY, this.lastVertexName, this.lastEdgeName, filePathToSave);
            // A null or empty result leaves the history, path and name as they were. After a
            // successful save the history is cleared, so IsUnsaved becomes false and the rebuilt
            // name has no "* ".
            if (!string.IsNullOrEmpty(savedFilePath))
            {
                this.graphStateManager.DeleteStates();
                this.filePath = savedFilePath;
                this.GraphName = GetNameFromFilePath(savedFilePath);
            }
        }

        /// <summary>
        /// Records new state of the graph to be able to undo state later.
        /// </summary>
        private void RecordGraphState()
        {
            // Callers run this before they change anything, so the snapshot is the graph as it was
            // before the command. Undo restores exactly that.
            this.graphStateManager.RecordState(new Graph(this.vertices, this.edges), this.LimitForX, this.LimitForY, this.lastVertexName, this.lastEdgeName);

            // The prefix is added once however many changes follow: "Graph1" becomes "* Graph1",
            // and stays so on the next change.
            if (!this.GraphName.StartsWith("* "))
            {
                this.GraphName = "* " + this.GraphName;
            }
        }

        /// <summary>
        /// Gets the name of the instance of Grapher from path to loaded file.
        /// </summary>
        /// <param name="filePath">Path to the loaded file.</param>
        /// <returns>Name of the instance of Grapher.</returns>
        private string GetNameFromFilePath(string filePath) => filePath.Split('\\', '/').Last().Replace(".gdf", "");
    }
}

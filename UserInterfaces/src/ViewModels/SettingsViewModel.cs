using CustomControls;
using Domain.GraphItems;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;
using IEdge = GrapherDevelopersLibrary.GraphItems.IEdge;
using IVertex = GrapherDevelopersLibrary.GraphItems.IVertex;

namespace UserInterfaces.ViewModels
{
    /// <summary>
    /// View model for the Settings view
    /// </summary>
    public class SettingsViewModel : ViewModelBase, ISettingsViewModel, INotifyDesignerSettingsChanged,
        INotifyTestSettingsChanged, INotifyResultSettingsChanged
    {
        /// <summary>
        /// An event that is raised when Designer settings have changed
        /// </summary>
        public event Action<DesignerSettingsData> DesignerSettingsChanged;
        /// <summary>
        /// An event that is raised when Test settings have changed
        /// </summary>
        public event Action<TestSettingsData> TestSettingsChanged;
        /// <summary>
        /// An event that is raised when Result settings have changed
        /// </summary>
        public event Action<ResultSettingsData> ResultSettingsChanged;

        /// <summary>
        /// Gets or sets the Vertices of the sample graph on the design tab
        /// </summary>
        public ObservableCollection<IVertex> Vertices
        {
            get
            {
                return vertices;
            }
            set
            {
                // This is a reference comparison, so only assigning a different collection
                // instance raises the notification. Adding or removing items is reported through
                // the collection's own change events.
                if (vertices != value)
                {
                    vertices = value;
                    OnPropertyChanged(nameof(Vertices));
                }
            }
        }
        /// <summary>
        /// Gets or sets the Edges of the sample graph on the design tab
        /// </summary>
        public ObservableCollection<IEdge> Edges
        {
            get
            {
                return edges;
            }
            set
            {
                if (edges != value)
                {
                    edges = value;
                    OnPropertyChanged(nameof(Edges));
                }
            }
        }
        /// <summary>
        /// Gets or sets the Vertex selected on the sample graph on the design tab
        /// </summary>
        public IVertex VertexSelected
        {
            get
            {
                return vertexSelected;
            }
            set
            {
                // Only a real change of selection raises the notification, which is why the
                // refresh code selects another vertex first and then the wanted one.
                if (value != vertexSelected)
                {
                    vertexSelected = value;
                    OnPropertyChanged(nameof(VertexSelected));
                }
            }
        }
        /// <summary>
        /// Gets or sets the Edge selected on the sample graph on the design tab
        /// </summary>
        public IEdge EdgeSelected
        {
            get
            {
                return edgeSelected;
            }
            set
            {
                if (value != edgeSelected)
                {
                    edgeSelected = value;
                    OnPropertyChanged(nameof(EdgeSelected));
                }
            }
        }
        /// <summary>
        /// Gets or sets the border color of the Vertexes
        /// </summary>
        public Color VertexBorderColor
        {
            get
            {
                return vertexBorderColor;
            }
            set
            {
                // Color equality also compares whether a colour is named. Color.Red and
                // Color.FromArgb(255, 0, 0) therefore count as different, and the assignment still
                // reaches the manager and raises the events.
                if (vertexBorderColor != value)
                {
                    vertexBorderColor = value;
                    // The manager is updated before the notification because
                    // OnVertexPropertyChanged builds the event data from the manager. Reversing
                    // these two lines would send the previous colour.
                    settingsManager.VertexBorderColor = value;
                    OnVertexPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the fill color of the Vertexes
        /// </summary>
        public Color VertexFillColor
        {
            get
            {
                return vertexFillColor;
            }
            set
            {
                if (vertexFillColor != value)
                {
                    vertexFillColor = value;
                    settingsManager.VertexFillColor = value;
                    OnVertexPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the fill color of the highlighted Vertexes
        /// </summary>
        public Color VertexHighLightedFillColor
        {
            get
            {
                return vertexHighLightedFillColor;
            }
            set
            {
                if (vertexHighLightedFillColor != value)
                {
                    vertexHighLightedFillColor = value;
                    settingsManager.VertexHighLightedFillColor = value;
                    OnVertexPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the fill color of the Vertexes labels
        /// </summary>
        public Color VertexLabelColor
        {
            get
            {
                return vertexLabelColor;
            }
            set
            {
                if (vertexLabelColor != value)
                {
                    vertexLabelColor = value;
                    settingsManager.VertexLabelColor = value;
                    OnVertexPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the Edges
        /// </summary>
        public Color EdgeColor
        {
            get
            {
                return edgeColor;
            }
            set
            {
                if (edgeColor != value)
                {
                    edgeColor = value;
                    // As with the vertex colours, the manager must hold the new value before
                    // OnEdgePropertyChanged reads it back for the event.
                    settingsManager.EdgeColor = value;
                    OnEdgePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the highlighted Edges
        /// </summary>
        public Color EdgeHighlightedColor
        {
            get
            {
                return edgeHighlightedColor;
            }
            set
            {
                if (edgeHighlightedColor != value)
                {
                    edgeHighlightedColor = value;
                    settingsManager.EdgeHighlightedColor = value;
                    OnEdgePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the diameter of the marker
        /// </summary>
        public int MarkerSize
        {            
            get
            {
                return markerSize;
            }
            set
            {
                if (markerSize != value)
                {
                    markerSize = value;
                    // The marker size is written to the manager before OnVertexPropertyChanged
                    // reads the designer data back from it.
                    settingsManager.MarkerSize = value;
                    // The marker size goes through the vertex refresh path, so the sample vertices
                    // are reselected, not the edges.
                    OnVertexPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the width of the Edge line
        /// </summary>
        public int EdgeLineWidth
        {            
            get
            {
                return edgeLineWidth;
            }
            set
            {
                if (edgeLineWidth != value)
                {
                    edgeLineWidth = value;
                    settingsManager.EdgeLineWidth = value;
                    OnEdgePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the width of the highlighted Edge line
        /// </summary>
        public int EdgeHighlightedLineWidth
        {
            get
            {
                return edgeHighlightedLineWidth;
            }
            set
            {
                if (edgeHighlightedLineWidth != value)
                {
                    edgeHighlightedLineWidth = value;
                    settingsManager.EdgeHighlightedLineWidth = value;
                    OnEdgePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the diameter of the self Edge(circle)
        /// </summary>
        public int SelfEdgeDiameter
        {
            get
            {
                return selfEdgeDiameter;
            }
            set
            {
                if (selfEdgeDiameter != value)
                {
                    selfEdgeDiameter = value;
                    // The diameter is written to the manager before OnEdgePropertyChanged reads it
                    // back; the self edge Eb at index 1 is where this value shows on the sample
                    // graph.
                    settingsManager.SelfEdgeDiameter = value;
                    OnEdgePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the tolerance distance of hitting a line in the picture on the design tab
        /// </summary>
        public int LineHitTolerance
        {
            get
            {
                return lineHitTolerance;
            }
            set
            {
                if (lineHitTolerance != value)
                {
                    lineHitTolerance = value;
                    // The line hit tolerance is written to the manager before
                    // OnEdgePropertyChanged reads the designer data back from it.
                    settingsManager.LineHitTolerance = value;
                    // Although the tolerance concerns hit testing on the design tab, it goes
                    // through the edge refresh path and reselects a sample edge.
                    OnEdgePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the solving time limit for solver testing
        /// </summary>
        public int SolvingTimeLimit
        {
            get
            {
                return solvingTimeLimit;
            }
            set
            {
                if (solvingTimeLimit != value)
                {
                    solvingTimeLimit = value;
                    // The manager is updated before OnTestSettingChanged because the
                    // TestSettingsChanged data is read from the manager.
                    settingsManager.SolvingTimeLimit = value;
                    OnTestSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the acceptance percentage of testing in the Test project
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
                    settingsManager.AcceptancePercentage = value;
                    OnTestSettingChanged();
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
                    settingsManager.NumberOfTestsPerSubcase = value;
                    OnTestSettingChanged();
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
                    settingsManager.NumberOfSubcasesPerTestCase = value;
                    OnTestSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 0 percent on the color scale on the results tab
        /// </summary>
        public Color Color000Percent
        {
            get
            {
                return color000Percent;
            }
            set
            {
                if (color000Percent != value)
                {
                    color000Percent = value;
                    // The manager is updated before OnResultSettingChanged because the
                    // ResultSettingsChanged data is read from the manager; the same order holds
                    // for every colour on the scale.
                    settingsManager.Color000Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 10 percent on the color scale on the results tab
        /// </summary>
        public Color Color010Percent
        {
            get
            {
                return color010Percent;
            }
            set
            {
                if (color010Percent != value)
                {
                    color010Percent = value;
                    settingsManager.Color010Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 20 percent on the color scale on the results tab
        /// </summary>
        public Color Color020Percent
        {
            get
            {
                return color020Percent;
            }
            set
            {
                if (color020Percent != value)
                {
                    color020Percent = value;
                    settingsManager.Color020Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 30 percent on the color scale on the results tab
        /// </summary>
        public Color Color030Percent
        {
            get
            {
                return color030Percent;
            }
            set
            {
                if (color030Percent != value)
                {
                    color030Percent = value;
                    settingsManager.Color030Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 40 percent on the color scale on the results tab
        /// </summary>
        public Color Color040Percent
        {
            get
            {
                return color040Percent;
            }
            set
            {
                if (color040Percent != value)
                {
                    color040Percent = value;
                    settingsManager.Color040Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 50 percent on the color scale on the results tab
        /// </summary>
        public Color Color050Percent
        {
            get
            {
                return color050Percent;
            }
            set
            {
                if (color050Percent != value)
                {
                    color050Percent = value;
                    settingsManager.Color050Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 60 percent on the color scale on the results tab
        /// </summary>
        public Color Color060Percent
        {
            get
            {
                return color060Percent;
            }
            set
            {
                if (color060Percent != value)
                {
                    color060Percent = value;
                    settingsManager.Color060Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 70 percent on the color scale on the results tab
        /// </summary>
        public Color Color070Percent
        {
            get
            {
                return color070Percent;
            }
            set
            {
                if (color070Percent != value)
                {
                    color070Percent = value;
                    settingsManager.Color070Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 80 percent on the color scale on the results tab
        /// </summary>
        public Color Color080Percent
        {
            get
            {
                return color080Percent;
            }
            set
            {
                if (color080Percent != value)
                {
                    color080Percent = value;
                    settingsManager.Color080Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 90 percent on the color scale on the results tab
        /// </summary>
        public Color Color090Percent
        {
            get
            {
                return color090Percent;
            }
            set
            {
                if (color090Percent != value)
                {
                    color090Percent = value;
                    settingsManager.Color090Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of solver accuracy 100 percent on the color scale on the results tab
        /// </summary>
        public Color Color100Percent
        {
            get
            {
                return color100Percent;
            }
            set
            {
                if (color100Percent != value)
                {
                    color100Percent = value;
                    settingsManager.Color100Percent = value;
                    OnResultSettingChanged();
                }
            }
        }
        /// <summary>
        /// Gets the command to reset the DesignerSettings to their default values
        /// </summary>
        public ICommand ResetDesignerSettingsCommand
        {
            get
            {
                // The command is created once, on first access, and the same instance is returned
                // afterwards.
                if (resetDesignerSettingsCommand == null)
                {
                    resetDesignerSettingsCommand = new RelayCommand(
                        ExecuteAndHandle(o =>
                        {
                            // When the user declines, nothing is reset and no event is raised.
                            if(IsVerificationRefused(Resources.DesignerText))
                            {
                                return;
                            }

                            // The reset happens in the manager; the event below reads the defaults
                            // back from it.
                            settingsManager.ResetDesignerSettingsData();
                            LoadSavedSettings();

                            /*The selecting is reset to make the changes of the Designer settings visible to the user 
                              until he moves the pointer from the settings field that he has reset*/
                            VertexSelected = vertices[1];
                            // Selecting index 1 before index 2 ensures VertexSelected really
                            // changes, so its notification fires even when index 2 was already
                            // selected. The refresh needs at least three sample vertices, and it
                            // always leaves index 2 selected.
                            VertexSelected = vertices[2];

                            // Subscribers receive the designer data as the manager holds it after
                            // the reset.
                            DesignerSettingsChanged?.Invoke(settingsManager.GetCurrentDesignerSettingsData());
                        })
                    );
                }

                return resetDesignerSettingsCommand;
            }
        }
        /// <summary>
        /// Gets the command to reset the TestSettings to their default values
        /// </summary>
        public ICommand ResetTestSettingsCommand
        {
            get
            {
                if (resetTestSettingsCommand == null)
                {
                    resetTestSettingsCommand = new RelayCommand(
                        ExecuteAndHandle(o =>
                        {
                            // When the user declines, the test settings are left unchanged and no
                            // event is raised.
                            if(IsVerificationRefused(Resources.TestText))
                            {
                                return;
                            }

                            settingsManager.ResetTestSettingsData();
                            LoadSavedSettings();              

                            // Subscribers receive the test data read from the manager after the
                            // reset.
                            TestSettingsChanged?.Invoke(settingsManager.GetCurrentTestSettingsData());
                        })
                    );
                }

                return resetTestSettingsCommand;
            }
        }
        /// <summary>
        /// Gets the command to reset the ResultSettings to their default values
        /// </summary>
        public ICommand ResetResultSettingsCommand
        {
            get
            {
                if (resetResultSettingsCommand == null)
                {
                    resetResultSettingsCommand = new RelayCommand(
                        ExecuteAndHandle(o =>
                        {
                            // When the user declines, the result colours are left unchanged and no
                            // event is raised.
                            if(IsVerificationRefused(Resources.ResultText))
                            {
                                return;
                            }

                            settingsManager.ResetResultSettingsData();
                            LoadSavedSettings();

                            // Subscribers receive the colour scale read from the manager after the
                            // reset.
                            ResultSettingsChanged?.Invoke(settingsManager.GetCurrentResultSettingsData());
                        })
                    );
                }

                return resetResultSettingsCommand;
            }
        }

        /// <summary>
        /// Initializes a new instance of the SettingsViewModel class
        /// </summary>
        /// <param name="objectFactory">The object factory to create the dependencies</param>
        public SettingsViewModel(IObjectFactory objectFactory)
            : base(objectFactory)
        {
            // The settings manager is assigned first because every setter that LoadSavedSettings
            // calls writes its value into the manager.
            settingsManager = objectFactory.GetSettingsManager();
            userCommunicator = objectFactory.GetUserCommunicator();

            // InitializeSampleGraph must run before LoadSavedSettings. The designer setters index
            // vertices[1], vertices[2], Edges[1] and Edges[2], and those calls would throw while
            // the collections are still null.
            InitializeSampleGraph();
            // No handler can be attached inside the constructor, so the null-conditional invokes
            // skip every settings event here. A saved value equal to the field default
            // (Color.Empty or 0) fails the change check, so it is neither written back nor
            // notified; the field already holds it.
            LoadSavedSettings();
        }

        private readonly ISettingsManager settingsManager;
        private readonly UserCommunication.IUserCommunicator userCommunicator;
        private ObservableCollection<IVertex> vertices;
        private ObservableCollection<IEdge> edges;
        private IVertex vertexSelected;
        private IEdge edgeSelected;
        private Color vertexBorderColor;
        private Color vertexFillColor;
        private Color vertexHighLightedFillColor;
        private Color vertexLabelColor;
        private Color edgeColor;
        private Color edgeHighlightedColor;
        private int markerSize;
        private int edgeLineWidth;
        private int edgeHighlightedLineWidth;
        private int selfEdgeDiameter;
        private int lineHitTolerance;
        private int solvingTimeLimit;
        private int acceptancePercentage;
        private int numberOfTestsPerSubcase;
        private int numberOfSubcasesPerTestCase;
        private Color color000Percent;
        private Color color010Percent;
        private Color color020Percent;
        private Color color030Percent;
        private Color color040Percent;
        private Color color050Percent;
        private Color color060Percent;
        private Color color070Percent;
        private Color color080Percent;
        private Color color090Percent;
        private Color color100Percent;
        private ICommand resetDesignerSettingsCommand;
        private ICommand resetTestSettingsCommand;
        private ICommand resetResultSettingsCommand;

        /// <summary>
        /// Checks whether the user has disagreed to reset the setting or not and shows a message
        /// </summary>
        /// <param name="settingName">The name of the setting to be reset</param>
        /// <returns>true when the user has disagreed to reset the setting or false otherwise</returns>
        private bool IsVerificationRefused(string settingName)
        {
            // AskForVerification returns true when the user agrees, so the result is negated. The
            // setting name is formatted into the confirmation question.
            return !userCommunicator.AskForVerification(Resources.WarningText,
                string.Format(Resources.SureToResetQuestion, settingName));
        }

        /// <summary>
        /// The method for raising event when vertex property is changed
        /// </summary>
        /// <param name="caller">Autofilled property name that has been changed</param>
        private void OnVertexPropertyChanged([CallerMemberName] string caller = null)
        {
            //Raises the event that property has been changed
            OnPropertyChanged(caller);

            //The selecting is reset to make the changes of the Designer settings visible to the user 
            //until he moves the pointer from the settings field that he has changed
            VertexSelected = vertices[1];
            // Selecting index 1 and then index 2 ensures VertexSelected changes, because its
            // setter notifies only on a change. The refresh needs at least three sample vertices,
            // and the final selection is always index 2.
            VertexSelected = vertices[2];

            // The event data comes from the manager, which the calling setter has already updated
            // with the new value.
            DesignerSettingsChanged?.Invoke(settingsManager.GetCurrentDesignerSettingsData());
        }

        /// <summary>
        /// The method for raising event when edge property is changed
        /// </summary>
        /// <param name="caller">Autofilled property name that has been changed</param>
        private void OnEdgePropertyChanged([CallerMemberName] string caller = null)
        {
            //Raises the event that property has been changed
            OnPropertyChanged(caller);

            //The selecting is reset to make the changes of the Designer settings visible to the user 
            //until he moves the pointer from the settings field that he has changed
            EdgeSelected = Edges[1];
            // The same toggle as for vertices, which needs at least three sample edges. Index 1 is
            // the self edge on VA and index 2 is the VB to VC edge, which stays selected.
            EdgeSelected = Edges[2];

            DesignerSettingsChanged?.Invoke(settingsManager.GetCurrentDesignerSettingsData());
        }

        /// <summary>
        /// The method for raising event when test setting is changed
        /// </summary>
        /// <param name="caller">Autofilled property name that has been changed</param>
        private void OnTestSettingChanged([CallerMemberName] string caller = null)
        {
            //Raises the event that property has been changed
            OnPropertyChanged(caller);

            //Raises the event that test setting has been changed
            TestSettingsChanged?.Invoke(settingsManager.GetCurrentTestSettingsData());
        }

        /// <summary>
        /// The method for raising event when result setting is changed
        /// </summary>
        /// <param name="caller">Autofilled property name that has been changed</param>
        private void OnResultSettingChanged([CallerMemberName] string caller = null)
        {
            //Raises the event that property has been changed
            OnPropertyChanged(caller);

            //Raises the event that result setting has been changed
            ResultSettingsChanged?.Invoke(settingsManager.GetCurrentResultSettingsData());
        }

        /// <summary>
        /// Creates the sample graph for the Designer panel with three Vertices and four Edges
        /// </summary>
        private void InitializeSampleGraph()
        {
            // Both collections are assigned through their properties, so the view is notified of
            // the new instances.
            Vertices = new ObservableCollection<IVertex>();
            Edges = new ObservableCollection<IEdge>();

            // The refresh code depends on these three vertices and their order, because it uses
            // indices 1 and 2.
            Vertex vertexA = new Vertex(30, 10, "VA");
            Vertex vertexB = new Vertex(100, 100, "VB");
            Vertex vertexC = new Vertex(10, 70, "VC");

            Vertices.Add(vertexA);
            Vertices.Add(vertexB);
            Vertices.Add(vertexC);

            // Index 1 must stay the self edge (VA to VA) so the self edge diameter is visible. The
            // refresh code always ends on index 2.
            Edges.Add(new Edge(vertexA, vertexB, "Ea", 1));
            Edges.Add(new Edge(vertexA, vertexA, "Eb", 1));
            Edges.Add(new Edge(vertexB, vertexC, "Ea", 1));
            Edges.Add(new Edge(vertexC, vertexA, "Ea", 1));

            VertexSelected = vertices[1];
            // The initial selection uses the same toggle and ends on VC.
            VertexSelected = vertices[2];

            EdgeSelected = Edges[1];
            // The initial edge selection ends on the VB to VC edge.
            EdgeSelected = Edges[2];
        }

        /// <summary>
        /// Loads the current settings data from the settings manager
        /// </summary>
        private void LoadSavedSettings()
        {
            // Each assignment below goes through its setter, so the manager, the property
            // notification and the sample graph refresh all run for every value that differs from
            // the field default.
            DesignerSettingsData designerSettings = settingsManager.GetCurrentDesignerSettingsData();

            VertexBorderColor = designerSettings.VertexBorderColor;
            VertexFillColor = designerSettings.VertexFillColor;
            VertexHighLightedFillColor = designerSettings.VertexHighLightedFillColor;
            VertexLabelColor = designerSettings.VertexLabelColor;
            EdgeColor = designerSettings.EdgeColor;
            EdgeHighlightedColor = designerSettings.EdgeHighlightedColor;            
            MarkerSize = designerSettings.MarkerSize;
            EdgeLineWidth = designerSettings.EdgeLineWidth;
            EdgeHighlightedLineWidth = designerSettings.EdgeHighlightedLineWidth;
            SelfEdgeDiameter = designerSettings.SelfEdgeDiameter;
            LineHitTolerance = designerSettings.LineHitTolerance;

            TestSettingsData testSettings = settingsManager.GetCurrentTestSettingsData();

            SolvingTimeLimit = testSettings.SolvingTimeLimit;
            AcceptancePercentage = testSettings.AcceptancePercentage;
            NumberOfTestsPerSubcase = testSettings.NumberOfTestsPerSubcase;
            NumberOfSubcasesPerTestCase = testSettings.NumberOfSubcasesPerTestCase;

            ResultSettingsData resultSettings = settingsManager.GetCurrentResultSettingsData();

            Color000Percent = resultSettings.Color000Percent;
            Color010Percent = resultSettings.Color010Percent;
            Color020Percent = resultSettings.Color020Percent;
            Color030Percent = resultSettings.Color030Percent;
            Color040Percent = resultSettings.Color040Percent;
            Color050Percent = resultSettings.Color050Percent;
            Color060Percent = resultSettings.Color060Percent;
            Color070Percent = resultSettings.Color070Percent;
            Color080Percent = resultSettings.Color080Percent;
            Color090Percent = resultSettings.Color090Percent;
            Color100Percent = resultSettings.Color100Percent;
        }
    }
}

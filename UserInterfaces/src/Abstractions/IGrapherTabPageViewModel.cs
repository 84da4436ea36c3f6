/*
 * Declares the view model of one graph-editing tab: vertex and edge collections with their current
 * selections, a graph name, editing, reordering, undo, save and solver commands as ICommand
 * properties, and the DesignerSettingsChanged event inherited from INotifyDesignerSettingsChanged.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DTO;
using GrapherDevelopersLibrary.GraphItems;

namespace UserInterfaces.Abstractions
{
    public interface IGrapherTabPageViewModel : INotifyDesignerSettingsChanged
    {
        DesignerSettingsData DesignerSettingsData { get; set; }

        // Graph functions:
        ICommand AddEdgeCommand { get; }
        ICommand AddVertexCommand { get; }
        /// <summary>
        /// Both flags are get-only, so only an implementation can change them, and a view can read
        /// them alongside the delete and edit commands.
        /// </summary>
        bool CanDeleteOrEditEdge { get; }
        bool CanDoVertexOperation { get; }
        ICommand DeleteEdgeCommand { get; }
        ICommand DeleteVertexCommand { get; }
        ICommand DeleteSelectionCommand { get; }
        ObservableCollection<IEdge> Edges { get; set; }
        IEdge EdgeSelected { get; set; }
        ICommand EditEdgeWeightCommand { get; }
        ICommand SelectEdgeCommand { get; }
        ICommand SelectVertexCommand { get; }
        ICommand StartSolverCommand { get; }
        ICommand ChangeEdgeDirectionCommand { get; }
        ICommand MoveVertexCloserToCollectionStartCommand { get; }
        ICommand MoveVertexToCollectionStartCommand { get; }
        ICommand MoveVertexCloserToCollectionEndCommand { get; }
        ICommand MoveVertexToCollectionEndCommand { get; }
        ICommand UndoCommand { get; }
        ICommand SaveAsCommand { get; }
        ICommand SaveCommand { get; }
        /// <summary>
        /// IsUnsaved is get-only as well, and SaveCommand and SaveAsCommand are the saving routes
        /// this interface offers.
        /// </summary>
        bool IsUnsaved { get; }
        IVertex VertexSelected { get; set; }

        // Graph Properties
        string GraphName { get; set; }
        ObservableCollection<IVertex> Vertices { get; set; }
    } 
}

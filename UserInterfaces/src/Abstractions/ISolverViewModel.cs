/*
 * Declares the solver window's view model: the graph's vertices and edges, problem and solver
 * definition lists, boolean result flags for vertex and edge parts, and add-solver, delete-solver
 * and solve commands. IObjectFactory.GetSolverViewModel builds it from an IGraph and a
 * SolverVariant.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DTO;
using GrapherDevelopersLibrary.GraphItems;

namespace UserInterfaces.Abstractions
{
    public interface ISolverViewModel : INotifyPropertyChanged
    {
        // Result control:
        bool IsEdgePartOfResult { get; set; }
        bool IsEdgeWeightPartOfResult { get; set; }
        bool IsEdgeResultValuePartOfResult { get; set; }
        bool IsEdgeDirectionPartOfResult { get; set; }
        bool IsVertexPartOfResult { get; set; }
        bool IsVertexResultValuePartOfResult { get; set; }

        // Solver control:
        ObservableCollection<GraphProblemDefinition> GraphProblems { get; set; }
        GraphProblemDefinition GraphProblemSelected { get; set; }
        ObservableCollection<GraphSolverDefinition> GraphSolvers { get; set; }
        GraphSolverDefinition GraphSolverSelected { get; set; }

        // Graph:
        ObservableCollection<IVertex> Vertices { get; set; }
        ObservableCollection<IEdge> Edges { get; set;  }

        // Action:
        ICommand AddSolverCommand { get; }
        ICommand DeleteSolverCommand { get; }
        ICommand SolveCommand { get; }
    }
}

using System;
using GrapherDevelopersLibrary.GraphItems;

namespace GrapherDevelopersLibrary.GraphProblemSolverDefinitions
{
    /// <summary>
    /// What every solver implements. Solve reports its end through FinishedSolving (with the
    /// result graph) or NoSolutionFound; the two progress events let the program show how far it
    /// has got, and StopSolvingProcess asks it to stop.
    /// </summary>
    public interface IGraphSolver
    {
        string Name { get; }

        event Action NoSolutionFound;
        event Action<int> StartingProgressWithNumberOfPossibilities;
        event Action<int> StartingNthSolutionPossibility;
        event Action<IGraph> FinishedSolving;

        void Solve(IGraph graph);
        void StopSolvingProcess();
    }
}

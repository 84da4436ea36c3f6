/*
 * Adds no members; SolverTester starts this solver type at base metric 1.
 */
namespace GrapherDevelopersLibrary.GraphProblemSolverDefinitions
{
    public interface IEulerianDirectedCycleSolver : IGraphSolver
    {
    }
}

/*
 * Adds no members; SolverTester starts this solver type at base metric 2.
 */
namespace GrapherDevelopersLibrary.GraphProblemSolverDefinitions
{
    public interface IMaxFlowSolver : IGraphSolver
    {
    }
}

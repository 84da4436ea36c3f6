/*
 * Adds no members; SolverTester starts this solver type at base metric 3.
 */
namespace GrapherDevelopersLibrary.GraphProblemSolverDefinitions
{
    public interface IHamiltonianDirectedCycleSolver : IGraphSolver
    {
    }
}

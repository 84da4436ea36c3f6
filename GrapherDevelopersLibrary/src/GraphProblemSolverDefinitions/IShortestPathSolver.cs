/*
 * Adds no members; FewestEdgesShortestPathSolver implements it, starting at base metric 2.
 */
namespace GrapherDevelopersLibrary.GraphProblemSolverDefinitions
{
    public interface IShortestPathSolver : IGraphSolver
    {
    }
}

/*
 * Directed Eulerian path solver: with the cycle flag false, the trail may end anywhere, though
 * each edge must start where the previous one ended; ObviouslyCannotHaveEulerianDirectedPath is
 * the check passed to base Solve.
 */
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.EulerianDirectedPathSolver
{
    public class DefaultEulerianDirectedPathSolver : DefaultEulerianDirectedSolverBase, IEulerianDirectedPathSolver
    {
        public DefaultEulerianDirectedPathSolver() : base(false)
        {
        }

        public override string Name => Resources.DefaultEulerianPathSolverDirectedName;

        public override void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveEulerianDirectedPath(g));
        }
    }
}

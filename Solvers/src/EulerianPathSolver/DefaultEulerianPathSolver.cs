/*
 * Undirected Eulerian path solver: with the cycle flag false, the trail may end anywhere and edges
 * may be walked either way; ObviouslyCannotHaveEulerianPath is the check passed to base Solve.
 */
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.EulerianPathSolver
{
    public class DefaultEulerianPathSolver : DefaultEulerianNonDirectedSolverBase, IEulerianPathSolver
    {
        public DefaultEulerianPathSolver() : base(false)
        {
        }

        public override string Name => Resources.DefaultEulerianPathSolverName;

        public override void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveEulerianPath(g));
        }
    }
}

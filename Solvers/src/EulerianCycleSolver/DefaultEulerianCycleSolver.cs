/*
 * Undirected Eulerian cycle solver: it passes true as the cycle flag, so the walk must end where
 * it began, and hands ObviouslyCannotHaveEulerianCycle to the base Solve as its check.
 */
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.EulerianCycleSolver
{
    public class DefaultEulerianCycleSolver : DefaultEulerianNonDirectedSolverBase, IEulerianCycleSolver
    {
        public DefaultEulerianCycleSolver() : base(true)
        {
        }

        public override string Name => Resources.DefaultEulerianCycleSolverName;

        public override void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveEulerianCycle(g));
        }
    }
}

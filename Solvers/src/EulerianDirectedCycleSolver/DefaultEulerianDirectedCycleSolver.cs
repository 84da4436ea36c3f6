/*
 * Directed Eulerian cycle solver: with the cycle flag true, each edge must follow its direction
 * and the last edge must end at the first one's start; ObviouslyCannotHaveEulerianDirectedCycle is
 * the check passed to base Solve.
 */
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.EulerianDirectedCycleSolver
{
    public class DefaultEulerianDirectedCycleSolver : DefaultEulerianDirectedSolverBase, IEulerianDirectedCycleSolver
    {
        public DefaultEulerianDirectedCycleSolver() : base(true)
        {
        }

        public override string Name => Resources.DefaultEulerianCycleSolverDirectedName;

        public override void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveEulerianDirectedCycle(g));
        }
    }
}

/*
 * Directed Hamiltonian solver: the edge test matches an edge only when its Start is v1's name and
 * its End is v2's name, the flag passed is true, and base Solve receives
 * ObviouslyCannotHaveHamiltonCycle as its check.
 */
using GrapherDevelopersLibrary;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.HamiltonianDirectedCycleSolver
{
    public class DefaultHamiltonianDirectedCycleSolver : DefaultHamiltonianSolverBase, IHamiltonianDirectedCycleSolver
    {
        public DefaultHamiltonianDirectedCycleSolver() : base(
            (v1, v2, e) => e.Start == v1.Name && e.End == v2.Name, 
            true)
        {
        }

        public string Name => Resources.DefaultHamiltonianCycleSolverDirectedName;

        public void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveHamiltonCycle(g));
        }
    }
}

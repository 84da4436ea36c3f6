/*
 * Undirected Hamiltonian solver: the base receives an edge test that matches an edge joining two
 * vertices by name in either orientation, plus the flag true, and base Solve receives
 * ObviouslyCannotHaveHamiltonCycle as its check.
 */
using GrapherDevelopersLibrary;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.HamiltonianCycleSolver
{
    public class DefaultHamiltonianCycleSolver : DefaultHamiltonianSolverBase, IHamiltonianCycleSolver
    {
        public DefaultHamiltonianCycleSolver() : base(
            (v1, v2, e) => (e.Start == v1.Name && e.End == v2.Name) || (e.Start == v2.Name && e.End == v1.Name), 
            true)
        {
        }

        public string Name => Resources.DefaultHamiltonianCycleSolverName;

        public void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveHamiltonCycle(g));
        }
    }
}

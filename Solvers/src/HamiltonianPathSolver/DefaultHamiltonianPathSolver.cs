/*
 * Undirected Hamiltonian solver: the edge test matches an edge joining two vertices by name in
 * either orientation, the flag passed is false, and base Solve receives
 * ObviouslyCannotHaveHamiltonPath as its check.
 */
using GrapherDevelopersLibrary;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.HamiltonianPathSolver
{
    public class DefaultHamiltonianPathSolver : DefaultHamiltonianSolverBase, IHamiltonianPathSolver
    {
        public DefaultHamiltonianPathSolver() : base(
            (v1, v2, e) => (e.Start == v1.Name && e.End == v2.Name) || (e.Start == v2.Name && e.End == v1.Name), 
            false)
        {
        }

        public string Name => Resources.DefaultHamiltonianPathSolverName;

        public void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveHamiltonPath(g));
        }
    }
}

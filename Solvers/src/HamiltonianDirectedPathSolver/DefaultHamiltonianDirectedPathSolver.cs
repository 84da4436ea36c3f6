/*
 * Directed Hamiltonian solver: the edge test matches an edge only when its Start is v1's name and
 * its End is v2's name, the flag passed is false, and base Solve receives
 * ObviouslyCannotHaveHamiltonPath as its check.
 */
using GrapherDevelopersLibrary;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Abstractions;
using Solvers.Properties;

namespace Solvers.HamiltonianDirectedPathSolver
{
    public class DefaultHamiltonianDirectedPathSolver : DefaultHamiltonianSolverBase, IHamiltonianDirectedPathSolver
    {
        public DefaultHamiltonianDirectedPathSolver() : base(
            (v1, v2, e) => e.Start == v1.Name && e.End == v2.Name, 
            false)
        {
        }

        public string Name => Resources.DefaultHamiltonianPathSolverDirectedName;

        public void Solve(IGraph graph)
        {
            Solve(graph, g => ExclusionChecker.ObviouslyCannotHaveHamiltonPath(g));
        }
    }
}

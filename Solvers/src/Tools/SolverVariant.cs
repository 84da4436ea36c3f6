/*
 * Lists problem kinds for solvers: Hamiltonian and Eulerian paths and cycles, each also directed,
 * plus flow, spanning-tree and shortest-path problems.
 */
namespace Solvers.Tools
{
    public enum SolverVariant
    {
        Any,
        HamiltonianPath,
        HamiltonianPathDirected,
        HamiltonianCycle,
        HamiltonianCycleDirected,
        EulerianPath,
        EulerianPathDirected,
        EulerianCycle,
        EulerianCycleDirected,
        MaxFlow,
        MinimumSpanningTree,
        ShortestPath
    };
}

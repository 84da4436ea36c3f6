/*
 * Maps a solver problem interface to a shared ResultDefinition, one per problem family, with
 * directed and undirected variants for the Hamiltonian and Eulerian families. Matching uses exact
 * type equality, so an interface derived from one of the listed types falls through to the
 * default, whose six flags are all false. Every call for the same family returns the same object.
 */
using DTO;
using System;
using System.Linq;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;

namespace UserInterfaces.Utilities
{
    internal static class ResultDefinitionFactory
    {
        /// <summary>
        /// The directed and undirected definitions differ only in the last argument, and the
        /// Eulerian ones differ from the Hamiltonian ones only in the third.
        /// </summary>
        private static readonly ResultDefinition hamiltonianDirectedResultDefinition = new ResultDefinition(true, false, false, false, false, true);
        private static readonly ResultDefinition hamiltonianNotDirectedResultDefinition = new ResultDefinition(true, false, false, false, false, false);
        private static readonly ResultDefinition eulerianDirectedResultDefinition = new ResultDefinition(true, false, true, false, false, true);
        private static readonly ResultDefinition eulerianNotDirectedResultDefinition = new ResultDefinition(true, false, true, false, false, false);
        private static readonly ResultDefinition defaultResultDefinition = new ResultDefinition(false, false, false, false, false, false);
        private static ResultDefinition maxFlowResultDefinition = new ResultDefinition(true, true, true, true, true, true);
        private static ResultDefinition minimumSpanningTreeResultDefinition = new ResultDefinition(true, true, false, false, false, false);
        private static ResultDefinition shortestPathResultDefinition = new ResultDefinition(true, true, false, true, true, false);

        /// <summary>
        /// Cycle and path solvers of one family share a definition.
        /// </summary>
        private static readonly Type[] hamiltonianDirectedTypes = { typeof(IHamiltonianDirectedCycleSolver), typeof(IHamiltonianDirectedPathSolver) };

        private static readonly Type[] hamiltonianNotDirectedTypes = { typeof(IHamiltonianCycleSolver), typeof(IHamiltonianPathSolver) };

        private static readonly Type[] eulerianDirectedTypes = { typeof(IEulerianDirectedCycleSolver), typeof(IEulerianDirectedPathSolver) };

        private static readonly Type[] eulerianNotDirectedTypes = { typeof(IEulerianCycleSolver), typeof(IEulerianPathSolver) };

        /// <summary>
        /// For example, IEulerianDirectedPathSolver is found in eulerianDirectedTypes and gets
        /// eulerianDirectedResultDefinition. The type sets do not overlap, so the order of the
        /// checks does not change the result.
        /// </summary>
        internal static ResultDefinition GetResultDefinition(Type solverType)
        {

            if (hamiltonianDirectedTypes.Contains(solverType))
                return hamiltonianDirectedResultDefinition;

            if (hamiltonianNotDirectedTypes.Contains(solverType))
                return hamiltonianNotDirectedResultDefinition;

            if (eulerianDirectedTypes.Contains(solverType))
                return eulerianDirectedResultDefinition;

            if (eulerianNotDirectedTypes.Contains(solverType))
                return eulerianNotDirectedResultDefinition;

            if (solverType == typeof(IMaxFlowSolver))
                return maxFlowResultDefinition;

            if (solverType == typeof(IMinimumSpanningTreeSolver))
                return minimumSpanningTreeResultDefinition;

            if (solverType == typeof(IShortestPathSolver))
                return shortestPathResultDefinition;

            return defaultResultDefinition;
        }
    }
}

/*
 * Creates a graph solver from a requested type and an optional name.
 */
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using System;

namespace Solvers
{
    public interface ISolverFactory
    {
        IGraphSolver CreateSolver(Type solverInstanceType, string name = null);
    }
}

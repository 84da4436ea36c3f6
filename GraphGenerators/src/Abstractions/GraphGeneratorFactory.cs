/*
 * Maps a solver interface type to a graph generator that builds test graphs for that kind of
 * problem, and hands each generator its own pair of name providers for vertex and edge names. Any
 * type not listed, including null, falls through to PiramideGraphGenerator.
 */
using System;
using GraphGenerators.Abstractions;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Tools;

namespace GraphGenerators.Abstractions
{
    public class GraphGeneratorFactory : IGraphGeneratorFactory
    {
        public IGraphGenerator GetGraphGenerator(Type solverType)
        {
            // New providers are made on every call, so generators from separate calls never share
            // a naming sequence; the vertex and edge providers differ only in their second and
            // third arguments.
            NameProvider vertexNameProvider = new NameProvider("abcdefghijklmnopqrstuxyvwz", "V", true);
            NameProvider edgeNameProvider = new NameProvider("abcdefghijklmnopqrstuxyvwz", "E", false);

            // Matching uses exact Type equality, so a class implementing one of these interfaces,
            // or an interface deriving from one, does not match and gets the fallback generator.
            if (solverType == typeof(IHamiltonianPathSolver))
            {
                return new HamiltonianPathGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IHamiltonianDirectedPathSolver))
            {
                return new HamiltonianDirectedPathGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IHamiltonianCycleSolver))
            {
                return new HamiltonianCycleGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IHamiltonianDirectedCycleSolver))
            {
                return new HamiltonianDirectedCycleGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IEulerianPathSolver))
            {
                return new EulerianPathGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IEulerianDirectedPathSolver))
            {
                return new EulerianDirectedPathGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IEulerianCycleSolver))
            {
                return new EulerianCycleGraphGenerator(vertexNameProvider, edgeNameProvider);
            }
            else if (solverType == typeof(IEulerianDirectedCycleSolver))
            {
                return new EulerianDirectedCycleGraphGenerator(vertexNameProvider, edgeNameProvider);
            }

            return new PiramideGraphGenerator(vertexNameProvider, edgeNameProvider);
        }
    }
}

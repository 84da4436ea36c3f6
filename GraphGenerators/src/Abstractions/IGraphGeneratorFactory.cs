/*
 * Contract for choosing a graph generator from a solver type.
 */
using System;
using GraphGenerators.Abstractions;

namespace GraphGenerators.Abstractions
{
    public interface IGraphGeneratorFactory
    {
        IGraphGenerator GetGraphGenerator(Type solverType);
    }
}

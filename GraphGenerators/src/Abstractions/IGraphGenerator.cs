/*
 * Contract for building a graph from one size value and a saturation.
 */
namespace GraphGenerators.Abstractions
{
    public interface IGraphGenerator
    {
        GrapherDevelopersLibrary.GraphItems.IGraph Generate(int baseData, double saturation);
    }
}

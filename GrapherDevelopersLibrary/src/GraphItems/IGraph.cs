using System.Collections.Generic;

namespace GrapherDevelopersLibrary.GraphItems
{
    /// <summary>
    /// A graph of named vertices and edges, as the program hands it to a solver.
    /// </summary>
    public interface IGraph
    {
        ICollection<IVertex> Vertices { get; }
        ICollection<IEdge> Edges { get; }
        bool IsDirected { get; set; }
        int VertexCount { get; }
        int EdgeCount { get; }

        void AddEdge(IEdge edge);
        void AddVertex(IVertex vertex);
        IGraph GetClone();
        IEdge GetEdgeByName(string name);
        IEnumerable<IEdge> GetEdgesByVertex(IVertex vertex);
        IVertex GetVertexByName(string name);
        IEnumerable<IVertex> GetVerticesByEdge(IEdge edge);
        void RemoveEdge(IEdge edge);
        void RemoveVertex(IVertex vertex);
    }
}

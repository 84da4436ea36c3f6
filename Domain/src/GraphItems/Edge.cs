/*
 * Represents a named, weighted connection between two vertices. The constructor rejects missing
 * vertices and empty names, and the weight defaults to 1. Whether the edge is a self edge is
 * worked out once here, from the two vertex objects, because both ends are read-only. Edges are
 * compared with each other by name.
 */
using GrapherDevelopersLibrary.GraphItems;
using System;
using Domain.Properties;

namespace Domain.GraphItems
{
    public class Edge :
        IEdge
    {
        public Edge(IVertex startVertex, IVertex endVertex, string name, int weight = 1)
        {
            if (startVertex == null || endVertex == null)
            {
                throw new ArgumentNullException(Resources.VertexIsNullMessage);
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(Resources.NoNameEdgeMessage);
            }

            StartVertex = startVertex;
            EndVertex = endVertex;
            Name = name;
            Weight = weight;
            // This compares references, so two different vertex objects that share a name do not
            // make a self edge.
            IsSelfEdge = StartVertex == EndVertex;
        }
        #region Properties
        public IVertex StartVertex { get; }

        public IVertex EndVertex { get; }

        public string Start => StartVertex.Name;

        public string End => EndVertex.Name;

        public string Name { get; }

        public int Weight { get; set; }

        public bool IsSelfEdge { get; }

        public bool IsMarked { get; set; }

        public int ResultValue { get; set; }
        #endregion

        /// <summary>
        /// The name, weight and mark are copied onto fresh clones of both end vertices. ResultValue
        /// is not carried over, and the clone shares no vertex object with this edge.
        /// </summary>
        public IEdge GetClone()
            => new Edge(StartVertex.GetClone(), EndVertex.GetClone(), Name, Weight)
            {
                IsMarked = IsMarked,
            };

        public bool HasSameNameAs(IEdge edge)
            => Name == edge.Name;
    }
}

/*
 * Holds a graph's vertex and edge collections and keeps each vertex's InputDegree and OutputDegree
 * in step as edges are added and removed. The constructors differ in how they set up degrees: one
 * takes vertices as given, one builds them from edges, and one zeroes them and then replays every
 * edge through AddEdge. AddEdge and AddVertex reject duplicate names. Lookups and degree updates
 * find vertices by name, while membership checks and removal use object identity. GetClone
 * rebuilds a copy through the vertex-and-edge constructor, so its degrees are recomputed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Domain.Properties;
using GrapherDevelopersLibrary.GraphItems;

namespace Domain.GraphItems
{
    public class Graph :
        IGraph
    {
        public Graph()
        {
            Vertices = new Collection<IVertex>();
            Edges = new Collection<IEdge>();
        }

        /// <summary>
        /// The caller's collection becomes Vertices directly, so later changes to it show up in the
        /// graph. The existing degrees on these vertices are left untouched.
        /// </summary>
        public Graph(ICollection<IVertex> vertices)
        {
            if (vertices == null)
            {
                throw new ArgumentNullException(Resources.VertexCollectionIsNullMessage);
            }

            Vertices = vertices;
            Edges = new Collection<IEdge>();
        }

        public Graph(ICollection<IEdge> edges)
        {
            Vertices = new Collection<IVertex>();

            if (edges == null)
            {
                throw new ArgumentNullException(Resources.EdgeCollectionIsNullMessage);
            }
            
            Edges = edges;
            // Degrees are set from this edge list only: a vertex seen first gets 1 on its side
            // and 0 on the other, overwriting any earlier count, and repeats add 1. Vertices are
            // matched by reference, not by name, and edge names are not checked for duplicates.
            edges.ToList().ForEach(
                delegate (IEdge e)
                {
                    if (!Vertices.Contains(e.StartVertex))
                    {
                        Vertices.Add(e.StartVertex);
                        e.StartVertex.InputDegree = 0;
                        e.StartVertex.OutputDegree = 1;
                    } else
                    {
                        e.StartVertex.OutputDegree += 1;
                    }

                    if (!Vertices.Contains(e.EndVertex))
                    {
                        Vertices.Add(e.EndVertex);
                        e.EndVertex.OutputDegree = 0;
                        e.EndVertex.InputDegree = 1;
                    } else
                    {
                        e.EndVertex.InputDegree += 1;
                    }
                }
            );
        }

        /// <summary>
        /// Degrees are zeroed before edges is checked, so the vertices stay at 0 even when a null
        /// edges argument throws.
        /// </summary>
        public Graph(ICollection<IVertex> vertices, ICollection<IEdge> edges)
        {
            if (vertices == null)
            {
                throw new ArgumentNullException(Resources.VertexCollectionIsNullMessage);
            }

            Vertices = vertices;
            Vertices.ToList().ForEach(
                delegate (IVertex v)
                {
                    v.InputDegree = 0;
                    v.OutputDegree = 0;
                }
            );
            Edges = new List<IEdge>();

            if (edges == null)
            {
                throw new ArgumentNullException(Resources.EdgeCollectionIsNullMessage);
            }

            edges.ToList().ForEach(
                delegate (IEdge e)
                {
                    // Each endpoint must be the very object held in vertices. A same-named copy
                    // fails here, even though AddEdge itself would accept it.
                    if (!Vertices.Contains(e.StartVertex) ||
                        !Vertices.Contains(e.EndVertex))
                    {
                        throw new ArgumentException(
                            Resources.InconsistentCollectionsMessage);
                    }

                    // Example: with vertices A and B, edge A→B raises A.OutputDegree from 0 to 1
                    // and B.InputDegree from 0 to 1. A second edge with a name already used throws
                    // here.
                    AddEdge(e);
                }
            );
        }

        public ICollection<IVertex> Vertices { get; }

        public ICollection<IEdge> Edges { get; }

        public bool IsDirected { get; set; }

        public int VertexCount => Vertices.Count;

        public int EdgeCount => Edges.Count;

        /// <summary>
        /// A new edge must have a name no existing edge has, and both endpoint names must match
        /// graph vertices. The degree changes go onto the graph's own vertices, found by name,
        /// while the stored edge keeps whatever vertex objects it was built with. A self edge A→A
        /// adds 1 to both of A's degrees, so its Degree grows by 2.
        /// </summary>
        public void AddEdge(IEdge edge)
        {
            if (Edges.Any(e => e.HasSameNameAs(edge)))
            {
                throw new ArgumentException(
                    string.Format(Resources.EdgeNameTakenMessage, edge.Name));
            }

            var firstVertex = Vertices
                .FirstOrDefault(v => v.HasSameNameAs(edge.StartVertex));
            var secondVertex = Vertices
                .FirstOrDefault(v => v.HasSameNameAs(edge.EndVertex));

            if (firstVertex == null || secondVertex == null)
            {
                throw new ArgumentException(
                    Resources.VertexNotPresentedMessage);
            }

            firstVertex.OutputDegree += 1;
            secondVertex.InputDegree += 1;
            Edges.Add(edge);
        }

        /// <summary>
        /// Only the name is checked. The vertex's degrees are kept as they are, and it enters the
        /// graph with no edges.
        /// </summary>
        public void AddVertex(IVertex vertex)
        {
            if (Vertices.Any(v => v.HasSameNameAs(vertex)))
            {
                throw new ArgumentException(
                    string.Format(Resources.VertexNameTakenMessage, vertex.Name));
            }

            Vertices.Add(vertex);
        }
        /// <summary>
        /// Cloned vertices carry their degrees, but the constructor called at the end zeroes them
        /// and re-adds each edge, so the copy's degrees follow from its edges alone. Edge IsMarked,
        /// ResultValue and IsDirected are not copied. First throws if an edge's endpoint name has
        /// no matching vertex.
        /// </summary>
        public IGraph GetClone()
        {
            var vertices = new Collection<IVertex>();
            var edges = new Collection<IEdge>();

            Vertices.ToList().ForEach(
                v => vertices.Add(v.GetClone()));
            Edges.ToList().ForEach(
                delegate (IEdge e)
                {
                    var vs = vertices.First(v => v.HasSameNameAs(e.StartVertex));
                    var ve = vertices.First(v => v.HasSameNameAs(e.EndVertex));
                    edges.Add(new Edge(vs, ve, e.Name, e.Weight));
                }
            );
            return new Graph(vertices, edges);
        }

        /// <summary>
        /// Returns null when no edge has this name, and the same holds for GetVertexByName.
        /// </summary>
        public IEdge GetEdgeByName(string name)
            => Edges.FirstOrDefault(e => e.Name == name);

        /// <summary>
        /// A self edge on this vertex is yielded once, not twice.
        /// </summary>
        public IEnumerable<IEdge> GetEdgesByVertex(IVertex vertex)
            => Edges.Where(e => e.StartVertex.HasSameNameAs(vertex) || e.EndVertex.HasSameNameAs(vertex));

        public IVertex GetVertexByName(string name)
            => Vertices.FirstOrDefault(v => v.Name == name);

        /// <summary>
        /// These are the edge's own vertex references, whether or not those objects are the graph's
        /// vertices.
        /// </summary>
        public IEnumerable<IVertex> GetVerticesByEdge(IEdge edge)
            => new List<IVertex>
            {
                    edge.StartVertex,
                    edge.EndVertex,
            };

        /// <summary>
        /// Edge does not override Equals, so an Edge argument must be the same object that is
        /// stored in Edges. For any other object nothing happens.
        /// </summary>
        public void RemoveEdge(IEdge edge)
        {
            if (Edges.Contains(edge))
            {
                // Degrees are lowered on the graph's own vertices found by name, as AddEdge raises
                // them.
                GetVertexByName(edge.StartVertex.Name).OutputDegree -= 1;
                GetVertexByName(edge.EndVertex.Name).InputDegree -= 1;
                Edges.Remove(edge);
            }
        }

        public void RemoveVertex(IVertex vertex)
        {
            // Edges are removed through RemoveEdge, so the degrees of the other endpoints are
            // lowered. ToList copies the matches first so Edges is not changed while being
            // enumerated.
            Edges.Where(e => e.StartVertex.HasSameNameAs(vertex) || e.EndVertex.HasSameNameAs(vertex))
                .ToList().ForEach(e => RemoveEdge(e));
            // Edges were matched by name, but this removal needs the same vertex object. The
            // removed vertex's own degree counts are not reset.
            Vertices.Remove(vertex);
        }
    }
}

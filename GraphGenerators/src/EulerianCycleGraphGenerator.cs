/*
 * Builds a random graph whose edges, read as undirected, form one closed trail through every edge.
 * It lays a ring of numberOfEdges vertices, links each consecutive pair with a randomly directed
 * edge, then merges random vertex pairs down to a target count. Generate runs these steps in order
 * on fields that each call resets, so an instance builds one graph at a time. Merging only
 * relabels endpoints and drops no edge, so the ring stays a closed trail while loops and parallel
 * edges can appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.GraphItems;
using GraphGenerators.Abstractions;
using GrapherDevelopersLibrary.GraphItems;
using Tools;
using Tools.Abstractions;

namespace GraphGenerators
{
    public class EulerianCycleGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;

        private readonly Random rnd;
        private List<IVertex> vertices;
        private List<IEdge> edges;

        private int numberOfEdges;
        private int numberOfVertices;

        public EulerianCycleGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfEdges, double saturation)
        {
            this.numberOfEdges = numberOfEdges;
            // The target vertex count scales from 1 at saturation 0 to numberOfEdges at saturation
            // 1 and is truncated: 10 edges at saturation 0.5 gives (int)5.5 = 5, so five merges
            // follow.
            numberOfVertices = (int)(1 + saturation * (numberOfEdges - 1));
            InitializeCollections();
            AddVertices();
            AddEdges();
            // Reorders the edge list in place before merging; merging rewrites each edge at its
            // own index, so this order is what the returned graph carries.
            edges.LinearShuffle();
            ReduceVertices();
            return new Graph(vertices, edges);
        }

        private void InitializeCollections()
        {
            vertices = new List<IVertex>();
            edges = new List<IEdge>();
        }

        private void AddVertices()
        {
            // One vertex per edge, because a ring of n vertices needs exactly n edges.
            for (var i = 0; i < numberOfEdges; i++)
            {
                vertices.Add(new Vertex(0, 0, vertexNameProvider.GetNextName()));
            }
        }

        private void AddEdges()
        {
            for (var i = 0; i < numberOfEdges - 1; i++)
            {
                var firstVertex = vertices[i];
                var secondVertex = vertices[i + 1];
                // Direction is flipped per edge, so the ring has no consistent orientation.
                if (rnd.NextDouble() < 0.5)
                {
                    edges.Add(new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1));
                }
                else
                {
                    edges.Add(new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1));
                }
            }

            var veryFirstVertex = vertices.First();
            var veryLastVertex = vertices.Last();

            // The closing edge joins the last vertex back to the first, turning the chain of
            // numberOfEdges - 1 edges into a ring.
            if (rnd.NextDouble() < 0.5)
            {
                edges.Add(new Edge(veryLastVertex, veryFirstVertex, edgeNameProvider.GetNextName(), 1));
            }
            else
            {
                edges.Add(new Edge(veryFirstVertex, veryLastVertex, edgeNameProvider.GetNextName(), 1));
            }
        }

        private void ReduceVertices()
        {
            // Each pass removes one vertex; when the target is at least 1, every pass starts with
            // two or more vertices, which GetRandomVertex needs to find a second, different one.
            while (vertices.Count > numberOfVertices)
            {
                var firstVertex = GetRandomVertex();
                var secondVertex = GetRandomVertex(firstVertex);

                var removeVertex = rnd.NextDouble() < 0.5 ? firstVertex : secondVertex;
                var keepVertex = ReferenceEquals(removeVertex, firstVertex) ? secondVertex : firstVertex;

                for (var i = 0; i < edges.Count; i++)
                {
                    if (ReferenceEquals(edges[i].StartVertex, removeVertex))
                    {
                        edges[i] = new Edge(keepVertex, edges[i].EndVertex, edges[i].Name, 1);
                    }

                    // This check reads the edge as already rewritten above, so a loop on
                    // removeVertex ends with both endpoints on keepVertex.
                    if (ReferenceEquals(edges[i].EndVertex, removeVertex))
                    {
                        edges[i] = new Edge(edges[i].StartVertex, keepVertex, edges[i].Name, 1);
                    }
                }

                // The removed vertex no longer appears in any edge after the rewrite, so only its
                // list entry is left to remove.
                vertices.Remove(removeVertex);
            }
        }

        /// <summary>
        /// Draws uniformly and redraws by recursion until the pick differs by reference from
        /// otherThanVertex; with null the first draw is returned.
        /// </summary>
        private IVertex GetRandomVertex(IVertex otherThanVertex = null)
        {
            var index = rnd.Next(vertices.Count);
            var result = vertices[index];
            if (otherThanVertex != null && ReferenceEquals(result, otherThanVertex))
            {
                return GetRandomVertex(otherThanVertex);
            }

            return result;
        }
    }
}

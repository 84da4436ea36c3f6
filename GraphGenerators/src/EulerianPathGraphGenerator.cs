/*
 * Builds a random graph whose edges, taken as undirected, form one open trail. A chain of
 * numberOfEdges + 1 vertices gets an edge per consecutive pair with random direction, then random
 * vertex pairs are merged to reach the target count. Generate calls the steps in order and shares
 * lists and counts through fields that each call resets. Merging relabels endpoints without
 * removing edges, so the trail survives while loops and parallel edges appear.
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
    public class EulerianPathGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;

        private readonly Random rnd;
        private List<IVertex> vertices;
        private List<IEdge> edges;

        private int numberOfEdges;
        private int numberOfVertices;

        public EulerianPathGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfEdges, double saturation)
        {
            this.numberOfEdges = numberOfEdges;
            // For example, 3 edges at saturation 0 gives 1 vertex, so all four chain vertices
            // merge into one and every edge becomes a loop.
            numberOfVertices = (int)(1 + saturation * numberOfEdges);
            InitializeCollections();
            AddVertices();
            AddEdges();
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
            for (var i = 0; i < numberOfEdges + 1; i++)
            {
                vertices.Add(new Vertex(0, 0, vertexNameProvider.GetNextName()));
            }
        }

        private void AddEdges()
        {
            for (var i = 0; i < numberOfEdges; i++)
            {
                var firstVertex = vertices[i];
                var secondVertex = vertices[i + 1];
                // Each edge gets its own coin flip for direction.
                if (rnd.NextDouble() < 0.5)
                {
                    edges.Add(new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1));
                }
                else
                {
                    edges.Add(new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1));
                }
            }
        }

        /// <summary>
        /// Each pass picks two distinct vertices and keeps one at random. It then redirects every
        /// edge end on the other vertex to the kept one, keeping the edge name, and finally drops
        /// the other vertex.
        /// </summary>
        private void ReduceVertices()
        {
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

                    if (ReferenceEquals(edges[i].EndVertex, removeVertex))
                    {
                        edges[i] = new Edge(edges[i].StartVertex, keepVertex, edges[i].Name, 1);
                    }
                }

                // The edges were rewritten first, so no edge still refers to the vertex removed
                // here.
                vertices.Remove(removeVertex);
            }
        }

        /// <summary>
        /// The recursion stops only on a pick other than otherThanVertex, so an exclusion works
        /// only when two or more vertices exist.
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

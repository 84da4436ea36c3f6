/*
 * Builds a random directed graph whose edges form one directed closed trail. A ring of
 * numberOfEdges vertices is wired with every edge pointing the same way, then random vertex pairs
 * are merged until the target count remains. Generate fixes the direction once and runs the steps
 * in order on fields it resets per call. Merging only moves endpoints and keeps every edge, so
 * each vertex keeps equal in-degree and out-degree, while loops and parallel edges can arise.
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
    public class EulerianDirectedCycleGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;

        private readonly Random rnd;
        private List<IVertex> vertices;
        private List<IEdge> edges;

        private int numberOfEdges;
        private int numberOfVertices;
        /// <summary>
        /// This is chosen once per Generate call and read by both branches in AddEdges, so all
        /// edges run the same way around the ring.
        /// </summary>
        private bool isForward;

        public EulerianDirectedCycleGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfEdges, double saturation)
        {
            this.numberOfEdges = numberOfEdges;
            // The target is computed the same way as for the undirected ring: 4 edges at
            // saturation 0.4 gives (int)(1 + 1.2) = 2 vertices, so two merges.
            numberOfVertices = (int)(1 + saturation * (numberOfEdges - 1));
            isForward = rnd.NextDouble() < 0.5;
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
                // Forward runs each edge from index i to i + 1; otherwise it runs from i + 1 to i.
                if (isForward)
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

            // The closing edge keeps the orientation: forward goes from last to first, continuing
            // the i to i + 1 direction.
            if (isForward)
            {
                edges.Add(new Edge(veryLastVertex, veryFirstVertex, edgeNameProvider.GetNextName(), 1));
            }
            else
            {
                edges.Add(new Edge(veryFirstVertex, veryLastVertex, edgeNameProvider.GetNextName(), 1));
            }
        }

        /// <summary>
        /// Merging moves every edge end on removeVertex to keepVertex and keeps the edge name,
        /// which creates a loop when the edge joined the two merged vertices.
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

                // The vertex is dropped from the list only after the rewrite, so no edge is left
                // pointing at a vertex outside the graph.
                vertices.Remove(removeVertex);
            }
        }

        /// <summary>
        /// When an exclusion is given, this needs at least two vertices, since it keeps redrawing
        /// until the pick is not otherThanVertex.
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

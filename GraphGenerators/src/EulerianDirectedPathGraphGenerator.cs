/*
 * Builds a random directed graph whose edges form one directed open trail. A chain of
 * numberOfEdges + 1 vertices carries edges that all point one way, then random vertex pairs are
 * merged down to the target count. Generate runs the steps in order over fields reset on each
 * call. Merging keeps every edge and only relabels endpoints, so the chain remains a trail; if its
 * two ends are merged, the trail becomes closed.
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
    public class EulerianDirectedPathGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;

        private readonly Random rnd;
        private List<IVertex> vertices;
        private List<IEdge> edges;

        private int numberOfEdges;
        private int numberOfVertices;
        /// <summary>
        /// This is the direction for every chain edge, drawn once per Generate call.
        /// </summary>
        private bool isForward;

        public EulerianDirectedPathGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfEdges, double saturation)
        {
            this.numberOfEdges = numberOfEdges;
            // A path of n edges spans n + 1 vertices, hence 1 + saturation * n: 6 edges at
            // saturation 0.5 gives 4 of the 7 created vertices, so three merges.
            numberOfVertices = (int)(1 + saturation * numberOfEdges);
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
            // numberOfEdges + 1 vertices are created so the chain below has numberOfEdges links.
            for (var i = 0; i < numberOfEdges + 1; i++)
            {
                vertices.Add(new Vertex(0, 0, vertexNameProvider.GetNextName()));
            }
        }

        private void AddEdges()
        {
            // No closing edge follows this loop, so the chain stays open until merging possibly
            // joins its ends.
            for (var i = 0; i < numberOfEdges; i++)
            {
                var firstVertex = vertices[i];
                var secondVertex = vertices[i + 1];
                if (isForward)
                {
                    edges.Add(new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1));
                }
                else
                {
                    edges.Add(new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1));
                }
            }
        }

        private void ReduceVertices()
        {
            while (vertices.Count > numberOfVertices)
            {
                var firstVertex = GetRandomVertex();
                var secondVertex = GetRandomVertex(firstVertex);

                var removeVertex = rnd.NextDouble() < 0.5 ? firstVertex : secondVertex;
                var keepVertex = ReferenceEquals(removeVertex, firstVertex) ? secondVertex : firstVertex;

                // Both endpoint checks run on each edge, the second on the already rewritten edge,
                // so an edge between the merged pair becomes a loop on keepVertex.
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

                vertices.Remove(removeVertex);
            }
        }

        private IVertex GetRandomVertex(IVertex otherThanVertex = null)
        {
            var index = rnd.Next(vertices.Count);
            var result = vertices[index];
            // Redraws by recursion until the pick differs by reference from the excluded vertex.
            if (otherThanVertex != null && ReferenceEquals(result, otherThanVertex))
            {
                return GetRandomVertex(otherThanVertex);
            }

            return result;
        }
    }
}

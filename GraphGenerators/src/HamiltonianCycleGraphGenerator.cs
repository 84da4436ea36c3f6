/*
 * Builds a random graph that contains a cycle through every vertex. Each consecutive pair and the
 * last-to-first pair get a randomly directed edge, then extra edges are drawn from a pool of
 * self-loops and non-adjacent pairs until the edge target is met. Generate runs the steps in order
 * over fields reset per call: edgesSelected starts as the cycle and only grows, while
 * edgesToSelectFrom shrinks as edges move across. The vertex list is shuffled last, after all
 * edges are fixed.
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
    public class HamiltonianCycleGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;

        private readonly Random rnd;
        private List<IVertex> vertices;
        private List<IEdge> edgesToSelectFrom;
        /// <summary>
        /// This list starts as the cycle edges; Graph is built from it, so pool edges appear in the
        /// result only once moved here.
        /// </summary>
        private List<IEdge> edgesSelected;

        private int numberOfVertices;
        private int numberOfEdges;

        public HamiltonianCycleGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfVertices, double saturation)
        {
            this.numberOfVertices = numberOfVertices;
            // The edge target is the n cycle edges plus saturation times half of n * n - n: 5
            // vertices at saturation 0.5 gives 0.25 * 20 + 5 = 10, so 5 edges come from the pool.
            numberOfEdges = (int)(saturation / 2 * (numberOfVertices * numberOfVertices - numberOfVertices) + numberOfVertices);
            InitializeCollections();
            AddVertices();
            AddHamiltonEdges();
            AddSelfEdges();
            AddEdgesToSelectFrom();
            SelectEdgesToUse();
            // After this, the cycle order is no longer visible in the vertex list order.
            vertices.LinearShuffle();
            return new Graph(vertices, edgesSelected);
        }

        private void InitializeCollections()
        {
            vertices = new List<IVertex>();
            edgesToSelectFrom = new List<IEdge>();
            edgesSelected = new List<IEdge>();
        }

        private void AddVertices()
        {
            for (var i = 0; i < numberOfVertices; i++)
            {
                vertices.Add(new Vertex(0, 0, vertexNameProvider.GetNextName()));
            }
        }

        private void AddHamiltonEdges()
        {
            for (var i = 0; i < numberOfVertices - 1; i++)
            {
                var firstVertex = vertices[i];
                var secondVertex = vertices[i + 1];
                Edge hamiltonEdge = rnd.NextDouble() < 0.5
                    ? new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1)
                    : new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1);
                edgesSelected.Add(hamiltonEdge);
            }

            var veryFirstVertex = vertices.First();
            var veryLastVertex = vertices.Last();

            Edge returnHamiltonEdge = rnd.NextDouble() < 0.5
                ? new Edge(veryLastVertex, veryFirstVertex, edgeNameProvider.GetNextName(), 1)
                : new Edge(veryFirstVertex, veryLastVertex, edgeNameProvider.GetNextName(), 1);

            edgesSelected.Add(returnHamiltonEdge);
        }

        private void AddSelfEdges()
        {
            // Self-loops go only into the pool, one per vertex.
            for (var i = 0; i < numberOfVertices; i++)
            {
                var vertex = vertices[i];
                edgesToSelectFrom.Add(new Edge(vertex, vertex, edgeNameProvider.GetNextName(), 1));
            }
        }

        private void AddEdgesToSelectFrom()
        {
            // Pairs start at j = i + 2 because neighbours i and i + 1 already share a cycle edge;
            // with n = 5 this yields 6 pairs, so the pool holds 11 edges.
            for (var i = 0; i < numberOfVertices - 2; i++)
            {
                for (var j = i + 2; j < numberOfVertices; j++)
                {
                    var firstVertex = vertices[i];
                    var secondVertex = vertices[j];
                    Edge edge = rnd.NextDouble() < 0.5
                        ? new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1)
                        : new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1);
                    edgesToSelectFrom.Add(edge);
                }
            }
        }

        private void SelectEdgesToUse()
        {
            while (edgesSelected.Count < numberOfEdges)
            {
                // Draws uniformly from the remaining pool and moves that edge across, so a pool
                // edge is not picked twice.
                IEdge nextEdge = edgesToSelectFrom[rnd.Next(edgesToSelectFrom.Count)];
                edgesSelected.Add(nextEdge);
                edgesToSelectFrom.Remove(nextEdge);
            }
        }
    }
}

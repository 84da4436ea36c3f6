/*
 * Builds a random directed graph that contains a directed cycle through every vertex. Each
 * consecutive pair and the last-to-first pair get one edge in a single direction chosen per call,
 * and the opposite edge goes into a pool. The pool also holds a self-loop per vertex and both
 * directions of every non-adjacent pair, and Generate draws from it until the edge target is
 * reached. The steps run in order over fields reset each call, and vertices are shuffled only
 * after all edges exist.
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
    public class HamiltonianDirectedCycleGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;

        private readonly Random rnd;
        private List<IVertex> vertices;
        private List<IEdge> edgesToSelectFrom;
        private List<IEdge> edgesSelected;

        private int numberOfVertices;
        private int numberOfEdges;
        /// <summary>
        /// This is the direction of every cycle edge, drawn once per Generate call; the pool gets
        /// the opposite direction.
        /// </summary>
        private bool isForward;

        public HamiltonianDirectedCycleGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfVertices, double saturation)
        {
            this.numberOfVertices = numberOfVertices;
            // There is no halving here, since every ordered pair can carry an edge: 5 vertices at
            // saturation 0.5 gives 0.5 * 20 + 5 = 15, so 10 edges come from the pool.
            numberOfEdges = (int)(saturation * (numberOfVertices * numberOfVertices - numberOfVertices) + numberOfVertices);
            isForward = rnd.NextDouble() < 0.5;
            InitializeCollections();
            AddVertices();
            AddHamiltonAndReversedEdges();
            AddSelfEdges();
            AddEdgesToSelectFrom();
            SelectEdgesToUse();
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

        /// <summary>
        /// Each cycle pair gets its cycle edge selected and its reversed edge pooled, so an
        /// adjacent pair can end up linked both ways.
        /// </summary>
        private void AddHamiltonAndReversedEdges()
        {
            for (var i = 0; i < numberOfVertices - 1; i++)
            {
                var firstVertex = vertices[i];
                var secondVertex = vertices[i + 1];
                if (isForward)
                {
                    edgesSelected.Add(new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1));
                    edgesToSelectFrom.Add(new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1));
                }
                else
                {
                    edgesSelected.Add(new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1));
                    edgesToSelectFrom.Add(new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1));
                }
            }

            var veryFirstVertex = vertices.First();
            var veryLastVertex = vertices.Last();

            // Forward sends the closing edge from last to first, matching the i to i + 1 direction
            // above.
            if (isForward)
            {
                edgesSelected.Add(new Edge(veryLastVertex, veryFirstVertex, edgeNameProvider.GetNextName(), 1));
                edgesToSelectFrom.Add(new Edge(veryFirstVertex, veryLastVertex, edgeNameProvider.GetNextName(), 1));
            }
            else
            {
                edgesSelected.Add(new Edge(veryFirstVertex, veryLastVertex, edgeNameProvider.GetNextName(), 1));
                edgesToSelectFrom.Add(new Edge(veryLastVertex, veryFirstVertex, edgeNameProvider.GetNextName(), 1));
            }
        }

        private void AddSelfEdges()
        {
            for (var i = 0; i < numberOfVertices; i++)
            {
                var vertex = vertices[i];
                edgesToSelectFrom.Add(new Edge(vertex, vertex, edgeNameProvider.GetNextName(), 1));
            }
        }

        private void AddEdgesToSelectFrom()
        {
            // Non-adjacent pairs enter the pool in both directions; with n = 5 that is 6 pairs and
            // 12 edges, giving a pool of 5 + 5 + 12 = 22.
            for (var i = 0; i < numberOfVertices - 2; i++)
            {
                for (var j = i + 2; j < numberOfVertices; j++)
                {
                    var firstVertex = vertices[i];
                    var secondVertex = vertices[j];
                    edgesToSelectFrom.Add(new Edge(firstVertex, secondVertex, edgeNameProvider.GetNextName(), 1));
                    edgesToSelectFrom.Add(new Edge(secondVertex, firstVertex, edgeNameProvider.GetNextName(), 1));
                }
            }
        }

        private void SelectEdgesToUse()
        {
            // The loop ends only once the target is reached, and each pass moves one random pool
            // edge into the selected list.
            while (edgesSelected.Count < numberOfEdges)
            {
                IEdge nextEdge = edgesToSelectFrom[rnd.Next(edgesToSelectFrom.Count)];
                edgesSelected.Add(nextEdge);
                edgesToSelectFrom.Remove(nextEdge);
            }
        }
    }
}

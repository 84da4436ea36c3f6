/*
 * Builds a random graph on n vertices whose consecutive vertices, in creation order, are joined by
 * a chain of n-1 edges, then adds randomly drawn extra edges up to a count set by saturation.
 * Unlike the directed variant, each unordered vertex pair gets a single edge with a coin-flipped
 * direction, and self-loops join the candidate pool. Generate resets the per-call fields and calls
 * the helpers in order, since the edge steps index the vertex list by position.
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
    public class HamiltonianPathGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;
        private readonly Random rnd;

        private List<IVertex> vertices;
        private List<IEdge> edgesToSelectFrom;
        private List<IEdge> edgesSelected;

        private int numberOfVertices;
        private int numberOfEdges;

        public HamiltonianPathGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;

            rnd = new Random();
        }

        public IGraph Generate(int numberOfVertices, double saturation)
        {
            this.numberOfVertices = numberOfVertices;
            // The pool holds n self-loops plus (n-1)(n-2)/2 non-adjacent pairs, which is
            // (n²-n+2)/2, so saturation 1 takes all of it; for n = 4 and saturation 0.5 this is
            // (int)(0.25·14 + 3) = 6, so 3 of the 7 candidates are drawn.
            numberOfEdges = (int)( saturation / 2 * (numberOfVertices * numberOfVertices - numberOfVertices + 2) + numberOfVertices - 1);

            InitializeCollections();
            AddVertices();
            AddHamiltonEdges();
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
            for (int i = 0; i < numberOfVertices; i++)
            {
                vertices.Add(new Vertex(0, 0, vertexNameProvider.GetNextName()));
            }
        }

        private void AddHamiltonEdges()
        {
            for (int i = 0; i < numberOfVertices - 1; i++)
            {
                IVertex currentVertex = vertices[i];
                IVertex nextVertex = vertices[i + 1];
                // Each link's direction is flipped separately, so the chain is not necessarily
                // traversable head to tail when read as directed.
                Edge selectedEdge = rnd.NextDouble() < 0.5
                    ? new Edge(currentVertex, nextVertex, edgeNameProvider.GetNextName(), 1)
                    : new Edge(nextVertex, currentVertex, edgeNameProvider.GetNextName(), 1);

                edgesSelected.Add(selectedEdge);
            }
        }

        private void AddSelfEdges()
        {
            for (int i = 0; i < numberOfVertices; i++)
            {
                IVertex currentVertex = vertices[i];

                edgesToSelectFrom.Add(new Edge(currentVertex, currentVertex, edgeNameProvider.GetNextName(), 1));
            }
        }

        private void AddEdgesToSelectFrom()
        {
            for (int i = 0; i < numberOfVertices - 2; i++)
            {
                // Starting at i + 2 skips neighbours already linked by the chain, so no pair gets
                // two edges.
                for (int j = i + 2; j < numberOfVertices; j++)
                {
                    IVertex currentVertex = vertices[i];
                    IVertex nextVertex = vertices[j];
                    Edge selectedEdge = rnd.NextDouble() < 0.5
                        ? new Edge(currentVertex, nextVertex, edgeNameProvider.GetNextName(), 1)
                        : new Edge(nextVertex, currentVertex, edgeNameProvider.GetNextName(), 1);

                    edgesToSelectFrom.Add(selectedEdge);
                }
            }
        }

        private void SelectEdgesToUse()
        {
            while (edgesSelected.Count < numberOfEdges)
            {
                // Drawing by random index and removing the pick means no candidate is chosen
                // twice.
                IEdge edgeToSelect = edgesToSelectFrom[rnd.Next(edgesToSelectFrom.Count)];

                edgesSelected.Add(edgeToSelect);
                edgesToSelectFrom.Remove(edgeToSelect);
            }
        }
    }
}

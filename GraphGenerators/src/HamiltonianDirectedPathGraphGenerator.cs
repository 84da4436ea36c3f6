/*
 * Builds a random directed graph on n vertices that always contains a directed path through every
 * vertex, then pads it with randomly drawn extra edges up to a count set by saturation. Generate
 * resets all per-call fields and runs its helpers in a fixed order: vertices first, since every
 * edge step indexes them by position; then the path and candidate edges; then the draw. Every
 * ordered vertex pair, self-loops included, is created exactly once, either on the path or in the
 * candidate pool, so the graph holds no duplicate edges.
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
    public class HamiltonianDirectedPathGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;
        private readonly Random rnd;

        private List<IVertex> vertices;
        private List<IEdge> edgesToSelectFrom;
        private List<IEdge> edgesSelected;

        private int numberOfVertices;
        private int numberOfEdges;
        private bool isForward;

        public HamiltonianDirectedPathGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;
            rnd = new Random();
        }

        public IGraph Generate(int numberOfVertices, double saturation)
        {
            this.numberOfVertices = numberOfVertices;
            // Saturation 0 gives just the n-1 path edges and saturation 1 gives all n² ordered
            // pairs; for n = 4 and saturation 0.5 this is (int)(0.5·13 + 3) = 9, so 6 edges are
            // drawn from a pool of 13.
            this.numberOfEdges =
                (int)(saturation * (numberOfVertices * numberOfVertices - numberOfVertices + 1) +
                      numberOfVertices - 1);
            // One coin flip sets the direction of the whole path: list order when true, reverse
            // list order otherwise.
            this.isForward = rnd.NextDouble() < 0.5;

            InitializeCollections();
            AddVertices();
            AddHamiltonAndReverseEdges();
            AddSelfEdges();
            AddEdgesToSelectFrom();
            SelectEdgesToUse();
            // Vertices are reordered only after all edges exist; edges hold vertex references
            // rather than list positions, so their endpoints are unaffected.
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

        private void AddHamiltonAndReverseEdges()
        {
            for (int i = 0; i < numberOfVertices - 1; i++)
            {
                IVertex currentVertex = vertices[i];
                IVertex nextVertex = vertices[i + 1];

                if (isForward)
                {
                    edgesSelected.Add(new Edge(currentVertex, nextVertex, edgeNameProvider.GetNextName(), 1));
                    // The opposite direction of each path link is not discarded but offered to the
                    // random draw.
                    edgesToSelectFrom.Add(new Edge(nextVertex, currentVertex, edgeNameProvider.GetNextName(), 1));
                }
                else
                {
                    edgesSelected.Add(new Edge(nextVertex, currentVertex, edgeNameProvider.GetNextName(), 1));
                    edgesToSelectFrom.Add(new Edge(currentVertex, nextVertex, edgeNameProvider.GetNextName(), 1));
                }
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
            // Covers pairs at index distance two or more, in both directions; adjacent pairs were
            // already covered by the path step.
            for (int i = 0; i < numberOfVertices - 2; i++)
            {
                for (int j = i + 2; j < numberOfVertices; j++)
                {
                    IVertex currentVertex = vertices[i];
                    IVertex nextVertex = vertices[j];

                    edgesToSelectFrom.Add(new Edge(currentVertex, nextVertex, edgeNameProvider.GetNextName(), 1));
                    edgesToSelectFrom.Add(new Edge(nextVertex, currentVertex, edgeNameProvider.GetNextName(), 1));
                }
            }
        }

        private void SelectEdgesToUse()
        {
            while (edgesSelected.Count < numberOfEdges)
            {
                // Drawing by random index and then removing gives selection without repetition;
                // the pool empties exactly when saturation is 1.
                IEdge edgeToSelect = edgesToSelectFrom[rnd.Next(edgesToSelectFrom.Count)];

                edgesSelected.Add(edgeToSelect);
                edgesToSelectFrom.Remove(edgeToSelect);
            }
        }
    }
}

/*
 * Builds a triangulated square grid of (m+1)×(m+1) vertices whose main diagonal always forms a
 * directed path of m edges from corner [0,0] to corner [m,m], keeps a saturation-dependent prefix
 * of the edges and gives them random weights. The steps run in order: the matrix is built, then
 * InitializeAllEdges lists the diagonal path followed by off-diagonal bands alternating on either
 * side and moving outward. SelectComponentsNeeded then takes edges from the front of that list,
 * and weights are set last on the kept edges only. Lower saturation therefore keeps the bands
 * nearest the main diagonal.
 */
using System;
using System.Collections.Generic;
using Domain.GraphItems;
using GraphGenerators.Abstractions;
using GrapherDevelopersLibrary.GraphItems;
using Tools;
using Tools.Abstractions;

namespace GraphGenerators
{
    public class PiramideGraphGenerator : IGraphGenerator
    {
        private readonly INameProvider vertexNameProvider;
        private readonly INameProvider edgeNameProvider;
        private readonly Random rnd;

        private int minimumNumberOfPathEdges;
        private int numberOfEdgesNeeded;
        private int vertexMatrixMetric;
        private IVertex[,] vertexMatrix;
        private List<IEdge> allEdges;
        private List<IVertex> vertices;
        private List<IEdge> edges;

        public PiramideGraphGenerator(INameProvider vertexNameProvider, INameProvider edgeNameProvider)
        {
            this.vertexNameProvider = vertexNameProvider;
            this.edgeNameProvider = edgeNameProvider;

            rnd = new Random();
        }

        public IGraph Generate(int minimumNumberOfPathEdges, double saturation)
        {
            this.minimumNumberOfPathEdges = minimumNumberOfPathEdges;
            // The grid has 3m²+2m edges in all, so saturation 1 keeps every edge and saturation 0
            // only the m path edges; for m = 2 and saturation 0.5 this is (int)(0.5·14 + 2) = 9 of
            // 16.
            this.numberOfEdgesNeeded = (int)(saturation * (3 * minimumNumberOfPathEdges * minimumNumberOfPathEdges + minimumNumberOfPathEdges) + minimumNumberOfPathEdges);

            InitializeVertexMatrix();
            InitializeAllEdges();
            SelectComponentsNeeded();
            AddWeightToEdges();

            return new Graph(vertices, edges);
        }

        private void AddWeightToEdges()
        {
            // Random.Next excludes its upper bound, so weights run from 1 to numberOfEdgesNeeded/2
            // - 1; with 9 edges needed that is 1 to 3.
            edges.ForEach(e => e.Weight = rnd.Next(1, numberOfEdgesNeeded / 2));
        }

        private void InitializeVertexMatrix()
        {
            vertexMatrixMetric = minimumNumberOfPathEdges + 1;
            vertexMatrix = new IVertex[vertexMatrixMetric, vertexMatrixMetric];

            for (int y = 0; y < vertexMatrixMetric; y++)
            {
                for (int x = 0; x < vertexMatrixMetric; x++)
                {
                    // Indexed [x, y] to match each vertex's own coordinates, which later steps
                    // rely on when they look up neighbours through currentVertex.X and Y.
                    vertexMatrix[x, y] = new Vertex(x, y, vertexNameProvider.GetNextName());
                }
            }
        }

        private void InitializeAllEdges()
        {
            allEdges = new List<IEdge>();

            // Main-diagonal edges go in first and always point toward higher coordinates, so for
            // any non-negative saturation the kept prefix contains the corner-to-corner path.
            for (int i = 0; i < vertexMatrixMetric - 1; i++)
            {
                allEdges.Add(new Edge(vertexMatrix[i, i], vertexMatrix[i + 1, i + 1], edgeNameProvider.GetNextName(), 1));
            }

            IVertex[] diagonalStartVertices = GetDiagonalStartVertices();

            foreach (IVertex diagonalStartVertex in diagonalStartVertices)
            {
                AddTrianglesOnDiagonal(diagonalStartVertex);
            }
        }

        private IVertex[] GetDiagonalStartVertices()
        {
            // Two start vertices per band, one on each axis, interleaved as [1,0], [0,1], [2,0],
            // [0,2] and so on, which fixes the order in which bands enter allEdges.
            IVertex[] diagonalStartVertices = new IVertex[2 * (vertexMatrixMetric - 1)];

            for (int i = 1; i < vertexMatrixMetric; i++)
            {
                diagonalStartVertices[(i - 1) * 2] = vertexMatrix[i, 0];
                diagonalStartVertices[(i - 1) * 2 + 1] = vertexMatrix[0, i];
            }

            return diagonalStartVertices;
        }

        private void AddTrianglesOnDiagonal(IVertex diagonalStartVertex)
        {
            // A start with Y = 0 begins a band where X exceeds Y; every other start has X = 0 and
            // begins a band where Y exceeds X.
            if (diagonalStartVertex.Y == 0)
            {
                AddUpperTrianglesOnDiagonal(diagonalStartVertex);
            }
            else
            {
                AddLowerTrianglesOnDiagonal(diagonalStartVertex);
            }
        }

        private void AddUpperTrianglesOnDiagonal(IVertex diagonalStartVertex)
        {
            List<IVertex> verticesOnDiagonal = new List<IVertex>();

            // Collects the band's vertices with X - Y equal to the start's X; for a start of [1,0]
            // in a 3×3 grid this yields [1,0] and [2,1].
            for (int x = diagonalStartVertex.X, y = diagonalStartVertex.X; y < vertexMatrixMetric; y++)
            {
                int currentX = y - x;

                verticesOnDiagonal.Add(vertexMatrix[y, currentX]);
            }

            verticesOnDiagonal.ForEach(currentVertex =>
            {
                // Each band vertex is linked to its neighbour at X - 1 and its neighbour at Y + 1,
                // both on the next band inward; X ≥ 1 and Y + 1 ≤ m hold here, so the lookups stay
                // in range.
                IVertex startVertex = vertexMatrix[currentVertex.X - 1, currentVertex.Y];
                // The 0.75 bias makes edges tend to point toward increasing X and Y, that is,
                // toward the end corner.
                bool drawSide = rnd.NextDouble() < 0.75;

                if (drawSide)
                {
                    allEdges.Add(new Edge(startVertex, currentVertex, edgeNameProvider.GetNextName(), 1));
                }
                else
                {
                    allEdges.Add(new Edge(currentVertex, startVertex, edgeNameProvider.GetNextName(), 1));
                }

                startVertex = vertexMatrix[currentVertex.X, currentVertex.Y + 1];
                drawSide = rnd.NextDouble() < 0.75;

                IVertex newStart = drawSide ? currentVertex : startVertex;
                IVertex newEnd = drawSide ? startVertex : currentVertex;

                allEdges.Add(new Edge(newStart, newEnd, edgeNameProvider.GetNextName(), 1));
            });

            // Consecutive band vertices are joined along the diagonal, again favouring the step
            // toward higher coordinates; a band of L vertices adds 3L - 1 edges in total.
            for (int i = 0; i < verticesOnDiagonal.Count - 1; i++)
            {
                IVertex drawFromBottomVertex = verticesOnDiagonal[i];
                IVertex drawFromTopVertex = verticesOnDiagonal[i + 1];
                bool drawFromBottom = rnd.NextDouble() < 0.75;

                IVertex start = drawFromBottom ? drawFromBottomVertex : drawFromTopVertex;
                IVertex end = drawFromBottom ? drawFromTopVertex : drawFromBottomVertex;

                allEdges.Add(new Edge(start, end, edgeNameProvider.GetNextName(), 1));
            }
        }

        private void AddLowerTrianglesOnDiagonal(IVertex diagonalStartVertex)
        {
            List<IVertex> verticesOnDiagonal = new List<IVertex>();

            // Mirror of the other band kind with X and Y swapped: collects vertices with Y - X
            // equal to the start's Y.
            for (int y = diagonalStartVertex.Y, x = diagonalStartVertex.Y; x < vertexMatrixMetric; x++)
            {
                int currentY = x - y;

                verticesOnDiagonal.Add(vertexMatrix[currentY, x]);
            }

            verticesOnDiagonal.ForEach(currentVertex =>
            {
                IVertex startVertex = vertexMatrix[currentVertex.X, currentVertex.Y - 1];
                bool drawSide = rnd.NextDouble() < 0.75;

                if (drawSide)
                {
                    // Edges from bands where Y exceeds X are created with IsMarked set;
                    // main-diagonal edges and edges from the other bands are not.
                    allEdges.Add(new Edge(startVertex, currentVertex, edgeNameProvider.GetNextName(), 1) { IsMarked = true });
                }
                else
                {
                    allEdges.Add(new Edge(currentVertex, startVertex, edgeNameProvider.GetNextName(), 1) { IsMarked = true });
                }

                startVertex = vertexMatrix[currentVertex.X + 1, currentVertex.Y];
                drawSide = rnd.NextDouble() < 0.75;

                IVertex newStart = drawSide ? currentVertex : startVertex;
                IVertex newEnd = drawSide ? startVertex : currentVertex;

                allEdges.Add(new Edge(newStart, newEnd, edgeNameProvider.GetNextName(), 1) { IsMarked = true });
            });

            for (int i = 0; i < verticesOnDiagonal.Count - 1; i++)
            {
                IVertex drawFromRightVertex = verticesOnDiagonal[i];
                IVertex drawFromLeftVertex = verticesOnDiagonal[i + 1];
                bool drawFromRight = rnd.NextDouble() < 0.75;

                IVertex start = drawFromRight ? drawFromRightVertex : drawFromLeftVertex;
                IVertex end = drawFromRight ? drawFromLeftVertex : drawFromRightVertex;

                allEdges.Add(new Edge(start, end, edgeNameProvider.GetNextName(), 1) { IsMarked = true });
            }
        }

        private void SelectComponentsNeeded()
        {
            vertices = new List<IVertex>();
            edges = new List<IEdge>();

            foreach (IEdge currentEdge in allEdges)
            {
                // Edges are taken strictly in allEdges order, not at random, so which edges
                // survive depends only on saturation.
                if (edges.Count >= numberOfEdgesNeeded)
                {
                    break;
                }

                edges.Add(currentEdge);

                // Only endpoints of kept edges become vertices, so grid vertices touched by no
                // kept edge are left out of the graph.
                if (!vertices.Contains(currentEdge.StartVertex))
                {
                    vertices.Add(currentEdge.StartVertex);
                }

                if (!vertices.Contains(currentEdge.EndVertex))
                {
                    vertices.Add(currentEdge.EndVertex);
                }
            }

            IVertex startVertex = vertexMatrix[0, 0];
            IVertex endVertex = vertexMatrix[vertexMatrixMetric - 1, vertexMatrixMetric - 1];

            // The path's corners are pulled out before shuffling and put back first and last, so
            // vertices[0] is the start and the final entry is the end of the guaranteed path.
            vertices.Remove(startVertex);
            vertices.Remove(endVertex);
            vertices.LinearShuffle();
            vertices.Insert(0, startVertex);
            vertices.Add(endVertex);
        }
    }
}

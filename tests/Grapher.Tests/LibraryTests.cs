/*
 * Checks the solver, generator and tool library without any window. Most tests build a graph with
 * MakeGraph, create a solver by type through SolverFactory and read the outcome from whichever of
 * FinishedSolving or NoSolutionFound fires during Solve, so Solve must raise that event before it
 * returns. Other tests check generator counts, the grid generator's path length, Graph's name
 * rules, degrees and cloning, NameProvider, Permutator, LinearShuffle and the AlriTra.Encoder
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Domain.GraphItems;
using GraphGenerators.Abstractions;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers;
using Solvers.EulerianCycleSolver;
using Solvers.EulerianDirectedCycleSolver;
using Solvers.EulerianDirectedPathSolver;
using Solvers.EulerianPathSolver;
using Solvers.HamiltonianCycleSolver;
using Solvers.HamiltonianDirectedCycleSolver;
using Solvers.HamiltonianDirectedPathSolver;
using Solvers.HamiltonianPathSolver;
using Solvers.MaxFlowSolver;
using Solvers.MinimumSpanningTreeSolver;
using Solvers.SortestPathSolver;
using Tools;
using Xunit;

namespace Grapher.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Builds a graph from edges written as "Start>End", vertices named in order of appearance.
        /// </summary>
        internal static IGraph MakeGraph(params string[] edges)
        {
            var graph = new Graph();
            int edgeNumber = 0;
            // Every string must hold exactly one '>'; without it pair[1] throws
            // IndexOutOfRangeException.
            foreach (var pair in edges.Select(e => e.Split('>')))
            {
                // The filter runs lazily, so for "A>A" the first A is added and the second is then
                // found and skipped; repeated names reuse the vertex made first.
                foreach (var name in pair.Where(n => graph.GetVertexByName(n) == null))
                    graph.AddVertex(new Vertex(0, 0, name));
                // Edges are named E0, E1 and so on in argument order, which keeps their names
                // unique.
                graph.AddEdge(new Edge(graph.GetVertexByName(pair[0]), graph.GetVertexByName(pair[1]), "E" + edgeNumber++));
            }
            return graph;
        }

        /// <summary>
        /// Returns the graph from FinishedSolving, or null and true when NoSolutionFound fires; a
        /// run that raises neither event gives (null, false).
        /// </summary>
        private static (IGraph result, bool noSolution) Solve(Type solverInstanceType, IGraph graph)
        {
            IGraphSolver solver = new SolverFactory().CreateSolver(solverInstanceType);
            // A stop asked for before this run must not end it.
            solver.StopSolvingProcess();
            IGraph result = null;
            bool noSolution = false;
            solver.FinishedSolving += g => result = g;
            solver.NoSolutionFound += () => noSolution = true;
            solver.Solve(graph);
            return (result, noSolution);
        }

        /// <summary>
        /// The counts follow from the triangle A&gt;B&gt;C&gt;A: a Hamiltonian path and a spanning
        /// tree over three vertices use 2 edges, the cycle, Eulerian and max-flow solvers mark all
        /// 3, and the shortest-path solver marks one.
        /// </summary>
        [Theory]
        [InlineData(typeof(DefaultHamiltonianPathSolver), 2)]
        [InlineData(typeof(DefaultHamiltonianDirectedPathSolver), 2)]
        [InlineData(typeof(DefaultHamiltonianCycleSolver), 3)]
        [InlineData(typeof(DefaultHamiltonianDirectedCycleSolver), 3)]
        [InlineData(typeof(DefaultEulerianPathSolver), 3)]
        [InlineData(typeof(DefaultEulerianDirectedPathSolver), 3)]
        [InlineData(typeof(DefaultEulerianCycleSolver), 3)]
        [InlineData(typeof(DefaultEulerianDirectedCycleSolver), 3)]
        [InlineData(typeof(FordFulkersonMaxFlowSolver), 3)]
        [InlineData(typeof(KruskalMinimumSpanningTreeSolver), 2)]
        [InlineData(typeof(DijkstraSortestPathSolver), 1)]
        public void EachBuiltInSolverSolvesADirectedTriangle(Type solverInstanceType, int markedEdges)
        {
            var (result, noSolution) = Solve(solverInstanceType, MakeGraph("A>B", "B>C", "C>A"));

            Assert.False(noSolution);
            Assert.NotNull(result);
            Assert.Equal(markedEdges, result.Edges.Count(e => e.IsMarked));
        }

        /// <summary>
        /// A&gt;B and C&gt;D share no vertex, so the graph is disconnected.
        /// </summary>
        [Theory]
        [InlineData(typeof(DefaultHamiltonianPathSolver))]
        [InlineData(typeof(DefaultHamiltonianDirectedPathSolver))]
        [InlineData(typeof(DefaultHamiltonianCycleSolver))]
        [InlineData(typeof(DefaultHamiltonianDirectedCycleSolver))]
        [InlineData(typeof(DefaultEulerianPathSolver))]
        [InlineData(typeof(DefaultEulerianDirectedPathSolver))]
        [InlineData(typeof(DefaultEulerianCycleSolver))]
        [InlineData(typeof(DefaultEulerianDirectedCycleSolver))]
        [InlineData(typeof(KruskalMinimumSpanningTreeSolver))]
        [InlineData(typeof(DijkstraSortestPathSolver))]
        public void SolversReportNoSolutionForTwoSeparateEdges(Type solverInstanceType)
        {
            var (result, noSolution) = Solve(solverInstanceType, MakeGraph("A>B", "C>D"));

            Assert.True(noSolution);
            Assert.Null(result);
        }

        /// <summary>
        /// The trailing strings fill the params array. B&gt;A and B&gt;C both leave B, and
        /// A-B-C-D-A crosses C&gt;B and A&gt;D backwards, so every edge is marked only when
        /// direction is ignored.
        /// </summary>
        [Theory]
        [InlineData(typeof(DefaultEulerianPathSolver), "B>A", "B>C")]
        [InlineData(typeof(DefaultEulerianCycleSolver), "A>B", "C>B", "C>D", "A>D")]
        public void UndirectedEulerianSolversCrossEdgesEitherWay(Type solverInstanceType, params string[] edges)
        {
            var (result, noSolution) = Solve(solverInstanceType, MakeGraph(edges));

            Assert.False(noSolution);
            Assert.Equal(edges.Length, result.Edges.Count(e => e.IsMarked));
        }

        [Fact]
        public void DirectedEulerianCycleSolverRefusesAnOpenWalk()
        {
            // Stale degree counts let the chain pass the quick check, so the search decides.
            IGraph graph = MakeGraph("A>B", "B>C");
            // The hand-set degrees give A, B and C one edge in and one out each, while the edges
            // stay A>B and B>C.
            graph.GetVertexByName("A").InputDegree = 1;
            graph.GetVertexByName("C").OutputDegree = 1;

            Assert.True(Solve(typeof(DefaultEulerianDirectedCycleSolver), graph).noSolution);
        }

        [Fact]
        public void HamiltonianPathSolverSearchesPastTheQuickChecks()
        {
            // Passes the exclusion checks (a star with one extra edge has two vertices of degree
            // below two) but has no Hamiltonian path, so every ordering is tried.
            var (result, noSolution) = Solve(typeof(DefaultHamiltonianPathSolver), MakeGraph("A>B", "A>C", "A>D", "C>D", "A>E"));

            Assert.True(noSolution);
        }

        /// <summary>
        /// Each case gives the base metric, saturation, expected vertices (-1 skips that check) and
        /// expected edges. The directed Hamiltonian path at 6 and 1.0 gives 36 = 6 × 6 edges, one
        /// for each ordered pair including each vertex with itself; the Eulerian generators take
        /// the base metric 10 as their edge count.
        /// </summary>
        [Theory]
        [InlineData(typeof(IHamiltonianPathSolver), 4, 0.5, 4, 6)]
        [InlineData(typeof(IHamiltonianDirectedPathSolver), 4, 0.5, 4, 9)]
        [InlineData(typeof(IHamiltonianDirectedPathSolver), 6, 1.0, 6, 36)]
        [InlineData(typeof(IHamiltonianCycleSolver), 6, 0.5, 6, 13)]
        [InlineData(typeof(IHamiltonianDirectedCycleSolver), 5, 0.5, 5, 15)]
        [InlineData(typeof(IEulerianPathSolver), 10, 0.5, 6, 10)]
        [InlineData(typeof(IEulerianDirectedPathSolver), 10, 0.5, 6, 10)]
        [InlineData(typeof(IEulerianCycleSolver), 10, 0.5, 5, 10)]
        [InlineData(typeof(IEulerianDirectedCycleSolver), 10, 0.5, 5, 10)]
        [InlineData(typeof(IShortestPathSolver), 3, 0.5, -1, 18)]
        public void GeneratorsGiveThePromisedCounts(Type solverType, int baseMetric, double saturation, int vertices, int edges)
        {
            IGraph graph = new GraphGeneratorFactory().GetGraphGenerator(solverType).Generate(baseMetric, saturation);

            if (vertices >= 0)
                Assert.Equal(vertices, graph.VertexCount);
            Assert.Equal(edges, graph.EdgeCount);
            // At full saturation every ordered pair of vertices is joined once.
            if (saturation == 1.0)
                Assert.Equal(edges, graph.Edges.Select(e => (e.StartVertex, e.EndVertex)).Distinct().Count());
        }

        /// <summary>
        /// The base metric is the least edge count between the first and last vertex; at saturation
        /// 1.0 the added edges must not make a shortcut.
        /// </summary>
        [Theory]
        [InlineData(2, 0.0)]
        [InlineData(4, 0.0)]
        [InlineData(4, 1.0)]
        public void GridGeneratorJoinsFirstAndLastVertexByThePromisedPath(int minimumPathEdges, double saturation)
        {
            IGraph graph = new GraphGeneratorFactory().GetGraphGenerator(typeof(IMaxFlowSolver)).Generate(minimumPathEdges, saturation);

            // Breadth first over edges in either direction, as the max-flow and shortest-path
            // solvers walk them.
            var distances = new Dictionary<IVertex, int> { [graph.Vertices.First()] = 0 };
            var queue = new Queue<IVertex>(distances.Keys);
            while (queue.Count > 0)
            {
                IVertex vertex = queue.Dequeue();
                foreach (IEdge edge in graph.Edges.Where(e => e.StartVertex == vertex || e.EndVertex == vertex))
                {
                    // The neighbour is whichever end is not the current vertex, so edges are
                    // crossed either way.
                    IVertex other = edge.StartVertex == vertex ? edge.EndVertex : edge.StartVertex;
                    if (!distances.ContainsKey(other))
                    {
                        distances[other] = distances[vertex] + 1;
                        queue.Enqueue(other);
                    }
                }
            }

            // If the last vertex is never reached, the indexer throws KeyNotFoundException.
            Assert.Equal(minimumPathEdges, distances[graph.Vertices.Last()]);
        }

        [Fact]
        public void EncodedTextRoundTrips()
        {
            string[] lines = { "Hamiltonian Path", "Default solver", "Łódź ≥ café", "3", "t", "*Results*", "0.5", "***" };

            Assert.Equal(lines, AlriTra.Encoder.DecodeText(AlriTra.Encoder.EncodeText(lines)));
        }

        [Fact]
        public void GraphKeepsNamesUniqueAndCountsDegrees()
        {
            // The self edge A>A counts once into A and once out of it, so with A>B, A has in 1,
            // out 2 and degree 3.
            IGraph graph = MakeGraph("A>B", "A>A");

            Assert.Throws<ArgumentException>(() => graph.AddVertex(new Vertex(1, 1, "A")));
            // B>A is a new pair, but MakeGraph already gave the name E0 to A>B.
            Assert.Throws<ArgumentException>(() => graph.AddEdge(new Edge(graph.GetVertexByName("B"), graph.GetVertexByName("A"), "E0")));
            Assert.Throws<ArgumentException>(() => graph.AddEdge(new Edge(new Vertex(0, 0, "X"), graph.GetVertexByName("A"), "E9")));
            IVertex a = graph.GetVertexByName("A");
            Assert.Equal((1, 2, 3), (a.InputDegree, a.OutputDegree, a.Degree));

            // Removing B removes A>B too; the self edge keeps A at in 1 and out 1.
            graph.RemoveVertex(graph.GetVertexByName("B"));
            Assert.Equal((1, 1), (a.InputDegree, a.OutputDegree));
            // A vertex first seen as an end starts from no outgoing edges.
            new Graph(new List<IEdge> { new Edge(new Vertex(0, 0, "C"), a, "E0") });
            // a is the same object, so the new graph recounts its degrees from C>A alone.
            Assert.Equal((1, 0), (a.InputDegree, a.OutputDegree));
        }

        [Fact]
        public void GraphCloneIsIndependentOfItsSource()
        {
            IGraph graph = MakeGraph("A>B", "B>C");
            IGraph clone = graph.GetClone();

            clone.GetVertexByName("A").X = 50;
            clone.Edges.First().IsMarked = true;
            clone.RemoveVertex(clone.GetVertexByName("C"));

            Assert.Equal(0, graph.GetVertexByName("A").X);
            Assert.False(graph.Edges.First().IsMarked);
            Assert.Equal((3, 2), (graph.VertexCount, graph.EdgeCount));
            Assert.NotSame(graph.Vertices.First(), clone.Edges.First().StartVertex);
        }

        [Fact]
        public void NameProviderCountsLikeSpreadsheetColumnsAndResumes()
        {
            // The letters a, b and c after the prefix V run like spreadsheet columns: Va, Vb, Vc,
            // then Vaa, Vab and onward.
            var provider = new NameProvider("abc", "V", false);
            var names = Enumerable.Range(0, 5).Select(i => provider.GetNextName()).ToList();
            Assert.Equal(new[] { "Va", "Vb", "Vc", "Vaa", "Vab" }, names);

            // Vcc is the last two-letter name, so the next one carries over to Vaaa; an empty
            // latest name restarts at Va.
            provider.SetLatestName("Vcc");
            Assert.Equal("Vaaa", provider.GetNextName());
            provider.SetLatestName("");
            Assert.Equal("Va", provider.GetNextName());
        }

        [Fact]
        public void ShuffledNameProviderStillHandsOutDistinctNames()
        {
            // With 26 letters, 700 names are the 26 one-letter names plus 674 two-letter ones; the
            // first 26 keep length 2 despite the shuffling.
            var provider = new NameProvider("abcdefghijklmnopqrstuxyvwz", "V", true);

            var names = Enumerable.Range(0, 700).Select(i => provider.GetNextName()).ToList();

            Assert.Equal(700, names.Distinct().Count());
            Assert.True(names.Take(26).All(n => n.Length == 2));
        }

        [Fact]
        public void PermutatorGivesEachOrderingOnceThenThrows()
        {
            var permutator = new Permutator<int>(new List<int> { 1, 2, 3 });
            var orderings = Enumerable.Range(0, permutator.NumberOfAllPermutations)
                .Select(i => string.Join("", permutator.GetNextPermutation())).ToList();

            Assert.Equal(6, orderings.Distinct().Count());
            Assert.Equal("123", orderings.First());
            Assert.Throws<NoMorePermutationException>(() => permutator.GetNextPermutation());
            // 13! = 6,227,020,800 does not fit in the int count, so reading it throws.
            Assert.Throws<NumberOfAllPermutationsToLargeException>(() => new Permutator<int>(Enumerable.Range(0, 13).ToList()).NumberOfAllPermutations);
        }

        [Fact]
        public void LinearShuffleKeepsTheItems()
        {
            var list = Enumerable.Range(0, 50).ToList();

            // Shuffles in place; sorting must give back 0 to 49, and the order stays unchanged
            // with odds of only one in 50!.
            list.LinearShuffle();

            Assert.Equal(Enumerable.Range(0, 50), list.OrderBy(i => i));
            Assert.NotEqual(Enumerable.Range(0, 50), list);
        }
    }
}

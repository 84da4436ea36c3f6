/*
 * Runs SolverTester end to end. It generates graphs for rising base metrics and several
 * saturations, solves each one with the chosen solver, reports progress through MessageGenerated
 * and the final SolverTestResult through ResultReady, and can be halted by StopTest. StartTest
 * runs to completion before it returns, since results are read right after it. The static
 * constructor measures Satu once when none is stored, before any test runs the tester;
 * SatuMeasurer and DllManager are checked on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DTO;
using GraphGenerators.Abstractions;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers;
using Solvers.HamiltonianPathSolver;
using Solvers.SortestPathSolver;
using SolverTesters;
using SolverTesters.Satu;
using Tools;
using Xunit;

namespace Grapher.Tests
{
    public class SolverTesterTests
    {
        static SolverTesterTests()
        {
            if (double.IsNaN(new SatuMeasurer().Satu))
                new SatuMeasurer().MeasureSatu();
        }

        private static SolverTester MakeTester(Type solverInstanceType, Type solverType, TestSettingsData settings)
            => new SolverTester(solverInstanceType, solverType, new SolverFactory(), new GraphGeneratorFactory(), new TimerFactory(), settings);

        [Fact]
        public void TestOfABuiltInSolverEndsInAResultThatAgreesWithItsMessages()
        {
            // The assertions expect base metrics counting up from 2 and saturations 0, 0.5 and 1
            // in every case.
            SolverTester tester = MakeTester(typeof(DefaultHamiltonianPathSolver), typeof(IHamiltonianPathSolver), new TestSettingsData(1, 100, 2, 3));
            var messages = new List<string>();
            SolverTestResult result = null;
            tester.MessageGenerated += messages.Add;
            tester.ResultReady += r => result = r;

            tester.StartTest();

            Assert.NotNull(result);
            Assert.Equal("Hamiltonian Path", result.ProblemName);
            Assert.True(result.IsVertexBased);
            Assert.Equal("Number of Vertices", result.BaseMetricDescription);
            Assert.Equal(Enumerable.Range(2, result.ResultCases.Count), result.ResultCases.Select(c => c.GraphBaseMetric));
            Assert.All(result.ResultCases, c => Assert.Equal(new[] { 0, 0.5, 1 }, c.Subcases.Select(s => s.GraphSaturation)));
            // Every case but the last reaches the acceptance percentage.
            Assert.All(result.ResultCases.Take(result.ResultCases.Count - 1), c => Assert.All(c.Subcases, s => Assert.Equal(100, s.SuccessPercentage)));
            // The run stops with the first case in which some subcase fell short, and reports that
            // case as not accepted.
            Assert.Contains(result.ResultCases.Last().Subcases, s => s.SuccessPercentage < 100);
            // Each case yields four messages; the second-to-last holds the last subcase's
            // percentages.
            Assert.Equal(result.ResultCases.Count * 4, messages.Count);
            ResultSubcaseDescriptor lastSubcase = result.ResultCases.Last().Subcases.Last();
            Assert.Contains(string.Format("{0}% success, {1}% failure, {2}% over time", lastSubcase.SuccessPercentage,
                lastSubcase.FailurePercentage, lastSubcase.OverTimePercentage), messages[messages.Count - 2]);
            Assert.Contains("not accepted", messages.Last());
        }

        /// <summary>
        /// Generates the program's graphs and stops the tester while it makes the second one.
        /// </summary>
        private class StoppingGeneratorFactory : IGraphGeneratorFactory, IGraphGenerator
        {
            /// <summary>
            /// Must be set before StartTest, because the second Generate call stops the tester.
            /// </summary>
            public SolverTester Tester;
            private int graphs;

            public IGraphGenerator GetGraphGenerator(Type solverType) => this;

            public GrapherDevelopersLibrary.GraphItems.IGraph Generate(int baseData, double saturation)
            {
                // The count is kept across calls; the second call stops the tester and still
                // returns a graph.
                if (++graphs == 2)
                    Tester.StopTest();
                return new GraphGeneratorFactory().GetGraphGenerator(typeof(IShortestPathSolver)).Generate(baseData, saturation);
            }
        }

        [Fact]
        public void StopTestEndsARunWithoutAResultOrAFinishedSubcase()
        {
            var generators = new StoppingGeneratorFactory();
            var tester = new SolverTester(typeof(DijkstraSortestPathSolver), typeof(IShortestPathSolver), new SolverFactory(), generators, new TimerFactory(), new TestSettingsData(3, 10, 5, 11));
            generators.Tester = tester;
            bool resultReady = false;
            var messages = new List<string>();
            tester.ResultReady += r => resultReady = true;
            tester.MessageGenerated += messages.Add;

            tester.StartTest();

            // A stop during generation suppresses both the result and every progress message.
            Assert.False(resultReady);
            Assert.Empty(messages);
        }

        [Fact]
        public void MeasureSatuGivesAPositiveValueAndRaisesSatuChanged()
        {
            var measurer = new SatuMeasurer();
            double reported = double.NaN;
            measurer.SatuChanged += s => reported = s;

            measurer.MeasureSatu();

            Assert.True(measurer.Satu > 0);
            // SatuChanged carries the newly measured value.
            Assert.Equal(measurer.Satu, reported);
        }

        [Fact]
        public void DllManagerFindsCopiesAndDeletesSolverDlls()
        {
            var dllManager = new DllManager();
            string solversDll = typeof(SolverFactory).Assembly.Location;

            // The Solvers assembly holds the 11 built-in solvers used in LibraryTests, one of them
            // a max-flow solver.
            Assert.Equal(11, dllManager.GetImplementingClasses(typeof(IGraphSolver), solversDll).Count());
            Assert.Single(dllManager.GetImplementingClasses(typeof(IMaxFlowSolver), solversDll));

            string copy = Path.Combine(Path.GetTempPath(), "CopiedSolvers.dll");
            File.Copy(solversDll, copy, true);
            // The copy lands in ImportedFolderPath under its own file name; deleting an empty name
            // must not throw.
            dllManager.CopyDllToImportedFolder(copy);
            string imported = Path.Combine(DllManager.ImportedFolderPath, "CopiedSolvers.dll");
            Assert.True(File.Exists(imported));

            dllManager.DeleteDll("CopiedSolvers.dll");
            dllManager.DeleteDll("");
            Assert.False(File.Exists(imported));
        }
    }
}

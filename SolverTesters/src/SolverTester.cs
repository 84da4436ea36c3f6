/*
 * Runs a whole test on the caller's thread. StartTest runs cases of rising base metric, each case
 * runs its subcases, and each subcase generates graphs and solves each one through SolveOnce.
 * SolveOnce races the solver's events against a timer. StopTest, called from another thread, uses
 * isStopped, currentSolver and currentSolveEnded to end both that wait and the loops above it. A
 * stopped run raises no ResultReady; a finished run raises it once, with every case including the
 * first rejected one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DTO;
using GraphGenerators.Abstractions;
using GrapherDevelopersLibrary.GraphItems;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers;
using Solvers.Tools;
using SolverTesters.Abstractions;

namespace SolverTesters
{
    /// <summary>
    /// Tests one solver on generated graphs. A test case has one base metric and a subcase for
    /// each saturation, spread evenly from 0 to 1; a subcase solves a number of generated graphs.
    /// The base metric grows by one per case while a case's success percentage reaches the
    /// acceptance percentage.
    /// </summary>
    public class SolverTester : ISolverTester
    {
        /// <summary>
        /// Stored as an int so that Interlocked can set it. None means no end has been reported
        /// yet, and it is what a stopped solve returns.
        /// </summary>
        private enum SolveOutcome { None, Success, Failure, OverTime }

        private readonly Type solverInstanceType;
        private readonly Type solverType;
        private readonly ISolverFactory solverFactory;
        private readonly IGraphGeneratorFactory graphGeneratorFactory;
        private readonly TimerFactory timerFactory;
        private readonly TestSettingsData testSettingsData;

        /// <summary>
        /// Written by StopTest on another thread and read by every loop, hence volatile.
        /// </summary>
        private volatile bool isStopped;
        /// <summary>
        /// Set for the length of each SolveOnce so that StopTest can reach the running solver and
        /// release the wait.
        /// </summary>
        private IGraphSolver currentSolver;
        private ManualResetEventSlim currentSolveEnded;

        public event Action<string> MessageGenerated;
        public event Action<SolverTestResult> ResultReady;

        public SolverTester(Type solverInstanceType, Type solverType, ISolverFactory solverFactory,
            IGraphGeneratorFactory graphGeneratorFactory, TimerFactory timerFactory, TestSettingsData testSettingsData)
        {
            this.solverInstanceType = solverInstanceType;
            this.solverType = solverType;
            this.solverFactory = solverFactory;
            this.graphGeneratorFactory = graphGeneratorFactory;
            this.timerFactory = timerFactory;
            this.testSettingsData = testSettingsData;
        }

        public void StartTest()
        {
            isStopped = false;
            IGraphGenerator graphGenerator = graphGeneratorFactory.GetGraphGenerator(solverType);
            var resultCases = new List<ResultCaseDescriptor>();
            int baseMetric = GetSmallestBaseMetric(solverType);
            bool isAccepted = true;
            while (isAccepted && !isStopped)
            {
                ResultCaseDescriptor resultCase = RunTestCase(graphGenerator, baseMetric);
                // A stop in the middle of a case discards everything gathered so far.
                if (isStopped)
                {
                    return;
                }
                // The case that ends the run is kept as well. With acceptance 75 and cases at 90%,
                // 80% and 60%, the result holds all three, and the run stops after the third.
                resultCases.Add(resultCase);
                int successPercentage = GetCaseSuccessPercentage(resultCase);
                isAccepted = successPercentage >= testSettingsData.AcceptancePercentage;
                MessageGenerated?.Invoke(string.Format("Case with base metric {0} finished: {1}% success, {2} (acceptance {3}%).",
                    baseMetric, successPercentage, isAccepted ? "accepted" : "not accepted", testSettingsData.AcceptancePercentage));
                baseMetric++;
            }
            if (isStopped)
            {
                return;
            }

            // A fresh solver instance is created only to read its Name.
            string solverName = solverFactory.CreateSolver(solverInstanceType).Name;
            var result = new SolverTestResult(resultCases, SolverTranslator.IsSolverVertexBased(solverType),
                SolverTranslator.GetSolverVariant(solverType).Tostring(), solverName,
                SolverTranslator.GetBaseMetricDescription(solverType))
            {
                SolvingTimeLimit = testSettingsData.SolvingTimeLimit
            };
            ResultReady?.Invoke(result);
        }

        public void StopTest()
        {
            // The flag is set first so the loops see it once the wait is released. Set wakes
            // SolveOnce even though no outcome was recorded.
            isStopped = true;
            currentSolver?.StopSolvingProcess();
            currentSolveEnded?.Set();
        }

        /// <summary>
        /// The smallest base metric whose generated graphs have a solution: a Hamiltonian cycle
        /// needs three vertices, a Hamiltonian path two, an Eulerian graph one edge; the grid
        /// generator needs two path edges for its weights.
        /// </summary>
        private static int GetSmallestBaseMetric(Type solverType)
        {
            if (solverType == typeof(IHamiltonianCycleSolver) || solverType == typeof(IHamiltonianDirectedCycleSolver))
                return 3;
            if (solverType == typeof(IEulerianPathSolver) || solverType == typeof(IEulerianDirectedPathSolver)
                || solverType == typeof(IEulerianCycleSolver) || solverType == typeof(IEulerianDirectedCycleSolver))
                return 1;
            return 2;
        }

        private static int GetCaseSuccessPercentage(ResultCaseDescriptor resultCase)
        {
            // A test-weighted average, truncated. Ten tests at 80% and ten at 65% give (800 + 650)
            // / 20 = 72. A case with no subcases scores 0.
            int tests = resultCase.Subcases.Sum(s => s.NumberOfTests);
            int successes = resultCase.Subcases.Sum(s => s.SuccessPercentage * s.NumberOfTests);
            return tests == 0 ? 0 : successes / tests;
        }

        private ResultCaseDescriptor RunTestCase(IGraphGenerator graphGenerator, int baseMetric)
        {
            int numberOfSubcases = testSettingsData.NumberOfSubcasesPerTestCase;
            var subcases = new List<ResultSubcaseDescriptor>();
            for (int i = 0; i < numberOfSubcases && !isStopped; i++)
            {
                // Spreads saturations evenly, including both ends: 11 subcases give 0, 0.1, …, 1.
                // A single subcase uses 0, which also avoids dividing by zero.
                double saturation = numberOfSubcases == 1 ? 0 : (double)i / (numberOfSubcases - 1);
                ResultSubcaseDescriptor subcase = RunSubcase(graphGenerator, baseMetric, saturation);
                // A stopped subcase did not finish.
                if (isStopped)
                    break;
                subcases.Add(subcase);
                MessageGenerated?.Invoke(string.Format("Subcase with base metric {0} and saturation {1:0.##} finished: {2}% success, {3}% failure, {4}% over time.",
                    baseMetric, saturation, subcase.SuccessPercentage, subcase.FailurePercentage, subcase.OverTimePercentage));
            }
            return new ResultCaseDescriptor(subcases.ToArray(), baseMetric);
        }

        private ResultSubcaseDescriptor RunSubcase(IGraphGenerator graphGenerator, int baseMetric, double saturation)
        {
            int numberOfTests = testSettingsData.NumberOfTestsPerSubcase;
            int successes = 0, failures = 0, vertices = 0, edges = 0;
            for (int i = 0; i < numberOfTests && !isStopped; i++)
            {
                IGraph graph = graphGenerator.Generate(baseMetric, saturation);
                vertices += graph.VertexCount;
                edges += graph.EdgeCount;
                SolveOutcome outcome = SolveOnce(graph);
                // OverTime and None count as neither a success nor a failure.
                if (outcome == SolveOutcome.Success)
                    successes++;
                else if (outcome == SolveOutcome.Failure)
                    failures++;
            }
            // Percentages and averages are truncated, so 7 successes out of 9 give 77. Each
            // average divides by the planned number of tests.
            return new ResultSubcaseDescriptor(baseMetric, saturation, successes * 100 / numberOfTests,
                failures * 100 / numberOfTests, numberOfTests, vertices / numberOfTests, edges / numberOfTests);
        }

        /// <summary>
        /// Solves on a thread of its own, so that a solver which does not stop when it is over
        /// time can not hang the test.
        /// </summary>
        private SolveOutcome SolveOnce(IGraph graph)
        {
            int outcome = (int)SolveOutcome.None;
            var solveEnded = new ManualResetEventSlim(false);
            void End(SolveOutcome o)
            {
                // Only the first report wins. If the timer reports OverTime and the solver
                // finishes later, the later Success is ignored and the event is set only once.
                if (Interlocked.CompareExchange(ref outcome, (int)o, (int)SolveOutcome.None) == (int)SolveOutcome.None)
                    solveEnded.Set();
            }

            IGraphSolver solver = solverFactory.CreateSolver(solverInstanceType);
            solver.FinishedSolving += g => End(SolveOutcome.Success);
            solver.NoSolutionFound += () => End(SolveOutcome.Failure);
            // Published before the thread starts, so a StopTest arriving from here on can stop
            // this solver and release the wait.
            currentSolver = solver;
            currentSolveEnded = solveEnded;

            // A background thread, so a solver still running after its test does not keep the
            // process alive.
            var solverThread = new Thread(() =>
            {
                try
                {
                    solver.Solve(graph);
                }
                catch
                {
                    // Any exception the solver throws is reported as a failure.
                    End(SolveOutcome.Failure);
                }
            }) { IsBackground = true };

            using (var timer = timerFactory.CreateTimer(testSettingsData.SolvingTimeLimit))
            {
                timer.Elapsed += (o, e) => End(SolveOutcome.OverTime);
                // The timer starts before the solver thread, so the limit covers the solver's
                // whole run.
                timer.Start();
                solverThread.Start();
                // Skips the wait when a stop has already come. A stop arriving after this check
                // still releases the wait through currentSolveEnded.
                if (!isStopped)
                    solveEnded.Wait();
                timer.Stop();
            }

            // The solver is asked to stop only when it was cut off. Its thread is not joined.
            if (outcome == (int)SolveOutcome.OverTime || isStopped)
                solver.StopSolvingProcess();
            currentSolver = null;
            return (SolveOutcome)outcome;
        }
    }
}

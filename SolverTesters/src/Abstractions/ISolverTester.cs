using System;
using DTO;

namespace SolverTesters.Abstractions
{
    public interface ISolverTester
    {
        event Action<string> MessageGenerated;
        event Action<SolverTestResult> ResultReady;

        /// <summary>
        /// Runs the whole test on the calling thread; ResultReady ends it unless StopTest was
        /// called.
        /// </summary>
        void StartTest();
        void StopTest();
    }
}

using System.Timers;
using SolverTesters.Satu;

namespace SolverTesters
{
    /// <summary>
    /// Makes the timers that limit one solve to a number of SATU of this computer.
    /// </summary>
    public class TimerFactory
    {
        /// <summary>
        /// A one-shot timer that elapses after numberOfSatu times the measured SATU.
        /// </summary>
        public Timer CreateTimer(int numberOfSatu)
            => new Timer(numberOfSatu * SatuMeasurer.CurrentSatu) { AutoReset = false };
    }
}

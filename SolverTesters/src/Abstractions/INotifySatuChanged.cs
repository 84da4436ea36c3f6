/*
 * Declares a single event, SatuChanged, which carries a double.
 */
using System;

namespace SolverTesters.Abstractions
{
    public interface INotifySatuChanged
    {
        event Action<double> SatuChanged;
    }
}

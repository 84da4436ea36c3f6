namespace SolverTesters.Abstractions
{
    public interface ISatuMeasurer : INotifySatuChanged
    {
        /// <summary>
        /// This computer's SATU in milliseconds; NaN until measured.
        /// </summary>
        double Satu { get; }
        void MeasureSatu();
    }
}

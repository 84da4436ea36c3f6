/*
 * Declares export of a SolverTestResult to a file path and import back from one.
 */
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface ISolverTestResultManager
    {
        void ExportSolverTestResult(SolverTestResult result, string filePath);
        SolverTestResult ImportSolverTestResult(string filePath);
    }
}

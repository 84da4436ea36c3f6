/*
 * Writes a solver test result to a file and reads it back, using a text layout of one value per
 * line that passes as a whole through AlriTra.Encoder before writing and after reading. The layout
 * is five header lines and a *Results* marker. Each result case follows as *RC*, its base metric,
 * one *RSC* block of six values per subcase, and *EndRC*, and *** closes the list. Export and
 * import must keep this order in step.
 */
using DTO;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UserInterfaces.Abstractions;

namespace UserInterfaces.Utilities
{
    public class SolverTestResultManager : ISolverTestResultManager
    {
        public void ExportSolverTestResult(SolverTestResult result, string filePath)
        {
            List<string> lines = new List<string>();

            lines.Add(result.ProblemName);
            lines.Add(result.SolverName);
            lines.Add(result.BaseMetricDescription);
            lines.Add(result.SolvingTimeLimit.ToString());
            // The vertex-based flag is stored as "t" or "f"; import treats anything other than "t"
            // as false.
            lines.Add(result.IsVertexBased ? "t" : "f");
            lines.Add("*Results*");
            result.ResultCases.ForEach(rc =>
            {
                lines.Add("*RC*");
                lines.Add(rc.GraphBaseMetric.ToString());
                rc.Subcases.ToList().ForEach(rsc =>
                {
                    lines.Add("*RSC*");
                    // Saturation is written with the invariant culture, so the decimal separator
                    // does not depend on the machine; import parses it the same way.
                    lines.Add(rsc.GraphSaturation.ToString(CultureInfo.InvariantCulture));
                    lines.Add(rsc.NumberOfVertices.ToString());
                    lines.Add(rsc.NumberOfEdges.ToString());
                    lines.Add(rsc.NumberOfTests.ToString());
                    lines.Add(rsc.SuccessPercentage.ToString());
                    lines.Add(rsc.FailurePercentage.ToString());
                });
                lines.Add("*EndRC*");
            });
            lines.Add("***");

            string encodedText = AlriTra.Encoder.EncodeText(lines.ToArray());

            using (StreamWriter writer = new StreamWriter(filePath))
            {
                // Import reads only the first line, so the encoded text must not contain a line
                // break.
                writer.WriteLine(encodedText);
            }           
        }

        public SolverTestResult ImportSolverTestResult(string filePath)
        {
            string[] decodedLines;

            using (StreamReader reader = new StreamReader(filePath))
            {
                string encodedText = reader.ReadLine();
                decodedLines = AlriTra.Encoder.DecodeText(encodedText);
            }

            int i = 0;
            string problemName = decodedLines[i++];
            string solverName = decodedLines[i++];
            string baseMetricDescription = decodedLines[i++];
            int solvingTimeLimit = int.Parse(decodedLines[i++]);

            bool isVertexBased = decodedLines[i++] == "t";

            SolverTestResult importedResult = new SolverTestResult(new List<ResultCaseDescriptor>(), 
                isVertexBased, problemName, solverName, baseMetricDescription)
            { SolvingTimeLimit = solvingTimeLimit};

            List<ResultSubcaseDescriptor> subcases = null;
            int baseMetric = 0;

            // Example trace after the header: the default case skips *Results*, and *RC* followed
            // by 5 opens a case with metric 5. *RSC* then reads six values into it, *EndRC* adds
            // the case, and *** ends the loop. An *RSC* or *EndRC* before any *RC* finds subcases
            // null, and a missing *** runs the index past the array.
            while (true)
            {
                string endCheck = decodedLines[i];

                switch (endCheck)
                {
                    case "*EndRC*":
                        importedResult.ResultCases.Add(new ResultCaseDescriptor(subcases.ToArray(), baseMetric));
                        i++;
                        continue;
                    case "*RC*":
                        subcases = new List<ResultSubcaseDescriptor>();
                        i++;
                        baseMetric = int.Parse(decodedLines[i++]);
                        continue;
                    case "*RSC*":
                        i++;
                        double saturation = double.Parse(decodedLines[i++], CultureInfo.InvariantCulture);
                        int vertexNumber = int.Parse(decodedLines[i++]);
                        int edgeNumber = int.Parse(decodedLines[i++]);
                        int testNumber = int.Parse(decodedLines[i++]);
                        int successPercentage = int.Parse(decodedLines[i++]);
                        int failurePercentage = int.Parse(decodedLines[i++]);
                        // The file stores vertices, edges, tests, success and failure in that
                        // order, which differs from the constructor's parameter order; match them
                        // by name when editing.
                        subcases.Add(new ResultSubcaseDescriptor(baseMetric, saturation, successPercentage,
                            failurePercentage, testNumber, vertexNumber, edgeNumber));
                        continue;
                    default:
                        i++;
                        break;
                }

                // Reached only from the default case, since the other cases continue the loop; the
                // *** terminator therefore relies on the default branch.
                if (endCheck == "***")
                {
                    break;
                }
            }
            return importedResult;
        }
    }
}

/*
 * Declares the holder of designer, test and result settings. Each group can be read whole as a
 * data object, reset, or edited property by property, and the three inherited events carry the
 * matching data types. It also lets callers mark, unmark, list and clear assembly file names for
 * deletion.
 */
using DTO;
using System.Drawing;

namespace UserInterfaces.Abstractions
{
    public interface ISettingsManager : INotifyDesignerSettingsChanged, INotifyTestSettingsChanged, INotifyResultSettingsChanged
    {
        /// <summary>
        /// The three returned types match those carried by DesignerSettingsChanged,
        /// TestSettingsChanged and ResultSettingsChanged, one per settings group.
        /// </summary>
        DesignerSettingsData GetCurrentDesignerSettingsData();
        TestSettingsData GetCurrentTestSettingsData();
        ResultSettingsData GetCurrentResultSettingsData();

        void ResetDesignerSettingsData();
        void ResetTestSettingsData();
        void ResetResultSettingsData();

        // Designer Settings:
        Color VertexBorderColor { get; set; }
        Color VertexFillColor { get; set; }
        Color VertexHighLightedFillColor { get; set; }
        Color VertexLabelColor { get; set; }
        Color EdgeColor { get; set; }
        Color EdgeHighlightedColor { get; set; }
        int MarkerSize { get; set; }
        int EdgeLineWidth { get; set; }
        int EdgeHighlightedLineWidth { get; set; }
        int SelfEdgeDiameter { get; set; }
        int LineHitTolerance { get; set; }

        // Test Settings:
        int SolvingTimeLimit { get; set; }
        int AcceptancePercentage { get; set; }
        int NumberOfTestsPerSubcase { get; set; }
        int NumberOfSubcasesPerTestCase { get; set; }

        // Result Settings:
        Color Color000Percent { get; set; }
        Color Color010Percent { get; set; }
        Color Color020Percent { get; set; }
        Color Color030Percent { get; set; }
        Color Color040Percent { get; set; }
        Color Color050Percent { get; set; }
        Color Color060Percent { get; set; }
        Color Color070Percent { get; set; }
        Color Color080Percent { get; set; }
        Color Color090Percent { get; set; }
        Color Color100Percent { get; set; }

        // Files:
        void MarkAssemblyForDelete(string fileName);
        void UnmarkAssemblyForDelete(string fileName);
        string[] GetAssembliesMarkedForDelete();

        // Deleting:
        string[] ClearAssembliesMarkedForDelete();
    }
}

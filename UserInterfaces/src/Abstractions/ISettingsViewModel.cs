using DTO;
using GrapherDevelopersLibrary.GraphItems;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Input;

namespace UserInterfaces.Abstractions
{
    /// <summary>
    /// Declares the settings window's view model. Its designer, test and result properties match
    /// those of ISettingsManager one for one by name and type. Its three reset commands stand
    /// beside that manager's three reset methods, and it raises the same three settings events plus
    /// PropertyChanged for data binding.
    /// </summary>
    public interface ISettingsViewModel : INotifyDesignerSettingsChanged, INotifyTestSettingsChanged, INotifyResultSettingsChanged, INotifyPropertyChanged
    {

        // Designer Settings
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

        // Commmands
        ICommand ResetDesignerSettingsCommand { get; }
        ICommand ResetTestSettingsCommand { get; }
        ICommand ResetResultSettingsCommand { get; }

        /// <summary>
        /// Vertices, Edges, VertexSelected and EdgeSelected repeat the names and types found on
        /// IGrapherTabPageViewModel.
        /// </summary>
        ObservableCollection<IVertex> Vertices { get; set; }
        ObservableCollection<IEdge> Edges { get; set; }
        IVertex VertexSelected { get; set; }
        IEdge EdgeSelected { get; set; }
    }
}

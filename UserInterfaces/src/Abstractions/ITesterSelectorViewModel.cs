/*
 * Declares a view model for picking a problem-solver definition and test parameters.
 * TesterAttributesSelected hands out a GraphProblemSolverDefinition and a TestSettingsData, the
 * two arguments that IObjectFactory.GetSolverTester and GetSolverTesterViewModel take.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DTO;

namespace UserInterfaces.Abstractions
{
    public interface ITesterSelectorViewModel : INotifyPropertyChanged
    {
        ObservableCollection<GraphProblemSolverDefinition> ProblemSolvers { get; set; }
        GraphProblemSolverDefinition ProblemSolverSelected { get; set; }
        int TimeLimit { get; set; }
        int AcceptancePercentage { get; set; }
        int NumberOfTestsPerSubcase { get; set; }
        int NumberOfSubcasesPerTestCase { get; set; }

        ICommand SelectTesterCommand { get; }
        event Action<GraphProblemSolverDefinition, TestSettingsData> TesterAttributesSelected; 
    }
}

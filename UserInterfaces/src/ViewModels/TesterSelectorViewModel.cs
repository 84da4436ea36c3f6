/*
 * Builds one problem-solver definition per solver type and loads the current test settings as
 * start values. SelectTesterCommand packs the four values into a new TestSettingsData and raises
 * TesterAttributesSelected with the selected solver. This class stores nothing itself; what
 * happens with the choice is up to the event's listener.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DTO;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers;
using UserInterfaces.Abstractions;
using UserInterfaces.Utilities;

namespace UserInterfaces.ViewModels
{
    /// <summary>
    /// View model of the tester selector: the solvers to choose from and the test settings.
    /// </summary>
    public class TesterSelectorViewModel : ViewModelBase, ITesterSelectorViewModel
    {
        private ObservableCollection<GraphProblemSolverDefinition> problemSolvers;
        private GraphProblemSolverDefinition problemSolverSelected;
        private int timeLimit;
        private int acceptancePercentage;
        private int numberOfTestsPerSubcase;
        private int numberOfSubcasesPerTestCase;
        private ICommand selectTesterCommand;

        /// <summary>
        /// Raised only by SelectTesterCommand, and always with a non-null solver, because the
        /// command is disabled while none is selected.
        /// </summary>
        public event Action<GraphProblemSolverDefinition, TestSettingsData> TesterAttributesSelected;

        /// <summary>
        /// Offers every solver of the library.
        /// </summary>
        public TesterSelectorViewModel(IObjectFactory objectFactory, ISolverFactory solverFactory)
            : this(objectFactory, solverFactory, objectFactory.GetDllManager().GetLibraryClasses(typeof(IGraphSolver), objectFactory.GetSettingsManager().GetAssembliesMarkedForDelete()))
        {
        }

        /// <summary>
        /// solverInstanceTypes is enumerated once here; ProblemSolverSelected is left null, so the
        /// command stays disabled until the user picks a solver.
        /// </summary>
        public TesterSelectorViewModel(IObjectFactory objectFactory, ISolverFactory solverFactory, IEnumerable<Type> solverInstanceTypes)
            : base(objectFactory)
        {
            var problemSolverDefinitionFactory = ProblemSolverDefinitionFactory.GetInstance(objectFactory, solverFactory);
            ProblemSolvers = new ObservableCollection<GraphProblemSolverDefinition>(
                solverInstanceTypes.Select(t => problemSolverDefinitionFactory.CreateGraphProblemSolverDefinition(t)));

            // The values are copied into this view model's properties, so edits here do not change
            // the stored settings.
            TestSettingsData testSettingsData = objectFactory.GetSettingsManager().GetCurrentTestSettingsData();
            TimeLimit = testSettingsData.SolvingTimeLimit;
            AcceptancePercentage = testSettingsData.AcceptancePercentage;
            NumberOfTestsPerSubcase = testSettingsData.NumberOfTestsPerSubcase;
            NumberOfSubcasesPerTestCase = testSettingsData.NumberOfSubcasesPerTestCase;
        }

        public ObservableCollection<GraphProblemSolverDefinition> ProblemSolvers
        {
            get => problemSolvers;
            set { if (problemSolvers != value) { problemSolvers = value; OnPropertyChanged(nameof(ProblemSolvers)); } }
        }

        public GraphProblemSolverDefinition ProblemSolverSelected
        {
            get => problemSolverSelected;
            set { if (problemSolverSelected != value) { problemSolverSelected = value; OnPropertyChanged(nameof(ProblemSolverSelected)); } }
        }

        public int TimeLimit
        {
            get => timeLimit;
            set { if (timeLimit != value) { timeLimit = value; OnPropertyChanged(nameof(TimeLimit)); } }
        }

        public int AcceptancePercentage
        {
            get => acceptancePercentage;
            set { if (acceptancePercentage != value) { acceptancePercentage = value; OnPropertyChanged(nameof(AcceptancePercentage)); } }
        }

        public int NumberOfTestsPerSubcase
        {
            get => numberOfTestsPerSubcase;
            set { if (numberOfTestsPerSubcase != value) { numberOfTestsPerSubcase = value; OnPropertyChanged(nameof(NumberOfTestsPerSubcase)); } }
        }

        public int NumberOfSubcasesPerTestCase
        {
            get => numberOfSubcasesPerTestCase;
            set { if (numberOfSubcasesPerTestCase != value) { numberOfSubcasesPerTestCase = value; OnPropertyChanged(nameof(NumberOfSubcasesPerTestCase)); } }
        }

        public ICommand SelectTesterCommand =>
            selectTesterCommand ?? (selectTesterCommand = new RelayCommand(ExecuteAndHandle(o =>
            {
                // A new object is built from the current property values on every execution.
                var testSettingsData = new TestSettingsData(TimeLimit, AcceptancePercentage, NumberOfTestsPerSubcase, NumberOfSubcasesPerTestCase);
                // With no listener attached, the command does nothing.
                TesterAttributesSelected?.Invoke(ProblemSolverSelected, testSettingsData);
            }), o => ProblemSolverSelected != null));
    }
}

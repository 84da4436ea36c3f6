/*
 * Declares one factory for the user-interface layer's view models, managers and services. Its
 * products feed each other. GetProgressManagerViewModel takes an IUserCommunicator of the kind
 * GetUserCommunicator returns. GetSolverTester and GetSolverTesterViewModel take a
 * GraphProblemSolverDefinition and a TestSettingsData, the same pair that
 * ITesterSelectorViewModel.TesterAttributesSelected raises.
 */
using DTO;
using Tools.Abstractions;
using UserInterfaces.UserCommunication;
using GrapherDevelopersLibrary.GraphItems;
using System.Collections.Generic;
using SolverTesters.Abstractions;
using Solvers.Tools;
using System;

namespace UserInterfaces.Abstractions
{
    public interface IObjectFactory
    {
        /// <summary>
        /// lastName defaults to null and may be omitted.
        /// </summary>
        INameProvider GetNameProvider(bool isForVertex, string lastName = null);
        IUserCommunicator GetUserCommunicator();
        /// <summary>
        /// filePath defaults to null, so a tab view model can be requested without naming a file.
        /// </summary>
        IGrapherTabPageViewModel GetGrapherTabPageViewModel(string filePath = null);
        ISolverViewModel GetSolverViewModel(IGraph graph, SolverVariant solverVariant);
        IWindowManager GetWindowManager();
        IProgressManagerViewModel GetProgressManagerViewModel(IUserCommunicator userCommunicator);
        ITestResulterTabPageViewModel GetTestResulterTabPageViewModel(SolverTestResult result);
        /// <summary>
        /// solverInstanceTypes defaults to null and may be omitted.
        /// </summary>
        ITesterSelectorViewModel GetTesterSelectorViewModel(IEnumerable<Type> solverInstanceTypes = null);
        IInputReaderViewModel<int> GetIntegerInputReaderViewModel(string title, string message, int defaultValue);
        ISolverTester GetSolverTester(GraphProblemSolverDefinition problemSolverDefinition, TestSettingsData testSettingsData);
        ISolverTesterViewModel GetSolverTesterViewModel(GraphProblemSolverDefinition problemSolverDefinition, TestSettingsData testSettingsData);
        ISatuMeasurer GetSatuMeasurer();
        IGraphStateManager GetGraphStateManager();
        ISolverTestResultManager GetSolverTestResultManager();
        ISettingsViewModel GetSettingsViewModel();
        ISettingsManager GetSettingsManager();
        IDllManager GetDllManager();
        IHelpViewModel GetHelpViewModel(string htmlFileName);

        ILogger GetLogger(); 
    }
}

/*
 * Builds the view models, windows, helpers and services of the user interface, passing itself into
 * the objects that need to create further objects, so a whole session is wired through one
 * factory. The user communicator, window manager, ISatuMeasurer, settings manager and DLL manager
 * are created on first request and then reused by this factory instance. Every other getter
 * returns a new object on each call, and the logger comes from Logger.GetInstance.
 */
using System;
using System.Collections.Generic;
using Solvers;
using Solvers.Tools;
using Tools;
using Tools.Abstractions;
using UserInterfaces.Abstractions;
using UserInterfaces.UserCommunication;
using UserInterfaces.ViewModels;
using GraphGenerators.Abstractions;
using SolverTesters;
using SolverTesters.Satu;
using SolverTesters.Abstractions;
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using UserInterfaces.Utilities;

namespace UserInterfaces.BootStrapper
{
    public class ObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Lazily filled caches: each stays null until its getter is first called, then holds the
        /// one instance this factory hands out from then on.
        /// </summary>
        private IUserCommunicator userCommunicator;
        private IWindowManager windowManager;
        private ISatuMeasurer satuMeasurer;
        private ISettingsManager settingsManager;
        private IDllManager dllManager;

        #region methods
        /// <summary>
        /// Vertex providers use the prefix "V" and edge providers "E". Passing the last name
        /// already handed out lets the new provider continue from that name instead of starting
        /// over.
        /// </summary>
        public INameProvider GetNameProvider(bool isForVertex, string lastName = null)
        {
            string prefix = isForVertex ? "V" : "E";
            NameProvider nameProvider = new NameProvider("abcdefghijklmnopqrstuvwxyz", prefix, false);
            if (lastName != null)
            {
                nameProvider.SetLatestName(lastName);
            }
            return nameProvider;
        }

        public IUserCommunicator GetUserCommunicator()
        {
            if (userCommunicator == null)
            {
                // The communicator receives this factory, so its input dialogs get their view
                // models from the same place.
                userCommunicator = new UserCommunicator(this);
            }
            return userCommunicator;
        }

        public IGrapherTabPageViewModel GetGrapherTabPageViewModel(string filePath = null)
        {
            return new GrapherTabPageViewModel(this, filePath);
        }

        public ISolverViewModel GetSolverViewModel(IGraph graph, SolverVariant solverVariant)
        {
            return new SolverViewModel(graph, solverVariant, this, new SolverFactory());
        }

        /// <summary>
        /// Uses the communicator passed in rather than the cached one, so the caller decides which
        /// communicator the progress view model talks to.
        /// </summary>
        public IProgressManagerViewModel GetProgressManagerViewModel(IUserCommunicator userCommunicator)
        {
            return new ProgressManagerViewModel(Properties.Resources.SolvingInProgressText, 
                Properties.Resources.PleaseWaitSolvingInprogressText, userCommunicator);
        }

        public ITestResulterTabPageViewModel GetTestResulterTabPageViewModel(SolverTestResult result)
        {
            return new TestResulterTabPageViewModel(result);
        }

        public ITesterSelectorViewModel GetTesterSelectorViewModel(IEnumerable<Type> solverInstanceTypes = null)
        {
            SolverFactory solverFactory = new SolverFactory();
            // A null list selects the constructor without solver types; any list, even an empty
            // one, is passed on.
            if (solverInstanceTypes == null)
            {
                return new TesterSelectorViewModel(this, solverFactory);
            }
            return new TesterSelectorViewModel(this, solverFactory, solverInstanceTypes);
        }

        public IInputReaderViewModel<int> GetIntegerInputReaderViewModel(string title, string message, int defaultValue)
        {
            return new InputReaderViewModel<int>(title, message, defaultValue, this);
        }

        public IWindowManager GetWindowManager()
        {
            if (windowManager == null)
            {
                windowManager = new WindowManager();
            }
            return windowManager;
        }

        public ISolverTester GetSolverTester(GraphProblemSolverDefinition problemSolverDefinition, TestSettingsData testSettingsData)
        {
            // The tester receives the definition's instance type and solver type, plus its own new
            // solver, graph generator and timer factories on every call.
            return new SolverTester(problemSolverDefinition.SolverInstanceType, problemSolverDefinition.SolverType, new SolverFactory(), 
                new GraphGeneratorFactory(), new TimerFactory(), testSettingsData);
        }

        public ISolverTesterViewModel GetSolverTesterViewModel(GraphProblemSolverDefinition problemSolverDefinition, TestSettingsData testSettingsData)
        {
            return new SolverTesterViewModel(this, problemSolverDefinition, testSettingsData);          
        }

        public ISatuMeasurer GetSatuMeasurer()
        {
            if (satuMeasurer == null)
            {
                satuMeasurer = new SatuMeasurer();
            }
            return satuMeasurer;
        }

        public IGraphStateManager GetGraphStateManager()
        {
            // Unlike the cached services, a new manager is created on every call.
            return new GraphStateManager(this);
        }

        public ISolverTestResultManager GetSolverTestResultManager()
        {
            return new SolverTestResultManager();
        }

        public ISettingsViewModel GetSettingsViewModel()
        {
            return new SettingsViewModel(this);
        }

        public ISettingsManager GetSettingsManager()
        {
            if (settingsManager == null)
            {
                settingsManager = new SettingsManager();
            }
            return settingsManager;
        }

        public IDllManager GetDllManager()
        {
            if (dllManager == null)
            {
                dllManager = new DllManager();
            }
            return dllManager;
        }

        public IHelpViewModel GetHelpViewModel(string htmlFileName)
        {
            return new HelpViewModel(htmlFileName);
        }

        public ILogger GetLogger()
        {
            return Logger.GetInstance();
        }
        #endregion
    }
}

/*
 * Turns a solver type into a GraphSolverDefinition, reading the display name from a created solver
 * when none is given. A single shared instance keeps the solver factory in static fields.
 */
using DTO;
using System;
using Solvers;

namespace UserInterfaces.Utilities
{
    public class SolverDefinitionFactory
    {
        private static SolverDefinitionFactory instance;
        private static ISolverFactory solverFactory;

        #region constructors
        private SolverDefinitionFactory(ISolverFactory solverFactory)
        {
            SolverDefinitionFactory.solverFactory = solverFactory;
        }
        #endregion

        #region methods
        /// <summary>
        /// Only the first call's solver factory is kept; later arguments are ignored because the
        /// instance already exists.
        /// </summary>
        public static SolverDefinitionFactory GetInstance(ISolverFactory solverFactory)
        {
            if (instance == null)
            {
                instance = new SolverDefinitionFactory(solverFactory);
            }
            return instance;
        }

        public GraphSolverDefinition CreateGraphSolverDefinition(Type solverInstanceType,
            string solverName = null, string assemblyName = null)
        {
            if (string.IsNullOrEmpty(solverName))
            {
                // The solver is created outside the try, so its failures reach the caller. Only
                // reading Name falls back to "Anonym solver", for example when the type has no
                // Name property or the property returns null.
                var solver = solverFactory.CreateSolver(solverInstanceType);
                try
                {
                    solverName = solverInstanceType.GetProperty("Name").GetValue(solver).ToString();
                }
                catch (Exception)
                {
                    solverName = "Anonym solver";
                }
            }
            return new GraphSolverDefinition(solverInstanceType, solverName, assemblyName);
        }
        #endregion

    }
}

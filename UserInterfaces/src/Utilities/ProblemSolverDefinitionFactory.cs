/*
 * Builds GraphProblemSolverDefinition objects from a solver's concrete type and fills in a display
 * name read from the solver when none is given. A single shared instance keeps the object and
 * solver factories in static fields. Only the factories passed to the first GetInstance call are
 * kept, and later arguments are ignored.
 */
using System;
using System.Linq;
using UserInterfaces.Abstractions;
using Solvers;
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using GrapherDevelopersLibrary.GraphItems;
using DTO;

namespace UserInterfaces.Utilities
{
    public class ProblemSolverDefinitionFactory
    {
        private static IObjectFactory objectFactory;
        private static ProblemSolverDefinitionFactory instance;
        private static ISolverFactory solverFactory;

        private ProblemSolverDefinitionFactory(IObjectFactory objectFactory, ISolverFactory solverFactory)
        {
            ProblemSolverDefinitionFactory.objectFactory = objectFactory;
            ProblemSolverDefinitionFactory.solverFactory = solverFactory;
        }

        public static ProblemSolverDefinitionFactory GetInstance(IObjectFactory objectFactory, ISolverFactory solverFactory)
        {
            if (instance == null)
                instance = new ProblemSolverDefinitionFactory(objectFactory, solverFactory);
            return instance;
        }

        /// <summary>
        /// Without a name, a throwaway solver is created to read its public Name property. If the
        /// property is missing or its value is null, the exception lands in the catch and the name
        /// becomes Anonym solver.
        /// </summary>
        public GraphProblemSolverDefinition CreateGraphProblemSolverDefinition(Type solverInstanceType, string solverName = null)
        {
            if (string.IsNullOrEmpty(solverName))
            {
                var solver = solverFactory.CreateSolver(solverInstanceType, null);
                try
                {
                    solverName = solverInstanceType.GetProperty("Name").GetValue(solver).ToString();
                }
                catch (Exception)
                {
                    solverName = "Anonym solver";
                }
            }
            // The problem type is the first interface of the instance type that itself extends
            // IGraphSolver; First throws if there is none.
            var solverType = solverInstanceType.GetInterfaces().First(i => i.GetInterfaces().Contains(typeof(IGraphSolver)));
            return new GraphProblemSolverDefinition(solverType, solverInstanceType, solverName);
        }
    }
}

/*
 * Builds a solver from its type by reflection, first trying a constructor that takes the name and
 * then a parameterless one.
 */
using GrapherDevelopersLibrary.GraphProblemSolverDefinitions;
using Solvers.Properties;
using System;

namespace Solvers
{
	public class SolverFactory: ISolverFactory
	{
		public IGraphSolver CreateSolver(Type solverInstanceType, string name = null)
		{
			return TryToCreateWithName(solverInstanceType, name);
		}

		private IGraphSolver TryToCreateWithName(Type solverInstanceType, string name)
		{
			try
			{
				return (IGraphSolver)Activator.CreateInstance(solverInstanceType, name);
			}
			catch
			{
				// Any failure, including an exception thrown inside the named constructor, falls
				// back to the parameterless form, and a second failure becomes
				// IncorrectSolverConstructorException.
				return TryToCreateWithoutName(solverInstanceType);
			}

		}

		private IGraphSolver TryToCreateWithoutName(Type solverInstanceType)
		{
			try
			{
				return (IGraphSolver)Activator.CreateInstance(solverInstanceType);
			}
			catch
			{
				throw new IncorrectSolverConstructorException(Resources.IncorrectSolverDefinitionText);
			}
		}
	}
}

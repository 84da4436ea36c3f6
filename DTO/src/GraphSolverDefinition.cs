/*
 * Describes a solver by its instance type, its name and an optional assembly name; IsDirty starts
 * false and is the only settable member.
 */
using System;

namespace DTO {
	public class GraphSolverDefinition {

		public GraphSolverDefinition(Type solverInstanceType, string name, string assemblyName=null) {
			SolverInstanceType = solverInstanceType;
			Name = name;
			AssemblyName = assemblyName;
			IsDirty = false;
		}

		public Type SolverInstanceType { get;  }
		public string Name { get;  }

		public string AssemblyName { get;  }
		public bool IsDirty { get; set; }
	}
}

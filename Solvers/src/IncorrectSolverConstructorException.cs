/*
 * Defines an internal serializable exception with the usual constructor set, each passing its
 * arguments straight to the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Solvers {
	[Serializable]
	internal class IncorrectSolverConstructorException : Exception {
		public IncorrectSolverConstructorException() {
		}

		public IncorrectSolverConstructorException(string message) : base(message) {
		}

		public IncorrectSolverConstructorException(string message, Exception innerException) : base(message, innerException) {
		}

		/// <summary>
		/// Rebuilds the exception from serialized data during deserialization.
		/// </summary>
		protected IncorrectSolverConstructorException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}
	}
}

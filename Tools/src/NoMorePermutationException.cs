/*
 * Declares two exception types that add no fields or behavior of their own; each constructor hands
 * its message, inner exception or serialization data straight to System.Exception, so callers can
 * tell them apart only by type.
 */
using System.Runtime.Serialization;

namespace Tools
{
    [System.Serializable]
    public class NoMorePermutationException : System.Exception
    {
        public NoMorePermutationException() { }
        public NoMorePermutationException(string message) : base(message) { }
        public NoMorePermutationException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Rebuilds the exception from SerializationInfo during deserialization, which the
        /// Serializable attribute on the class relies on.
        /// </summary>
        protected NoMorePermutationException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context)
        { }
    }

    [System.Serializable]
    public class NumberOfAllPermutationsToLargeException : System.Exception
    {
        public NumberOfAllPermutationsToLargeException() { }
        public NumberOfAllPermutationsToLargeException(string message) : base(message) { }
        public NumberOfAllPermutationsToLargeException(string message, System.Exception inner) : base(message, inner) { }
        protected NumberOfAllPermutationsToLargeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

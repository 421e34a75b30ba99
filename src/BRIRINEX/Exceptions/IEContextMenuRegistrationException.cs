/*
 * Exception type that only passes a problem message, optionally with a causing exception, to
 * Exception.
 */
using System;

namespace BRIRINEX.Exceptions
{
    public class IEContextMenuRegistrationException : Exception
    {
        public IEContextMenuRegistrationException(string problem): base(problem) { }
        /// <summary>
        /// The cause becomes InnerException, keeping the underlying failure's details and stack
        /// trace.
        /// </summary>
        public IEContextMenuRegistrationException(string problem, Exception innerException) : base(problem, innerException) { }
    }
}

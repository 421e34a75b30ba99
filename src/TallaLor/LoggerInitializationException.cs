using System;

namespace TallaLor
{
    /// <summary>
    /// An exception that is thrown when a logger cannot be initialised
    /// </summary>
    public class LoggerInitializationException : Exception
    {
        #region Constructors

        public LoggerInitializationException() { }
        /// <summary>
        /// The message names the logger's runtime type; passing a null logger throws
        /// NullReferenceException instead of building this exception.
        /// </summary>
        public LoggerInitializationException(BRIRINEXLogger logger) : base(String.Format("Unable to initialise logger of type [{0}]", logger.GetType())) { }
        public LoggerInitializationException(string message) : base(message) { }
        public LoggerInitializationException(string message, System.Exception innerException) : base(message, innerException) { }
        #endregion
    }
}

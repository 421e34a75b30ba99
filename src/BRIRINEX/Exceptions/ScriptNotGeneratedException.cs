/*
 * Exception whose message states the problem and which also records the path of the script
 * involved; both constructors set ScriptPath, and the second also keeps the causing exception as
 * InnerException.
 */
using System;

namespace BRIRINEX.Exceptions
{
    public class ScriptNotGeneratedException : Exception
    {
        private readonly string scriptPath;
        /// <summary>
        /// The path of the script that could not be written.
        /// </summary>
        public string ScriptPath { get { return scriptPath; } }

        public ScriptNotGeneratedException(string problem, string scriptPath) : base(problem)
        {
            this.scriptPath = scriptPath;
        }
        public ScriptNotGeneratedException(string problem, string scriptPath, Exception innerException) : base(problem, innerException)
        {
            this.scriptPath = scriptPath;
        }
    }
}

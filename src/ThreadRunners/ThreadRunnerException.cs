using System;

namespace ThreadRunners
{
    /// <summary>
    /// Thrown when a ThreadRunner is started or stopped out of turn.
    /// </summary>
    internal class ThreadRunnerException : Exception
    {
        public ThreadRunnerException(string message) : base(message) { }
    }
}

namespace Milerel.Logging
{
    #region Using Directives
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    #endregion

    /// <summary>
    /// Writes a class's log lines to System.Diagnostics.Trace under the class's name.
    /// </summary>
    public class Logger
    {
        private readonly string _name;

        public Logger(string name)
        {
            _name = name;
        }

        public void Trace(string message)
        {
            System.Diagnostics.Trace.WriteLine(message, _name);
        }
    }

    /// <summary>
    /// Hands out loggers.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Returns a Logger named after the class that calls it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Logger GetCurrentClassLogger()
        {
            return new Logger(new StackFrame(1).GetMethod().DeclaringType.FullName);
        }
    }
}

/*
 * Connects SystemLogger to System.Diagnostics.Trace. Every text level writes through
 * Trace.WriteLine, and exceptions go to Trace.TraceError with message and stack trace.
 */
using System.Diagnostics;

namespace Norvelia.Core.Shared.Utilities
{
    public static class TraceLogging
    {
        public static void _traceLog(string msg)
        {
            Trace.WriteLine(msg);
        }

        private static void SystemLogger_OnLogException(System.Exception obj)
        {
            Trace.TraceError(string.Format("Exception Thrown: {0}\n{1}\n", obj.Message, obj.StackTrace));
        }

        /// <summary>
        /// Indent events are not subscribed, so SystemLogger keeps its own indentation. Each call
        /// adds another subscription, so calling Init twice writes every message twice.
        /// </summary>
        public static void Init()
        {
            SystemLogger.OnLogTrace += _traceLog;
            SystemLogger.OnLogDebug += _traceLog;
            SystemLogger.OnLogInformation += _traceLog;
            SystemLogger.OnLogWarning += _traceLog;
            SystemLogger.OnLogError += _traceLog;
            SystemLogger.OnLogException += SystemLogger_OnLogException;
        }
    }
}

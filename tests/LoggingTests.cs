/*
 * Each test subscribes handlers that copy messages into a list tagged by level, drives the static
 * SystemLogger, and compares the list with the expected lines. Dispose runs after every test and
 * restores the logger's handlers, level and indent, so no test's state carries into the next. The
 * last test swaps the list for a Trace listener to check the output that TraceLogging.Init wires
 * up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Norvelia.Core.Shared.Utilities;
using Xunit;

namespace Norvelia.Core.Shared.Tests
{
    /// <summary>
    /// SystemLogger is static, so its tests share one class and run one at a time.
    /// </summary>
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// Holds each message a handler received, with a letter for that handler's level in front,
        /// so the assertions check both order and level.
        /// </summary>
        private readonly List<string> _lines = new List<string>();

        /// <summary>
        /// xUnit calls this after each test; nulling the invoker fields drops the handlers that
        /// Subscribe and the tests added.
        /// </summary>
        public void Dispose()
        {
            SystemLogger.OnLogException_Invoker = null;
            SystemLogger.OnLogTrace_Invoker = null;
            SystemLogger.OnLogDebug_Invoker = null;
            SystemLogger.OnLogInformation_Invoker = null;
            SystemLogger.OnLogWarning_Invoker = null;
            SystemLogger.OnLogError_Invoker = null;
            SystemLogger.OnIndent_Invoker = null;
            SystemLogger.OnUnindent_Invoker = null;
            // Tests that set no level, such as the indent and exception tests, rely on Debug still
            // passing Information and Error messages.
            SystemLogger.LoggingLevel = SystemLoggerLevel.Debug;
            SystemLogger.IndentLevel = 0;
        }

        private void Subscribe()
        {
            // Each lambda captures this instance's list, so a handler left subscribed would write
            // into a finished test's list if Dispose did not clear it.
            SystemLogger.OnLogTrace += m => _lines.Add("T:" + m);
            SystemLogger.OnLogDebug += m => _lines.Add("D:" + m);
            SystemLogger.OnLogInformation += m => _lines.Add("I:" + m);
            SystemLogger.OnLogWarning += m => _lines.Add("W:" + m);
            SystemLogger.OnLogError += m => _lines.Add("E:" + m);
        }

        /// <summary>
        /// Logs one message per level under category "c", lowest level first, so a level filter
        /// shows up as leading entries missing from the expected list.
        /// </summary>
        private void LogEveryLevel()
        {
            SystemLogger.LogTrace("t", "c");
            SystemLogger.LogDebug("d", "c");
            SystemLogger.Log("i", "c");
            SystemLogger.LogWarning("w", "c");
            SystemLogger.LogError("e", "c");
        }

        [Fact]
        public void MessageReachesHandlerOfItsLevel()
        {
            Subscribe();
            // At Trace all five messages are expected, each formatted as "[category] message"
            // after its handler's letter.
            SystemLogger.LoggingLevel = SystemLoggerLevel.Trace;
            LogEveryLevel();
            Assert.Equal(new[] { "T:[c] t", "D:[c] d", "I:[c] i", "W:[c] w", "E:[c] e" }, _lines);
        }

        /// <summary>
        /// At Error only the error message is expected; at Critical the error message is still
        /// expected to pass, and None is expected to pass nothing.
        /// </summary>
        [Theory]
        [InlineData(SystemLoggerLevel.Error, new[] { "E:[c] e" })]
        [InlineData(SystemLoggerLevel.Critical, new[] { "E:[c] e" })]
        [InlineData(SystemLoggerLevel.None, new string[0])]
        public void LoggingLevelFiltersLowerLevels(SystemLoggerLevel level, string[] expected)
        {
            Subscribe();
            SystemLogger.LoggingLevel = level;
            LogEveryLevel();
            Assert.Equal(expected, _lines);
        }

        [Fact]
        public void FormatOverloadsTagTheirLevel()
        {
            Subscribe();
            SystemLogger.LoggingLevel = SystemLoggerLevel.Trace;
            // The format overloads take no category; the expected lines carry the level's name in
            // brackets in its place.
            SystemLogger.LogTrace("{0}-{1}", 1, 2);
            SystemLogger.LogDebug("{0}", 3);
            SystemLogger.LogWarning("{0}", 4);
            SystemLogger.LogError("{0}", 5);
            Assert.Equal(new[] { "T:[TRACE] 1-2", "D:[DEBUG] 3", "W:[WARNING] 4", "E:[ERROR] 5" }, _lines);
        }

        [Fact]
        public void IndentAppliesOnlyWithCategoryAndUnindentStopsAtZero()
        {
            Subscribe();
            SystemLogger.Indent();
            SystemLogger.Indent();
            // After two Indent calls a message with no category is expected unindented, while the
            // tagged one is expected with two leading spaces before its category.
            SystemLogger.Log("plain");
            SystemLogger.Log("tagged", "c");
            SystemLogger.Unindent();
            SystemLogger.Unindent();
            // The third Unindent goes past zero; the expected level of 0, and of 1 after the next
            // Indent, show the counter did not go negative.
            SystemLogger.Unindent();
            Assert.Equal(0, SystemLogger.IndentLevel);
            SystemLogger.Indent();
            Assert.Equal(1, SystemLogger.IndentLevel);
            Assert.Equal(new[] { "I:plain", "I:  [c] tagged" }, _lines);
        }

        [Fact]
        public void CustomIndentHandlersReplaceTheCounter()
        {
            int calls = 0;
            // The expected 11 is 1 from the single Indent plus 10 from the single Unindent, so
            // each custom handler is expected to run exactly once.
            SystemLogger.OnIndent += () => calls++;
            SystemLogger.OnUnindent += () => calls += 10;
            SystemLogger.Indent();
            SystemLogger.Unindent();
            Assert.Equal(11, calls);
            Assert.Equal(0, SystemLogger.IndentLevel);
        }

        [Fact]
        public void ExceptionGoesToItsHandlerElseOnAsError()
        {
            Subscribe();
            // With no exception handler subscribed, the exception is expected at the error handler
            // as one line beginning with its category and message.
            SystemLogger.LogException(new InvalidOperationException("boom"), "c");
            Assert.Single(_lines);
            Assert.StartsWith("E:[c] Exception: boom", _lines[0]);

            Exception seen = null;
            // Once an exception handler exists it should receive the same exception object, and
            // the list should still hold only the earlier line.
            SystemLogger.OnLogException += ex => seen = ex;
            Exception thrown = new InvalidOperationException("caught");
            SystemLogger.LogException(thrown);
            Assert.Same(thrown, seen);
            Assert.Single(_lines);
        }

        [Fact]
        public void TraceLoggingRoutesEveryLevelToTrace()
        {
            Listener listener = new Listener();
            // Trace.Listeners is global, so the finally block detaches the listener even if
            // logging throws, keeping it out of later tests.
            Trace.Listeners.Add(listener);
            try
            {
                TraceLogging.Init();
                SystemLogger.LoggingLevel = SystemLoggerLevel.Trace;
                LogEveryLevel();
                SystemLogger.LogException(new InvalidOperationException("boom"));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // Only the first five lines are compared exactly, and the sixth need only contain the
            // exception text, so the test allows extra lines after it.
            Assert.Equal(new[] { "[c] t", "[c] d", "[c] i", "[c] w", "[c] e" }, listener.Lines.GetRange(0, 5));
            Assert.Contains("Exception Thrown: boom", listener.Lines[5]);
        }

        /// <summary>
        /// Only WriteLine output is recorded; text sent through Write is dropped.
        /// </summary>
        private class Listener : TraceListener
        {
            public readonly List<string> Lines = new List<string>();

            public override void Write(string message)
            {
            }

            public override void WriteLine(string message)
            {
                Lines.Add(message);
            }
        }
    }
}

/*
 * Static logging hub that hands formatted messages to whatever delegates are subscribed for each
 * level, and drops them when no delegate is subscribed or the threshold excludes that level. Each
 * message is prefixed with an optional category tag and a per-thread indent string, which Indent
 * and Unindent maintain unless custom handlers take over. Exceptions go to their own handler, or
 * else fall back to the error path as text.
 */
using System;
using System.Text;

namespace Norvelia.Core.Shared.Utilities
{
    public static class SystemLogger
    {
        /// <summary>
        /// A null field means no subscriber, and messages for that level are silently discarded.
        /// </summary>
        public static iAction_Exception OnLogException_Invoker;
        public static iAction_String OnLogTrace_Invoker;
        public static iAction_String OnLogDebug_Invoker;
        public static iAction_String OnLogInformation_Invoker;
        public static iAction_String OnLogWarning_Invoker;
        public static iAction_String OnLogError_Invoker;
        public static iAction OnIndent_Invoker;
        public static iAction OnUnindent_Invoker;

        /// <summary>
        /// Each Log method sends only when LoggingLevel &lt;= its own level. LogError and
        /// LogException both compare against Critical.
        /// </summary>
        public static SystemLoggerLevel LoggingLevel = SystemLoggerLevel.Debug;

        /// <summary>
        /// Each add and remove only combines into, or removes from, the matching public _Invoker
        /// field. Subscribing through the event and assigning the field directly therefore act on
        /// the same delegate.
        /// </summary>
        public static event iAction_Exception OnLogException
        {
            add
            {
                SystemLogger.OnLogException_Invoker += value;
            }
            remove
            {
                SystemLogger.OnLogException_Invoker -= value;
            }
        }

        public static event iAction_String OnLogTrace
        {
            add
            {
                SystemLogger.OnLogTrace_Invoker += value;
            }
            remove
            {
                SystemLogger.OnLogTrace_Invoker -= value;
            }
        }

        public static event iAction_String OnLogDebug
        {
            add
            {
                SystemLogger.OnLogDebug_Invoker += value;
            }
            remove
            {
                SystemLogger.OnLogDebug_Invoker -= value;
            }
        }

        public static event iAction_String OnLogInformation
        {
            add
            {
                SystemLogger.OnLogInformation_Invoker += value;
            }
            remove
            {
                SystemLogger.OnLogInformation_Invoker -= value;
            }
        }

        public static event iAction_String OnLogWarning
        {
            add
            {
                SystemLogger.OnLogWarning_Invoker += value;
            }
            remove
            {
                SystemLogger.OnLogWarning_Invoker -= value;
            }
        }

        public static event iAction_String OnLogError
        {
            add
            {
                SystemLogger.OnLogError_Invoker += value;
            }
            remove
            {
                SystemLogger.OnLogError_Invoker -= value;
            }
        }

        public static event iAction OnIndent
        {
            add
            {
                SystemLogger.OnIndent_Invoker += value;
            }
            remove
            {
                SystemLogger.OnIndent_Invoker -= value;
            }
        }

        public static event iAction OnUnindent
        {
            add
            {
                SystemLogger.OnUnindent_Invoker += value;
            }
            remove
            {
                SystemLogger.OnUnindent_Invoker -= value;
            }
        }

        /// <summary>
        /// Setting this rebuilds the cached prefix as one space per level, so level 3 gives three
        /// spaces. A negative value produces an empty prefix but is stored unchanged.
        /// </summary>
        public static int IndentLevel
        {
            get
            {
                return SystemLogger._indentLevel;
            }
            set
            {
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < value; i++)
                {
                    stringBuilder.Append(" ");
                }
                SystemLogger._indentStr = stringBuilder.ToString();
                SystemLogger._indentLevel = value;
            }
        }

        /// <summary>
        /// Each thread keeps its own indent. The initializer runs only on the thread that first
        /// touches the class, so other threads start with a null string, which string.Format
        /// renders as empty, and a level of 0.
        /// </summary>
        [ThreadStatic]
        private static volatile string _indentStr = string.Empty;

        [ThreadStatic]
        private static volatile int _indentLevel = 0;

        public static int IndexSize = 4;

        /// <summary>
        /// A registered OnIndent handler replaces the built-in counter entirely, and the per-thread
        /// level is then left untouched.
        /// </summary>
        public static void Indent()
        {
            if (SystemLogger.OnIndent_Invoker != null)
            {
                SystemLogger.OnIndent_Invoker();
                return;
            }
            SystemLogger.IndentLevel++;
        }

        /// <summary>
        /// The handler again takes over completely. Otherwise the level stops at 0 rather than
        /// going negative.
        /// </summary>
        public static void Unindent()
        {
            if (SystemLogger.OnUnindent_Invoker != null)
            {
                SystemLogger.OnUnindent_Invoker();
                return;
            }
            if (SystemLogger._indentLevel > 0)
            {
                SystemLogger.IndentLevel--;
            }
        }

        /// <summary>
        /// The indent appears only together with a category. With level 2 and category "NET" the
        /// prefix is "  [NET] ", while an empty category yields no indent at all.
        /// </summary>
        private static string CategoryPrefix(string category)
        {
            if (!string.IsNullOrEmpty(category))
            {
                return string.Format("{0}[{1}] ", SystemLogger._indentStr, category);
            }
            return string.Empty;
        }

        /// <summary>
        /// This writes at Information level under the same handler-and-threshold rule.
        /// </summary>
        public static void Log(string msg, string category = "")
        {
            if (SystemLogger.OnLogInformation_Invoker != null && SystemLogger.LoggingLevel <= SystemLoggerLevel.Information)
            {
                SystemLogger.OnLogInformation_Invoker(string.Format("{0}{1}", SystemLogger.CategoryPrefix(category), msg));
            }
        }

        /// <summary>
        /// The message is formatted before the level check, so a malformed format throws
        /// FormatException even when the message would be dropped.
        /// </summary>
        public static void LogTrace(string format, params object[] items)
        {
            SystemLogger.LogTrace(string.Format(format, items), "TRACE");
        }

        /// <summary>
        /// A call with exactly one string after the format binds here rather than to the params
        /// overload. That string then becomes the category, and placeholders stay unfilled.
        /// </summary>
        public static void LogTrace(string msg, string category = "")
        {
            if (SystemLogger.OnLogTrace_Invoker != null && SystemLogger.LoggingLevel <= SystemLoggerLevel.Trace)
            {
                SystemLogger.OnLogTrace_Invoker(string.Format("{0}{1}", SystemLogger.CategoryPrefix(category), msg));
            }
        }

        public static void LogDebug(string msg, string category = "")
        {
            if (SystemLogger.OnLogDebug_Invoker != null && SystemLogger.LoggingLevel <= SystemLoggerLevel.Debug)
            {
                SystemLogger.OnLogDebug_Invoker(string.Format("{0}{1}", SystemLogger.CategoryPrefix(category), msg));
            }
        }

        public static void LogDebug(string format, params object[] items)
        {
            SystemLogger.LogDebug(string.Format(format, items), "DEBUG");
        }

        /// <summary>
        /// Without an exception handler, or when the threshold excludes Critical, the message and
        /// stack trace go through LogError under the caller's category. That path is dropped too if
        /// no error handler exists.
        /// </summary>
        public static void LogException(Exception ex, string category = "")
        {
            if (SystemLogger.OnLogException_Invoker != null && SystemLogger.LoggingLevel <= SystemLoggerLevel.Critical)
            {
                SystemLogger.OnLogException_Invoker(ex);
                return;
            }
            SystemLogger.LogError(string.Format("Exception: {0}\nStack Trace: {1}\n", ex.Message, ex.StackTrace), category);
        }

        public static void LogWarning(string msg, string category = "")
        {
            if (SystemLogger.OnLogWarning_Invoker != null && SystemLogger.LoggingLevel <= SystemLoggerLevel.Warning)
            {
                SystemLogger.OnLogWarning_Invoker(string.Format("{0}{1}", SystemLogger.CategoryPrefix(category), msg));
            }
        }

        public static void LogWarning(string format, params object[] items)
        {
            SystemLogger.LogWarning(string.Format(format, items), "WARNING");
        }

        /// <summary>
        /// The prefix is built from the calling thread's indent.
        /// </summary>
        public static void LogError(string msg, string category = "")
        {
            if (SystemLogger.OnLogError_Invoker != null && SystemLogger.LoggingLevel <= SystemLoggerLevel.Critical)
            {
                SystemLogger.OnLogError_Invoker(string.Format("{0}{1}", SystemLogger.CategoryPrefix(category), msg));
            }
        }

        public static void LogError(string format, params object[] items)
        {
            SystemLogger.LogError(string.Format(format, items), "ERROR");
        }
    }
}

/*
 * Prefixes each chat log line with its level, writes it to the Unity console and forwards it to
 * every handler added through LogEvent.
 */
using UnityEngine;
namespace chat
{
    public static class Logger
    {
        public enum LogLevel {
            INFO,
            DEBUG,
            WARRING,
            ERROR,
        }

        /// <summary>
        /// The delegate starts as an empty handler, so invoking it with no subscribers does not
        /// throw a null reference.
        /// </summary>
        private static util.functional<string> _log_output = delegate(string a) { };
        public static event util.functional<string> LogEvent{
            add {
                _log_output += value;
            }
            remove {
                _log_output -= value;
            }
        }
        public static void OnLog(LogLevel level, string str)
        {
            // A level not matched below is logged without any prefix.
            if (level == LogLevel.INFO)
            {
                str = "INFO: " + str;
            }
            else if (level == LogLevel.DEBUG)
            {
                str = "DEBUG: " + str;
            }
            else if (level == LogLevel.WARRING)
            {
                str = "WARRING: " + str;
            }
            else if (level == LogLevel.ERROR)
            {
                str = "ERROR: " + str;
            }
            Debug.Log(str);
            _log_output(str);
        }
    };
}

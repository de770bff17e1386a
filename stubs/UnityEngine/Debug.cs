// Stand-in for Unity's Debug: log lines go to the host's output.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(message == null ? "Null" : message.ToString());
        }

        /// <summary>
        /// Logged as Unity logs an exception: its type, message and the script method it came from.
        /// </summary>
        public static void LogException(Exception exception)
        {
            StackFrame frame = new StackTrace(exception).GetFrame(0);
            string where = frame?.GetMethod() == null ? "" : " (at " + frame.GetMethod().DeclaringType?.Name + "." + frame.GetMethod().Name + ")";
            Engine.Log(exception.GetType().Name + ": " + exception.Message + where);
        }
    }
}

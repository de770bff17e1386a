// Stand-in for Unity's Debug: log lines go to the host's output.
using System;
using System.Diagnostics;
using System.Reflection;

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
            MethodBase method = new StackTrace(exception).GetFrame(0)?.GetMethod();
            string where = "";
            if (method?.DeclaringType != null)
            {
                // A coroutine runs in a compiler-made class named "<Method>d__N" inside the script.
                Type type = method.DeclaringType;
                bool iterator = type.Name.StartsWith("<") && type.DeclaringType != null;
                where = " (at " + (iterator ? type.DeclaringType.Name + "." + type.Name.Substring(1, type.Name.IndexOf('>') - 1) : type.Name + "." + method.Name) + ")";
            }
            Engine.Log(exception.GetType().Name + ": " + exception.Message + where);
        }
    }
}

// Stand-in for UnityEngine.Debug (Unity engine; not on any registry). Messages go to standard error (while
// Engine.LogToConsole is set) and to Application.logMessageReceived, as Unity's log does.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception);

        static void Write(LogType type, object message)
        {
            string text, stack = "";
            if (message is Exception e)
            {
                text = e.GetType().Name + ": " + e.Message;
                stack = e.StackTrace ?? "";
            }
            else text = message == null ? "Null" : message.ToString();
            if (Engine.LogToConsole)
                Console.Error.WriteLine(type == LogType.Log ? text : $"[{type}] {text}{(stack.Length > 0 ? "\n" + stack : "")}");
            Application.RaiseLog(text, stack, type);
        }
    }
}

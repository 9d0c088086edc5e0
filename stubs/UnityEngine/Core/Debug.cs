// Stand-in for Unity's UnityEngine.Debug: writes to the console and keeps the messages for the host (own code).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        // Every message logged since the last Host.Reset, prefixed with its kind for warnings and errors.
        internal static readonly List<string> Logged = new List<string>();

        static void Write(string prefix, object message)
        {
            string line = prefix + (message ?? "Null");
            Logged.Add(line);
            Console.WriteLine(line);
        }

        public static void Log(object message) => Write("", message);

        public static void LogWarning(object message) => Write("Warning: ", message);

        public static void LogError(object message) => Write("Error: ", message);

        public static void LogException(Exception exception) => Write("Exception: ", exception);
    }
}

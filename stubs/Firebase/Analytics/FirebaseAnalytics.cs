// Plain stand-in for Firebase.Analytics (Google Analytics for Firebase, a server that can't be had here): events
// are kept in memory, in FirebaseAnalytics.LoggedEvents, for the host and tests to read.
using System.Collections.Generic;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string ParameterItemId = "item_id";

        static readonly List<LoggedEvent> s_Logged = new List<LoggedEvent>();

        /// <summary>Every event logged so far (not Firebase API: the stand-in's record).</summary>
        public static IReadOnlyList<LoggedEvent> LoggedEvents => s_Logged;

        public static void LogEvent(string name) => LogEvent(name, new Parameter[0]);

        public static void LogEvent(string name, string parameterName, string parameterValue) =>
            LogEvent(name, new Parameter(parameterName, parameterValue));

        public static void LogEvent(string name, string parameterName, int parameterValue) =>
            LogEvent(name, new Parameter(parameterName, (long)parameterValue));

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            var values = new Dictionary<string, object>();
            foreach (Parameter p in parameters) values[p.Name] = p.Value;
            lock (s_Logged) s_Logged.Add(new LoggedEvent(name, values));
        }
    }

    public class Parameter
    {
        public Parameter(string parameterName, string parameterValue)
        {
            Name = parameterName;
            Value = parameterValue;
        }

        public Parameter(string parameterName, long parameterValue)
        {
            Name = parameterName;
            Value = parameterValue;
        }

        internal string Name { get; private set; }
        internal object Value { get; private set; }
    }

    /// <summary>One logged event (the stand-in's record, not Firebase API).</summary>
    public sealed class LoggedEvent
    {
        internal LoggedEvent(string name, IReadOnlyDictionary<string, object> parameters)
        {
            Name = name;
            Parameters = parameters;
        }

        public string Name { get; private set; }
        public IReadOnlyDictionary<string, object> Parameters { get; private set; }
    }
}

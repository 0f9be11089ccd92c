using System;
using System.Globalization;
using System.IO;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
    /// <summary>
    /// The server application's services to its components: the settings (environment variables
    /// WELRIRIX_AGENCY_ID and WELRIRIX_LOG), the clock, the log, and the component factory.
    /// </summary>
    public static class ServerApplication
    {
        /// <summary>The agency key of the licences, from WELRIRIX_AGENCY_ID (0 when unset).</summary>
        public static uint AgencyID
        {
            get
            {
                uint id;
                return uint.TryParse(Environment.GetEnvironmentVariable("WELRIRIX_AGENCY_ID"), out id) ? id : 0;
            }
        }

        /// <summary>The server's current date and time.</summary>
        public static DateTime GetDateNow()
        {
            return DateTime.Now;
        }

        /// <summary>Appends a line to the log file WELRIRIX_LOG (welririx.log in the working directory when unset).</summary>
        public static void LogEntry(string source, object context, ResultSeverity severity, long code, string message)
        {
            string path = Environment.GetEnvironmentVariable("WELRIRIX_LOG");
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}: {4}{5}",
                GetDateNow(), severity, code, source, message, Environment.NewLine);
            lock (typeof(ServerApplication))
            {
                File.AppendAllText(string.IsNullOrEmpty(path) ? "welririx.log" : path, line);
            }
        }

        public static SchemaLoader GetSchemaLoader(CDBProvider provider)
        {
            return new SchemaLoader();
        }

        /// <summary>The class of the framework whose full name is fullName.</summary>
        internal static Type FindType(string fullName)
        {
            Type type = typeof(ServerApplication).Assembly.GetType(fullName);
            if (type == null)
            {
                throw new TypeLoadException("No component class " + fullName);
            }
            return type;
        }

        /// <summary>A new component of interface T (IX makes the class X beside it) on the user's connection.</summary>
        public static T NewComponent<T>(IAccessUser user)
        {
            string name = typeof(T).FullName;
            int dot = name.LastIndexOf('.');
            return (T)(object)Component.Make(name.Substring(0, dot + 1) + name.Substring(dot + 2), user.GetProvider(), user);
        }
    }
}

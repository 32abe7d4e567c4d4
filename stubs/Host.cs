// Stand-in for the host's logging (Norvivia.Logging), settings (Norvivia.Configuration) and connector configuration (Norvivia.C4.ConnectorsConfiguration).
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Runtime.CompilerServices;
using Norvivia.C4.Connectors;
using Norvivia.C4.SimpleInterfaces;

namespace Norvivia.Logging
{
    public static class Log
    {
        public static Logger CreateLogger(string name)
        {
            return new Logger(name);
        }
    }

    /// <summary>
    /// Hands every entry on to System.Diagnostics.Trace under the logger's name.
    /// </summary>
    public class Logger
    {
        private readonly string _name;

        public Logger(string name)
        {
            _name = name;
        }

        public void TraceMethod(string parameters = null, [CallerMemberName] string method = null)
        {
            Trace($"{method}({parameters})");
        }

        public void Trace(string text)
        {
            System.Diagnostics.Trace.WriteLine(text, _name);
        }

        public void Validation(string code, string description)
        {
            System.Diagnostics.Trace.WriteLine($"{code}: {description}", _name);
        }
    }
}

namespace Norvivia.Configuration
{
    public static class Config
    {
        public static NameValueCollection AppSettings => ConfigurationManager.AppSettings;
    }
}

namespace Norvivia.C4.ConnectorsConfiguration
{
    public static class ConnectorConfiguration
    {
        public const string FileConnector = "FileConnector";
    }

    public static class ConnectorsConfiguration
    {
        /// <summary>
        /// Gives the connector that the named configuration wraps; only the file connector exists here.
        /// </summary>
        public static IConnector GetConnectorFor(string assemblyName, string configurationName)
        {
            if (configurationName == ConnectorConfiguration.FileConnector)
                return new FileConnector();
            throw new ArgumentException($"No connector configuration '{configurationName}' for '{assemblyName}'.", nameof(configurationName));
        }
    }
}

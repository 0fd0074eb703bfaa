using System;
using System.IO;
using NLog.Config;
using NLog.Targets;

namespace GalviDex.Base
{
    public enum LogDestination
    {
        File,
        Console
    }

    /// <summary>
    /// Where the logging was configured; logged at start.
    /// </summary>
    public static class WTNLogger
    {
        public static string Origin { get; private set; }

        internal static readonly NLog.LogFactory Factory = Configure();

        /// <summary>
        /// Every logger writes to WTToolExport.log in the local application data folder;
        /// loggers asked for the console write there too.
        /// </summary>
        private static NLog.LogFactory Configure()
        {
            var file = Path.Combine(WTIO.LocalAppDataDirectory, "Logs", "WTToolExport.log");
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(new FileTarget("file") { FileName = file });
            config.AddRuleForAllLevels(new ConsoleTarget("console"), "console.*");
            Origin = "NLog, file " + file;
            return new NLog.LogFactory(config);
        }
    }

    public static class LogManager
    {
        public static Logger GetLogger(Type type)
        {
            return new Logger(WTNLogger.Factory.GetLogger(type.FullName));
        }

        /// <summary>
        /// A logger that writes to the given destination as well as to the log file; the
        /// line layout is the logging configuration's.
        /// </summary>
        public static Logger GetLogger(Type type, LogDestination destination, string pattern)
        {
            return new Logger(WTNLogger.Factory.GetLogger((destination == LogDestination.Console ? "console." : "") + type.FullName));
        }
    }

    public class Logger
    {
        private readonly NLog.Logger _log;

        internal Logger(NLog.Logger log)
        {
            _log = log;
        }

        public void Trace(string message) => _log.Trace(message);
        public void Debug(string message, params object[] args) => _log.Debug(message, args);
        public void Info(string message) => _log.Info(message);
        public void Info(string message, params object[] args) => _log.Info(message, args);
        public void Warn(string message) => _log.Warn(message);
        public void Error(string message, Exception ex) => _log.Error(ex, message);
    }
}

/*
 * Sends license diagnostics to NLog through reflection when an NLog assembly is already loaded,
 * and drops them otherwise. The static facade creates one ProtectionLogger on first use and reuses
 * it. StartCache and FlushCache bracket a batch: messages in between are held in memory. On flush,
 * the batch is written only if its SHA-256 hash differs from the last batch written. A periodic
 * check that keeps producing the same output is therefore logged once, and again only when it
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using GalviDex.Protection;
using NLoggerType = System.Object;

namespace GalviDex.Protection.detail.CodeMeter
{
    /// <summary>
    /// Wrapper class to avoid direct dependency to NLog
    /// This whole class is designed as boilerplate code!!!
    ///     do NOT change one line unless you know what you are doing
    /// </summary>
    public static class LicenseLogger
    {
        // This class is desingned to be boilerplate code
        public class ProtectionLogger
        {
            readonly NLoggerType _logger;
            readonly MethodInfo _logMethod;
            readonly NLoggerType _infoLevel;
            bool _cacheLogMessages = false;
            readonly List<string> _cachedLog = new List<string>();
            /// <summary>
            /// Starts empty, so the hash of the first flushed batch (32 bytes) can never match it,
            /// and that batch is written.
            /// </summary>
            byte[] _lastHash = Array.Empty<byte>();

            /// <summary>
            /// Each failed lookup returns early and leaves the later fields null. Message checks
            /// those fields and then does nothing.
            /// </summary>
            public ProtectionLogger()
            {
                // Searches only assemblies already loaded into the app domain. Because the
                // instance is cached, one created before NLog loads stays inactive.
                var nloggerAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "NLog");
                if (nloggerAssembly == null)
                {
                    return;
                }
                var logManagerClass = nloggerAssembly.GetType("NLog.LogManager");
                if (logManagerClass == null)
                {
                    return;
                }
                var getLoggerMethod = logManagerClass.GetMethod("GetLogger", new Type[] { typeof(String)});
                if (getLoggerMethod == null)
                {
                    return;
                }
                _logger = getLoggerMethod.Invoke(null, new[] { "GalviDex.License" });
                if (_logger == null)
                {
                    return;
                }
                var loggerClass = nloggerAssembly.GetType("NLog.Logger");
                if (loggerClass == null)
                {
                    return;
                }
                _logMethod = loggerClass.GetMethod("Log", new Type[] { nloggerAssembly.GetType("NLog.LogLevel"), typeof(string)});
                if (_logMethod == null)
                {
                    return;
                }
                var logLevelClass = nloggerAssembly.GetType("NLog.LogLevel");
                if (logLevelClass == null)
                {
                    return;
                }

                // Messages are logged at NLog's Trace level, so they appear only where the
                // configuration enables Trace for the "GalviDex.License" logger.
                _infoLevel = logLevelClass.GetField("Trace").GetValue(null);
            }

            public void Message(string msg)
            {
                if (_logMethod != null && _infoLevel != null && _logger != null)
                {
                    // While a batch is open, messages are held for FlushCachedLog instead of being
                    // written at once.
                    if (_cacheLogMessages)
                    {
                        _cachedLog.Add(msg);
                    }
                    else
                    {
                        WriteLogMessage(msg);
                    }
                }
            }

            private void WriteLogMessage(string msg)
            {
                _logMethod.Invoke(_logger, new[] { _infoLevel, msg });
            }

            public void StartCache()
            {
                _cacheLogMessages = true;
                // Discards any messages left over from a batch that was started but never flushed.
                _cachedLog.Clear();
            }

            public void FlushCachedLog()
            {
                // calculate hash of log to skip complete identical log
                var currentHash = CalculateHash(_cachedLog);
                // Example: if two timer runs log the same lines in the same order, the hashes
                // match and the second batch is dropped. If one line changes, the whole batch is
                // written and its hash becomes the new reference.
                if (!_lastHash.SequenceEqual(currentHash))
                {
                    // content different, write to logger
                    _cachedLog.ForEach(WriteLogMessage);
                    _lastHash = currentHash;
                }
                // Caching ends after every flush, whether or not anything was written.
                _cachedLog.Clear();
                _cacheLogMessages = false;
            }

            private static byte[] CalculateHash(List<string> messages)
            {
                using (SHA256 sha256Hash = SHA256.Create())
                {
                    // Joining in order with newlines makes the hash depend on both message order
                    // and content.
                    string log = String.Join("\n", messages);
                    byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(log));
                    return bytes;
                }
            }
        }

        private static ProtectionLogger _logger;
        /// <summary>
        /// Built on the first call and reused for later calls.
        /// </summary>
        private static ProtectionLogger Logger => _logger ?? (_logger = new ProtectionLogger());

        public static void StartCache()
        {
            Logger.StartCache();
        }

        public static void FlushCache()
        {
            Logger.FlushCachedLog();
        }

        public static void Message(string msg)
        { 
            Logger.Message(msg);
        }
    }
}

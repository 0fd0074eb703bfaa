using System;
using System.Diagnostics;

namespace GalviDex.Base
{
    public class WTApplicationException : Exception
    {
        public WTApplicationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Starts another program.
    /// </summary>
    public class AppLauncher
    {
        private readonly string _exePath;

        public AppLauncher(string exePath)
        {
            _exePath = exePath;
        }

        /// <summary>
        /// Returns the program's exit code when waiting for it, else 0. A program that can't be
        /// started raises WTApplicationException.
        /// </summary>
        public int LaunchApp(string args, bool waitForExit)
        {
            Process process;
            try
            {
                process = Process.Start(new ProcessStartInfo(_exePath, args) { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                throw new WTApplicationException($"Cannot start '{_exePath}'", ex);
            }
            using (process)
            {
                if (!waitForExit)
                    return 0;
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}

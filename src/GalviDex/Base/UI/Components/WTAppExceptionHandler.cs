/*
 * Sends exceptions that nothing caught, on the UI thread or on other threads, to one handler that
 * logs them and shows the caller's message to the user.
 */
using System;
using System.Threading;
using GalviDex.Base;

namespace GalviDex.Base.UI.Components
{
    /// <summary>
    /// Logs an exception that nothing caught and tells the user with the given message.
    /// </summary>
    public class WTAppExceptionHandler
    {
        private static readonly Logger log = LogManager.GetLogger(typeof(WTAppExceptionHandler));
        private readonly string _userMessage;

        public WTAppExceptionHandler(string userMessage)
        {
            _userMessage = userMessage;
        }

        public void OnUIThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Handle(e.Exception);
        }

        public void OnNonUIThreadException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; the cast then hands null on to Handle.
            Handle(e.ExceptionObject as Exception);
        }

        private void Handle(Exception ex)
        {
            log.Error(_userMessage, ex);
            WTForms.ShowErrorMessageBox(_userMessage, ex);
        }
    }
}

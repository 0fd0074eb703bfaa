using System;
using System.Text;

namespace GalviDex.Base
{
    public static class WTDebug
    {
        /// <summary>
        /// The type and message of the exception and of each inner exception, one per line, each
        /// followed by its stack trace when asked for. A null exception gives an empty string.
        /// </summary>
        public static string Exception2String(Exception exception, bool withStackTrace = false)
        {
            var text = new StringBuilder();
            for (var e = exception; e != null; e = e.InnerException)
            {
                if (text.Length > 0)
                    text.AppendLine().Append("Inner: ");
                text.Append(e.GetType().FullName).Append(": ").Append(e.Message);
                if (withStackTrace && e.StackTrace != null)
                    text.AppendLine().Append(e.StackTrace);
            }
            return text.ToString();
        }
    }
}

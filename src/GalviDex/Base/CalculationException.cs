using System;

namespace GalviDex.Base
{
    /// <summary>
    /// A value could not be derived from the others (e.g. a spindle speed from a zero diameter).
    /// </summary>
    public class CalculationException : Exception
    {
        public CalculationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

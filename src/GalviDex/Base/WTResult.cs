using System;

namespace GalviDex.Base
{
    public enum WTResult
    {
        Success,
        Fail
    }

    /// <summary>
    /// The outcome of an operation: its value on success, otherwise a message and the exception
    /// that caused the failure.
    /// </summary>
    public class WTXResult<T>
    {
        /// <summary>
        /// A successful result carrying value.
        /// </summary>
        public WTXResult(T value)
        {
            Result = WTResult.Success;
            Value = value;
        }

        /// <summary>
        /// A result without a value, usually a failure with its message and exception (either may be null).
        /// </summary>
        public WTXResult(WTResult result, string message, Exception exception)
        {
            Result = result;
            Message = message;
            Exception = exception;
        }

        public WTResult Result { get; }
        public T Value { get; }
        public string Message { get; }
        public Exception Exception { get; }
    }
}

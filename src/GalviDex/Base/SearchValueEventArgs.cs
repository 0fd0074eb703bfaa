/*
 * Event arguments carrying one search value, such as a plug-in control's changed value.
 */
using System;

namespace GalviDex.Base
{
    public class SearchValueEventArgs<T> : EventArgs
    {
        public SearchValueEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }

        /// <summary>
        /// Converted on each read: null gives 0, and non-numeric text throws.
        /// </summary>
        public int ValueAsInt => Convert.ToInt32(Value);
    }
}

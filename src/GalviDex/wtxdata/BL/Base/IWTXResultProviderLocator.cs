using System.Collections.Generic;
using GalviDex.Base;

namespace GalviDex.wtxdata.BL.Base
{
    /// <summary>
    /// Gets a value from the user or from elsewhere, e.g. through a lookup dialog.
    /// </summary>
    public interface IWTXResultProvider<T>
    {
        /// <summary>
        /// Success with the value, or another result when the user cancelled or it failed.
        /// </summary>
        WTXResult<T> GetResult();
    }

    /// <summary>
    /// Finds the value provider of a key, such as a grid column's field name.
    /// </summary>
    public interface IWTXResultProviderLocator<T>
    {
        /// <summary>
        /// The keys that have a provider.
        /// </summary>
        IEnumerable<string> GetSupportedProviderKeys();

        /// <summary>
        /// The provider of the key, or null when there is none.
        /// </summary>
        IWTXResultProvider<T> GetWtxResultProvider(string key);
    }
}

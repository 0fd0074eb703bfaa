using System.Collections.Generic;
using System.Linq;
using GalviDex.wtxdata.BL.Base;

namespace GalviDex.Platform.Search
{
    /// <summary>
    /// Finds the lookup dialog that picks a search value for a field. No field has one yet, so
    /// every field is filtered the grid's own way.
    /// </summary>
    public class SearchValueProviderLocator<T> : IWTXResultProviderLocator<T>
    {
        public IEnumerable<string> GetSupportedProviderKeys()
        {
            return Enumerable.Empty<string>();
        }

        public IWTXResultProvider<T> GetWtxResultProvider(string key)
        {
            return null;
        }
    }
}

using WupiEngine;

namespace GalviDex.Protection.detail.CodeMeter
{
    /// <summary>
    /// Encapsulation class for WUPI.NET
    /// Naming of allocation/deallocation to lowlevel, because real meaning is described below in next level of abstraction (WTLicense.cs)
    /// </summary>
    internal class WupiWrapper
    {
        /// <summary>
        /// Occupy a license with specific product code
        /// </summary>
        /// <param name="license">Desired product code of license</param>
        /// <returns>True, if operation is successful. Otherwise false.</returns>
        public static bool CheckLicense(int license)
        {
            bool result = true;
            result = Wupi.CheckLicense(license);
            LicenseLogger.Message($"CheckLicense(productCode = {license}) returns: {result}");

            if (!result)
            {
                // The error code is logged only when it is non-zero. The boolean result is
                // returned either way.
                var code = Wupi.GetLastError();
                if (code != 0)
                {
                    LicenseLogger.Message($"CheckLicense(productCode = {license}) failed with error: {code}");
                }
            }

            return result;
        }

        /// <summary>
        /// Release a license with specific product code
        /// </summary>
        /// <param name="license">Desired product code of license</param>
        /// <returns>True, if operation is successful. Otherwise false.</returns>
        public static bool FreeLicense(int license)
        {
            bool result = true;
            // Unlike CheckLicense, this writes nothing to the log.
            result = Wupi.FreeLicense(license);
            return result;
        }

        public static int QueryInfo(int licenseList, QueryInfoOption opt)
        {
            int result = 0;
            // The raw integer is returned as is; its meaning depends on opt.
            result = Wupi.QueryInfo(licenseList, opt);
            LicenseLogger.Message($"QueryInfo({licenseList},{opt}) = {result}");
            return result;
        }
    }
}

/*
 * Two license records, each carrying a product code, a mode, a display string and a dictionary of
 * extra details. The CNC archive variant is built from an existing generic license and adds a
 * module flag.
 */
using System.Collections.Generic;
using System.Linq;
using GalviDex.Protection;
using GalviDex.Protection.detail.CodeMeter;

namespace GalviDex.Protection.detail.CodeMeter
{
    /// <summary>
    /// This class is intended to replace the generic version successively.
    /// </summary>
    class CodeMeterLicenseGeneric : ILicenseCodeMeter, ILicenseGeneric
    {
        public int ProductCode { get; set; }
        public WTLicense.Mode Mode { get; set; }
        public string DisplayString { get; set; }
        public Dictionary<string, object> AdditionalInformation { get; set; }
    }

    class CodeMeterLicenseCNCArchive : ILicenseCodeMeter, ILicenseCNCArchive
    {
        public CodeMeterLicenseCNCArchive(ILicenseGeneric license)
        {
            Mode = license.Mode;
            DisplayString = license.DisplayString;
            // Copies the entries into a new dictionary, so later edits to either license's details
            // leave the other alone. ProductCode and IsModule are not copied, so they keep their
            // defaults until set.
            AdditionalInformation = license.AdditionalInformation.ToDictionary(e => e.Key, e => e.Value);
        }

        public int ProductCode { get; set; }
        public WTLicense.Mode Mode { get; set; }
        public string DisplayString { get; set; }
        public Dictionary<string, object> AdditionalInformation { get; set; }
        public bool IsModule { get; set; }
    }
}

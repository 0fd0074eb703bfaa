/*
 * Holds the optional -m start modes and -p application path that Main reads. Each may appear at
 * most once and defaults to empty, which Main treats as absent.
 */
using GalviDex.Base;

namespace GalviDex.WTToolExport
{
    public class WTToolExportAppArgument : WTAppArguments
    {
        [Argument(ArgumentType.AtMostOnce, ShortName = "m", HelpText = "Optional parameter. One of letters TLMD or any combination of them.", DefaultValue = "")]
        public string StartMode;

        [Argument(ArgumentType.AtMostOnce, ShortName = "p", HelpText = "Optional parameter. Full path to the CAM interface application.", DefaultValue = "")]
        public string PortName;
        
    }
 }

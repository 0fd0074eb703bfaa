using System;
using System.IO;
using System.Linq;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The export tool's settings: the searches offered (letters T, L, M and D) and the CAM
    /// interface program. The config file holds lines key=value with the keys
    /// AvailableStartModes, PortAppPath and VALVIVIAMode (1 or true).
    /// </summary>
    public class WTToolExportConfig
    {
        public string AvailableStartModes { get; set; } = "";
        public string PortAppPath { get; set; } = "";
        public bool VALVIVIAMode { get; set; }

        private bool Allows(char mode) => AvailableStartModes.IndexOf(mode.ToString(), StringComparison.OrdinalIgnoreCase) >= 0;

        public bool IsToolSearchAllowed => Allows('T');
        public bool IsToolListSearchAllowed => Allows('L');
        public bool IsMachineSearchAllowed => Allows('M');
        public bool IsDuploSearchAllowed => Allows('D');

        private bool[] Allowed => new[] { IsToolSearchAllowed, IsToolListSearchAllowed, IsMachineSearchAllowed, IsDuploSearchAllowed };

        public bool IsSearchAllowed => Allowed.Any(a => a);
        public bool OnlyOneSearchModeAvailable => Allowed.Count(a => a) == 1;

        /// <summary>
        /// Reads the file's keys; a missing file leaves the settings as they are.
        /// </summary>
        public void Load(string path)
        {
            if (!File.Exists(path))
                return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split(new[] { '=' }, 2);
                if (parts.Length < 2)
                    continue;
                var value = parts[1].Trim();
                switch (parts[0].Trim().ToUpperInvariant())
                {
                    case "AVAILABLESTARTMODES": AvailableStartModes = value; break;
                    case "PORTAPPPATH": PortAppPath = value; break;
                    case "VALVIVIAMODE": VALVIVIAMode = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase); break;
                }
            }
        }

        public override string ToString()
        {
            return $"AvailableStartModes='{AvailableStartModes}', PortAppPath='{PortAppPath}', VALVIVIAMode={VALVIVIAMode}";
        }
    }
}

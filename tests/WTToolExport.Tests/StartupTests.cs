/*
 * Checks how the program's command line becomes a WTToolExportAppArgument and how a key=value file
 * fills WTToolExportConfig and its search flags.
 */
using System.IO;
using GalviDex.Base;
using GalviDex.WTToolExport;
using Xunit;

namespace WTToolExport.Tests
{
    public class StartupTests
    {
        [Fact]
        public void Switches_are_parsed_with_spaces_and_defaults()
        {
            var args = new WTToolExportAppArgument();
            // The word after "-p:/opt/CAM" carries no switch and is joined to it with a space, so
            // a path split on its space comes back whole.
            Assert.True(Parser.ParseArguments_withSpaces(new[] { "-m:TD", "-p:/opt/CAM", "Interface/run" }, args));
            Assert.Equal("TD", args.StartMode);
            Assert.Equal("/opt/CAM Interface/run", args.PortName);

            var defaults = new WTToolExportAppArgument();
            // No arguments still succeed, leaving both values as empty strings.
            Assert.True(Parser.ParseArguments_withSpaces(new string[0], defaults));
            Assert.Equal("", defaults.StartMode);
            Assert.Equal("", defaults.PortName);
        }

        /// <summary>
        /// An unknown switch, a repeated -m and a bare word with no switch before it are each
        /// refused.
        /// </summary>
        [Theory]
        [InlineData("-x:1")]
        [InlineData("-m:T", "-m:L")]
        [InlineData("stray")]
        public void A_bad_switch_is_refused(params string[] cmdLine)
        {
            Assert.False(Parser.ParseArguments_withSpaces(cmdLine, new WTToolExportAppArgument()));
        }

        [Fact]
        public void Config_file_gives_the_allowed_searches()
        {
            var file = Path.GetTempFileName();
            // From the modes "lD" the tool list and duplicate searches are expected, but neither
            // tool nor machine; the "junk" line, which has no '=', does not stop the load.
            File.WriteAllLines(file, new[] { "AvailableStartModes = lD", "PortAppPath=/opt/cam", "VALVIVIAMode=1", "junk" });
            var cfg = new WTToolExportConfig();
            cfg.Load(file);

            Assert.Equal("/opt/cam", cfg.PortAppPath);
            Assert.True(cfg.VALVIVIAMode);
            Assert.True(cfg.IsSearchAllowed);
            Assert.False(cfg.IsToolSearchAllowed);
            Assert.True(cfg.IsToolListSearchAllowed);
            Assert.False(cfg.IsMachineSearchAllowed);
            Assert.True(cfg.IsDuploSearchAllowed);
            Assert.False(cfg.OnlyOneSearchModeAvailable);

            // A single mode makes OnlyOneSearchModeAvailable true, and no modes turn search off.
            cfg.AvailableStartModes = "M";
            Assert.True(cfg.OnlyOneSearchModeAvailable);
            cfg.AvailableStartModes = "";
            Assert.False(cfg.IsSearchAllowed);
        }
    }
}

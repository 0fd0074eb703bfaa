/*
 * Extension methods that save and restore DevExpress grid view layouts as XML with the full layout
 * options. GetXmlLayoutSettingsFile builds the per-user file path that callers pass to SaveLayout
 * and RestoreLayout. RestoreLayout uses the saved file first, then an optional XML layout string,
 * and otherwise leaves the grid unchanged and only logs.
 */
using System.Diagnostics;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GalviDex.Base;

namespace GalviDex.ExtUI.DXControls
{
    public static class DxGridViewExtensions
    {
        static readonly Logger log = LogManager.GetLogger( System.Reflection.MethodBase.GetCurrentMethod()!.DeclaringType );

        public static string GetXmlLayoutSettingsFile( this BaseView grid, string containerControlName, string versionNum = "1" )
        {
            // For example, container "MainForm", grid "gridView1" and the default version "1" give
            // LocalAppDataDirectory + "\MainForm_gridView1_v1_gridLayout.xml". Raising versionNum
            // points to a new file, so layouts saved under the old version are no longer read.
            return WTIO.LocalAppDataDirectory + $@"\{containerControlName}_" + grid.Name + "_v" + versionNum + "_gridLayout.xml";
        }

        static readonly OptionsLayoutBase GridviewSaveRestoreOptions = OptionsLayoutBase.FullLayout;

        public static void RestoreLayout( this GridView grid, string xmlLayoutFilePath, string? defaultLayout = null )
        {
            // A saved file always takes precedence over defaultLayout, even when both are
            // available.
            if ( File.Exists( xmlLayoutFilePath ) )
            {
                log.Trace( $"Restoring dxGridView({grid.Name}) layout from " + xmlLayoutFilePath );

                grid.RestoreLayoutFromXml( xmlLayoutFilePath, GridviewSaveRestoreOptions );
            }
            else if ( defaultLayout != null )
            {
                log.Trace( $"Restoring dxGridView({grid.Name}) layout from the provided layout string: " + defaultLayout.Left( 100 ) + "..." );

                using var stream = new MemoryStream();

                // The writer is not disposed, because disposing a StreamWriter also closes the
                // MemoryStream before the restore reads it.
                var writer = new StreamWriter( stream );
                writer.Write( defaultLayout );
                writer.Flush();
                // The stream is rewound after the write, so the restore reads the XML from its
                // first byte.
                stream.Position = 0;

                grid.RestoreLayoutFromStream( stream, GridviewSaveRestoreOptions );
            }
            else { log.Trace( $"NOT restoring dxGridView({grid.Name}) layout from " + xmlLayoutFilePath + " - missing file and the provided layout string" ); }
        }

        public static void SaveLayout( this BaseView grid, string xmlLayoutFilePath )
        {
            log.Trace( $"Saving dxGridView({grid.Name}) layout to " + xmlLayoutFilePath );
            grid.SaveLayoutToXml( xmlLayoutFilePath, GridviewSaveRestoreOptions );
        }
    }
}

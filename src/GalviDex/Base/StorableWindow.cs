using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// A window whose position, and size when it is resizable, are kept between runs.
    /// </summary>
    public interface IStorableWindow
    {
        /// <summary>
        /// The key the window's bounds are stored under; windows with the same key share them.
        /// </summary>
        string StorablePosAndSizeID { get; }

        bool IsFormResizable { get; }

        Form StorableForm { get; }
    }

    /// <summary>
    /// Keeps window bounds in WindowPositions.txt under WTIO.LocalAppDataDirectory, one line
    /// "id&lt;TAB&gt;x,y,width,height" per window key.
    /// </summary>
    public static class StorableWindow
    {
        private static readonly Logger log = LogManager.GetLogger(typeof(StorableWindow));
        private static readonly object fileLock = new object();

        private static string FilePath => Path.Combine(WTIO.LocalAppDataDirectory, "WindowPositions.txt");

        /// <summary>
        /// Saves the window's bounds when save is true, then restores the stored ones when
        /// restore is true. A window with no stored bounds, or whose stored bounds lie on no
        /// screen, keeps its own. Errors of the file are logged, never raised.
        /// </summary>
        public static void SaveRestoreWindow(IStorableWindow window, bool save, bool restore)
        {
            try
            {
                lock (fileLock)
                {
                    if (save)
                        Save(window);
                    if (restore)
                        Restore(window);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException)
            {
                log.Warn($"Window position of {window.StorablePosAndSizeID} not {(save ? "saved" : "restored")}: {e.Message}");
            }
        }

        private static void Save(IStorableWindow window)
        {
            var form = window.StorableForm;
            // A minimized or maximized window keeps the bounds it had in the normal state.
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            var entries = Read();
            entries[window.StorablePosAndSizeID] = bounds;
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, entries.Select(e => $"{e.Key}\t{e.Value.X},{e.Value.Y},{e.Value.Width},{e.Value.Height}"));
        }

        private static void Restore(IStorableWindow window)
        {
            if (!Read().TryGetValue(window.StorablePosAndSizeID, out var bounds))
                return;
            if (!Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
                return;
            var form = window.StorableForm;
            form.Location = bounds.Location;
            if (window.IsFormResizable)
                form.Size = bounds.Size;
        }

        private static Dictionary<string, Rectangle> Read()
        {
            var entries = new Dictionary<string, Rectangle>();
            if (!File.Exists(FilePath))
                return entries;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                var parts = line.Split('\t');
                if (parts.Length != 2)
                    continue;
                var numbers = parts[1].Split(',').Select(int.Parse).ToArray();
                if (numbers.Length == 4)
                    entries[parts[0]] = new Rectangle(numbers[0], numbers[1], numbers[2], numbers[3]);
            }
            return entries;
        }
    }
}

// Stand-in for the GdPicture imaging SDK: the scanner device behind its TWAIN and WIA calls.
// There is no hardware here. When the environment variable GDPICTURE_SCANNER_DIR names an
// existing folder, one TWAIN and one WIA source exist, and opening either one loads that
// folder's image files, sorted by name, as the pages waiting in the feeder.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GdPicture
{
    internal class StandInScanner
    {
        public const string FolderVariable = "GDPICTURE_SCANNER_DIR";
        public const string TwainSourceName = "Stand-in TWAIN Scanner";
        public const string WiaSourceName = "Stand-in WIA Scanner";
        public const string WiaSourceId = "stand-in-wia-1";

        private static readonly string[] PageExtensions = { ".png", ".jpg", ".jpeg", ".tif", ".tiff", ".bmp" };

        private readonly Queue<string> pendingPages = new Queue<string>();

        public string SourceName { get; private set; }

        public bool IsOpen
        {
            get { return SourceName != null; }
        }

        public int PendingPageCount
        {
            get { return pendingPages.Count; }
        }

        /// <summary>
        /// The feeder folder, or null when the variable is unset or the folder does not exist.
        /// </summary>
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderVariable);
                if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder))
                {
                    return null;
                }
                return folder;
            }
        }

        public static int SourceCount
        {
            get { return Folder == null ? 0 : 1; }
        }

        /// <summary>
        /// Opens the source and loads the folder's pages into the feeder. Opening again reloads them.
        /// </summary>
        public bool Open(string sourceName)
        {
            Close();
            string folder = Folder;
            if (folder == null)
            {
                return false;
            }
            var pages = Directory.GetFiles(folder)
                .Where(f => PageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
            foreach (string page in pages)
            {
                pendingPages.Enqueue(page);
            }
            SourceName = sourceName;
            return true;
        }

        public void Close()
        {
            pendingPages.Clear();
            SourceName = null;
        }

        /// <summary>
        /// Takes the next page out of the feeder, or returns null when it is empty.
        /// </summary>
        public string NextPage()
        {
            return pendingPages.Count > 0 ? pendingPages.Dequeue() : null;
        }

        /// <summary>
        /// The source's settings window: shows the source, the folder and the pages waiting.
        /// </summary>
        public void ShowSetupDialog(IWin32Window owner)
        {
            using (var dialog = new Form())
            {
                dialog.Name = "StandInScannerSetup";
                dialog.Text = SourceName + " - Setup";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.ClientSize = new Size(420, 150);

                var info = new Label
                {
                    Name = "LbInfo",
                    Location = new Point(12, 12),
                    Size = new Size(396, 80),
                    Text = string.Format("Source: {0}\nFolder: {1}\nPages in feeder: {2}",
                        SourceName, Folder, PendingPageCount)
                };
                var ok = new Button
                {
                    Name = "BtOK",
                    Text = "OK",
                    DialogResult = DialogResult.OK,
                    Location = new Point(333, 110),
                    Size = new Size(75, 26)
                };
                dialog.Controls.Add(info);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.CancelButton = ok;
                if (owner != null)
                {
                    dialog.ShowDialog(owner);
                }
                else
                {
                    dialog.ShowDialog();
                }
            }
        }
    }
}

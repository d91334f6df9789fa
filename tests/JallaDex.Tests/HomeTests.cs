/*
 * Check what the main window does on sign-in: it builds its menu from the visible sections and
 * modules, sets its status text, loads the storage keys and company details into StaticKeys, and
 * downloads the report templates into StaticKeys.ReportPath. A second test checks that the scan
 * screen fills its job status list from the API.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JallaDex.Common;
using JallaDex.Forms;
using Xunit;

namespace JallaDex.Tests
{
    public class HomeTests : AppTest
    {
        [Fact]
        public void MainWindowAppliesSettingsBuildsMenuAndFetchesReports()
        {
            // The report folder is emptied first, so the five .rpt files counted at the end can
            // only have been fetched by this sign-in.
            foreach (var file in Directory.GetFiles(StaticKeys.ReportPath))
            {
                File.Delete(file);
            }
            var home = OpenHome();

            // Sections and modules in display order; the hidden section and module are left out.
            var menu = Field<MenuStrip>(home, "MnuMain").Items.Cast<ToolStripMenuItem>().ToList();
            Assert.Equal(new[] { "Jobs", "Documents" }, menu.Select(i => i.Text));
            Assert.Equal(new[] { "POD Scan" }, menu[1].DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal("Signed in as Alice Smith", home.StatusMessage);

            Assert.Equal("STUBACCESSKEY", StaticKeys.S3AccessKey);
            Assert.Equal("bravadex-temp", StaticKeys.S3TempBucketname);
            Assert.Equal("http://127.0.0.1:5281/bravadex-temp/WinApp", StaticKeys.S3bucketurl);
            Assert.Equal("JallaDex Freight Pty Ltd", StaticKeys.CurrentCompanyInfo.Name);
            Pump(() => Directory.GetFiles(StaticKeys.ReportPath, "*.rpt").Length == 5);
        }

        [Fact]
        public void ScanScreenListsJobStatusesFromApi()
        {
            var home = OpenHome();
            var scan = OpenFromMenu<ImageScan>(home, "Documents", "POD Scan");
            var statuses = Field<ComboBox>(scan, "cbJobStatus");
            // The list must reach four statuses, with Booked shown as the current choice.
            Pump(() => statuses.Items.Count == 4);
            Assert.Equal("Booked", statuses.Text);
        }
    }
}

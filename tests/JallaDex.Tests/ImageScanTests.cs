using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using JallaDex.Common;
using JallaDex.Forms;
using JallaDex.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JallaDex.Tests
{
    public class ImageScanTests : AppTest
    {
        /// <summary>
        /// Today's folder under the user's Personal folder, joined with forward slashes;
        /// ImportCopiesFilesUnderNewNames checks image paths against this exact string followed by
        /// '/'.
        /// </summary>
        private readonly string dayFolder = string.Format("{0}/Bravadex/{1:yyyyMMdd}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), DateTime.Today);

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty Scan table
        /// and an empty folder for today.
        /// </summary>
        public ImageScanTests()
        {
            using (var context = new BravadexContext())
            {
                context.Scans.RemoveRange(context.Scans);
                context.SaveChanges();
            }
            if (Directory.Exists(dayFolder))
            {
                Directory.Delete(dayFolder, true);
            }
            Directory.CreateDirectory(dayFolder);
        }

        private ImageScan OpenScan(string email = "alice@example.com", string password = "alice123")
        {
            var scan = OpenFromMenu<ImageScan>(OpenHome(email, password), "Documents", "POD Scan");
            Pump(() => Field<ComboBox>(scan, "cbJobStatus").Items.Count > 0);
            return scan;
        }

        /// <summary>
        /// A new context on each call reads what the screen has saved since the last read; ordering
        /// by Id makes Rows()[0] the first page saved.
        /// </summary>
        private static List<Scan> Rows()
        {
            using (var context = new BravadexContext())
            {
                return context.Scans.OrderBy(s => s.Id).ToList();
            }
        }

        /// <summary>
        /// Each page is taken from the pages folder under StubsDir and copied into today's folder;
        /// LoadGridData runs once after all the pages, so the grid lists them together.
        /// </summary>
        private void Import(ImageScan scan, params string[] pages)
        {
            foreach (var page in pages)
            {
                Call(scan, "ImportImage", new FileInfo(Path.Combine(StubsDir, "pages", page)), dayFolder);
            }
            Call(scan, "LoadGridData");
        }

        /// <summary>
        /// Replays a right-click the way the screen receives it, with MouseDown on the grid
        /// followed by CellMouseUp on column 0 of the given row; the tests then read the Enabled
        /// state of the context menu items.
        /// </summary>
        private static void RightClick(ImageScan scan, int row)
        {
            var grid = Field<DataGridView>(scan, "DgScans");
            var mouse = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
            Call(scan, "DgScans_MouseDown", grid, mouse);
            Call(scan, "DgScans_CellMouseUp", grid, new DataGridViewCellMouseEventArgs(0, row, 0, 0, mouse));
        }

        /// <summary>
        /// Writes the status straight to the database, bypassing the screen, so a test can make a
        /// row look uploaded.
        /// </summary>
        private static void SetStatus(long id, int status)
        {
            using (var context = new BravadexContext())
            {
                context.Scans.Single(s => s.Id == id).Status = status;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Reads the whole queue from the stub API as JSON; a test takes its Count before an upload
        /// and then skips that many items to see only the new ones.
        /// </summary>
        private static JArray Queue()
        {
            using (var web = new WebClient())
            {
                return JArray.Parse(web.DownloadString("http://127.0.0.1:5280/stub/queue"));
            }
        }

        [Fact]
        public void ScanScreenFollowsRightsAndListsSources()
        {
            var scan = OpenScan();
            Assert.True(Field<Button>(scan, "BtScan").Enabled);
            Assert.True(Field<Button>(scan, "BtUploadToCloud").Enabled);
            var scanners = Field<ListBox>(scan, "lstScanner");
            // At first only the TWAIN source is listed; switching to WIA refills the list with
            // just the WIA source.
            Assert.Equal(new[] { "Stand-in TWAIN Scanner" }, scanners.Items.Cast<string>());
            Field<RadioButton>(scan, "RdWia").Checked = true;
            Pump(() => scanners.Items.Cast<string>().SequenceEqual(new[] { "Stand-in WIA Scanner" }));
            scanners.SelectedIndex = 0;
            // Settings on the selected source opens exactly one dialog and leaves the status label
            // empty.
            Click(scan, "BtSettings_Click");
            Assert.Single(Dialogs);
            Assert.Equal("", Field<Label>(scan, "lbStatus").Text);

            // Without right 118 nothing may be scanned, uploaded, modified or deleted.
            var viewOnly = OpenScan("bob@example.com", "bob123");
            Assert.False(Field<Button>(viewOnly, "BtScan").Enabled);
            Assert.False(Field<Button>(viewOnly, "BtUploadToCloud").Enabled);
            // Import calls ImportImage directly, bypassing the disabled buttons, so the view-only
            // user has a row on which to check the right-click menu.
            Import(viewOnly, "page1.png");
            RightClick(viewOnly, 0);
            Assert.False(Field<ToolStripMenuItem>(viewOnly, "TSModifyScan").Enabled);
            Assert.False(Field<ToolStripMenuItem>(viewOnly, "TsDeleteRow").Enabled);
        }

        [Fact]
        public void ScanSavesEveryFeederPageAsJpegRow()
        {
            var scan = OpenScan();
            // With no scanner selected, the scan stops at a status message and no row is saved.
            Click(scan, "BtScan_Click");
            Assert.Equal("You must select a Scanner!", Field<Label>(scan, "lbStatus").Text);
            Assert.Empty(Rows());

            Field<ListBox>(scan, "lstScanner").SelectedIndex = 0;
            Click(scan, "BtScan_Click");
            var rows = Rows();
            Assert.Equal(3, rows.Count);
            Assert.All(rows, r =>
            {
                Assert.Equal((int)ImageStatus.SaveOK, r.Status);
                Assert.Equal((int)ScanSource.Scanned, r.ScanSource);
                Assert.Equal(1, r.JobStatusId);
                Assert.Equal("Booked", r.JobStatusName);
                Assert.EndsWith(".JPEG", r.ImagePath);
                Assert.True(File.Exists(r.ImagePath));
            });
            Assert.Equal(3, Field<DataGridView>(scan, "DgScans").Rows.Count);
        }

        [Fact]
        public void ImportCopiesFilesUnderNewNames()
        {
            var scan = OpenScan();
            // Two PNG pages give two Imported rows whose files sit in today's folder under names
            // that no longer contain the source name 'page'.
            Import(scan, "page1.png", "page3.png");
            var rows = Rows();
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r =>
            {
                Assert.Equal((int)ImageStatus.SaveOK, r.Status);
                Assert.Equal((int)ScanSource.Imported, r.ScanSource);
                Assert.StartsWith(dayFolder + "/", r.ImagePath);
                Assert.DoesNotContain("page", r.ImagePath);
                Assert.True(File.Exists(r.ImagePath));
            });
            Assert.Equal(2, Field<DataGridView>(scan, "DgScans").Rows.Count);
        }

        [Fact]
        public void ListFollowsDateTypeAndPendingFilters()
        {
            var scan = OpenScan();
            Import(scan, "page1.png");
            // The document type chosen before the second import applies to that row only, so the
            // two rows have different types for the filter below.
            Field<ComboBox>(scan, "cbDocumentType").SelectedValue = (long)ImgDocType.ChargeCopy;
            Import(scan, "page3.png");
            var grid = Field<DataGridView>(scan, "DgScans");
            Assert.Equal(2, grid.Rows.Count);
            Assert.IsType<Bitmap>(grid.Rows[0].Cells["ColStatusImage"].Value);

            var filter = Field<ComboBox>(scan, "CbDocListFilter");
            // Filtering by Charge Copy leaves only the second row; a filter value of 0 lists every
            // type again.
            filter.SelectedValue = (long)ImgDocType.ChargeCopy;
            Assert.Equal("Charge Copy", grid.Rows.Cast<DataGridViewRow>().Single().Cells["ColDocType"].Value);
            filter.SelectedValue = 0L;
            Assert.Equal(2, grid.Rows.Count);

            // An uploaded row is listed under All only.
            SetStatus(Rows()[1].Id, (int)ImageStatus.CloudUploadOK);
            Field<RadioButton>(scan, "RdShowAll").Checked = true;
            Assert.Equal(2, grid.Rows.Count);
            // Pending to upload hides the row just marked CloudUploadOK, so one row remains.
            Field<RadioButton>(scan, "RdPendingtoUpload").Checked = true;
            Assert.Equal(1, grid.Rows.Count);

            var date = Field<DateTimePicker>(scan, "DTScanDate");
            // Both rows were saved today, so yesterday's date lists none; the date is then set
            // back so that the red-marking check below has rows.
            date.Value = DateTime.Today.AddDays(-1);
            Assert.Equal(0, grid.Rows.Count);
            date.Value = DateTime.Today;

            // A row whose local file is gone is marked red.
            File.Delete(Rows()[0].ImagePath);
            // The Pending filter is still on, so grid row 0 is Rows()[0], the row whose file was
            // just deleted, and reloading marks its reference cell red.
            Call(scan, "LoadGridData");
            Assert.Equal(Color.Red, grid.Rows[0].Cells["ColReference"].Style.BackColor);
        }

        [Fact]
        public void RightClickModifiesAndDeletesPendingRows()
        {
            var scan = OpenScan();
            Import(scan, "page1.png", "page3.png");
            var grid = Field<DataGridView>(scan, "DgScans");

            // Row 0 is still pending, so Modify is enabled; the queued handler fills the edit
            // dialog and confirms it, and the new reference and Subdocket type reach both the
            // database and the grid.
            RightClick(scan, 0);
            Assert.True(Field<ToolStripMenuItem>(scan, "TSModifyScan").Enabled);
            Answers.Enqueue(form =>
            {
                Field<TextBox>(form, "TxtReference").Text = "CN200001";
                Field<ComboBox>(form, "cbDocumentType").SelectedValue = (long)ImgDocType.Subdocket;
                Click(form, "BtOK_Click");
            });
            Click(scan, "TSModifyScan_Click");
            Assert.Equal("CN200001", Rows()[0].Reference);
            Assert.Equal((int)ImgDocType.Subdocket, Rows()[0].DocTypeId);
            Assert.Equal("CN200001", grid.Rows[0].Cells["ColReference"].Value);

            // The row is read before the delete so that its file can be checked afterwards; the
            // confirmation is answered with OK, and both the row and its file are removed.
            var deleted = Rows()[1];
            RightClick(scan, 1);
            Answers.Enqueue(form => Click(form, "BtOK_Click"));
            Click(scan, "TsDeleteRow_Click");
            Assert.Single(Rows());
            Assert.False(File.Exists(deleted.ImagePath));
            Assert.Equal(1, grid.Rows.Count);

            // Neither is offered for an uploaded row.
            SetStatus(Rows()[0].Id, (int)ImageStatus.CloudUploadOK);
            // Show All is needed because the Pending filter would hide the row that is now
            // uploaded, leaving nothing to right-click.
            Field<RadioButton>(scan, "RdShowAll").Checked = true;
            RightClick(scan, 0);
            Assert.False(Field<ToolStripMenuItem>(scan, "TSModifyScan").Enabled);
            Assert.False(Field<ToolStripMenuItem>(scan, "TsDeleteRow").Enabled);
        }

        [Fact]
        public void UploadReadsBarcodesSendsToBucketAndQueues()
        {
            // Three scanned JPEG pages plus one imported PNG give four rows to upload.
            var scan = OpenScan();
            Field<ListBox>(scan, "lstScanner").SelectedIndex = 0;
            Click(scan, "BtScan_Click");
            // An imported PNG is read too, because of its source.
            Import(scan, "page1.png");
            // The local paths are kept to show later that the files were removed, and the queue
            // length is recorded so that only the new queue items are compared.
            var local = Rows();
            int queued = Queue().Count;

            // Page 2 has two barcodes: the second is picked; page 3 has none: one is typed.
            Answers.Enqueue(form =>
            {
                Field<ListBox>(form, "LstBarcodes").SelectedIndex = 1;
                Click(form, "BtOK_Click");
            });
            // Page 2's choice dialog takes the first queued handler, which picks the second
            // barcode; page 3's typing dialog takes this one. Page 1 and its imported copy read
            // their barcode without a dialog.
            Answers.Enqueue(form =>
            {
                Field<TextBox>(form, "TxtBarcode").Text = "CN100009";
                Click(form, "BtOK_Click");
            });
            Click(scan, "BtUploadToCloud_Click");
            // The wait covers the whole upload and is given a longer limit, 60000, than the
            // default.
            Pump(() => Rows().All(r => r.Status == (int)ImageStatus.CloudUploadOK), 60000);

            var rows = Rows();
            // Traced by row: scanned page 1 reads CN100001, page 2's second barcode is CN100003,
            // page 3 gets the typed CN100009, and the imported copy of page 1 reads CN100001
            // again.
            var references = new[] { "CN100001", "CN100003", "CN100009", "CN100001" };
            Assert.Equal(references, rows.Select(r => r.Reference));
            // After the upload every ImagePath points under the bucket URL and every local file is
            // gone; downloading the first object shows that it is stored.
            Assert.All(rows, r => Assert.StartsWith(StaticKeys.S3bucketurl + "/", r.ImagePath));
            Assert.All(local, r => Assert.False(File.Exists(r.ImagePath)));
            using (var web = new WebClient())
            {
                Assert.NotEmpty(web.DownloadData(rows[0].ImagePath));
            }
            // Only the items added by this upload are compared, one per row and in row order, each
            // with the row's reference, process type 60, the Pod document type, job status 1, the
            // signed-in user's email, and the uploaded file name in Value1.
            var items = Queue().Skip(queued).ToList();
            Assert.Equal(references, items.Select(q => (string)q["Reference"]));
            Assert.All(items, q =>
            {
                Assert.Equal(60, (int)q["ProcessType"]);
                Assert.Equal((int)ImgDocType.Pod, (int)q["ReferenceId"]);
                Assert.Equal(1, (int)q["Id1"]);
                Assert.Equal("alice@example.com", (string)q["Value2"]);
            });
            Assert.Equal(rows.Select(r => Path.GetFileName(r.ImagePath)), items.Select(q => (string)q["Value1"]));
        }

        [Fact]
        public void UploadSkipsCancelledRowAndResumesReadyRowWithItsReference()
        {
            var scan = OpenScan();
            Import(scan, "page3.png", "page2.png");
            var rows = Rows();
            // The second row was left ReadyToUpload by an upload that failed after its barcode step.
            Call(scan, "SaveScanChanges", new Scan { Id = rows[1].Id, DocTypeId = 0, ImagePath = rows[1].ImagePath, Reference = "CN100042", Status = (int)ImageStatus.ReadyToUpload }, FormMode.EditMode);
            // The edit, with a DocTypeId of 0 and status ReadyToUpload, leaves the second row as
            // an interrupted upload would, already carrying the reference CN100042; the grid is
            // reloaded so the upload sees that state.
            Call(scan, "LoadGridData");

            // No handler is queued, so the one barcode dialog, for page 3 in row 0, ends
            // cancelled: that row stays SaveOK with an empty reference, while row 1 is uploaded
            // under CN100042, which is also the last queue item.
            Click(scan, "BtUploadToCloud_Click");
            Pump(() => Rows()[1].Status == (int)ImageStatus.CloudUploadOK, 30000);
            // Only the first row asked for a barcode, and that dialog was cancelled.
            Assert.Single(Dialogs);
            Assert.Equal((int)ImageStatus.SaveOK, Rows()[0].Status);
            Assert.Equal("", Rows()[0].Reference);
            Assert.Equal("CN100042", Rows()[1].Reference);
            Assert.Equal("CN100042", (string)Queue().Last()["Reference"]);
        }

        [Fact]
        public void EditKeepsDocumentTypeForZeroAndDeletesFileOnlyWhenUploaded()
        {
            var scan = OpenScan();
            Import(scan, "page1.png");
            var row = Rows()[0];
            // A DocTypeId of 0 in an edit keeps the stored type, Pod from the import, while the
            // reference changes; with status ReadyToUpload the local file is kept.
            Call(scan, "SaveScanChanges", new Scan { Id = row.Id, DocTypeId = 0, ImagePath = row.ImagePath, Reference = "CN300001", Status = (int)ImageStatus.ReadyToUpload }, FormMode.EditMode);
            Assert.Equal((int)ImgDocType.Pod, Rows()[0].DocTypeId);
            Assert.Equal("CN300001", Rows()[0].Reference);
            Assert.True(File.Exists(row.ImagePath));

            // An upload the database refuses to record keeps the local file.
            var uploaded = new Scan { Id = row.Id, DocTypeId = 0, ImagePath = "http://127.0.0.1:5281/x.png", Reference = "CN300001", Status = (int)ImageStatus.CloudUploadOK };
            using (var context = new BravadexContext())
            {
                // This SQLite trigger aborts every UPDATE on Scan, so the save fails with the
                // 'Failed.' message and leaves the status and the file as they were; the trigger
                // is dropped before the next save.
                context.Database.ExecuteSqlCommand("CREATE TRIGGER RefuseEdit BEFORE UPDATE ON Scan BEGIN SELECT RAISE(ABORT, 'refused'); END");
                Call(scan, "SaveScanChanges", uploaded, FormMode.EditMode);
                context.Database.ExecuteSqlCommand("DROP TRIGGER RefuseEdit");
            }
            Assert.Equal(new[] { "Failed." }, Dialogs);
            Assert.Equal((int)ImageStatus.ReadyToUpload, Rows()[0].Status);
            Assert.True(File.Exists(row.ImagePath));

            // With the trigger gone, the same upload with a nonzero type is saved: the type
            // becomes Charge Copy and, because the row is now CloudUploadOK, the local file is
            // deleted.
            Call(scan, "SaveScanChanges", new Scan { Id = row.Id, DocTypeId = (int)ImgDocType.ChargeCopy, ImagePath = "http://127.0.0.1:5281/x.png", Reference = "CN300001", Status = (int)ImageStatus.CloudUploadOK }, FormMode.EditMode);
            Assert.Equal((int)ImgDocType.ChargeCopy, Rows()[0].DocTypeId);
            Assert.False(File.Exists(row.ImagePath));
        }

        [Fact]
        public void BarcodeRecognitionRules()
        {
            var scan = OpenScan();
            // Codes with '?' or under three characters are dropped; the rest keep their order.
            var path = Path.Combine(dayFolder, "codes.png");
            // Four Code 128 barcodes are drawn 280 pixels apart on a white page; 'AB' is too short
            // and 'X?Y1' contains '?', so only CN700 and CN701 remain, in order from top to
            // bottom.
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.CODE_128, Options = new ZXing.Common.EncodingOptions { Width = 500, Height = 120, Margin = 20 } };
            using (var page = new Bitmap(800, 1200))
            using (var graphics = Graphics.FromImage(page))
            {
                graphics.Clear(Color.White);
                var codes = new[] { "CN700", "AB", "CN701", "X?Y1" };
                for (int i = 0; i < codes.Length; i++)
                {
                    graphics.DrawImage(writer.Write(codes[i]), 150, 60 + i * 280);
                }
                page.Save(path);
            }
            Assert.Equal(new[] { "CN700", "CN701" }, (List<string>)Call(scan, "GetBarcodesFromImage", path));

            // OKToAutoRec accepts .jpg, .jpeg, .tif and .tiff names in any letter case and rejects
            // .png and .pdf, even though an imported PNG is still read during upload because of
            // its source.
            foreach (var name in new[] { "a.jpg", "b.JPEG", "c.tif", "d.TIFF" })
            {
                Assert.True((bool)Call(scan, "OKToAutoRec", name));
            }
            foreach (var name in new[] { "e.png", "f.pdf" })
            {
                Assert.False((bool)Call(scan, "OKToAutoRec", name));
            }
        }
    }
}

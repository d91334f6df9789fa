/*
 * Acquires page images from a TWAIN or WIA scanner, or copies picked files, into a per-day folder
 * under the user's documents folder, records each one as a Scan row in the local database, and
 * later uploads pending rows to a cloud bucket and posts a queue job for each. Scanning and
 * importing both end in SaveScanChanges in add mode, while the upload walks the grid, settles a
 * barcode reference, uploads, posts the job, and then saves the row as CloudUploadOK, which
 * deletes the local file. LoadGridData rebuilds the grid from the database for the picked day and
 * the filter controls, and it stores the ids in cell and row Tag values that the upload and
 * context-menu handlers read back. One shared gdPictureImaging instance serves scanner listing,
 * acquisition and barcode reading, and ScanGridMouseRow carries the right-clicked row from the
 * grid's mouse handlers to the menu handlers.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Drawing;
using GdPicture;
using System.Threading.Tasks;
using JallaDex.API;
using System.Windows.Forms;
using System.Collections.Generic;
using JallaDex.Model;
using JallaDex.Common;

namespace JallaDex.Forms
{
    public partial class ImageScan : Form
    {
        /// <summary>
        /// The document-type lists are bound to items exposing Text and Id. The job-status list
        /// comes from FillJobStatusList, which is async void, so the constructor carries on before
        /// that list arrives and cbJobStatus can stay empty for a while.
        /// </summary>
        public ImageScan()
        {
            InitializeComponent();
            FillJobStatusList();
            // The imaging engine is licensed here, before any scan, barcode or save call is made
            // on it.
            gdPictureImaging.SetLicenseNumber("YOUR-GDPICTURE-LICENSE-KEY");
            cbDocumentType.DisplayMember = "Text";
            cbDocumentType.ValueMember = "Id";
            // The entry combo gets the list built with false and the filter combo the one built
            // with true; LoadGridData applies the filter only when the selected Id is above 0.
            cbDocumentType.DataSource= StaticMethods.GetDocumentTypeList(false);
            CbDocListFilter.DisplayMember = "Text";
            CbDocListFilter.ValueMember = "Id";
            CbDocListFilter.DataSource = StaticMethods.GetDocumentTypeList(true);
            DoubleBuffered = true;
        }
        /// <summary>
        /// PODScanScan gates the Scan and Upload buttons on load and the Modify and Delete
        /// context-menu items.
        /// </summary>
        public bool PODScanView { get; set; }
        public bool PODScanScan { get; set; }

        #region common methods
        /// <summary>
        /// Shared engine for source listing, opening, acquisition, JPEG saving and barcode reading;
        /// image ids it hands out must be released through it.
        /// </summary>
        private readonly GdPictureImaging gdPictureImaging = new GdPictureImaging();  // GdPictureImaging class reference        
        #endregion

        /// <summary>
        /// Sent as Value5 of every queue job posted from this form.
        /// </summary>
        private readonly string QueueVal5 = "WinApp";

        /// <summary>
        /// The scanner list is filled for whichever scanner-type radio is checked, and both action
        /// buttons stay disabled unless PODScanScan is set by the opener.
        /// </summary>
        private void ImageScan_Load(object sender, EventArgs e)
        {
            LoadScannerList();
            this.Icon = new System.Drawing.Icon(AppDomain.CurrentDomain.BaseDirectory + "/Bravadex.ico");
            BtScan.Enabled = false;
            BtUploadToCloud.Enabled = false;
            if (PODScanScan)
            {
                BtScan.Enabled = true;
                BtUploadToCloud.Enabled = true;
            }
        }

        /// <summary>
        /// Checks run in order: scanner, document type, job status; the first one missing stops the
        /// scan. Pages go into a folder named with the picker date as eight digits, year then month
        /// then day, which is the same folder BtImport_Click builds.
        /// </summary>
        private void BtScan_Click(object sender, EventArgs e)
        {
            string ClearImagePath = string.Format("{0}/Bravadex/{1:yyyyMMdd}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), DTScanDate.Value);
            bool IsScanned = false;
            if (lstScanner.SelectedItems.Count == 0)
            {
                lbStatus.Text = "You must select a Scanner!";
                lbStatus.Focus();
                return;
            }
            if (cbDocumentType.SelectedIndex < 0)
            {
                MessageBox.Show("You must select a document Type.");
                cbDocumentType.Focus();
                return;
            }
            if (cbJobStatus.SelectedIndex < 0)
            {
                MessageBox.Show("You must select a Job Status.");
                cbJobStatus.Focus();
                return;
            }

            int imgId = 0;
            // The folder must exist before SaveImage writes into it.
            if (!Directory.Exists(ClearImagePath)) { Directory.CreateDirectory(ClearImagePath); }

            try
            {
                Cursor = Cursors.AppStarting;
                if (OpenSelectedSource())
                {
                    if (RdTwain.Checked)
                    {
                        // The driver UI is hidden and the feeder is set to feed and scan on its
                        // own, at 300 dpi, 24-bit RGB colour.
                        gdPictureImaging.TwainSetHideUI(true);
                        gdPictureImaging.TwainSetAutoFeed(true);
                        gdPictureImaging.TwainSetAutoScan(true);

                        gdPictureImaging.TwainSetResolution(300);
                        gdPictureImaging.TwainSetPixelType(TwainPixelType.TWPT_RGB);
                        gdPictureImaging.TwainSetBitDepth(24);

                        // Keeps acquiring while the source state stays above TWAIN_SOURCE_ENABLED,
                        // meaning the driver still holds pages to transfer; each acquired page is
                        // saved at JPEG quality 75.
                        do  // get all the pages from the ADF
                        {                            
                            imgId = gdPictureImaging.TwainAcquireToGdPictureImage(Handle);
                            if (imgId != 0)
                            {
                                SaveImage(imgId, 75, ClearImagePath);
                                IsScanned = true;
                            }
                        }
                        while (gdPictureImaging.TwainGetState() > TwainStatus.TWAIN_SOURCE_ENABLED);
                        // The source is closed and the engine cleared only after the loop ends, so
                        // every pending page has been pulled first.
                        gdPictureImaging.TwainCloseSource();
                        gdPictureImaging.ClearGdPicture();
                    }
                    else
                    {
                        // The feeder is used only when the device has one and it reports paper
                        // loaded; in every other case a single page is taken from the flatbed.
                        bool bFeeder = false;
                        if (gdPictureImaging.WiaHasFeeder())
                        {
                            if (gdPictureImaging.WiaIsFeederLoaded())
                            {
                                gdPictureImaging.WiaSelectFeeder(true);   // use the feeder
                                bFeeder = true;
                            }
                        }
                        if (bFeeder)
                        {                           
                            // Pages are pulled until the last WIA error is no longer S_OK, which
                            // is taken as an empty feeder; each page is saved at quality 90.
                            do  // get all the pages from the ADF
                            {
                                imgId = gdPictureImaging.WiaAcquireToGdPictureImage();
                                if (imgId != 0) { SaveImage(imgId, 90, ClearImagePath); IsScanned = true; }
                            }
                            while (gdPictureImaging.WiaGetLastError() == WiaStatus.S_OK);   // feeder contains a paper
                        }
                        else
                        {
                            gdPictureImaging.WiaSelectFeeder(false);  // use the flatbed
                            imgId = gdPictureImaging.WiaAcquireToGdPictureImage();   // get just a single page 
                            if (imgId != 0) { SaveImage(imgId, 90, ClearImagePath); IsScanned = true; }
                        }

                        gdPictureImaging.WiaCloseSource();
                        gdPictureImaging.ClearGdPicture();
                    }
                }
                else
                {
                    Cursor = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Both kinds of source are closed because which one was open is not tracked; the
                // last acquired image is released only when an id was obtained.
                gdPictureImaging.TwainCloseSource();
                gdPictureImaging.WiaCloseSource();
                if (imgId != 0) gdPictureImaging.ReleaseGdPictureImage(imgId);
                gdPictureImaging.ClearGdPicture();
                GdViewer1.CloseDocument();
                GdViewer1.Clear();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The grid is reloaded only when at least one page was saved.
                if (IsScanned)
                {                    
                    LoadGridData();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the chosen source first, then shows that driver's own setup dialog, modal for
        /// TWAIN.
        /// </summary>
        private void BtSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (OpenSelectedSource())
                {
                    if (RdTwain.Checked)
                    {
                        gdPictureImaging.TwainSetModalUI(true);
                        gdPictureImaging.TwainShowSetupDialogSource(Handle);  // open the source dialog setup
                    }
                    else if (RdWia.Checked)
                    {
                        gdPictureImaging.WiaShowSetupDialogSource(); // open the source dialog setup
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns true only when the chosen source opened; every other outcome leaves a reason in
        /// lbStatus or in a message box and returns false. TWAIN sources are opened by the listed
        /// name, while WIA sources are opened by 1-based position, so list index 0 maps to source
        /// 1, the same order LoadScannerList used when it filled the list.
        /// </summary>
        private bool OpenSelectedSource()
        {
            bool IsSorceOpened = false;
            lbStatus.Text = "";
            try
            {
                Cursor = Cursors.AppStarting;
                if (lstScanner.Items.Count > 0)
                {
                    int selectedIndex = lstScanner.SelectedIndex;
                    if (selectedIndex >= 0)
                    {
                        if (RdTwain.Checked)
                        {
                            // select the TWAIN source                            
                            IsSorceOpened = gdPictureImaging.TwainOpenSource(this.Handle, lstScanner.Items[selectedIndex].ToString().Trim());

                        }
                        else
                        {
                            // select the WIA source
                            IsSorceOpened = gdPictureImaging.WiaOpenSource(gdPictureImaging.WiaGetSourceID(selectedIndex + 1));
                        }
                        if (!IsSorceOpened)
                        {
                            lbStatus.Text = "Can't Open Selected Device!";
                        }
                    }
                    else
                    {
                        lbStatus.Text = "Please select a scanner from the list.";
                    }
                }
                else
                {
                    lbStatus.Text = "No Scanners are available!";
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Cursor = Cursors.Default;
            return IsSorceOpened;
        }

        /// <summary>
        /// Walks every grid row and skips rows already marked UploadedToEndPoint. SaveOK rows first
        /// need a reference, taken from barcodes or from the user, and ReadyToUpload rows reuse the
        /// one they have. Both then upload the file, post a queue job and save the row as
        /// CloudUploadOK.
        /// </summary>
        private async void BtUploadToCloud_Click(object sender, EventArgs e)
        {
            // This is the action to be performed when button Upload to cloud is clicked.
            // All the scanned files are uploaded to cloud.
            int Scans = 0;
            StaticMethods.ValidateLogin();
            try
            {
                this.UseWaitCursor = true;
                // The viewer is closed so the displayed file can be read and later deleted.
                GdViewer1.CloseDocument();
                GdViewer1.Clear();
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < DgScans.Rows.Count; i++)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The status comes from the hidden Tag set by LoadGridData; a tag that does
                    // not parse gives 0.
                    int.TryParse(DgScans.Rows[i].Cells[ColStatusImage.Index].Tag.ToString(), out int _StatusId);
                    if (_StatusId != (int)ImageStatus.UploadedToEndPoint)
                    {
                        // DONT UPLOAD SCANS WHICH ARE ALREADY UPLOADED TO ENDPOINT
                        string _ImagePath = DgScans.Rows[i].Cells[ColPath.Index].Value.ToString().Trim();
                        string _ImageName = GetFileNameFromPath(_ImagePath);

                        // The row Tag holds the scan Id, and the document-type and job-status
                        // cells hold their ids in Tag, all set by LoadGridData.
                        long.TryParse(DgScans.Rows[i].Tag.ToString(), out long _LineId);
                        long.TryParse(DgScans.Rows[i].Cells[ColDocType.Index].Tag.ToString(), out long _DocTypeId);
                        long.TryParse(DgScans.Rows[i].Cells[ColJobStatus.Index].Tag.ToString(), out long _JobStatusId);
                        string _barcode = DgScans.Rows[i].Cells[ColReference.Index].NullEscape().Value.ToString().Trim();
                        // The hidden source column tells imported files from scanned ones, which
                        // changes whether barcodes are read.
                        short.TryParse(DgScans.Rows[i].Cells[ColScannersource.Index].Value.ToString(), out short _Source);
                        List<string> BList = new List<string>();
                        ((Home)MdiParent).StatusMessage = string.Format("Working on Row #{0}", i + 1);
                        switch (_StatusId)
                        {
                            // Only rows whose local file still exists are handled; the image is
                            // shown so the user can see the page when picking a barcode.
                            case (int)ImageStatus.SaveOK:
                                // check if source and destination files exist                                
                                if (File.Exists(_ImagePath))
                                {
                                    // Show unprocessed New Scan on Viewer
                                    ShowImage(_ImagePath, ImageStatus.SaveOK);
                                    // Barcodes are read only when the row has no reference yet,
                                    // and only for imported files or scans with a JPEG or TIFF
                                    // extension; otherwise BList stays empty.
                                    if (_barcode.Length < 1)
                                    {
                                        if (_Source == (int)ScanSource.Imported || OKToAutoRec(_ImagePath))
                                        {
                                            BList = GetBarcodesFromImage(_ImagePath);
                                        }
                                        // With two or more barcodes the user picks one; with
                                        // exactly one it is used as is; with none the same dialog
                                        // opens with an empty list. Cancel gives an empty
                                        // reference, and then the row is skipped.
                                        if (BList.Count > 1)
                                        {
                                            Cursor.Current = Cursors.Default;
                                            var BarcodeList = new BarcodeList
                                            {
                                                BList = BList
                                            };
                                            BarcodeList.ShowDialog(this);
                                            if (BarcodeList.DialogResult == DialogResult.OK)
                                            {
                                                _barcode = BarcodeList.SelectedBarcode;
                                            }
                                            else
                                            {
                                                _barcode = "";
                                            }
                                        }
                                        else if (BList.Count == 1)
                                        {
                                            _barcode = BList[0];
                                        }
                                        else
                                        {
                                            Cursor.Current = Cursors.Default;
                                            var BarcodeList = new BarcodeList
                                            {
                                                BList = new List<string>() // Just empty list.
                                            };
                                            BarcodeList.ShowDialog(this);
                                            if (BarcodeList.DialogResult == DialogResult.OK)
                                            {
                                                _barcode = BarcodeList.SelectedBarcode;
                                            }
                                            else
                                            {
                                                _barcode = "";
                                            }
                                        }
                                        Cursor.Current = Cursors.WaitCursor;
                                    }

                                    // An empty reference leaves the row untouched in SaveOK.
                                    if (_barcode.Trim() != "")
                                    {
                                        ((Home)MdiParent).StatusMessage = "Scan #" + _barcode + " uploading to cloud..";
                                        // The row is saved as ReadyToUpload before the upload, so
                                        // a failed upload or post leaves it to be retried through
                                        // the ReadyToUpload branch. DocTypeId 0 keeps the stored
                                        // document type, because SaveScanChanges overwrites it
                                        // only when the value is above 0.
                                        DgScans.Rows[i].Cells[ColReference.Index].Value = _barcode;
                                        // Save db changes
                                        SaveScanChanges(new Scan { Id = _LineId, DocTypeId = 0,ImagePath = _ImagePath, Reference = _barcode, Status = (int)ImageStatus.ReadyToUpload }, FormMode.EditMode);

                                        // Upload the file to Cloud Bucket
                                        var UploadStatus = await APICall.UploadFileToS3(_ImagePath, _ImageName, StaticKeys.S3TempBucketname);
                                        // An empty string from the upload call is taken as
                                        // success; any other text leaves the row as ReadyToUpload.
                                        if (UploadStatus.Trim().Length == 0)
                                        {
                                            //File uploaded to Cloud.
                                            var tQue = new API.Model.QueueVM
                                            {
                                                Id = 0,
                                                CompanyId = StaticKeys.CurrentUserEndPointId,
                                                DbName = "",
                                                ReferenceId = _DocTypeId,
                                                Reference = _barcode,
                                                ProcessType = 60,  // New Scan
                                                Text = "",
                                                Value1 = _ImageName,
                                                Value2 = StaticKeys.CurrentUserEmail,
                                                Value3 = DTScanDate.Value.Date.ToString("dd/MM/yyyy HH:mm:ss"),
                                                Value4 = StaticKeys.CurrentUserName,
                                                Value5 = QueueVal5,
                                                Id1=_JobStatusId,
                                                Base64Data = ""
                                            };

                                            // Post Job to API to save new Scan on Endpoint Database.
                                            var ReturnMessage = await APICall.PostQueue(tQue);

                                            // A returned Id above 0 counts as accepted. The path
                                            // then becomes the bucket URL plus the file name, and
                                            // saving as CloudUploadOK in edit mode makes
                                            // SaveScanChanges delete the old local file.
                                            if (ReturnMessage.Id > 0)
                                            {
                                                Scans++;
                                                // change new Image Local URL to Clouded URL.
                                                _ImagePath = StaticKeys.S3bucketurl + "/" + _ImageName;
                                                // Save db changes
                                                SaveScanChanges(new Scan { Id = _LineId, DocTypeId = 0, ImagePath = _ImagePath, Reference = _barcode, Status = (int)ImageStatus.CloudUploadOK }, FormMode.EditMode);
                                                ((Home)MdiParent).StatusMessage = "Scan #" + _barcode + " uploaded to cloud..";
                                            }
                                        }
                                    }
                                }
                                break;
                            // Same upload and post as above without the barcode step; the
                            // reference is read again from the grid cell.
                            case (int)ImageStatus.ReadyToUpload:
                                 if(File.Exists(_ImagePath))
                                {
                                    _barcode = DgScans.Rows[i].Cells[ColReference.Index].NullEscape().Value.ToString().Trim();
                                    ((Home)MdiParent).StatusMessage = "Scan #" + _barcode + " uploading to cloud..";
                                    // Upload the file to Cloud Bucket
                                    var UploadStatus = await APICall.UploadFileToS3(_ImagePath, _ImageName, StaticKeys.S3TempBucketname);
                                    if (UploadStatus.Trim().Length == 0)
                                    {
                                        // File uploaded to Cloud.
                                        var tQue = new API.Model.QueueVM
                                        {
                                            Id = 0,
                                            CompanyId = StaticKeys.CurrentUserEndPointId,
                                            DbName = "",
                                            ReferenceId = _DocTypeId,
                                            Reference = _barcode,
                                            ProcessType = 60,  // New Scan
                                            Text = "",
                                            Value1 = _ImageName,
                                            Value2 = StaticKeys.CurrentUserEmail,
                                            Value3 = DTScanDate.Value.Date.ToString("dd/MM/yyyy HH:mm:ss"),
                                            Value4 = StaticKeys.CurrentUserName,
                                            Value5 = QueueVal5,
                                            Id1= _JobStatusId,
                                            Base64Data = ""
                                        };

                                        // Post Job to API to save new Scan on Endpoint Database.
                                        var ReturnMessage = await APICall.PostQueue(tQue);

                                        if (ReturnMessage.Id > 0)
                                        {
                                            Scans++;
                                            // change new Image Local URL to Clouded URL.
                                            _ImagePath = StaticKeys.S3bucketurl + "/" + _ImageName;
                                            // Save db changes
                                            SaveScanChanges(new Scan { Id = _LineId, DocTypeId = 0, ImagePath = _ImagePath, Reference=_barcode, Status = (int)ImageStatus.CloudUploadOK }, FormMode.EditMode);
                                            ((Home)MdiParent).StatusMessage = "Scan #" + _barcode + " uploaded to cloud..";
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception ends the whole loop, so later rows are not tried; earlier
                // rows keep whatever state was already saved.
                this.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.UseWaitCursor = false;
            // Scans counts only posts accepted in this run; the grid is reloaded only when at
            // least one succeeded.
            if (Scans == 0) {
                lbStatus.Text = "No valid Scans found to upload.";
            }
            else {
                LoadGridData();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// FileInfo.Name is the last path segment, so a path ending in "/abc.JPEG" gives
        /// "abc.JPEG", which becomes the bucket key and the queue job's Value1.
        /// </summary>
        private string GetFileNameFromPath(string imagePath)
        {
            var file = new System.IO.FileInfo(imagePath);
            return file.Name;
        }

        /// <summary>
        /// The extension includes the dot and is upper-cased, so "page.jpg" gives ".JPG" and true,
        /// while "page.png" gives false.
        /// </summary>
        private bool OKToAutoRec(string imagePath)
        {
            var file = new System.IO.FileInfo(imagePath);
            switch (file.Extension.Trim().ToUpper())
            {
                case ".JPEG":
                    return true;
                case ".JPG":
                    return true;
                case ".TIF":
                    return true;
                case ".TIFF":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The file is loaded as an engine image and scanned for 1D barcodes, whose indexes run
        /// from 1 to the count. A value is kept when, after trimming, it has more than 2 characters
        /// and no '?': "AB" is dropped, "A?C1" is dropped and "1234" is kept. Duplicates are kept,
        /// and the image is released whether or not the scan worked.
        /// </summary>
        private List<string>  GetBarcodesFromImage(string ImagePath)
        {
            var Barcodes = new List<string>();
            string bc;
            var imgId = gdPictureImaging.CreateGdPictureImageFromFile(ImagePath);
            gdPictureImaging.Barcode1DReaderDoScan(imgId);
            if (gdPictureImaging.GetStat() == GdPictureStatus.OK)
            {
                var nbBarcode = gdPictureImaging.Barcode1DReaderGetBarcodeCount();
                if (nbBarcode > 0)
                {
                    for (int i = 1; i <= nbBarcode; i++)
                    {
                        if (gdPictureImaging.Barcode1DReaderGetBarcodeValue(i).ToString().Trim().Length > 0) { 
                            bc = gdPictureImaging.Barcode1DReaderGetBarcodeValue(i).ToString().Trim();
                            if (bc.IndexOf("?") < 0 && bc.Trim().Length > 2) { 
                                Barcodes.Add(bc);
                            }
                        }
                    }
                }
            }
            gdPictureImaging.ReleaseGdPictureImage(imgId);
            return Barcodes;
        }

        /// <summary>
        /// Task.FromResult wraps a value already computed, so each count call runs on the UI thread
        /// before the await. Sources are numbered from 1, and list order follows that numbering,
        /// which OpenSelectedSource relies on for WIA.
        /// </summary>
        private async void LoadScannerList()
        {
            lstScanner.BeginUpdate();
            lstScanner.Items.Clear();
            int sourceCount;
            if (RdTwain.Checked)
            {
                sourceCount = await Task.FromResult(gdPictureImaging.TwainGetSourceCount(this.Handle));
                for (int sourceID = 1; sourceID <= sourceCount; sourceID++)
                {
                    lstScanner.Items.Add(gdPictureImaging.TwainGetSourceName(this.Handle, sourceID));
                }
            }
            if (RdWia.Checked)
            {
                sourceCount = await Task.FromResult(gdPictureImaging.WiaGetSourceCount());
                for (int sourceID = 1; sourceID <= sourceCount; sourceID++)
                {
                    lstScanner.Items.Add(gdPictureImaging.WiaGetSourceName(sourceID));
                }
            }
            lstScanner.EndUpdate();
        }

        /// <summary>
        /// Both scanner-type radios are wired here, so one switch fires twice, once for each radio;
        /// each call rebuilds the list, and the last one matches the checked radio.
        /// </summary>
        private void RdWia_CheckedChanged(object sender, EventArgs e)
        {
            LoadScannerList();
        }

        #region Database methods
        /// <summary>
        /// Each mode opens its own context. Add inserts the given scan. Delete removes the stored
        /// row with the same Id. Edit copies Reference, ImagePath and Status always, and DocTypeId
        /// only when it is above 0. A database error is shown and leaves saved false, which blocks
        /// the file deletion in finally. The passed-in scan is returned.
        /// </summary>
        private Scan SaveScanChanges(Scan scan, FormMode entrymode)
        {
            string oldPath = "";
            bool saved = false;
            try
            {
                if (entrymode == FormMode.AddMode)
                {
                    using (BravadexContext context = new BravadexContext())
                    {
                        context.Scans.Add(scan);
                        context.SaveChanges();
                    }
                }
                else if (entrymode == FormMode.DeleteMode)
                {
                    using (BravadexContext context = new BravadexContext())
                    {
                        var prevData = context.Scans.Where(e => e.Id == scan.Id).FirstOrDefault();
                        // The stored path is kept before the row changes, because an edit to
                        // CloudUploadOK replaces it with the bucket URL while the local file still
                        // has to be deleted.
                        oldPath = prevData.ImagePath;
                        context.Scans.Remove(prevData);
                        context.SaveChanges();
                    }
                }
                else // Edit mode
                {
                    using (BravadexContext context = new BravadexContext())
                    {
                        var updateScan = context.Scans.Where(e => e.Id == scan.Id).FirstOrDefault();
                        oldPath = updateScan.ImagePath;
                        updateScan.Reference = scan.Reference;
                        if (scan.DocTypeId > 0)
                        {
                            updateScan.DocTypeId = scan.DocTypeId;
                        }
                        updateScan.ImagePath = scan.ImagePath;
                        updateScan.Status = scan.Status;
                        context.SaveChanges();
                    }
                }
                saved = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("DB update Failed! \n " + ex.Message, "Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Delete the image files if Operation is Delete or Uploaded to cloud, once the
                // database change is saved.
                if (saved && ((scan.Status == (int)ImageStatus.CloudUploadOK && entrymode == FormMode.EditMode) || entrymode == FormMode.DeleteMode))
                {
                    try
                    {
                        GdViewer1.CloseDocument();
                        File.Delete(oldPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return scan;
        }
        #endregion

        #region Scanning methods
        /// <summary>
        /// Saves image to local storage.
        /// </summary>
        /// <param name="ImageId">ID of the scanned image</param>
        /// <param name="Quality">JPEG quality 0-100%</param>
        /// <param name="ImagePathPrefix">folder where image is saved.</param>
        private async void SaveImage(int ImageId, int Quality, string ImagePathPrefix)
        {
            // The file id is a new GUID, a dash and a timestamp, and the file is that id plus
            // ".JPEG" inside the day folder, so two pages in the same second still get distinct
            // names.
            string _fileId = Guid.NewGuid().ToString() + "-" + DateTime.Now.ToString("yyyyMMddhhmmss");
            string tImageFile = ImagePathPrefix.Trim() + "/" + _fileId + ".JPEG";
            // Save the Image in local folder converted to JPEG.
            await Task.FromResult(gdPictureImaging.SaveAsJPEG(ImageId, tImageFile, Quality));
            // Release the image buffer      
            await Task.FromResult(gdPictureImaging.ReleaseGdPictureImage(ImageId));
            // A database row is written only when the JPEG exists after saving; otherwise the user
            // is warned. SelectedValue holds a boxed long, and unboxing needs that exact type,
            // hence (int)(long). The new row starts as SaveOK with an empty reference and a
            // Scanned source.
            if (File.Exists(tImageFile))
            {
                var scan = new Scan { ImagePath = tImageFile,
                    DocTypeId=(int)(long)cbDocumentType.SelectedValue,
                    ScanInDate=DateTime.Now,
                    Reference="",
                    DocumentDate= DTScanDate.Value,
                    Status=(int)ImageStatus.SaveOK,
                    ScanSource=(int)ScanSource.Scanned,
                    FileId= _fileId,
                    JobStatusId=(int)(long)cbJobStatus.SelectedValue,
                    JobStatusName=cbJobStatus.Text
                };
                // Save to database.
                SaveScanChanges(scan, FormMode.AddMode);
            }
            else
            {
                MessageBox.Show("Scan Failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion


        /// <summary>
        /// Changing the day reloads the grid for that day's scans.
        /// </summary>
        private void DTScanDate_ValueChanged(object sender, EventArgs e)
        {
            LoadGridData();
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Scans are matched on the year, month and day of
        /// DocumentDate, ignoring time. "Pending to Upload" keeps only SaveOK and ReadyToUpload
        /// rows, and a document-type filter applies when its selected Id is above 0. ToList runs
        /// the query before the context is disposed.
        /// </summary>
        private void LoadGridData()
        {
            Cursor.Current = Cursors.WaitCursor;
            DgScans.Rows.Clear();
            lbStatus.Text = "";
            try
            {
                using (BravadexContext context = new BravadexContext())
                {
                    var result = context.Scans.Where(e => e.DocumentDate.Value.Year == DTScanDate.Value.Year && e.DocumentDate.Value.Month == DTScanDate.Value.Month && e.DocumentDate.Value.Day == DTScanDate.Value.Day);
                    if (RdPendingtoUpload.Checked)
                    {
                        result = result.Where(e => e.Status == (int)ImageStatus.SaveOK || e.Status == (int)ImageStatus.ReadyToUpload);
                    }
                    if (CbDocListFilter.SelectedValue != null)
                    {
                        if ((long)(CbDocListFilter.SelectedValue) > 0)
                        {
                            result = result.Where(e => e.DocTypeId == ((API.Model.ApiDropdownVM)CbDocListFilter.SelectedItem).Id);
                        }
                    }
                    
                    var result1 = result.Select(s => new
                    {
                        s.Id,
                        s.Reference,
                        s.DocTypeId,
                        s.Status,
                        s.JobStatusId,
                        s.JobStatusName,
                        s.FileId,
                        s.ImagePath,
                        s.ScanSource
                    })
                     .ToList();
                    foreach (var i in result1)
                    {
                        // Ids are kept in hidden Tag values; upload, modify and delete read them
                        // back from there.
                        int rIdx = DgScans.Rows.Add();
                        DgScans.Rows[rIdx].Cells[ColReference.Index].Value = i.Reference;
                        DgScans.Rows[rIdx].Cells[ColDocType.Index].Value = StaticMethods.GetImageDocumentTypeName((int)i.DocTypeId);
                        DgScans.Rows[rIdx].Cells[ColDocType.Index].Tag = i.DocTypeId;
                        DgScans.Rows[rIdx].Cells[ColJobStatus.Index].Value = i.JobStatusName;
                        DgScans.Rows[rIdx].Cells[ColJobStatus.Index].Tag = i.JobStatusId;
                        DgScans.Rows[rIdx].Cells[ColStatusImage.Index].Value = StaticMethods.GetStatusImageFromId((int)i.Status);
                        DgScans.Rows[rIdx].Cells[ColStatusImage.Index].Tag = i.Status;
                        DgScans.Rows[rIdx].Cells[ColImageCode.Index].Value = i.FileId;
                        DgScans.Rows[rIdx].Cells[ColPath.Index].Value = i.ImagePath;
                        DgScans.Rows[rIdx].Cells[ColScannersource.Index].Value = i.ScanSource;
                        DgScans.Rows[rIdx].Tag = i.Id;
                        // Only the first row's image is shown during the load.
                        if (rIdx == 0)
                        {
                            ShowImage(i.ImagePath, (ImageStatus)i.Status);
                        }

                        // A row whose path is not an existing local file and whose status is not
                        // UploadedToEndPoint gets a red reference cell and a tooltip.
                        if (!File.Exists(i.ImagePath.Trim()) && i.Status != (int)ImageStatus.UploadedToEndPoint)
                        {
                            // Mark the row if the image file is missing from source folder.
                            DgScans.Rows[rIdx].Cells[ColReference.Index].Style.BackColor = System.Drawing.Color.Red;
                            DgScans.Rows[rIdx].Cells[ColReference.Index].ToolTipText = "File Missing!!!!!";
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RdShowAll_CheckedChanged(object sender, EventArgs e)
        {
            LoadGridData();
        }

        private void CbDocListFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridData();
        }

        /// <summary>
        /// Runs after DgScans_MouseDown has cleared the state. It records the clicked row and
        /// enables Modify and Delete only for SaveOK or ReadyToUpload rows when PODScanScan is set;
        /// other statuses keep both items disabled.
        /// </summary>
        private void DgScans_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This is the action to be performed when cell mouse is up - right click.
            if (DgScans.Rows.Count > 0 && e.RowIndex > -1)
            {
                int.TryParse(DgScans.Rows[e.RowIndex].Cells[ColStatusImage.Index].Tag.ToString(), out int _statusId);
                ScanGridMouseRow = e.RowIndex;

                switch (_statusId)
                {
                    case (int)ImageStatus.SaveOK:
                        if (PODScanScan)
                        {
                            TsDeleteRow.Enabled = true;
                            TSModifyScan.Enabled = true;
                        }
                        break;
                    case (int)ImageStatus.ReadyToUpload:
                        if (PODScanScan)
                        {
                            TsDeleteRow.Enabled = true;
                            TSModifyScan.Enabled = true;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// -1 means no row is chosen for the context menu.
        /// </summary>
        int ScanGridMouseRow = -1;

        /// <summary>
        /// Each press starts with both menu items disabled and no row, so only the cell handler
        /// that follows can enable them.
        /// </summary>
        private void DgScans_MouseDown(object sender, MouseEventArgs e)
        {
            // This is the action to be performed when mouse is down - right click.
            TsDeleteRow.Enabled = false;
            TSModifyScan.Enabled = false;
            ScanGridMouseRow = -1;
        }

        /// <summary>
        /// CloudUploadOK rows hold a URL, so the bytes are downloaded and shown from memory; any
        /// other status is shown from the local path. A failure whose message contains "(403)
        /// Forbidden" past its first character only sets a waiting status; any other failure is
        /// shown to the user.
        /// </summary>
        private async void ShowImage(string ImagePath, ImageStatus imageStatus)
        {
            GdViewer1.CloseDocument();
            try
            {
                if (imageStatus == ImageStatus.CloudUploadOK)
                {
                    // direct embedded image load from clouded file.
                    using (WebClient wc = new WebClient())
                    {

                        var Bytedata = await wc.DownloadDataTaskAsync(ImagePath);
                        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(Bytedata);

                        GdViewer1.DisplayFromStream(memoryStream);

                    }
                }
                else
                {
                    // From local folder
                    GdViewer1.DisplayFromFile(ImagePath);
                }
                if (MdiParent != null)
                {
                    ((Home)MdiParent).StatusMessage = "";
                }
            }
            catch (Exception ex)
            {

                if (ex.Message.IndexOf("(403) Forbidden") > 0)
                {
                    if (MdiParent != null)
                    {
                        ((Home)MdiParent).StatusMessage = "Waiting to upload to cloud...";
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message, "Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Shows the entered row's image, skipping rows whose status tag has not been set yet.
        /// </summary>
        private void DgScans_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // This is the action to be performed when row is enterd on Grid.
            // Show image from respective row on document viewer.
            if (DgScans.Rows[e.RowIndex].Cells[ColStatusImage.Index].Tag != null)
            {
                int.TryParse(DgScans.Rows[e.RowIndex].Cells[ColStatusImage.Index].Tag.ToString(), out int _statusId);
                ShowImage(DgScans.Rows[e.RowIndex].Cells[ColPath.Index].Value.ToString(), (ImageStatus)_statusId);
            }


        }

        /// <summary>
        /// Builds a Scan from the chosen row's tags, reference and the picker date, and opens it in
        /// edit mode; the grid reloads only on OK. Uses ScanGridMouseRow, which is set only where
        /// the item is enabled.
        /// </summary>
        private void TSModifyScan_Click(object sender, EventArgs e)
        {
            // This is the action to be performed when Modify Scan on right click is clicked.
            // Modify Scan record in edit mode.
            long.TryParse(DgScans.Rows[ScanGridMouseRow].Tag.ToString(), out long _lineId);
            int.TryParse(DgScans.Rows[ScanGridMouseRow].Cells[ColDocType.Index].Tag.ToString(), out int _docId);
            short.TryParse(DgScans.Rows[ScanGridMouseRow].Cells[ColStatusImage.Index].Tag.ToString(), out short _statusId);
            var _scan = new Scan
            {
                Id = _lineId,
                DocTypeId = _docId,
                DocumentDate = DTScanDate.Value.Date,
                Reference = DgScans.Rows[ScanGridMouseRow].Cells[ColReference.Index].NullEscape().Value.ToString(),
                Status = _statusId
            };
            var frm = new ScanDetils
            {
                scan = _scan,
                FormMode = FormMode.EditMode
            };
            var result = frm.ShowDialog(this);
            if (result == DialogResult.OK) // update grid if OK clicked.
            {
                LoadGridData();
            }
        }

        /// <summary>
        /// Same as modify, but opens the scan in delete mode; the grid reloads only on OK.
        /// </summary>
        private void TsDeleteRow_Click(object sender, EventArgs e)
        {
            // This is the action to be performed when Delete Scan on right click is clicked.
            // Modify Scan record in Delete mode.
            long.TryParse(DgScans.Rows[ScanGridMouseRow].Tag.ToString(), out long _lineId);
            int.TryParse(DgScans.Rows[ScanGridMouseRow].Cells[ColDocType.Index].Tag.ToString(), out int _docId);
            short.TryParse(DgScans.Rows[ScanGridMouseRow].Cells[ColStatusImage.Index].Tag.ToString(), out short _statusId);
            var _scan = new Scan
            {
                Id = _lineId,
                DocTypeId = _docId,
                DocumentDate = DTScanDate.Value.Date,
                Reference = DgScans.Rows[ScanGridMouseRow].Cells[ColReference.Index].NullEscape().Value.ToString(),
                Status = _statusId
            };

            var frm = new ScanDetils
            {
                scan = _scan,
                FormMode = FormMode.DeleteMode
            };
            var result = frm.ShowDialog(this);
            if (result == DialogResult.OK) // update grid if OK clicked.
            {
                LoadGridData();
            }
        }

        /// <summary>
        /// The hover handlers are wired to both mouse and focus events, so keyboard focus gets the
        /// same highlight as the pointer.
        /// </summary>
        private void BtScan_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }

        private void BtScan_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);

        }

        private void BtSettings_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);
        }

        private void BtSettings_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }

        private void BtUploadToCloud_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);
        }

        private void BtUploadToCloud_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }

        /// <summary>
        /// Needs a document type and a job status, like scanning does. The picked files are copied
        /// into the same day folder that scans use, one ImportImage call per file, and the grid is
        /// reloaded once at the end.
        /// </summary>
        private void BtImport_Click(object sender, EventArgs e)
        {
            // This is the action to be performed when button Import clicked.
            if (cbDocumentType.SelectedIndex < 0)
            {
                MessageBox.Show("You must select a document Type.");
                cbDocumentType.Focus();
                return;
            }
            if (cbJobStatus.SelectedIndex < 0)
            {
                MessageBox.Show("You must select a Job Status.");
                cbJobStatus.Focus();
                return;
            }
            var d = new OpenFileDialog()
            {
                Multiselect = true
            };
            var FilePathList = new List<string>();
            try
            {
                if (d.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fil in d.FileNames)
                    {
                        FilePathList.Add(fil);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Can't open the file! " + ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string ClearImagePath = string.Format("{0}/Bravadex/{1:yyyyMMdd}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), DTScanDate.Value);
            if (!Directory.Exists(ClearImagePath)) {
                Directory.CreateDirectory(ClearImagePath); 
            }
            foreach (string op in FilePathList)
            {
                ImportImage(new FileInfo(op), ClearImagePath);
            }                
            LoadGridData();           
        }

        /// <summary>
        /// Keeps the source file's extension, so "invoice.pdf" becomes the new id plus ".pdf". Its
        /// Imported source later makes the upload read barcodes even when OKToAutoRec would return
        /// false for that extension. Copying overwrites any file with the same name.
        /// </summary>
        private void ImportImage(FileInfo file, string ImagePathPrefix)
        {
            try
            {
                string fileExt = file.Extension;
                string _fileId = Guid.NewGuid().ToString() + "-" + DateTime.Now.ToString("yyyyMMddhhmmss");
                string tImageFile = ImagePathPrefix.Trim() + "/" + _fileId + fileExt;
                // Copy the file to local folder.
                ((Home)MdiParent).StatusMessage = "Processing file# " + file.Name;
                if (file.Exists)
                {
                    file.CopyTo(tImageFile, true);
                    var scan = new Scan
                    {
                        ImagePath = tImageFile,
                        DocTypeId = (int)(long)cbDocumentType.SelectedValue,
                        ScanInDate = DateTime.Now,
                        Reference = "",
                        DocumentDate = DTScanDate.Value,
                        Status = (int)ImageStatus.SaveOK,
                        ScanSource = (int)ScanSource.Imported,
                        FileId = _fileId,
                        JobStatusId = (int)(long)cbJobStatus.SelectedValue,
                        JobStatusName = cbJobStatus.Text
                    };
                    // Save to database.
                    SaveScanChanges(scan, FormMode.AddMode);
                    ((Home)MdiParent).StatusMessage = file.Name + " Imported.";
                }
                else
                {
                    MessageBox.Show("File #" + file.Name + " is moved or removed.", "Copy Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("File copy failed! #" + file.Name + " \n " + ex.Message, "Copy Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtImport_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);
        }

        private void BtImport_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }

        /// <summary>
        /// The combo is bound only when the list has entries; otherwise it stays empty and scan and
        /// import stop at the job-status check.
        /// </summary>
        private async void FillJobStatusList()
        {
            // Get the Jobstatus list for drop-down
            StaticMethods.ValidateLogin();
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            var apiDropdowns = await API.APICallJob.GetJobStatusList();
            if (apiDropdowns.Count > 0)
            {
                cbJobStatus.DisplayMember = "Text";
                cbJobStatus.ValueMember = "Id";
                cbJobStatus.DataSource = apiDropdowns;
            }
            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}

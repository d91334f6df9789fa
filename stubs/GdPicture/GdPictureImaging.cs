// Stand-in for the GdPicture imaging SDK: the GdPictureImaging class with the members JallaDex
// calls. Images are System.Drawing bitmaps held in memory by id (ids start at 1, 0 means
// failure). Barcodes are read with ZXing.Net. The scanner is the folder-fed device in
// StandInScanner.cs.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZXing;

namespace GdPicture
{
    public class GdPictureImaging
    {
        private static readonly BarcodeFormat[] Barcode1DFormats =
        {
            BarcodeFormat.CODE_128, BarcodeFormat.CODE_39, BarcodeFormat.CODE_93,
            BarcodeFormat.EAN_13, BarcodeFormat.EAN_8, BarcodeFormat.UPC_A, BarcodeFormat.UPC_E,
            BarcodeFormat.ITF, BarcodeFormat.CODABAR
        };

        private readonly Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
        private readonly List<string> barcodeValues = new List<string>();
        private readonly StandInScanner twainSource = new StandInScanner();
        private readonly StandInScanner wiaSource = new StandInScanner();
        private int nextImageId = 1;
        private GdPictureStatus lastStatus = GdPictureStatus.OK;
        private WiaStatus lastWiaStatus = WiaStatus.S_OK;
        private bool twainManagerOpen;

        /// <summary>
        /// Scan settings by name. The stand-in device keeps them and delivers its pages as they are.
        /// </summary>
        private readonly Dictionary<string, object> scanSettings = new Dictionary<string, object>();

        /// <summary>
        /// The key given to SetLicenseNumber. Nothing checks it.
        /// </summary>
        internal string LicenseNumber { get; private set; }

        #region General

        public void SetLicenseNumber(string key)
        {
            LicenseNumber = key;
            lastStatus = GdPictureStatus.OK;
        }

        /// <summary>
        /// The status of the last call.
        /// </summary>
        public GdPictureStatus GetStat()
        {
            return lastStatus;
        }

        #endregion

        #region Images

        /// <summary>
        /// Loads an image without keeping the file open. Returns its id, or 0 on failure.
        /// </summary>
        public int CreateGdPictureImageFromFile(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    lastStatus = GdPictureStatus.FileNotFound;
                    return 0;
                }
                return AddImage(LoadBitmap(File.ReadAllBytes(filePath)));
            }
            catch (ArgumentException)
            {
                lastStatus = GdPictureStatus.UnsupportedImageFormat;
                return 0;
            }
            catch (Exception)
            {
                lastStatus = GdPictureStatus.GenericError;
                return 0;
            }
        }

        /// <summary>
        /// Saves the image as a JPEG file with the given quality (0-100).
        /// </summary>
        public GdPictureStatus SaveAsJPEG(int imageId, string filePath, int quality)
        {
            if (!images.TryGetValue(imageId, out Bitmap bitmap))
            {
                return lastStatus = GdPictureStatus.InvalidImageId;
            }
            try
            {
                ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (var parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
                    bitmap.Save(filePath, jpegCodec, parameters);
                }
                return lastStatus = GdPictureStatus.OK;
            }
            catch (Exception)
            {
                return lastStatus = GdPictureStatus.GenericError;
            }
        }

        public GdPictureStatus ReleaseGdPictureImage(int imageId)
        {
            if (!images.TryGetValue(imageId, out Bitmap bitmap))
            {
                return lastStatus = GdPictureStatus.InvalidImageId;
            }
            images.Remove(imageId);
            bitmap.Dispose();
            return lastStatus = GdPictureStatus.OK;
        }

        /// <summary>
        /// Releases every image still held.
        /// </summary>
        public void ClearGdPicture()
        {
            foreach (Bitmap bitmap in images.Values)
            {
                bitmap.Dispose();
            }
            images.Clear();
            lastStatus = GdPictureStatus.OK;
        }

        /// <summary>
        /// Copies the encoded image into a 24-bit bitmap that depends on no stream or file.
        /// </summary>
        internal static Bitmap LoadBitmap(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            using (Image source = Image.FromStream(stream))
            {
                var bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb);
                // Some files carry no resolution (libgdiplus reads 0 from its own JPEGs).
                if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                {
                    bitmap.SetResolution(source.HorizontalResolution, source.VerticalResolution);
                }
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
                }
                return bitmap;
            }
        }

        private int AddImage(Bitmap bitmap)
        {
            int id = nextImageId++;
            images.Add(id, bitmap);
            lastStatus = GdPictureStatus.OK;
            return id;
        }

        #endregion

        #region 1D barcode reader

        /// <summary>
        /// Reads the 1D barcodes of the image. The values are kept top to bottom, then left to right.
        /// </summary>
        public GdPictureStatus Barcode1DReaderDoScan(int imageId)
        {
            barcodeValues.Clear();
            if (!images.TryGetValue(imageId, out Bitmap bitmap))
            {
                return lastStatus = GdPictureStatus.InvalidImageId;
            }
            try
            {
                var reader = new BarcodeReader();
                reader.Options.PossibleFormats = Barcode1DFormats.ToList();
                reader.Options.TryHarder = true;
                Result[] results = reader.DecodeMultiple(bitmap);
                if (results != null)
                {
                    foreach (Result result in results.OrderBy(r => Top(r)).ThenBy(r => Left(r)))
                    {
                        barcodeValues.Add(result.Text);
                    }
                }
                return lastStatus = GdPictureStatus.OK;
            }
            catch (Exception)
            {
                return lastStatus = GdPictureStatus.BarcodeReaderError;
            }
        }

        public int Barcode1DReaderGetBarcodeCount()
        {
            lastStatus = GdPictureStatus.OK;
            return barcodeValues.Count;
        }

        /// <summary>
        /// The value of barcode number index, counted from 1.
        /// </summary>
        public string Barcode1DReaderGetBarcodeValue(int index)
        {
            if (index < 1 || index > barcodeValues.Count)
            {
                lastStatus = GdPictureStatus.InvalidParameter;
                return "";
            }
            lastStatus = GdPictureStatus.OK;
            return barcodeValues[index - 1];
        }

        private static float Top(Result result)
        {
            return result.ResultPoints == null || result.ResultPoints.Length == 0 ? 0f : result.ResultPoints.Min(p => p.Y);
        }

        private static float Left(Result result)
        {
            return result.ResultPoints == null || result.ResultPoints.Length == 0 ? 0f : result.ResultPoints.Min(p => p.X);
        }

        #endregion

        #region TWAIN

        public int TwainGetSourceCount(IntPtr windowHandle)
        {
            twainManagerOpen = true;
            lastStatus = GdPictureStatus.OK;
            return StandInScanner.SourceCount;
        }

        /// <summary>
        /// The name of source number sourceNo, counted from 1.
        /// </summary>
        public string TwainGetSourceName(IntPtr windowHandle, int sourceNo)
        {
            twainManagerOpen = true;
            if (sourceNo < 1 || sourceNo > StandInScanner.SourceCount)
            {
                lastStatus = GdPictureStatus.InvalidParameter;
                return "";
            }
            lastStatus = GdPictureStatus.OK;
            return StandInScanner.TwainSourceName;
        }

        public bool TwainOpenSource(IntPtr windowHandle, string sourceName)
        {
            twainManagerOpen = true;
            if (!string.Equals((sourceName ?? "").Trim(), StandInScanner.TwainSourceName, StringComparison.OrdinalIgnoreCase)
                || !twainSource.Open(StandInScanner.TwainSourceName))
            {
                lastStatus = GdPictureStatus.SourceNotOpen;
                return false;
            }
            lastStatus = GdPictureStatus.OK;
            return true;
        }

        public bool TwainCloseSource()
        {
            bool wasOpen = twainSource.IsOpen;
            twainSource.Close();
            lastStatus = GdPictureStatus.OK;
            return wasOpen;
        }

        /// <summary>
        /// Transfer ready while the feeder holds pages, source open after the last one, and the
        /// source manager states when no source is open.
        /// </summary>
        public TwainStatus TwainGetState()
        {
            if (twainSource.IsOpen)
            {
                return twainSource.PendingPageCount > 0 ? TwainStatus.TWAIN_TRANSFER_READY : TwainStatus.TWAIN_SOURCE_OPEN;
            }
            return twainManagerOpen ? TwainStatus.TWAIN_SM_OPEN : TwainStatus.TWAIN_PRE_SESSION;
        }

        /// <summary>
        /// Takes the next page from the feeder as a new image. Returns 0 when none is left.
        /// </summary>
        public int TwainAcquireToGdPictureImage(IntPtr windowHandle)
        {
            if (!twainSource.IsOpen)
            {
                lastStatus = GdPictureStatus.SourceNotOpen;
                return 0;
            }
            string page = twainSource.NextPage();
            if (page == null)
            {
                lastStatus = GdPictureStatus.NoPageAvailable;
                return 0;
            }
            return CreateGdPictureImageFromFile(page);
        }

        public bool TwainSetHideUI(bool hide)
        {
            return StoreSetting("TwainSetHideUI", hide);
        }

        public bool TwainSetAutoFeed(bool autoFeed)
        {
            return StoreSetting("TwainSetAutoFeed", autoFeed);
        }

        public bool TwainSetAutoScan(bool autoScan)
        {
            return StoreSetting("TwainSetAutoScan", autoScan);
        }

        public bool TwainSetModalUI(bool modal)
        {
            return StoreSetting("TwainSetModalUI", modal);
        }

        public bool TwainSetResolution(float resolution)
        {
            return StoreSetting("TwainSetResolution", resolution);
        }

        public bool TwainSetPixelType(TwainPixelType pixelType)
        {
            return StoreSetting("TwainSetPixelType", pixelType);
        }

        public bool TwainSetBitDepth(int bitDepth)
        {
            return StoreSetting("TwainSetBitDepth", bitDepth);
        }

        /// <summary>
        /// Shows the open source's settings window. Returns false when no source is open.
        /// </summary>
        public bool TwainShowSetupDialogSource(IntPtr windowHandle)
        {
            if (!twainSource.IsOpen)
            {
                lastStatus = GdPictureStatus.SourceNotOpen;
                return false;
            }
            twainSource.ShowSetupDialog(Control.FromHandle(windowHandle));
            lastStatus = GdPictureStatus.OK;
            return true;
        }

        private bool StoreSetting(string name, object value)
        {
            scanSettings[name] = value;
            lastStatus = GdPictureStatus.OK;
            return true;
        }

        #endregion

        #region WIA

        public int WiaGetSourceCount()
        {
            lastStatus = GdPictureStatus.OK;
            return StandInScanner.SourceCount;
        }

        /// <summary>
        /// The name of source number sourceNo, counted from 1.
        /// </summary>
        public string WiaGetSourceName(int sourceNo)
        {
            if (sourceNo < 1 || sourceNo > StandInScanner.SourceCount)
            {
                lastStatus = GdPictureStatus.InvalidParameter;
                return "";
            }
            lastStatus = GdPictureStatus.OK;
            return StandInScanner.WiaSourceName;
        }

        /// <summary>
        /// The device id of source number sourceNo, counted from 1.
        /// </summary>
        public string WiaGetSourceID(int sourceNo)
        {
            if (sourceNo < 1 || sourceNo > StandInScanner.SourceCount)
            {
                lastStatus = GdPictureStatus.InvalidParameter;
                return "";
            }
            lastStatus = GdPictureStatus.OK;
            return StandInScanner.WiaSourceId;
        }

        public bool WiaOpenSource(string sourceId)
        {
            if (sourceId != StandInScanner.WiaSourceId || !wiaSource.Open(StandInScanner.WiaSourceName))
            {
                lastWiaStatus = WiaStatus.WIA_ERROR_OFFLINE;
                lastStatus = GdPictureStatus.SourceNotOpen;
                return false;
            }
            lastWiaStatus = WiaStatus.S_OK;
            lastStatus = GdPictureStatus.OK;
            return true;
        }

        public bool WiaCloseSource()
        {
            bool wasOpen = wiaSource.IsOpen;
            wiaSource.Close();
            lastStatus = GdPictureStatus.OK;
            return wasOpen;
        }

        public bool WiaHasFeeder()
        {
            lastStatus = GdPictureStatus.OK;
            return wiaSource.IsOpen;
        }

        public bool WiaIsFeederLoaded()
        {
            lastStatus = GdPictureStatus.OK;
            return wiaSource.PendingPageCount > 0;
        }

        /// <summary>
        /// Chooses the feeder (true) or the flatbed (false). Both take the folder's next page.
        /// </summary>
        public bool WiaSelectFeeder(bool useFeeder)
        {
            return StoreSetting("WiaSelectFeeder", useFeeder);
        }

        /// <summary>
        /// Takes the next page as a new image. With no page left it returns 0 and the last WIA
        /// error becomes WIA_ERROR_PAPER_EMPTY.
        /// </summary>
        public int WiaAcquireToGdPictureImage()
        {
            if (!wiaSource.IsOpen)
            {
                lastWiaStatus = WiaStatus.WIA_ERROR_OFFLINE;
                lastStatus = GdPictureStatus.SourceNotOpen;
                return 0;
            }
            string page = wiaSource.NextPage();
            if (page == null)
            {
                lastWiaStatus = WiaStatus.WIA_ERROR_PAPER_EMPTY;
                lastStatus = GdPictureStatus.NoPageAvailable;
                return 0;
            }
            int imageId = CreateGdPictureImageFromFile(page);
            lastWiaStatus = imageId != 0 ? WiaStatus.S_OK : WiaStatus.WIA_ERROR_GENERAL_ERROR;
            return imageId;
        }

        public WiaStatus WiaGetLastError()
        {
            return lastWiaStatus;
        }

        /// <summary>
        /// Shows the open source's settings window. Returns false when no source is open.
        /// </summary>
        public bool WiaShowSetupDialogSource()
        {
            if (!wiaSource.IsOpen)
            {
                lastStatus = GdPictureStatus.SourceNotOpen;
                return false;
            }
            wiaSource.ShowSetupDialog(null);
            lastStatus = GdPictureStatus.OK;
            return true;
        }

        #endregion
    }
}

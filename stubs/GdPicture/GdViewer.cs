// Stand-in for the GdPicture imaging SDK: the GdViewer control on JallaDex's scan screen.
// It shows one image scaled to fit and centred. The other properties are the ones the
// designer sets; the stand-in keeps their values.

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace GdPicture
{
    public class GdViewer : UserControl
    {
        private Bitmap document;

        public GdViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region Designer properties

        public bool AnimateGIF { get; set; }
        public bool ContinuousViewMode { get; set; }
        public DisplayQuality DisplayQuality { get; set; } = DisplayQuality.DisplayQualityBicubicHQ;
        public bool DisplayQualityAuto { get; set; }
        public ViewerDocumentAlignment DocumentAlignment { get; set; }
        public ViewerDocumentPosition DocumentPosition { get; set; }
        public bool EnableMenu { get; set; }
        public bool EnableMouseWheel { get; set; }
        public bool ForceScrollBars { get; set; }
        public bool ForceTemporaryModeForImage { get; set; }
        public bool ForceTemporaryModeForPDF { get; set; }
        public float Gamma { get; set; } = 1f;
        public bool IgnoreDocumentResolution { get; set; }
        public bool KeepDocumentPosition { get; set; }
        public bool LockViewer { get; set; }
        public MouseButton MouseButtonForMouseMode { get; set; }
        public ViewerMouseMode MouseMode { get; set; }
        public ViewerMouseWheelMode MouseWheelMode { get; set; }
        public bool OptimizeDrawingSpeed { get; set; }
        public bool PdfDisplayFormField { get; set; }
        public bool PdfEnableLinks { get; set; }
        public bool PDFShowDialogForPassword { get; set; }
        public Color RectBorderColor { get; set; } = Color.Black;
        public int RectBorderSize { get; set; } = 1;
        public bool RectIsEditable { get; set; }
        public bool RegionsAreEditable { get; set; }
        public bool ScrollBars { get; set; }
        public int ScrollLargeChange { get; set; }
        public int ScrollSmallChange { get; set; }
        public bool SilentMode { get; set; }
        /// <summary>
        /// Zoom, ZoomMode, ScrollBars and the mouse settings are only stored here, and OnPaint
        /// always fits the whole image, whereas the GdPicture viewer zooms, scrolls and handles the
        /// mouse according to them.
        /// </summary>
        public double Zoom { get; set; }
        public bool ZoomCenterAtMousePosition { get; set; }
        public ViewerZoomMode ZoomMode { get; set; } = ViewerZoomMode.ZoomModeFitToViewer;
        public int ZoomStep { get; set; }

        #endregion

        /// <summary>
        /// Shows an image file. The file is read into memory and not kept open.
        /// </summary>
        public GdPictureStatus DisplayFromFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                CloseDocument();
                return GdPictureStatus.FileNotFound;
            }
            return Display(File.ReadAllBytes(filePath));
        }

        /// <summary>
        /// Shows an image read from the stream, from its current position.
        /// </summary>
        public GdPictureStatus DisplayFromStream(Stream stream)
        {
            if (stream == null)
            {
                return GdPictureStatus.InvalidParameter;
            }
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return Display(copy.ToArray());
            }
        }

        public GdPictureStatus CloseDocument()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
            Invalidate();
            return GdPictureStatus.OK;
        }

        /// <summary>
        /// Clears the display.
        /// </summary>
        public void Clear()
        {
            CloseDocument();
        }

        private GdPictureStatus Display(byte[] data)
        {
            Bitmap bitmap;
            try
            {
                bitmap = GdPictureImaging.LoadBitmap(data);
            }
            catch (Exception)
            {
                CloseDocument();
                return GdPictureStatus.UnsupportedImageFormat;
            }
            CloseDocument();
            document = bitmap;
            Invalidate();
            return GdPictureStatus.OK;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null)
            {
                return;
            }
            Rectangle area = ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            double scale = Math.Min((double)area.Width / document.Width, (double)area.Height / document.Height);
            int width = Math.Max(1, (int)(document.Width * scale));
            int height = Math.Max(1, (int)(document.Height * scale));
            var target = new Rectangle(area.X + (area.Width - width) / 2, area.Y + (area.Height - height) / 2, width, height);
            // Only DisplayQualityLow changes drawing in this stub, to nearest neighbour; every
            // other quality value gives the same bicubic output and Gamma is never applied, unlike
            // the GdPicture viewer, which renders with the quality and gamma that are set.
            e.Graphics.InterpolationMode = DisplayQuality == DisplayQuality.DisplayQualityLow
                ? InterpolationMode.NearestNeighbor
                : InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(document, target);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && document != null)
            {
                document.Dispose();
                document = null;
            }
            base.Dispose(disposing);
        }
    }
}

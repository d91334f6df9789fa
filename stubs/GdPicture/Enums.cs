// Stand-in for the GdPicture imaging SDK: the enums JallaDex uses.
// Written from how the app calls them; the values are this stand-in's own.

namespace GdPicture
{
    /// <summary>
    /// Result of an imaging call. GetStat returns the one of the last call.
    /// </summary>
    public enum GdPictureStatus
    {
        OK = 0,
        GenericError = 1,
        InvalidParameter = 2,
        FileNotFound = 3,
        UnsupportedImageFormat = 4,
        InvalidImageId = 5,
        SourceNotOpen = 6,
        NoPageAvailable = 7,
        BarcodeReaderError = 8
    }

    /// <summary>
    /// TWAIN session states 1 to 7.
    /// </summary>
    public enum TwainStatus
    {
        TWAIN_PRE_SESSION = 1,
        TWAIN_SM_LOADED = 2,
        TWAIN_SM_OPEN = 3,
        TWAIN_SOURCE_OPEN = 4,
        TWAIN_SOURCE_ENABLED = 5,
        TWAIN_TRANSFER_READY = 6,
        TWAIN_TRANSFERRING = 7
    }

    /// <summary>
    /// Result of the last WIA call.
    /// </summary>
    public enum WiaStatus
    {
        S_OK = 0,
        WIA_ERROR_GENERAL_ERROR = 1,
        WIA_ERROR_PAPER_JAM = 2,
        WIA_ERROR_PAPER_EMPTY = 3,
        WIA_ERROR_OFFLINE = 4,
        WIA_ERROR_BUSY = 5,
        WIA_ERROR_NO_SOURCE_OPEN = 6
    }

    public enum TwainPixelType
    {
        TWPT_BW = 0,
        TWPT_GRAY = 1,
        TWPT_RGB = 2
    }

    public enum DisplayQuality
    {
        DisplayQualityLow = 0,
        DisplayQualityBilinear = 1,
        DisplayQualityBicubic = 2,
        DisplayQualityBicubicHQ = 3
    }

    public enum ViewerDocumentAlignment
    {
        Center = 0,
        TopLeft = 1
    }

    public enum ViewerDocumentPosition
    {
        Center = 0,
        TopLeft = 1
    }

    public enum MouseButton
    {
        MouseButtonLeft = 0,
        MouseButtonRight = 1,
        MouseButtonMiddle = 2
    }

    public enum ViewerMouseMode
    {
        MouseModeDefault = 0,
        MouseModePan = 1,
        MouseModeAreaSelection = 2
    }

    public enum ViewerMouseWheelMode
    {
        MouseWheelModeNone = 0,
        MouseWheelModeZoom = 1,
        MouseWheelModeVerticalScroll = 2
    }

    public enum ViewerZoomMode
    {
        ZoomModeCustom = 0,
        ZoomModeFitToViewer = 1,
        ZoomModeWidthViewer = 2
    }
}

/*
 * Sets fixed numeric codes for document types, functions, sections, modules, form modes, image
 * states, job types, setting types and scan sources. Every value is set explicitly, so a cast to
 * int gives exactly these numbers.
 */
namespace JallaDex.Common
{
    public enum ImgDocType
    {

        Pod = 32,

        ChargeCopy = 33,

        Subdocket = 34,

        Attachment = 250,
    }



    public enum AppFunction
    {
        WindowsDocumentsPODScanView = 117,
        WindowsDocumentsPODScanScan = 118,

        WindowsJobsConsignmentsQuoteView = 133,
        WindowsJobsConsignmentsBookingView = 134,
        WindowsJobsConsignmentsConnoteView = 135,

    }

    public enum AppSection
    {
        WindowsDocuments = 7,
        WindowsJobs = 8,
     
    }

    public enum AppModule
    {
        WindowsDocumentsPODScan = 26,

        WindowsConsignments = 32,
 
    }

    public enum FormMode
    {
        AddMode = 0,
        EditMode = 1,
        DeleteMode = 2,
    }

    public enum ImageStatus
    {
        SaveOK = 1,
        ReadyToUpload = 2,
        CloudUploadOK = 3,
        /// <summary>
        /// UploadedToEndPoint shares the value 3 with CloudUploadOK, so comparisons cannot tell
        /// them apart and one switch cannot list both as cases.
        /// </summary>
        UploadedToEndPoint = CloudUploadOK,

    }



    public enum JobType
    {
        Quote = 1,

        Booking = 2,

        Connote = 3,
    }



    public enum SystemSettings
    {
        /// <summary>
        /// These values are ints, the same type as SystemSettingVM.Type, so a cast is needed to
        /// compare the two.
        /// </summary>
        AwsS3=8,
        ConnoteRPTFile=21,
        ConnoteLabelRPTFile=22,
        BookingRPTFile=23,
        BookingLabelRPTFile=24,

        QuoteRPTFile=25,
        S3TempBucket = 26,
    }


    public enum ScanSource
    {
        Scanned = 1,

        Imported = 2,
    }
}

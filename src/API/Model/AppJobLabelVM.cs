/*
 * Flat record returned per element by APICallJob.GetConsignmentLabelData. It combines job details,
 * sender and receiver addresses and contacts, a description with measures, and a barcode, so a
 * label can be built from one object without a nested list.
 */
using System;

namespace JallaDex.API.Model
{
    public class AppJobLabelVM
    {
       

        /// <summary>
        /// BarcodeId and JobId are non-nullable longs, so a reply that leaves them out deserializes
        /// to 0, not null.
        /// </summary>
        public long BarcodeId { get; set; }

        public long JobId { get; set; }

        /// <summary>
        /// JobTypeId is nullable here but a plain int in OnlineJobConsignmentViewModel.
        /// </summary>
        public int? JobTypeId { get; set; }

        public string? Reference { get; set; }

        public string? OrderNumber { get; set; }

        public string? SpecialInstructions { get; set; }

        /// <summary>
        /// PlannedPudateTime and PlannedDeldateTime stay null when the reply omits them.
        /// </summary>
        public DateTime? PlannedPudateTime { get; set; }

        public DateTime? PlannedDeldateTime { get; set; }

        public string? DepotName { get; set; }

        public string? ServiceTypeName { get; set; }

        /// <summary>
        /// The Sender fields match the Receiver fields below one for one, with the same twelve
        /// names after the prefix.
        /// </summary>
        public string? SenderCode { get; set; }

        public string? SenderName { get; set; }

        public string? SenderAddressLine1 { get; set; }

        public string? SenderAddressLine2 { get; set; }

        public string? SenderTownName { get; set; }

        public string? SenderPostcode { get; set; }

        public string? SenderStateCode { get; set; }

        public string? SenderCountryName { get; set; }

        public string? SenderContactName { get; set; }

        public string? SenderContactEmail { get; set; }

        public string? SenderPhoneNumber { get; set; }

        public string? SenderMobileNumber { get; set; }

        public string? ReceiverCode { get; set; }

        public string? ReceiverName { get; set; }

        public string? ReceiverAddressLine1 { get; set; }

        public string? ReceiverAddressLine2 { get; set; }

        public string? ReceiverTownName { get; set; }

        public string? ReceiverPostcode { get; set; }

        public string? ReceiverStateCode { get; set; }

        public string? ReceiverCountryName { get; set; }

        public string? ReceiverContactName { get; set; }

        public string? ReceiverContactEmail { get; set; }

        public string? ReceiverPhoneNumber { get; set; }

        public string? ReceiverMobileNumber { get; set; }

        /// <summary>
        /// Description through CubicTotal reuse the names of the AppJobItemVM fields, but hold a
        /// single set per label.
        /// </summary>
        public string? Description { get; set; }
        public string? SendersReference { get; set; }

        public decimal? ChargeQty { get; set; }

        public decimal? Kg { get; set; }

        public decimal? CubicTotal { get; set; }

        /// <summary>
        /// Barcode is a string kept separately from the numeric BarcodeId above.
        /// </summary>
        public string? Barcode { get; set; }
    }
}

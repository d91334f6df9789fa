/*
 * Full job record returned in AppJobVMResult by the print call. It holds customer, sender and
 * receiver details, job totals and nested charge lines. Every field except Id is nullable, so an
 * omitted JSON property stays null rather than becoming 0.
 */
using System;
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class AppJobVM
    {
        public long Id { get; set; }

        public string? Reference { get; set; }
        public string? OrderNumber { get; set; }
        /// <summary>
        /// JobTypeId is nullable here, while OnlineJobConsignmentViewModel holds the same name as a
        /// plain int.
        /// </summary>
        public int? JobTypeId { get; set; }

        public string? SpecialInstructions { get; set; }

        public DateTime? PlannedPudateTime { get; set; }

        public DateTime? PlannedDeldateTime { get; set; }

        public string? DepotName { get; set; }

        public string? ServiceTypeName { get; set; }

        /// <summary>
        /// Unlike the sender and receiver blocks, the customer block has no country, contact or
        /// phone fields.
        /// </summary>
        public long? CustomerId { get; set; }

        public string? CustomerCode { get; set; }

        public string? CustomerName { get; set; }

        public string? CustomerAddressLine1 { get; set; }

        public string? CustomerAddressLine2 { get; set; }

        public string? CustomerTownName { get; set; }

        public string? CustomerPostcode { get; set; }
        
        public string? CustomerStateCode { get; set; }

        /// <summary>
        /// The sender and receiver blocks share the same twelve suffixes, from Code to
        /// MobileNumber.
        /// </summary>
        public string? SenderCode { get; set; }

        public string? SenderName { get; set; }

        public string? SenderAddressLine1 { get; set; }

        public string? SenderAddressLine2 { get; set; }

        public string? SenderTownName { get; set; }

        public string? SenderPostcode { get; set; }

        public string? SenderStateCode { get;set; }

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
        /// The totals are stored beside JobItems, and nothing in this class sums the item lines
        /// into them. PalletTotal and SkidsTotal have no matching field in AppJobItemVM.
        /// </summary>
        public decimal? QtyTotal { get; set; }

        public decimal? Kgtotal { get; set; }

        public decimal? CubicTotal { get; set; }

        public decimal? Kmtotal { get; set; }

        public decimal? HrTotal { get; set; }

        public decimal? ItemTotal { get; set; }

        public decimal? PalletTotal { get; set; }

        public decimal? SkidsTotal { get; set; }

        public decimal? FuelLevyTotal { get; set; }

        public decimal? TotalPrice { get; set; }

        /// <summary>
        /// JobItems is null, not empty, when the reply has no JobItems property, while a JSON []
        /// gives an empty list.
        /// </summary>
        public List<AppJobItemVM>? JobItems { get; set; }

    }
}

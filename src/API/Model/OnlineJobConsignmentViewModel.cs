/*
 * One row of the list that APICallJob.SearchJobList returns in JobsList. It holds status with its
 * color, the customer and parties, planned dates, totals, coordinates, carrier and driver ids, and
 * convert-to ids.
 */
using System;

namespace JallaDex.API.Model
{
    public class OnlineJobConsignmentViewModel
    {
        public long Id { get; set; }

        public string? Reference { get; set; }


        public string? OrderNumber { get; set; }

        /// <summary>
        /// JobStatusId, the finalised flags and the convert-to, carrier and driver ids are
        /// non-nullable, so a reply that omits them gives 0 or false instead of null.
        /// </summary>
        public long JobStatusId { get; set; }

        public string? JobStatus { get; set; }

        public string? JobStatusColor { get; set; }

        public bool IsPickupJobFinalised { get; set; }

        public bool IsDeliveryJobFinalised { get; set; }

    


        /// <summary>
        /// JobTypeId is a plain int here but int? in AppJobVM and AppJobLabelVM.
        /// </summary>
        public int JobTypeId { get; set; }

        public string? CustomerName { get; set; }

        public DateTime? PlannedPudate { get; set; }

        public DateTime? PlannedDeldate { get; set; }

        public string? SenderName { get; set; }
        public string? SenderTownName { get; set; }


        public string? ReceiverName { get; set; }

        public string? ReceiverTownName { get; set; }

        public decimal? QtyTotal { get; set; }

        public decimal? Kgtotal { get; set; }

        public decimal? FuelLevyTotal { get; set; }

        public decimal? TotalPrice { get; set; }

        public long ConvertToJobId { get; set; }

        public long ConvertToJobTypeId { get; set; }

        /// <summary>
        /// The coordinates are nullable decimals, so a row without a position keeps null rather
        /// than 0.
        /// </summary>
        public decimal? SenderLat { get; set; }

        public decimal? SenderLng { get; set; }

        public decimal? ReceiverLat { get; set; }

        public decimal? ReceiverLng { get; set; }

        public long CarrierId { get; set; }
        public string? CarrierName { get; set; }

        public long DriverId { get; set; }
        public string? DriverCode { get; set; }

        public bool IsPodOn { get; set; }

        
        public string? FromZoneName { get; set; }

    }
}

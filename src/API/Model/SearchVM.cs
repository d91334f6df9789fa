/*
 * Filter set serialized whole as the SearchJobList request body. Newtonsoft writes unset nullable
 * filters as null and unset long or int filters as 0.
 */
using System;
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class SearchVM
    {
        public long? Id { get; set; }

        /// <summary>
        /// Date ranges appear twice: StartDate to EndDate2 as strings here, and SDate1 to EDate2 as
        /// DateTime? in the Jobs region, so both forms reach the server.
        /// </summary>
        public string? StartDate { get; set; }

        public string? EndDate { get; set; }

        public string? StartDate2 { get; set; }

        public string? EndDate2 { get; set; }

        /// <summary>
        /// ReferenceId, CustomerId, SectionId, ModuleId, ManifestId, DisplayType and SearchType are
        /// non-nullable, so an untouched instance sends them as 0.
        /// </summary>
        public long ReferenceId { get; set; }

        public string? Reference { get; set; }

        public int? ReferenceType { get; set; }
        public int? RecordType { get; set; }

        public string? Name { get; set; }

        public long? DepotId { get; set; }

        public int? StatusId { get; set; }
        public bool? Active { get; set; }
        public bool? InActive { get; set; }

        public string? CustomerName { get; set; }

        public long CustomerId { get; set; }

        public long SectionId { get; set; }

        public long ModuleId { get; set; }

        public int? OperationType { get; set; }

        public string? Phone { get; set; }

        public long ManifestId { get; set; }

        public int  DisplayType { get; set; }

        public int SearchType { get; set; }

        #region Jobs

        /// <summary>
        /// The zone, sender and receiver ids go out as 0 when unset, unlike CarrierId to LocationId
        /// below, which go out as null.
        /// </summary>
        public long FromZoneId { get; set; }

        public long ToZoneId { get; set; }

        public long SenderId { get; set; }

        public string? SenderName { get; set; }
        public string? SenderTown { get; set; }

        public long ReceiverId { get; set; }

        public string? ReceiverName { get; set; }
        public string? ReceiverTown { get; set; }


        public DateTime? SDate1 { get; set; }

        public DateTime? EDate1 { get; set; }

        public DateTime? SDate2 { get; set; }

        public DateTime? EDate2 { get; set; }
        
        public long? CarrierId { get; set; }

        public long? DriverId { get; set; }

        public long? ProductId { get; set; }

        public long? LocationId { get; set; }

        /// <summary>
        /// Ids starts as an empty list, so it serializes as [] unless it is replaced with null.
        /// </summary>
        public List<long> Ids { get; set; } = new List<long>();


        #endregion

    }
}

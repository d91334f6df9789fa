/*
 * Wrapper for SearchJobList, where JobsList is set and Result is true only on a 2xx reply.
 */
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class OnlineJobConsignmentViewModelResult
    {
        public List<OnlineJobConsignmentViewModel>? JobsList { get; set; }

        public string? Message { get; set; }

        public bool Result { get; set; }
    }
}

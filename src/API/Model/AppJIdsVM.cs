/*
 * Request body for the print and label calls in APICallJob, holding the ids to fetch.
 */
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class AppJIdsVM
    {
        public List<long>? Ids { get; set; }
    }
}

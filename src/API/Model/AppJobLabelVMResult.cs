/*
 * Result is true only after a 2xx reply, and Message is then empty.
 */
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class AppJobLabelVMResult
    {
        public List<AppJobLabelVM>? appJobLabelVMs { get; set; }
        public string? Message { get; set; }

        public bool Result { get; set; }
    }
}

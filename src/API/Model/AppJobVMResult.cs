/*
 * AppJobVMs is set only on a 2xx reply, when Result becomes true.
 */
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class AppJobVMResult
    {

        public List<AppJobVM>? AppJobVMs { get; set; }
        public string? Message { get; set; }

        public bool Result { get; set; }

    }
}

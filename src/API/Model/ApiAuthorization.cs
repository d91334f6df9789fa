/*
 * Holds a message, a list of BravadexEndPoint entries and a token record, each null when absent.
 */
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class ApiAuthorization
    {
        public string? Message { get; set; }


        public List<BravadexEndPoint>? EndPoints { get; set; }

        public ApiAuthorizationToken? AuthorizationToken { get; set; }
    }
}

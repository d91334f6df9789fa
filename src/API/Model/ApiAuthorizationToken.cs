/*
 * Holds a user identity, an API address and an access token. ExpiresAt is non-nullable, so it
 * reads DateTime.MinValue when never set.
 */
using System;

namespace JallaDex.API.Model
{
    public class ApiAuthorizationToken
    {
        public string? UserEmail { get; set; }
        public string? UserName { get; set; }
        public string? ApiUri { get; set; }
        public string? AccessToken { get; set; }
        public DateTime ExpiresAt { get; set; }

    }
}

/*
 * Token string with its owner's name. Expires reads DateTime.MinValue when never set.
 */
using System;

namespace JallaDex.API.Model
{
    public class JwtToken
    {
        public string? Token { get; set; }
        public DateTime Expires { get; set; }
        public string? UserName { get; set; }
    }
}

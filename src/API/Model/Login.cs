/*
 * Credentials plus an EndPointId of the same long type as BravadexEndPoint.Id.
 */
namespace JallaDex.API.Model
{
    public class Login
    {
        public string? Email { get; set; }

        public string? Password { get; set; }

        public long EndPointId { get; set; }
    }
}

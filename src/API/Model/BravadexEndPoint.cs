/*
 * Id and name pair listed in ApiAuthorization.EndPoints.
 */
namespace JallaDex.API.Model
{
    public class BravadexEndPoint
    {
        public long Id { get; set; }
        public string? Name { get; set; }
    }
}

/*
 * Holds a message text with a type string, a long Id that is 0 when unset and an optional decimal.
 */
namespace JallaDex.API.Model
{
    public class APIReturnMessage
    {
        public string? TypeStr { get; set; }
        public string? Text { get; set; }
        public long Id { get; set; }

        public decimal? Value1 { get; set; }
    }
}

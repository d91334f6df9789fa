/*
 * Row of the Misc table: a detail string tagged by a type id.
 */
namespace JallaDex.Model
{
    public class Misc
    {
        public long Id { get; set; }
        public long TypeId { get; set; }
        public string Detail { get; set; }
    }
}

/*
 * Row of the LastUser table, whose Id column is an autoincrement primary key.
 */
namespace JallaDex.Model
{
    public class LastUser
    {
        public int Id { get; set; }

        public string UName { get; set; }
        public string UPass { get; set; }
        public int? Company { get; set; }
        public int? ShowNext { get; set; }
    }
}

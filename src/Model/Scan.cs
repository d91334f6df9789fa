using System;

namespace JallaDex.Model
{
    // when required a new property must be added to this class everwhere where Scan is inserted and retrieved from the database

    public class Scan
    {
        /// <summary>
        /// Each property mirrors a Scan column; JobStatusId and JobStatusName come from the ALTER
        /// TABLE steps at startup, so a new property needs a matching upgrade statement there.
        /// </summary>
        public long Id { get; set; }
        public int? DocTypeId { get; set; }
        public string Reference { get; set; }
        public string ImagePath { get; set; }
        public int? Status { get; set; }
        public string FileId { get; set; }
        public DateTime? ScanInDate { get; set; }
        public DateTime? DocumentDate { get; set; }
        public int? ScanSource { get; set; }
        public int? JobStatusId { get; set; }
        public string JobStatusName { get; set; }
    }
}

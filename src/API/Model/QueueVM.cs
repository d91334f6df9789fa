/*
 * Queue entry with optional company, database and reference ids, a process type code, five free
 * string slots, an extra id and a Base64Data string. Convert.FromBase64String turns Base64Data
 * back into bytes.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaDex.API.Model
{
    public class QueueVM
    {
        public long Id { get; set; }

        public long? CompanyId { get; set; }

        public string? DbName { get; set; }

        public long? ReferenceId { get; set; }

        public string? Reference { get; set; }

        public int? ProcessType { get; set; }

        public string? Text { get; set; }

        public string? Value1 { get; set; }
        public string? Value2 { get; set; }
        public string? Value3 { get; set; }
        public string? Value4 { get; set; }
        public string? Value5 { get; set; }

        public long? Id1 { get; set; }

        public string? Base64Data { get; set; }
    }
}

/*
 * One charge line of a job, delivered inside AppJobVM.JobItems. Its quantity and price figures are
 * nullable decimals that stay null when the reply omits them.
 */
namespace JallaDex.API.Model
{
    public class AppJobItemVM
    {
        public long Id { get; set; }

        public long JobId { get; set; }

        public string? ChargeTypeCode { get; set; }

        public string? Description { get; set; }
        public string? SendersReference { get; set; }

        public decimal? ChargeQty { get; set; }

        public decimal? Kg { get; set; }

        public decimal? CubicTotal { get; set; }

        public decimal? Km { get; set; }

        public decimal? Hrs { get; set; }

        public decimal? ItemPrice { get; set; }

        public decimal? ItemFLCalPrice { get; set; }
    }
}

/*
 * One Id/Text pair of the list returned by APICallJob.GetJobStatusList.
 */
namespace JallaDex.API.Model
{
    public class ApiDropdownVM
    {
        public long Id { get; set; }

        public string? Text { get; set; }
    }
}

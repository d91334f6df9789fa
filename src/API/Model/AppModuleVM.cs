/*
 * One menu module, nested in AppSectionVM.AppModules and also carrying an AppSectionId.
 * DisplayOrder and IsHide stay null when absent, which is distinct from 0 or false.
 */
using System;

namespace JallaDex.API.Model
{
    public class AppModuleVM
    {

        public long Id { get; set; }

        public string? Name { get; set; }

        public string? DisplayName { get; set; }

        public int? DisplayOrder { get; set; }

        public long? AppSectionId { get; set; }

        public string? Url { get; set; }

        public DateTime? CreatedAtUtc { get; set; }
        public DateTime? UpdatedAtUtc { get; set; }

        public bool? IsHide { get; set; }
    }
}

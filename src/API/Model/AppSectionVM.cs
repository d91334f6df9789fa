/*
 * Menu section delivered in WindowsMenuVM.Menues, with its modules in AppModules. Type is a bare
 * nullable int, and DisplayOrder and IsHide are nullable as in AppModuleVM.
 */
using System;
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class AppSectionVM
    {
        public long Id { get; set; }

        public string? Name { get; set; }

        public string? DisplayName { get; set; }

        public int? DisplayOrder { get; set; }

        public DateTime? CreatedAtUtc { get; set; }
        public DateTime? UpdatedAtUtc { get; set; }

        public bool? IsHide { get; set; }

        public int? Type { get; set; }

        public List<AppModuleVM>? AppModules { get; set; }
    }
}

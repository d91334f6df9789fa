/*
 * One setting row with a numeric Type, a label and a string value, delivered in
 * WindowsMenuVM.Settings.
 */
using System;

namespace JallaDex.API.Model
{
    public class SystemSettingVM
    {
        public long Id { get; set; }

        public int Type { get; set; }

        public string? Text { get; set; }

        public string? Value { get; set; }

    }
}

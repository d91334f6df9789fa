/*
 * Menu reply that groups sections with their modules, per-function rights, setting rows and
 * company details. Each list, and the company block, is null when missing from the JSON.
 */
using System.Collections.Generic;

namespace JallaDex.API.Model
{
    public class WindowsMenuVM
    {
        public string? Message { get; set; }

        public List<AppSectionVM>? Menues { get; set; }

        public List<OnlineUserRoleFunctionViewModel>? UserRights { get; set; }

        public List<SystemSettingVM>? Settings { get; set; }


       
        public CompanyInfo? CompanyInfo { get; set; }



    }



    /// <summary>
    /// Company profile whose logo may arrive as a path, a Base64 string or raw bytes. Newtonsoft
    /// reads and writes the byte array as a Base64 JSON string as well.
    /// </summary>
    public class CompanyInfo
    {
        public long Id { get; set; }
        /// <summary>
        /// Id is a non-nullable long while CompanyId is nullable, so a missing CompanyId stays
        /// null.
        /// </summary>
        public long? CompanyId { get; set; }
        public string? Code { get; set; }
        public string? Name { get; set; }

        public string? TradingName { get; set; }

        public string? AdminOfficeAddress1 { get; set; }
        public string? AdminOfficeAddress2 { get; set; }
        public string? AdminOfficeTown { get; set; }
        public string? AdminOfficePostcode { get; set; }
        public string? AdminOfficeState { get; set; }
        public string? AdminOfficeCountry { get; set; }
        public string? AdminOfficePhone { get; set; }
        public string? AdminOfficeFax { get; set; }
        public string? AdminOfficeEmail { get; set; }
        public string? WebAddress { get; set; }
        public string? Abnnumber { get; set; }

        public string? LogoImagePath { get; set; }
        public string? LogoImageBase64 { get; set; }
        public byte[]? LogoImageBinary { get; set; }
    }
}

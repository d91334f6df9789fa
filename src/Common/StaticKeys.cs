/*
 * Holds session and configuration state as mutable static properties that the whole process
 * shares. APICall reads the token, base address and S3 keys from here. GetRenewLogin and
 * ValidateLogin overwrite the token, expiry and base address after a login or a renewal.
 */
using System;
using System.Collections.Generic;
using JallaDex.API.Model;

namespace JallaDex.Common
{
    public static class StaticKeys
    {
        public static string S3AccessKey { get; set; }
        public static string S3SecretKey { get; set; }
        public static string S3TempBucketname { get; set; }
        public static string S3bucketurl { get; set; }
        
        public static string CurrentUserToken { get; set; }
        public static DateTime CurrentUserTokenExpairy { get; set; }
        public static string BaseApiUri { get; set; }
        public static string CurrentUserEmail { get; set; }
        public static string CurrentUserName { get; set; }
        /// <summary>
        /// GetRenewLogin passes this value through ToDecryptedText before sending it.
        /// </summary>
        public static string CurrentUserPassword { get; set; }
        public static long CurrentUserEndPointId { get; set; }
        public static string DatabasePath { get; set; }
        public static string DbConnectionString { get; set; }
        public static string ReportPath { get; set; }
       
        public static CompanyInfo CurrentCompanyInfo { get; set; }
        public static List<SystemSettingVM> SystemSettings { get; set; }

    }
}

/*
 * Gathers static helpers for the WinForms client: labels and images for enum ids, dropdown lists,
 * focus colours, printer lists, Crystal Reports printing, session checks and report-template
 * downloads. ValidateLogin calls APICall to validate, renew or log in again, and restarts the
 * application if that fails. CheckAndUpdateReports takes report file names from system settings,
 * keeps each path inside ReportPath with GetReportLocalPath, and downloads missing files.
 * PrintReportTemplate later loads those files from the same folder. Most helpers show errors in a
 * message box and return a neutral value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Http;
using JallaDex.API;
using JallaDex.API.Model;
using JallaDex.Properties;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using System.Drawing.Printing;

namespace JallaDex.Common
{
    public static class StaticMethods
    {
        /// <summary>
        /// Read once, when the class is first used.
        /// </summary>
        private static readonly string ReportUriPrefix = System.Configuration.ConfigurationManager.AppSettings["ReportUriPrefix"];
        
        /// <summary>
        /// Maps an ImgDocType id to a display label, or returns an empty string for any other id.
        /// These labels differ from the enum names that GetDocumentTypeList uses, such as "Charge
        /// Copy" here and "ChargeCopy" there.
        /// </summary>
        public static string GetImageDocumentTypeName(int docTypeId)
        {
            switch (docTypeId)
            {
                case (int)ImgDocType.Pod:
                    return "POD";

                case (int)ImgDocType.ChargeCopy:
                    return "Charge Copy";

                case (int)ImgDocType.Subdocket:
                    return "Subdocket";

                case (int)ImgDocType.Attachment:
                    return "Attachment";
            }
            return "";
        }
        /// <summary>
        /// Returns null for any id outside the three handled statuses, so callers must allow for no
        /// image.
        /// </summary>
        public static Bitmap GetStatusImageFromId(int statusId)
        {
            switch (statusId)
            {
                case (int)ImageStatus.SaveOK:
                    return Resources.SavedOK;
                case (int)ImageStatus.ReadyToUpload:
                    return Resources.BarcodeOK;
                case (int)ImageStatus.CloudUploadOK:
                    return Resources.ClodUploadOK;
            }

            return null;
        }
       
        /// <summary>
        /// Restarts the process, so the new instance starts with all StaticKeys values unset.
        /// </summary>
        public static void LogOffApplication()
        {
            Application.Restart();
        }

        /// <summary>
        /// Uses the enum names as item text. With includeAllOption it adds an "All" item with Id 0
        /// and sorts by Id, so "All" comes first as long as every ImgDocType value is positive.
        /// </summary>
        public static List<ApiDropdownVM> GetDocumentTypeList(bool includeAllOption = false)
        {
            List<ApiDropdownVM> items = new List<ApiDropdownVM>
            {
                new ApiDropdownVM {Text = ImgDocType.Pod.ToString(), Id = (int)ImgDocType.Pod},
                new ApiDropdownVM {Text = ImgDocType.ChargeCopy.ToString(), Id = (int)ImgDocType.ChargeCopy},
                new ApiDropdownVM {Text = ImgDocType.Subdocket.ToString(), Id = (int)ImgDocType.Subdocket},
                new ApiDropdownVM {Text = ImgDocType.Attachment.ToString(), Id = (int)ImgDocType.Attachment}

            };
            if (includeAllOption)
            {
                items.Add(new ApiDropdownVM {Text = "All", Id = 0});
                items = items.OrderBy(e => e.Id).ToList();
            }

            return items;
        }

        /// <summary>
        /// Focused controls get an orange background with white text. The Leave method below
        /// restores a light grey background and moves the orange to the text.
        /// </summary>
        public static void SetBackgroundColor_Enter(Control control)
        {
            control.BackColor = Color.FromArgb(255, 128, 0);
            control.ForeColor = Color.FromArgb(255, 255, 255);
        }

        public static void SetBackgroundColor_Leave(Control control)
        {
            control.BackColor = Color.FromArgb(245, 245, 245);
            control.ForeColor = Color.FromArgb(255, 128, 0);
        }

        /// <summary>
        /// If the token expires in under an hour, or has already expired, a token the server still
        /// accepts is renewed in place and a rejected one leads to a full login. Otherwise the
        /// token is only checked, with a login if it is rejected. Any failure shows a message and
        /// restarts the application. Because the method is async void, callers cannot await it.
        /// </summary>
        public static async void ValidateLogin()
        {
            // Example: expiry 10:30 and now 9:45 give 0.75 hours, so the token is renewed. Expiry
            // 12:00 gives 2.25 hours, so the token is only validated.
            if ((StaticKeys.CurrentUserTokenExpairy - DateTime.Now).TotalHours < 1)
            {
                if (await APICall.GetTokenValidation())
                {
                    //renew token
                    var jwt = await APICall.GetTokenRenew();
                    // GetTokenRenew returns an empty JwtToken on failure, so a null or blank Token
                    // is the failure signal.
                    if ((jwt.Token ?? "").Trim() == "")
                    {
                        MessageBox.Show("Failed to renew user token! System will log off after this message.",
                            "error!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogOffApplication();
                        // Returning here stops the empty result from overwriting the stored token
                        // below.
                        return;
                    }

                    StaticKeys.CurrentUserToken = jwt.Token;
                    StaticKeys.CurrentUserTokenExpairy = jwt.Expires;
                }
                else
                {
                    //re-login
                    if (!await APICall.GetRenewLogin())
                    {
                        MessageBox.Show("User validation failed! System will log off after this message.","error!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogOffApplication();
                        return;
                    }
                }
            }
            else
            {
                // With more than an hour left, the token is still checked with the server. If it
                // is rejected, no renewal is tried, only a new login.
                if (!await APICall.GetTokenValidation())
                {
                    //re-login
                    if (!await APICall.GetRenewLogin())
                    {
                        MessageBox.Show("User validation failed! System will log off after this message.", "error!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogOffApplication();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Unknown ids give "Unknown", whereas GetImageDocumentTypeName gives an empty string.
        /// </summary>
        public static string GetJobTypeName(int jobTypeId)
        {
            switch (jobTypeId)
            {
                case (int)JobType.Booking:
                    return "Booking";

                case (int)JobType.Connote:
                    return "Connote";

                case (int)JobType.Quote:
                    return "Quote";
            }
            return "Unknown";
        }

        /// <summary>
        /// Returns the Text of the first item whose Id equals Id. A null Id or no match gives an
        /// empty string. Every item must be an ApiDropdownVM, or the cast throws.
        /// </summary>
        public static string GetComboItemTextFromId(ComboBox cb,long? Id)
        {
            if (Id == null)
                return "";
            foreach (var item in cb.Items)
            {
                if(((ApiDropdownVM) item).Id == Id)
                    return  ((ApiDropdownVM)item).Text;
            }

            return "";
        }

        /// <summary>
        /// Builds a one-row table named CompanyInfo from StaticKeys.CurrentCompanyInfo, to be used
        /// as report data. Reports bound to it must use these exact column names, including
        /// AdminOfficeContry. If CurrentCompanyInfo is null, the message is shown and null is
        /// returned.
        /// </summary>
        public static DataTable GetCompanyDataTable()
        {
            DataTable dataTable = new DataTable()
            {
                TableName = "CompanyInfo"
            };
            try
            {
                dataTable.Columns.Add("CompanyName", typeof(string));
                dataTable.Columns.Add("TradingName", typeof(string));
                dataTable.Columns.Add("Address1", typeof(string));
                dataTable.Columns.Add("Address2", typeof(string));
                dataTable.Columns.Add("AdminOfficeTown", typeof(string));
                dataTable.Columns.Add("AdminOfficePostCode", typeof(string));
                dataTable.Columns.Add("AdminOfficeState", typeof(string));
                dataTable.Columns.Add("AdminOfficeContry", typeof(string));
                dataTable.Columns.Add("AdminOfficePhone", typeof(string));
                dataTable.Columns.Add("AdminOfficeFax", typeof(string));
                dataTable.Columns.Add("AdminOfficeEmail", typeof(string));
                dataTable.Columns.Add("WebAddress", typeof(string));
                dataTable.Columns.Add("LogoImageBinary", typeof(byte[]));
                dataTable.Columns.Add("ABNNumber", typeof(string));

                DataRow dataRow = dataTable.NewRow();
                dataRow["CompanyName"] = StaticKeys.CurrentCompanyInfo.Name;
                dataRow["TradingName"] = StaticKeys.CurrentCompanyInfo.TradingName;
                dataRow["Address1"] = StaticKeys.CurrentCompanyInfo.AdminOfficeAddress1;
                dataRow["Address2"] = StaticKeys.CurrentCompanyInfo.AdminOfficeAddress2;
                dataRow["AdminOfficeTown"] = StaticKeys.CurrentCompanyInfo.AdminOfficeTown;
                dataRow["AdminOfficePostCode"] = StaticKeys.CurrentCompanyInfo.AdminOfficePostcode;
                dataRow["AdminOfficeState"] = StaticKeys.CurrentCompanyInfo.AdminOfficeState;
                dataRow["AdminOfficeContry"] = StaticKeys.CurrentCompanyInfo.AdminOfficeCountry;
                dataRow["AdminOfficePhone"] = StaticKeys.CurrentCompanyInfo.AdminOfficePhone;
                dataRow["AdminOfficeFax"] = StaticKeys.CurrentCompanyInfo.AdminOfficeFax;
                dataRow["AdminOfficeEmail"] = StaticKeys.CurrentCompanyInfo.AdminOfficeEmail;
                dataRow["WebAddress"] = StaticKeys.CurrentCompanyInfo.WebAddress;
                dataRow["LogoImageBinary"] = StaticKeys.CurrentCompanyInfo.LogoImageBinary;
                dataRow["ABNNumber"] = StaticKeys.CurrentCompanyInfo.Abnnumber;

                dataTable.Rows.Add(dataRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return dataTable;
        }

        /// <summary>
        /// Adds each installed printer and selects the one that a new PrintDocument reports as
        /// default. Items are appended without clearing, so calling it twice lists each printer
        /// twice.
        /// </summary>
        public static void LoadPrinterList(ComboBox list)
        {
            PrintDocument pd = new PrintDocument();
            string origPrinter = pd.PrinterSettings.PrinterName;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                list.Items.Add(printer);

                if (printer == origPrinter)
                {
                    list.SelectedIndex = list.Items.IndexOf(printer);
                }
            }
        }
        /// <summary>
        /// Same steps as the ComboBox overload, for a ListBox.
        /// </summary>
        public static void LoadPrinterList(ListBox list)
        {
            PrintDocument pd = new PrintDocument();
            string origPrinter = pd.PrinterSettings.PrinterName;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                list.Items.Add(printer);

                if (printer == origPrinter)
                {
                    list.SelectedIndex = list.Items.IndexOf(printer);
                }
            }
        }

        /// <summary>
        /// Loads ReportName from ReportPath and binds MainDS to the main report. SubReportDS, if
        /// given, goes only to the first subreport. It prints one copy to printerName and returns
        /// true once the print call returns. It returns false, after a message, when the file is
        /// missing or any step throws.
        /// </summary>
        public static bool PrintReportTemplate(string ReportName, DataSet MainDS,string printerName,  DataSet SubReportDS = null)
        {
            ReportDocument rdoc = null;
            try
            {
                rdoc = new ReportDocument();

                // A missing template is reported with its own warning, not left to Load to fail.
                if (File.Exists(StaticKeys.ReportPath + @"\" + ReportName))
                {
                    rdoc.Load(StaticKeys.ReportPath + @"\" + ReportName);

                    rdoc.DataSourceConnections.Clear();
                    rdoc.SetDataSource(MainDS);

                    if (SubReportDS != null)
                    {
                        // If the template has no subreport, this index throws and the catch
                        // returns false.
                        rdoc.Subreports[0].SetDataSource(SubReportDS);
                    }

                    PrinterSettings printerSetting = new PrinterSettings
                    {
                        Copies = 1,
                        PrinterName = printerName
                    };
                    PageSettings pageSetting = new PageSettings();

                    rdoc.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                    rdoc.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;

                    rdoc.PrintToPrinter(printerSetting, pageSetting, false);

                    return true;
                }

                MessageBox.Show("Unable to Locate Report File!", "Report Template not Found!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Closing releases the report's engine job; disposing frees the document.
                rdoc?.Close();
                rdoc?.Dispose();
            }
        }

        /// <summary>
        /// Returns the full path only if name resolves inside ReportPath. With ReportPath C:\R,
        /// "a.rpt" gives C:\R\a.rpt, while "..\x.rpt" resolves to C:\x.rpt and gives null. The
        /// trailing backslash on baseDir stops a sibling folder such as C:\R2 from passing the
        /// prefix test. Any exception from GetFullPath also gives null.
        /// </summary>
        private static string GetReportLocalPath(string name)
        {
            try
            {
                string baseDir = Path.GetFullPath(StaticKeys.ReportPath + @"\");
                string fullPath = Path.GetFullPath(baseDir + name);
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string on success or the exception message on failure. Callers check
        /// for empty.
        /// </summary>
        private static async Task<string> DownloadFileFromUri(string DownloadUri,string LocalPath)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    // These handlers only log to the console. Success or failure comes from the
                    // awaited task.
                    client.DownloadFileCompleted += (s, e) => Console.WriteLine("Download file completed.");
                    client.DownloadProgressChanged += (s, e) => Console.WriteLine($"Downloading {e.ProgressPercentage}%");
                    await client.DownloadFileTaskAsync(DownloadUri, LocalPath );
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            Cursor.Current = Cursors.Default;
            return "";
        }
        /// <summary>
        /// Handles settings of the five report-file types whose value is not empty. Each name is
        /// mapped under ReportPath and downloaded from ReportUriPrefix plus the name, but only if
        /// the local file is missing or RewriteAll is set. Downloads run one at a time. Because the
        /// method is async void, it returns to its caller at the first await.
        /// </summary>
        public static async void CheckAndUpdateReports(List<SystemSettingVM> systemsettings, bool RewriteAll = false)
        {
            int[] reportTypes = new[] { (int)SystemSettings.ConnoteRPTFile, (int)SystemSettings.ConnoteLabelRPTFile, (int)SystemSettings.BookingRPTFile, (int)SystemSettings.BookingLabelRPTFile, (int)SystemSettings.QuoteRPTFile };
            var _reports = systemsettings.Where(s => reportTypes.Contains(s.Type)).ToList();
            foreach (var item in _reports)
            {
                if (!string.IsNullOrEmpty(item.Value))
                {
                    var rName = item.Value.Trim();
                    // Strips leading separators: "/\reports/a.rpt" becomes "reports/a.rpt". The
                    // name is appended to ReportUriPrefix as is, so the prefix must end with its
                    // own separator.
                    while (rName.Substring(0,1) == "/" || rName.Substring(0, 1) == "\\")
                        rName = rName.Substring(1, rName.Length-1);

                    string localPath = GetReportLocalPath(rName);
                    // Names that resolve outside ReportPath are skipped without any message.
                    if (localPath == null)
                        continue;

                    if (!File.Exists(localPath) || RewriteAll)
                    {
                        string err = await DownloadFileFromUri(ReportUriPrefix + rName, localPath);
                        if (!String.IsNullOrEmpty(err))
                        {
                            MessageBox.Show(err);
                            try
                            {
                                // Deletes whatever the failed download left behind, so the next
                                // run sees the file as missing and downloads it again.
                                File.Delete(localPath);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

    }
}

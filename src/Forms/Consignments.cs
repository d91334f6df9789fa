/*
 * Lists the jobs of the job types the user may view, filtered by date range, type, reference and
 * status, and prints the selected jobs' consignments or labels. Load fills the job type list only
 * with types whose view flag Home set, then the printer list and a status list headed by an "All"
 * entry. Search fills the grid with one row per job and keeps each job Id in its row Tag. The two
 * print handlers read those Tags, fetch print data, split it by job type, turn each group into
 * DataTables and print it through that type's report setting. Status text also goes to Home's
 * status strip, so the form must run as an MDI child of Home.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using JallaDex.API;
using JallaDex.API.Model;
using JallaDex.Common;

namespace JallaDex.Forms
{
    /// <summary>
    /// Consignments screen (menu module WindowsConsignments 32): searches the jobs of the types the
    /// user may view and prints the chosen jobs' consignments or labels through the report
    /// template of their job type.
    /// </summary>
    public partial class Consignments : Form
    {
        public Consignments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// View rights 133 / 134 / 135, set by Home before the form loads.
        /// </summary>
        public bool QuoteView { get; set; }
        public bool BookingView { get; set; }
        public bool ConnoteView { get; set; }

        private async void Consignments_Load(object sender, EventArgs e)
        {
            var jobTypes = new List<ApiDropdownVM>();
            // Each tuple pairs a job type with its view flag, and the array order sets the
            // dropdown order. For example, with only BookingView and ConnoteView true the list
            // gets two entries, Booking then Connote.
            foreach (var type in new[] { (JobType.Quote, QuoteView), (JobType.Booking, BookingView), (JobType.Connote, ConnoteView) })
            {
                if (type.Item2)
                {
                    jobTypes.Add(new ApiDropdownVM { Id = (int)type.Item1, Text = StaticMethods.GetJobTypeName((int)type.Item1) });
                }
            }
            // DisplayMember and ValueMember are set before DataSource so the binding uses them at
            // once.
            cbJobType.DisplayMember = "Text";
            cbJobType.ValueMember = "Id";
            cbJobType.DataSource = jobTypes;
            // With no viewable type the combo stays empty and SelectedValue is null, so search is
            // switched off rather than letting the cast in BtSearch_Click run on null.
            BtSearch.Enabled = jobTypes.Count > 0;
            StaticMethods.LoadPrinterList(cbPrinter);

            // The Id 0 entry stands for All in the list and is sent as StatusId 0 when chosen.
            var statuses = new List<ApiDropdownVM> { new ApiDropdownVM { Id = 0, Text = "All" } };
            statuses.AddRange(await APICallJob.GetJobStatusList());
            cbJobStatus.DisplayMember = "Text";
            cbJobStatus.ValueMember = "Id";
            cbJobStatus.DataSource = statuses;
        }

        private async void BtSearch_Click(object sender, EventArgs e)
        {
            // The dates are cut to midnight. SelectedValue is unboxed as long before narrowing to
            // int, because unboxing must match the boxed type, so the dropdown Ids are longs.
            var model = new SearchVM
            {
                SDate1 = DTFromDate.Value.Date,
                EDate1 = DTToDate.Value.Date,
                RecordType = (int)(long)cbJobType.SelectedValue,
                Reference = txtReference.Text.Trim(),
                StatusId = (int)(long)cbJobStatus.SelectedValue
            };
            Cursor.Current = Cursors.WaitCursor;
            var result = await APICallJob.SearchJobList(model);
            Cursor.Current = Cursors.Default;
            // On failure the grid keeps the rows of the previous search.
            if (!result.Result)
            {
                MessageBox.Show(result.Message, "Search failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DgJobs.Rows.Clear();
            foreach (var j in result.JobsList)
            {
                // Values go in grid column order. The status text is looked up in the status combo
                // by id, so it relies on that list having loaded. A null date formats to an empty
                // string.
                int rIdx = DgJobs.Rows.Add(j.Reference, StaticMethods.GetJobTypeName(j.JobTypeId), StaticMethods.GetComboItemTextFromId(cbJobStatus, j.JobStatusId), j.CustomerName,
                    j.SenderName, j.SenderTownName, j.ReceiverName, j.ReceiverTownName,
                    string.Format("{0:dd/MM/yyyy}", j.PlannedPudate), string.Format("{0:dd/MM/yyyy}", j.PlannedDeldate),
                    j.QtyTotal, j.Kgtotal, j.TotalPrice);
                // SelectedJobIds unboxes this Tag as long, so the job Id must be a long.
                DgJobs.Rows[rIdx].Tag = j.Id;
            }
            // Rows stay unselected after a search, so printing needs an explicit pick.
            DgJobs.ClearSelection();
            SetStatus(string.Format("{0} job(s) found.", result.JobsList.Count));
        }

        private List<long> SelectedJobIds()
        {
            // Ids follow grid order, not click order: selecting rows 3 then 0 gives the Ids of
            // rows 0 and 3. With no selection the list is empty and is sent as is.
            return DgJobs.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (long)r.Tag).ToList();
        }

        /// <summary>
        /// The template file of a report setting, stored as CheckAndUpdateReports stores it: the
        /// setting's value without its leading slashes.
        /// </summary>
        private static string GetTemplateName(SystemSettings setting)
        {
            // A setting that is absent gives null, which is passed on as the template name.
            var item = StaticKeys.SystemSettings.FirstOrDefault(s => s.Type == (int)setting);
            // Leading slashes of either kind are removed after trimming, so " /\Booking.rpt "
            // becomes "Booking.rpt".
            return item?.Value?.Trim().TrimStart('/', '\\');
        }

        private async void BtPrint_Click(object sender, EventArgs e)
        {
            var result = await APICallJob.GetConsignmentPrintData(new AppJIdsVM { Ids = SelectedJobIds() });
            if (!result.Result)
            {
                MessageBox.Show(result.Message, "Print failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each job type prints as its own report, since each type has its own template.
            // JobTypeId is nullable.
            foreach (var group in result.AppJobVMs.GroupBy(j => j.JobTypeId))
            {
                // Any key other than Quote or Booking, null included, uses the connote template.
                var setting = group.Key == (int)JobType.Quote ? SystemSettings.QuoteRPTFile
                    : group.Key == (int)JobType.Booking ? SystemSettings.BookingRPTFile : SystemSettings.ConnoteRPTFile;
                // The main data set holds the jobs and the company table. The sub data set holds
                // every item of the group's jobs flattened into one JobItems table, and a job with
                // null JobItems adds nothing.
                var main = new DataSet();
                main.Tables.Add(ToDataTable(group, "Jobs"));
                main.Tables.Add(StaticMethods.GetCompanyDataTable());
                var sub = new DataSet();
                sub.Tables.Add(ToDataTable(group.SelectMany(j => j.JobItems ?? new List<AppJobItemVM>()), "JobItems"));
                // The status is set only when printing succeeds. Each group overwrites it, so
                // after several groups it shows the last one printed.
                if (StaticMethods.PrintReportTemplate(GetTemplateName(setting), main, cbPrinter.Text, sub))
                {
                    SetStatus(string.Format("{0} {1}(s) printed to {2}.", group.Count(), StaticMethods.GetJobTypeName(group.Key ?? 0), cbPrinter.Text));
                }
            }
        }

        private async void BtPrintLabels_Click(object sender, EventArgs e)
        {
            var result = await APICallJob.GetConsignmentLabelData(new AppJIdsVM { Ids = SelectedJobIds() });
            if (!result.Result)
            {
                MessageBox.Show(result.Message, "Print failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Quotes have no label template.
            foreach (var group in result.appJobLabelVMs.Where(l => l.JobTypeId != (int)JobType.Quote).GroupBy(l => l.JobTypeId))
            {
                // Quotes were filtered out above, so any key other than Booking, null included,
                // uses the connote label template. No sub data set is passed here.
                var setting = group.Key == (int)JobType.Booking ? SystemSettings.BookingLabelRPTFile : SystemSettings.ConnoteLabelRPTFile;
                var main = new DataSet();
                main.Tables.Add(ToDataTable(group, "JobLabels"));
                main.Tables.Add(StaticMethods.GetCompanyDataTable());
                if (StaticMethods.PrintReportTemplate(GetTemplateName(setting), main, cbPrinter.Text))
                {
                    SetStatus(string.Format("{0} {1} label(s) printed to {2}.", group.Count(), StaticMethods.GetJobTypeName(group.Key ?? 0), cbPrinter.Text));
                }
            }
        }

        /// <summary>
        /// One column per scalar property of T (lists are left out), one row per item.
        /// </summary>
        private static DataTable ToDataTable<T>(IEnumerable<T> items, string tableName)
        {
            var table = new DataTable(tableName);
            // Generic types are dropped unless they are Nullable<T>. So an int? property stays
            // while a List<AppJobItemVM> property goes, and strings, being non-generic, stay.
            var props = typeof(T).GetProperties().Where(p => !p.PropertyType.IsGenericType || Nullable.GetUnderlyingType(p.PropertyType) != null).ToList();
            foreach (var p in props)
            {
                // DataColumn does not accept Nullable<T>, so the underlying type is used and nulls
                // are stored as DBNull.
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (var item in items)
            {
                // Values come from the same props list as the columns, so they line up by
                // position.
                table.Rows.Add(props.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return table;
        }

        /// <summary>
        /// The cast needs MdiParent to be a Home, which Home.OpenModule sets.
        /// </summary>
        private void SetStatus(string message)
        {
            lbStatus.Text = message;
            ((Home)MdiParent).StatusMessage = message;
        }

        /// <summary>
        /// Each button's enter and leave handlers call the same shared hover-colour helpers.
        /// </summary>
        private void BtSearch_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);
        }

        private void BtSearch_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }

        private void BtPrint_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);
        }

        private void BtPrint_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }

        private void BtPrintLabels_MouseEnter(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Enter((Button)sender);
        }

        private void BtPrintLabels_MouseLeave(object sender, EventArgs e)
        {
            StaticMethods.SetBackgroundColor_Leave((Button)sender);
        }
    }
}

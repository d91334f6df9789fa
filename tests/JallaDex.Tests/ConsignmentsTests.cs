/*
 * Drive the Consignments screen, opened from the home window's Jobs menu, through searching by
 * date range, job type and status, printing the selected jobs and their labels to the PDF printer,
 * offering job types by each user's view rights, and reporting a missing report template. Each
 * test opens the screen through OpenConsignments, which returns only once the status combo has
 * been filled, so the filters set afterwards have items to select.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JallaDex.API.Model;
using JallaDex.Common;
using JallaDex.Forms;
using Xunit;

namespace JallaDex.Tests
{
    public class ConsignmentsTests : AppTest
    {
        /// <summary>
        /// The defaults sign in as the user the other tests use; passing the second user's
        /// credentials opens the same screen under narrower rights.
        /// </summary>
        private Consignments OpenConsignments(string email = "alice@example.com", string password = "alice123")
        {
            var screen = OpenFromMenu<Consignments>(OpenHome(email, password), "Jobs", "Consignments");
            Pump(() => Field<ComboBox>(screen, "cbJobStatus").Items.Count > 0);
            return screen;
        }

        [Fact]
        public void SearchListsMatchingJobsAndPrintsThemWithTheirTemplates()
        {
            var screen = OpenConsignments();
            // Printing labels later needs the connote label template, so the test waits until that
            // file is in the report folder before it searches.
            Pump(() => File.Exists(Path.Combine(StaticKeys.ReportPath, "ConnoteLabel.rpt")));
            // A range from two days back to tomorrow with type Connote must give exactly three
            // rows, and the check confirms that every one of them is a Connote.
            Field<DateTimePicker>(screen, "DTFromDate").Value = DateTime.Today.AddDays(-2);
            Field<DateTimePicker>(screen, "DTToDate").Value = DateTime.Today.AddDays(1);
            Field<ComboBox>(screen, "cbJobType").SelectedValue = (long)JobType.Connote;
            var grid = Field<DataGridView>(screen, "DgJobs");
            Click(screen, "BtSearch_Click");
            Pump(() => grid.Rows.Count == 3);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Connote", r.Cells["ColJobType"].Value));

            // Status id 3 narrows the same search to the one job shown as In Transit; setting 0
            // below lifts the status filter and the three rows return.
            Field<ComboBox>(screen, "cbJobStatus").SelectedValue = 3L;
            Click(screen, "BtSearch_Click");
            Pump(() => grid.Rows.Count == 1);
            Assert.Equal("CN100002", grid.Rows[0].Cells["ColReference"].Value);
            Assert.Equal("In Transit", grid.Rows[0].Cells["ColStatus"].Value);

            Field<ComboBox>(screen, "cbJobStatus").SelectedValue = 0L;
            Click(screen, "BtSearch_Click");
            Pump(() => grid.Rows.Count == 3);
            // Rows 0 and 2 are selected, so the print message must count two connotes; the label
            // print only has to end with the PDF message, and no dialog may have opened during
            // either print.
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            Assert.Equal("PDF", Field<ComboBox>(screen, "cbPrinter").Text);
            var status = Field<Label>(screen, "lbStatus");
            Click(screen, "BtPrint_Click");
            Pump(() => status.Text == "2 Connote(s) printed to PDF.");
            Click(screen, "BtPrintLabels_Click");
            Pump(() => status.Text.EndsWith("Connote label(s) printed to PDF."));
            Assert.Empty(Dialogs);
        }

        [Fact]
        public void JobTypesFollowViewRights()
        {
            var screen = OpenConsignments();
            Assert.Equal(new[] { "Quote", "Booking", "Connote" }, Field<ComboBox>(screen, "cbJobType").Items.Cast<ApiDropdownVM>().Select(i => i.Text));
            var bookingsOnly = OpenConsignments("bob@example.com", "bob123");
            Assert.Equal(new[] { "Booking" }, Field<ComboBox>(bookingsOnly, "cbJobType").Items.Cast<ApiDropdownVM>().Select(i => i.Text));
        }

        [Fact]
        public void MissingTemplateIsNotPrinted()
        {
            // A template that is not in the report folder makes the call return false and show
            // exactly one message.
            Assert.False(StaticMethods.PrintReportTemplate("Missing.rpt", new DataSet(), "PDF"));
            Assert.Equal(new[] { "Report Template not Found!" }, Dialogs);
        }
    }
}

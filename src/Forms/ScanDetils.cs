/*
 * Edits or deletes one scan record chosen by the caller, who must set scan and FormMode before
 * showing the form, since Load reads both. Load copies the scan into the controls; the OK handler
 * then reloads the stored row by Id in its own context and applies the edit or removal there.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JallaDex.Common;
using JallaDex.Model;

namespace JallaDex.Forms
{
    /// <summary>
    /// Shows one scan; in EditMode its reference and document type are saved, in DeleteMode the
    /// row and its local image file are removed. Returns OK only when the change was made.
    /// </summary>
    public partial class ScanDetils : Form
    {
        public ScanDetils()
        {
            InitializeComponent();
            cbDocumentType.DisplayMember = "Text";
            cbDocumentType.ValueMember = "Id";
            cbDocumentType.DataSource = StaticMethods.GetDocumentTypeList(false);
        }

        public Scan scan { get; set; }
        public FormMode FormMode { get; set; }

        private void ScanDetils_Load(object sender, EventArgs e)
        {
            TxtReference.Text = scan.Reference;
            // The value is boxed as long to match the list's Id type; a null DocTypeId selects 0.
            cbDocumentType.SelectedValue = (long)(scan.DocTypeId ?? 0);
            lbDate.Text = string.Format("{0:dd/MM/yyyy}", scan.DocumentDate);
            if (FormMode == FormMode.DeleteMode)
            {
                Text = "Delete Scan";
                BtOK.Text = "Delete";
                TxtReference.ReadOnly = true;
                cbDocumentType.Enabled = false;
            }
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // Kept outside the context so the file is deleted only after SaveChanges succeeds; a
            // failed save leaves the image on disk.
            string oldPath = "";
            try
            {
                using (BravadexContext context = new BravadexContext())
                {
                    // First throws if the row is gone, and that exception lands in the catch
                    // below.
                    var row = context.Scans.First(s => s.Id == scan.Id);
                    if (FormMode == FormMode.DeleteMode)
                    {
                        oldPath = row.ImagePath;
                        context.Scans.Remove(row);
                    }
                    else
                    {
                        row.Reference = TxtReference.Text.Trim();
                        // SelectedValue holds a boxed long, so it must be unboxed as long before
                        // narrowing to int.
                        row.DocTypeId = (int)(long)cbDocumentType.SelectedValue;
                    }
                    context.SaveChanges();
                }
                if (FormMode == FormMode.DeleteMode && File.Exists(oldPath))
                {
                    File.Delete(oldPath);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("DB update Failed! \n " + ex.Message, "Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

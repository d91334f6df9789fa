using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JallaDex.Forms
{
    /// <summary>
    /// Lets the user pick one of the barcodes read from a scan, or type the reference when none
    /// fits or none was read.
    /// </summary>
    public partial class BarcodeList : Form
    {
        public BarcodeList()
        {
            InitializeComponent();
        }

        public List<string> BList { get; set; } = new List<string>();
        public string SelectedBarcode { get; set; } = "";

        private void BarcodeList_Load(object sender, EventArgs e)
        {
            LstBarcodes.Items.AddRange(BList.ToArray());
            if (LstBarcodes.Items.Count > 0)
            {
                LstBarcodes.SelectedIndex = 0;
            }
        }

        private void LstBarcodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            TxtBarcode.Text = LstBarcodes.SelectedItem?.ToString() ?? "";
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            SelectedBarcode = TxtBarcode.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}

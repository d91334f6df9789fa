namespace JallaDex.Forms
{
    partial class BarcodeList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            LstBarcodes = new System.Windows.Forms.ListBox();
            label2 = new System.Windows.Forms.Label();
            TxtBarcode = new System.Windows.Forms.TextBox();
            BtOK = new System.Windows.Forms.Button();
            BtCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 14);
            label1.TabIndex = 0;
            label1.Text = "Barcodes found";
            // 
            // LstBarcodes
            // 
            LstBarcodes.FormattingEnabled = true;
            LstBarcodes.ItemHeight = 14;
            LstBarcodes.Location = new System.Drawing.Point(12, 30);
            LstBarcodes.Name = "LstBarcodes";
            LstBarcodes.Size = new System.Drawing.Size(260, 116);
            LstBarcodes.TabIndex = 1;
            LstBarcodes.SelectedIndexChanged += LstBarcodes_SelectedIndexChanged;
            LstBarcodes.DoubleClick += BtOK_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(12, 156);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 14);
            label2.TabIndex = 2;
            label2.Text = "Reference";
            // 
            // TxtBarcode
            // 
            TxtBarcode.Location = new System.Drawing.Point(12, 174);
            TxtBarcode.Name = "TxtBarcode";
            TxtBarcode.Size = new System.Drawing.Size(260, 22);
            TxtBarcode.TabIndex = 3;
            // 
            // BtOK
            // 
            BtOK.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            BtOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtOK.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtOK.Location = new System.Drawing.Point(98, 210);
            BtOK.Name = "BtOK";
            BtOK.Size = new System.Drawing.Size(84, 30);
            BtOK.TabIndex = 4;
            BtOK.Text = "OK";
            BtOK.UseVisualStyleBackColor = false;
            BtOK.Click += BtOK_Click;
            // 
            // BtCancel
            // 
            BtCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtCancel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtCancel.Location = new System.Drawing.Point(188, 210);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new System.Drawing.Size(84, 30);
            BtCancel.TabIndex = 5;
            BtCancel.Text = "Cancel";
            BtCancel.UseVisualStyleBackColor = false;
            // 
            // BarcodeList
            // 
            AcceptButton = BtOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            CancelButton = BtCancel;
            ClientSize = new System.Drawing.Size(284, 252);
            Controls.Add(label1);
            Controls.Add(LstBarcodes);
            Controls.Add(label2);
            Controls.Add(TxtBarcode);
            Controls.Add(BtOK);
            Controls.Add(BtCancel);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BarcodeList";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Select Barcode";
            Load += BarcodeList_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox LstBarcodes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtBarcode;
        private System.Windows.Forms.Button BtOK;
        private System.Windows.Forms.Button BtCancel;
    }
}

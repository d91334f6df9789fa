namespace JallaDex.Forms
{
    partial class ScanDetils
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
            lbDate = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            TxtReference = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            cbDocumentType = new System.Windows.Forms.ComboBox();
            BtOK = new System.Windows.Forms.Button();
            BtCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(63, 14);
            label1.TabIndex = 0;
            label1.Text = "Scan Date";
            // 
            // lbDate
            // 
            lbDate.AutoSize = true;
            lbDate.Location = new System.Drawing.Point(120, 15);
            lbDate.Name = "lbDate";
            lbDate.Size = new System.Drawing.Size(0, 14);
            lbDate.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(12, 45);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 14);
            label2.TabIndex = 2;
            label2.Text = "Reference";
            // 
            // TxtReference
            // 
            TxtReference.Location = new System.Drawing.Point(120, 42);
            TxtReference.MaxLength = 50;
            TxtReference.Name = "TxtReference";
            TxtReference.Size = new System.Drawing.Size(200, 22);
            TxtReference.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label3.Location = new System.Drawing.Point(12, 77);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(95, 14);
            label3.TabIndex = 4;
            label3.Text = "Document Type";
            // 
            // cbDocumentType
            // 
            cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDocumentType.FormattingEnabled = true;
            cbDocumentType.Location = new System.Drawing.Point(120, 74);
            cbDocumentType.Name = "cbDocumentType";
            cbDocumentType.Size = new System.Drawing.Size(200, 22);
            cbDocumentType.TabIndex = 5;
            // 
            // BtOK
            // 
            BtOK.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            BtOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtOK.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtOK.Location = new System.Drawing.Point(146, 112);
            BtOK.Name = "BtOK";
            BtOK.Size = new System.Drawing.Size(84, 30);
            BtOK.TabIndex = 6;
            BtOK.Text = "Save";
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
            BtCancel.Location = new System.Drawing.Point(236, 112);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new System.Drawing.Size(84, 30);
            BtCancel.TabIndex = 7;
            BtCancel.Text = "Cancel";
            BtCancel.UseVisualStyleBackColor = false;
            // 
            // ScanDetils
            // 
            AcceptButton = BtOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            CancelButton = BtCancel;
            ClientSize = new System.Drawing.Size(334, 156);
            Controls.Add(label1);
            Controls.Add(lbDate);
            Controls.Add(label2);
            Controls.Add(TxtReference);
            Controls.Add(label3);
            Controls.Add(cbDocumentType);
            Controls.Add(BtOK);
            Controls.Add(BtCancel);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ScanDetils";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Modify Scan";
            Load += ScanDetils_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtReference;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDocumentType;
        private System.Windows.Forms.Button BtOK;
        private System.Windows.Forms.Button BtCancel;
    }
}

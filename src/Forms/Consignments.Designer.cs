namespace JallaDex.Forms
{
    partial class Consignments
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker DTFromDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker DTToDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbJobType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbJobStatus;
        private System.Windows.Forms.Button BtSearch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Button BtPrint;
        private System.Windows.Forms.Button BtPrintLabels;
        private System.Windows.Forms.DataGridView DgJobs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColJobType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSenderTown;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReceiver;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReceiverTown;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPickup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColKg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTotal;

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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            BtPrintLabels = new System.Windows.Forms.Button();
            BtPrint = new System.Windows.Forms.Button();
            cbPrinter = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            BtSearch = new System.Windows.Forms.Button();
            cbJobStatus = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            txtReference = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            cbJobType = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            DTToDate = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            DTFromDate = new System.Windows.Forms.DateTimePicker();
            label1 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            lbStatus = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            DgJobs = new System.Windows.Forms.DataGridView();
            ColReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColJobType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColSenderTown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColReceiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColReceiverTown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColPickup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColDelivery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColKg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            panel6.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DgJobs).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(groupBox1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            panel1.Size = new System.Drawing.Size(1207, 86);
            panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(BtPrintLabels);
            groupBox2.Controls.Add(BtPrint);
            groupBox2.Controls.Add(cbPrinter);
            groupBox2.Controls.Add(label6);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBox2.Location = new System.Drawing.Point(800, 10);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(397, 76);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Print";
            // 
            // BtPrintLabels
            // 
            BtPrintLabels.BackColor = System.Drawing.Color.WhiteSmoke;
            BtPrintLabels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtPrintLabels.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtPrintLabels.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtPrintLabels.Location = new System.Drawing.Point(276, 36);
            BtPrintLabels.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            BtPrintLabels.Name = "BtPrintLabels";
            BtPrintLabels.Size = new System.Drawing.Size(113, 30);
            BtPrintLabels.TabIndex = 2;
            BtPrintLabels.Text = "Print Labels";
            BtPrintLabels.UseVisualStyleBackColor = false;
            BtPrintLabels.Click += BtPrintLabels_Click;
            BtPrintLabels.Enter += BtPrintLabels_MouseEnter;
            BtPrintLabels.Leave += BtPrintLabels_MouseLeave;
            BtPrintLabels.MouseEnter += BtPrintLabels_MouseEnter;
            BtPrintLabels.MouseLeave += BtPrintLabels_MouseLeave;
            // 
            // BtPrint
            // 
            BtPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            BtPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtPrint.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtPrint.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtPrint.Location = new System.Drawing.Point(160, 36);
            BtPrint.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            BtPrint.Name = "BtPrint";
            BtPrint.Size = new System.Drawing.Size(113, 30);
            BtPrint.TabIndex = 1;
            BtPrint.Text = "Print";
            BtPrint.UseVisualStyleBackColor = false;
            BtPrint.Click += BtPrint_Click;
            BtPrint.Enter += BtPrint_MouseEnter;
            BtPrint.Leave += BtPrint_MouseLeave;
            BtPrint.MouseEnter += BtPrint_MouseEnter;
            BtPrint.MouseLeave += BtPrint_MouseLeave;
            // 
            // cbPrinter
            // 
            cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPrinter.FormattingEnabled = true;
            cbPrinter.Location = new System.Drawing.Point(6, 40);
            cbPrinter.Name = "cbPrinter";
            cbPrinter.Size = new System.Drawing.Size(148, 22);
            cbPrinter.TabIndex = 0;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label6.Location = new System.Drawing.Point(3, 22);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(46, 14);
            label6.TabIndex = 3;
            label6.Text = "Printer";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(BtSearch);
            groupBox1.Controls.Add(cbJobStatus);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(txtReference);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(cbJobType);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(DTToDate);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(DTFromDate);
            groupBox1.Controls.Add(label1);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            groupBox1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBox1.Location = new System.Drawing.Point(10, 10);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(790, 76);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Search";
            // 
            // BtSearch
            // 
            BtSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            BtSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtSearch.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtSearch.Location = new System.Drawing.Point(668, 36);
            BtSearch.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            BtSearch.Name = "BtSearch";
            BtSearch.Size = new System.Drawing.Size(113, 30);
            BtSearch.TabIndex = 5;
            BtSearch.Text = "Search";
            BtSearch.UseVisualStyleBackColor = false;
            BtSearch.Click += BtSearch_Click;
            BtSearch.Enter += BtSearch_MouseEnter;
            BtSearch.Leave += BtSearch_MouseLeave;
            BtSearch.MouseEnter += BtSearch_MouseEnter;
            BtSearch.MouseLeave += BtSearch_MouseLeave;
            // 
            // cbJobStatus
            // 
            cbJobStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbJobStatus.FormattingEnabled = true;
            cbJobStatus.Location = new System.Drawing.Point(508, 40);
            cbJobStatus.Name = "cbJobStatus";
            cbJobStatus.Size = new System.Drawing.Size(152, 22);
            cbJobStatus.TabIndex = 4;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label5.Location = new System.Drawing.Point(505, 22);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(65, 14);
            label5.TabIndex = 10;
            label5.Text = "Job Status";
            // 
            // txtReference
            // 
            txtReference.Location = new System.Drawing.Point(352, 40);
            txtReference.MaxLength = 50;
            txtReference.Name = "txtReference";
            txtReference.Size = new System.Drawing.Size(150, 22);
            txtReference.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label4.Location = new System.Drawing.Point(349, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(63, 14);
            label4.TabIndex = 9;
            label4.Text = "Reference";
            // 
            // cbJobType
            // 
            cbJobType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbJobType.FormattingEnabled = true;
            cbJobType.Location = new System.Drawing.Point(226, 40);
            cbJobType.Name = "cbJobType";
            cbJobType.Size = new System.Drawing.Size(120, 22);
            cbJobType.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label3.Location = new System.Drawing.Point(223, 22);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 14);
            label3.TabIndex = 8;
            label3.Text = "Job Type";
            // 
            // DTToDate
            // 
            DTToDate.CustomFormat = "dd/MM/yyyy";
            DTToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            DTToDate.Location = new System.Drawing.Point(116, 40);
            DTToDate.Name = "DTToDate";
            DTToDate.Size = new System.Drawing.Size(104, 22);
            DTToDate.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(113, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(50, 14);
            label2.TabIndex = 7;
            label2.Text = "To Date";
            // 
            // DTFromDate
            // 
            DTFromDate.CustomFormat = "dd/MM/yyyy";
            DTFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            DTFromDate.Location = new System.Drawing.Point(6, 40);
            DTFromDate.Name = "DTFromDate";
            DTFromDate.Size = new System.Drawing.Size(104, 22);
            DTFromDate.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(3, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 14);
            label1.TabIndex = 6;
            label1.Text = "From Date";
            // 
            // panel6
            // 
            panel6.Controls.Add(lbStatus);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 86);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(10, 6, 10, 0);
            panel6.Size = new System.Drawing.Size(1207, 29);
            panel6.TabIndex = 1;
            // 
            // lbStatus
            // 
            lbStatus.BackColor = System.Drawing.SystemColors.Control;
            lbStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lbStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbStatus.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            lbStatus.Location = new System.Drawing.Point(10, 6);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new System.Drawing.Size(1187, 23);
            lbStatus.TabIndex = 0;
            lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.Controls.Add(DgJobs);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 115);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(10);
            panel2.Size = new System.Drawing.Size(1207, 644);
            panel2.TabIndex = 2;
            // 
            // DgJobs
            // 
            DgJobs.AllowUserToAddRows = false;
            DgJobs.AllowUserToDeleteRows = false;
            DgJobs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(223, 237, 122);
            DgJobs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            DgJobs.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            DgJobs.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            DgJobs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgJobs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            DgJobs.ColumnHeadersHeight = 33;
            DgJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColReference, ColJobType, ColStatus, ColCustomer, ColSender, ColSenderTown, ColReceiver, ColReceiverTown, ColPickup, ColDelivery, ColQty, ColKg, ColTotal });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DgJobs.DefaultCellStyle = dataGridViewCellStyle3;
            DgJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            DgJobs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            DgJobs.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
            DgJobs.Location = new System.Drawing.Point(10, 10);
            DgJobs.MultiSelect = true;
            DgJobs.Name = "DgJobs";
            DgJobs.ReadOnly = true;
            DgJobs.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgJobs.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            DgJobs.RowHeadersWidth = 30;
            DgJobs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DgJobs.RowTemplate.Height = 27;
            DgJobs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            DgJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DgJobs.Size = new System.Drawing.Size(1187, 624);
            DgJobs.TabIndex = 0;
            // 
            // ColReference
            // 
            ColReference.HeaderText = "Reference";
            ColReference.Name = "ColReference";
            ColReference.ReadOnly = true;
            ColReference.Width = 110;
            // 
            // ColJobType
            // 
            ColJobType.HeaderText = "Job Type";
            ColJobType.Name = "ColJobType";
            ColJobType.ReadOnly = true;
            ColJobType.Width = 75;
            // 
            // ColStatus
            // 
            ColStatus.HeaderText = "Status";
            ColStatus.Name = "ColStatus";
            ColStatus.ReadOnly = true;
            // 
            // ColCustomer
            // 
            ColCustomer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColCustomer.HeaderText = "Customer";
            ColCustomer.MinimumWidth = 120;
            ColCustomer.Name = "ColCustomer";
            ColCustomer.ReadOnly = true;
            // 
            // ColSender
            // 
            ColSender.HeaderText = "Sender";
            ColSender.Name = "ColSender";
            ColSender.ReadOnly = true;
            ColSender.Width = 130;
            // 
            // ColSenderTown
            // 
            ColSenderTown.HeaderText = "Sender Town";
            ColSenderTown.Name = "ColSenderTown";
            ColSenderTown.ReadOnly = true;
            // 
            // ColReceiver
            // 
            ColReceiver.HeaderText = "Receiver";
            ColReceiver.Name = "ColReceiver";
            ColReceiver.ReadOnly = true;
            ColReceiver.Width = 130;
            // 
            // ColReceiverTown
            // 
            ColReceiverTown.HeaderText = "Receiver Town";
            ColReceiverTown.Name = "ColReceiverTown";
            ColReceiverTown.ReadOnly = true;
            // 
            // ColPickup
            // 
            ColPickup.HeaderText = "Pickup";
            ColPickup.Name = "ColPickup";
            ColPickup.ReadOnly = true;
            ColPickup.Width = 80;
            // 
            // ColDelivery
            // 
            ColDelivery.HeaderText = "Delivery";
            ColDelivery.Name = "ColDelivery";
            ColDelivery.ReadOnly = true;
            ColDelivery.Width = 80;
            // 
            // ColQty
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.##";
            ColQty.DefaultCellStyle = dataGridViewCellStyle5;
            ColQty.HeaderText = "Qty";
            ColQty.Name = "ColQty";
            ColQty.ReadOnly = true;
            ColQty.Width = 55;
            // 
            // ColKg
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0.##";
            ColKg.DefaultCellStyle = dataGridViewCellStyle6;
            ColKg.HeaderText = "Kg";
            ColKg.Name = "ColKg";
            ColKg.ReadOnly = true;
            ColKg.Width = 65;
            // 
            // ColTotal
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            ColTotal.DefaultCellStyle = dataGridViewCellStyle7;
            ColTotal.HeaderText = "Total";
            ColTotal.Name = "ColTotal";
            ColTotal.ReadOnly = true;
            ColTotal.Width = 80;
            // 
            // Consignments
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1207, 759);
            Controls.Add(panel2);
            Controls.Add(panel6);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "Consignments";
            Text = "Consignments";
            Load += Consignments_Load;
            panel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel6.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DgJobs).EndInit();
            ResumeLayout(false);
        }
        #endregion

    }
}

namespace JallaDex.Forms
{
    partial class ImageScan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button BtScan;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView DgScans;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker DTScanDate;
        private System.Windows.Forms.ListBox lstScanner;
        private System.Windows.Forms.Button BtUploadToCloud;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        internal GdPicture.GdViewer GdViewer1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button BtSettings;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDocumentType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RdWia;
        private System.Windows.Forms.RadioButton RdTwain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RdPendingtoUpload;
        private System.Windows.Forms.RadioButton RdShowAll;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CbDocListFilter;
        private System.Windows.Forms.ContextMenuStrip CmnuStrip;
        private System.Windows.Forms.ToolStripMenuItem TSModifyScan;
        private System.Windows.Forms.ToolStripMenuItem TsDeleteRow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.Button BtImport;
        private System.Windows.Forms.ComboBox cbJobStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDocType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColJobStatus;
        private System.Windows.Forms.DataGridViewImageColumn ColStatusImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColImageCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColScannersource;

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
            var dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageScan));
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            DgScans = new System.Windows.Forms.DataGridView();
            ColReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColDocType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColJobStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColStatusImage = new System.Windows.Forms.DataGridViewImageColumn();
            ColPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColImageCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColScannersource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CmnuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            TSModifyScan = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            TsDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            groupBox2 = new System.Windows.Forms.GroupBox();
            BtUploadToCloud = new System.Windows.Forms.Button();
            CbDocListFilter = new System.Windows.Forms.ComboBox();
            RdPendingtoUpload = new System.Windows.Forms.RadioButton();
            RdShowAll = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            lbStatus = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            lstScanner = new System.Windows.Forms.ListBox();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            BtScan = new System.Windows.Forms.Button();
            BtSettings = new System.Windows.Forms.Button();
            BtImport = new System.Windows.Forms.Button();
            panel4 = new System.Windows.Forms.Panel();
            cbJobStatus = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            RdWia = new System.Windows.Forms.RadioButton();
            RdTwain = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            cbDocumentType = new System.Windows.Forms.ComboBox();
            DTScanDate = new System.Windows.Forms.DateTimePicker();
            label1 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            this.GdViewer1 = new GdPicture.GdViewer();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DgScans).BeginInit();
            CmnuStrip.SuspendLayout();
            groupBox2.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            panel4.SuspendLayout();
            groupBox1.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panel4);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            panel1.Size = new System.Drawing.Size(572, 759);
            panel1.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Controls.Add(DgScans);
            panel2.Controls.Add(groupBox2);
            panel2.Controls.Add(panel6);
            panel2.Controls.Add(panel5);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(10, 105);
            panel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(562, 644);
            panel2.TabIndex = 3;
            // 
            // DgScans
            // 
            DgScans.AllowUserToAddRows = false;
            DgScans.AllowUserToDeleteRows = false;
            DgScans.AllowUserToResizeColumns = false;
            DgScans.AllowUserToResizeRows = false;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(223, 237, 122);
            DgScans.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            DgScans.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            DgScans.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            DgScans.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgScans.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            DgScans.ColumnHeadersHeight = 33;
            DgScans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgScans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColReference, ColDocType, ColJobStatus, ColStatusImage, ColPath, ColImageCode, ColScannersource });
            DgScans.ContextMenuStrip = CmnuStrip;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DgScans.DefaultCellStyle = dataGridViewCellStyle21;
            DgScans.Dock = System.Windows.Forms.DockStyle.Fill;
            DgScans.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            DgScans.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
            DgScans.Location = new System.Drawing.Point(0, 207);
            DgScans.MultiSelect = false;
            DgScans.Name = "DgScans";
            DgScans.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgScans.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            DgScans.RowHeadersWidth = 30;
            DgScans.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DgScans.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            DgScans.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgScans.RowTemplate.Height = 27;
            DgScans.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            DgScans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DgScans.Size = new System.Drawing.Size(562, 437);
            DgScans.TabIndex = 0;
            DgScans.CellMouseUp += DgScans_CellMouseUp;
            DgScans.RowEnter += DgScans_RowEnter;
            DgScans.MouseDown += DgScans_MouseDown;
            // 
            // ColReference
            // 
            ColReference.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColReference.HeaderText = "Reference";
            ColReference.Name = "ColReference";
            // 
            // ColDocType
            // 
            ColDocType.HeaderText = "Doc. Type";
            ColDocType.Name = "ColDocType";
            // 
            // ColJobStatus
            // 
            ColJobStatus.HeaderText = "Job Status";
            ColJobStatus.Name = "ColJobStatus";
            // 
            // ColStatusImage
            // 
            ColStatusImage.HeaderText = "Status";
            ColStatusImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            ColStatusImage.Name = "ColStatusImage";
            ColStatusImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ColStatusImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            ColStatusImage.Width = 57;
            // 
            // ColPath
            // 
            ColPath.HeaderText = "Path";
            ColPath.Name = "ColPath";
            ColPath.Visible = false;
            // 
            // ColImageCode
            // 
            ColImageCode.HeaderText = "ImageCode";
            ColImageCode.Name = "ColImageCode";
            ColImageCode.Visible = false;
            // 
            // ColScannersource
            // 
            ColScannersource.HeaderText = "Scanner Source";
            ColScannersource.Name = "ColScannersource";
            ColScannersource.Visible = false;
            // 
            // CmnuStrip
            // 
            CmnuStrip.BackColor = System.Drawing.SystemColors.Control;
            CmnuStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CmnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { TSModifyScan, toolStripMenuItem3, TsDeleteRow });
            CmnuStrip.Name = "CmnuStrip";
            CmnuStrip.Size = new System.Drawing.Size(150, 51);
            // 
            // TSModifyScan
            // 
            TSModifyScan.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            TSModifyScan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TSModifyScan.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            TSModifyScan.Image = Properties.Resources.EditLine;
            TSModifyScan.Name = "TSModifyScan";
            TSModifyScan.Size = new System.Drawing.Size(149, 22);
            TSModifyScan.Text = "Modify Scan";
            TSModifyScan.Click += TSModifyScan_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.AutoSize = false;
            toolStripMenuItem3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            toolStripMenuItem3.BackgroundImage = Properties.Resources.LineBack;
            toolStripMenuItem3.Enabled = false;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(180, 3);
            // 
            // TsDeleteRow
            // 
            TsDeleteRow.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            TsDeleteRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TsDeleteRow.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            TsDeleteRow.Image = Properties.Resources.DeleteLine;
            TsDeleteRow.Name = "TsDeleteRow";
            TsDeleteRow.Size = new System.Drawing.Size(149, 22);
            TsDeleteRow.Text = "Delete Row";
            TsDeleteRow.Click += TsDeleteRow_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(BtUploadToCloud);
            groupBox2.Controls.Add(CbDocListFilter);
            groupBox2.Controls.Add(RdPendingtoUpload);
            groupBox2.Controls.Add(RdShowAll);
            groupBox2.Controls.Add(label2);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBox2.Location = new System.Drawing.Point(0, 131);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(562, 76);
            groupBox2.TabIndex = 7;
            groupBox2.TabStop = false;
            groupBox2.Text = "Scan List Filter";
            // 
            // BtUploadToCloud
            // 
            BtUploadToCloud.BackColor = System.Drawing.Color.WhiteSmoke;
            BtUploadToCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtUploadToCloud.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtUploadToCloud.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtUploadToCloud.Location = new System.Drawing.Point(449, 25);
            BtUploadToCloud.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            BtUploadToCloud.Name = "BtUploadToCloud";
            BtUploadToCloud.Size = new System.Drawing.Size(113, 30);
            BtUploadToCloud.TabIndex = 2;
            BtUploadToCloud.Text = "Upload";
            BtUploadToCloud.UseVisualStyleBackColor = false;
            BtUploadToCloud.Click += BtUploadToCloud_Click;
            BtUploadToCloud.Enter += BtUploadToCloud_MouseEnter;
            BtUploadToCloud.Leave += BtUploadToCloud_MouseLeave;
            BtUploadToCloud.MouseEnter += BtUploadToCloud_MouseEnter;
            BtUploadToCloud.MouseLeave += BtUploadToCloud_MouseLeave;
            // 
            // CbDocListFilter
            // 
            CbDocListFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbDocListFilter.FormattingEnabled = true;
            CbDocListFilter.Location = new System.Drawing.Point(6, 41);
            CbDocListFilter.Name = "CbDocListFilter";
            CbDocListFilter.Size = new System.Drawing.Size(113, 22);
            CbDocListFilter.TabIndex = 7;
            CbDocListFilter.SelectedIndexChanged += CbDocListFilter_SelectedIndexChanged;
            // 
            // RdPendingtoUpload
            // 
            RdPendingtoUpload.AutoSize = true;
            RdPendingtoUpload.Checked = true;
            RdPendingtoUpload.Location = new System.Drawing.Point(315, 45);
            RdPendingtoUpload.Name = "RdPendingtoUpload";
            RdPendingtoUpload.Size = new System.Drawing.Size(126, 18);
            RdPendingtoUpload.TabIndex = 10;
            RdPendingtoUpload.TabStop = true;
            RdPendingtoUpload.Text = "Pending to Upload";
            RdPendingtoUpload.UseVisualStyleBackColor = true;
            RdPendingtoUpload.CheckedChanged += RdShowAll_CheckedChanged;
            // 
            // RdShowAll
            // 
            RdShowAll.AutoSize = true;
            RdShowAll.Location = new System.Drawing.Point(315, 21);
            RdShowAll.Name = "RdShowAll";
            RdShowAll.Size = new System.Drawing.Size(72, 18);
            RdShowAll.TabIndex = 9;
            RdShowAll.Text = "All Scans";
            RdShowAll.UseVisualStyleBackColor = true;
            RdShowAll.CheckedChanged += RdShowAll_CheckedChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(3, 25);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(96, 14);
            label2.TabIndex = 8;
            label2.Text = "Document Type";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            panel6.Controls.Add(lbStatus);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 108);
            panel6.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(562, 23);
            panel6.TabIndex = 6;
            // 
            // lbStatus
            // 
            lbStatus.BackColor = System.Drawing.SystemColors.Control;
            lbStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lbStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbStatus.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            lbStatus.Location = new System.Drawing.Point(0, 0);
            lbStatus.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new System.Drawing.Size(562, 23);
            lbStatus.TabIndex = 0;
            lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            panel5.Controls.Add(lstScanner);
            panel5.Controls.Add(flowLayoutPanel2);
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(562, 108);
            panel5.TabIndex = 5;
            // 
            // lstScanner
            // 
            lstScanner.BackColor = System.Drawing.SystemColors.Window;
            lstScanner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lstScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            lstScanner.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            lstScanner.FormattingEnabled = true;
            lstScanner.ItemHeight = 14;
            lstScanner.Location = new System.Drawing.Point(0, 0);
            lstScanner.Name = "lstScanner";
            lstScanner.Size = new System.Drawing.Size(441, 108);
            lstScanner.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(BtScan);
            flowLayoutPanel2.Controls.Add(BtSettings);
            flowLayoutPanel2.Controls.Add(BtImport);
            flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel2.Location = new System.Drawing.Point(441, 0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(121, 108);
            flowLayoutPanel2.TabIndex = 3;
            // 
            // BtScan
            // 
            BtScan.BackColor = System.Drawing.Color.WhiteSmoke;
            BtScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtScan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtScan.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtScan.Location = new System.Drawing.Point(8, 0);
            BtScan.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            BtScan.Name = "BtScan";
            BtScan.Size = new System.Drawing.Size(113, 30);
            BtScan.TabIndex = 1;
            BtScan.Text = "Scan";
            BtScan.UseVisualStyleBackColor = false;
            BtScan.Click += BtScan_Click;
            BtScan.Enter += BtScan_MouseEnter;
            BtScan.Leave += BtScan_MouseLeave;
            BtScan.MouseEnter += BtScan_MouseEnter;
            BtScan.MouseLeave += BtScan_MouseLeave;
            // 
            // BtSettings
            // 
            BtSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            BtSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtSettings.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtSettings.Location = new System.Drawing.Point(8, 33);
            BtSettings.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            BtSettings.Name = "BtSettings";
            BtSettings.Size = new System.Drawing.Size(113, 30);
            BtSettings.TabIndex = 2;
            BtSettings.Text = "Settings";
            BtSettings.UseVisualStyleBackColor = false;
            BtSettings.Click += BtSettings_Click;
            BtSettings.Enter += BtSettings_MouseEnter;
            BtSettings.Leave += BtSettings_MouseLeave;
            BtSettings.MouseEnter += BtSettings_MouseEnter;
            BtSettings.MouseLeave += BtSettings_MouseLeave;
            // 
            // BtImport
            // 
            BtImport.BackColor = System.Drawing.Color.WhiteSmoke;
            BtImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtImport.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtImport.Location = new System.Drawing.Point(8, 66);
            BtImport.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            BtImport.Name = "BtImport";
            BtImport.Size = new System.Drawing.Size(113, 30);
            BtImport.TabIndex = 3;
            BtImport.Text = "Import";
            BtImport.UseVisualStyleBackColor = false;
            BtImport.Click += BtImport_Click;
            BtImport.Enter += BtImport_MouseEnter;
            BtImport.Leave += BtImport_MouseLeave;
            BtImport.MouseEnter += BtImport_MouseEnter;
            BtImport.MouseLeave += BtImport_MouseLeave;
            // 
            // panel4
            // 
            panel4.Controls.Add(cbJobStatus);
            panel4.Controls.Add(label4);
            panel4.Controls.Add(groupBox1);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(cbDocumentType);
            panel4.Controls.Add(DTScanDate);
            panel4.Controls.Add(label1);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(10, 10);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(562, 95);
            panel4.TabIndex = 5;
            // 
            // cbJobStatus
            // 
            cbJobStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbJobStatus.FormattingEnabled = true;
            cbJobStatus.Location = new System.Drawing.Point(137, 68);
            cbJobStatus.Name = "cbJobStatus";
            cbJobStatus.Size = new System.Drawing.Size(152, 22);
            cbJobStatus.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label4.Location = new System.Drawing.Point(134, 51);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 14);
            label4.TabIndex = 14;
            label4.Text = "Job Status";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(RdWia);
            groupBox1.Controls.Add(RdTwain);
            groupBox1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBox1.Location = new System.Drawing.Point(362, 26);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(194, 39);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "Scanner Type";
            // 
            // RdWia
            // 
            RdWia.AutoSize = true;
            RdWia.Location = new System.Drawing.Point(128, 15);
            RdWia.Name = "RdWia";
            RdWia.Size = new System.Drawing.Size(49, 18);
            RdWia.TabIndex = 1;
            RdWia.Text = "WIA";
            RdWia.UseVisualStyleBackColor = true;
            RdWia.CheckedChanged += RdWia_CheckedChanged;
            // 
            // RdTwain
            // 
            RdTwain.AutoSize = true;
            RdTwain.Checked = true;
            RdTwain.Location = new System.Drawing.Point(17, 15);
            RdTwain.Name = "RdTwain";
            RdTwain.Size = new System.Drawing.Size(65, 18);
            RdTwain.TabIndex = 0;
            RdTwain.TabStop = true;
            RdTwain.Text = "TWAIN";
            RdTwain.UseVisualStyleBackColor = true;
            RdTwain.CheckedChanged += RdWia_CheckedChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label3.Location = new System.Drawing.Point(-3, 51);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(96, 14);
            label3.TabIndex = 6;
            label3.Text = "Document Type";
            // 
            // cbDocumentType
            // 
            cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDocumentType.FormattingEnabled = true;
            cbDocumentType.Location = new System.Drawing.Point(0, 68);
            cbDocumentType.Name = "cbDocumentType";
            cbDocumentType.Size = new System.Drawing.Size(131, 22);
            cbDocumentType.TabIndex = 1;
            // 
            // DTScanDate
            // 
            DTScanDate.CalendarForeColor = System.Drawing.Color.White;
            DTScanDate.CalendarMonthBackground = System.Drawing.Color.FromArgb(223, 237, 122);
            DTScanDate.CalendarTitleBackColor = System.Drawing.Color.White;
            DTScanDate.CalendarTitleForeColor = System.Drawing.Color.White;
            DTScanDate.CalendarTrailingForeColor = System.Drawing.Color.White;
            DTScanDate.CustomFormat = "dd/MM/yyyy";
            DTScanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            DTScanDate.Location = new System.Drawing.Point(0, 17);
            DTScanDate.Name = "DTScanDate";
            DTScanDate.Size = new System.Drawing.Size(104, 22);
            DTScanDate.TabIndex = 0;
            DTScanDate.ValueChanged += DTScanDate_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(-3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(63, 14);
            label1.TabIndex = 4;
            label1.Text = "Scan Date";
            // 
            // panel3
            // 
            panel3.Controls.Add(GdViewer1);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(572, 0);
            panel3.Name = "panel3";
            panel3.Padding = new System.Windows.Forms.Padding(10);
            panel3.Size = new System.Drawing.Size(635, 759);
            panel3.TabIndex = 2;
            //
            // GdViewer1
            //
            this.GdViewer1.AnimateGIF = false;
            this.GdViewer1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.GdViewer1.BackgroundImage = null;
            this.GdViewer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GdViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GdViewer1.ContinuousViewMode = true;
            this.GdViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.GdViewer1.DisplayQuality = GdPicture.DisplayQuality.DisplayQualityBicubicHQ;
            this.GdViewer1.DisplayQualityAuto = true;
            this.GdViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GdViewer1.DocumentAlignment = GdPicture.ViewerDocumentAlignment.Center;
            this.GdViewer1.DocumentPosition = GdPicture.ViewerDocumentPosition.Center;
            this.GdViewer1.EnableMenu = true;
            this.GdViewer1.EnableMouseWheel = true;
            this.GdViewer1.ForceScrollBars = false;
            this.GdViewer1.ForceTemporaryModeForImage = false;
            this.GdViewer1.ForceTemporaryModeForPDF = false;
            this.GdViewer1.ForeColor = System.Drawing.Color.White;
            this.GdViewer1.Gamma = 1f;
            this.GdViewer1.IgnoreDocumentResolution = false;
            this.GdViewer1.KeepDocumentPosition = false;
            this.GdViewer1.Location = new System.Drawing.Point(10, 10);
            this.GdViewer1.LockViewer = false;
            this.GdViewer1.MouseButtonForMouseMode = GdPicture.MouseButton.MouseButtonLeft;
            this.GdViewer1.MouseMode = GdPicture.ViewerMouseMode.MouseModePan;
            this.GdViewer1.MouseWheelMode = GdPicture.ViewerMouseWheelMode.MouseWheelModeZoom;
            this.GdViewer1.Name = "GdViewer1";
            this.GdViewer1.OptimizeDrawingSpeed = false;
            this.GdViewer1.PdfDisplayFormField = true;
            this.GdViewer1.PdfEnableLinks = true;
            this.GdViewer1.PDFShowDialogForPassword = true;
            this.GdViewer1.RectBorderColor = System.Drawing.Color.Black;
            this.GdViewer1.RectBorderSize = 1;
            this.GdViewer1.RectIsEditable = true;
            this.GdViewer1.RegionsAreEditable = true;
            this.GdViewer1.ScrollBars = true;
            this.GdViewer1.ScrollLargeChange = 50;
            this.GdViewer1.ScrollSmallChange = 1;
            this.GdViewer1.SilentMode = false;
            this.GdViewer1.Size = new System.Drawing.Size(615, 739);
            this.GdViewer1.TabIndex = 93;
            this.GdViewer1.Zoom = 0.001;
            this.GdViewer1.ZoomCenterAtMousePosition = false;
            this.GdViewer1.ZoomMode = GdPicture.ViewerZoomMode.ZoomModeFitToViewer;
            this.GdViewer1.ZoomStep = 25;
            // 
            // ImageScan
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1207, 759);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "ImageScan";
            Text = "Image Scan";
            Load += ImageScan_Load;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DgScans).EndInit();
            CmnuStrip.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel6.ResumeLayout(false);
            panel5.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
       
    }
}

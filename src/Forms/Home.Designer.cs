namespace JallaDex.Forms
{
    partial class Home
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
            MnuMain = new System.Windows.Forms.MenuStrip();
            StsMain = new System.Windows.Forms.StatusStrip();
            TsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            StsMain.SuspendLayout();
            SuspendLayout();
            // 
            // MnuMain
            // 
            MnuMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MnuMain.Location = new System.Drawing.Point(0, 0);
            MnuMain.Name = "MnuMain";
            MnuMain.Size = new System.Drawing.Size(1224, 24);
            MnuMain.TabIndex = 0;
            // 
            // StsMain
            // 
            StsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { TsStatus });
            StsMain.Location = new System.Drawing.Point(0, 817);
            StsMain.Name = "StsMain";
            StsMain.Size = new System.Drawing.Size(1224, 22);
            StsMain.TabIndex = 1;
            // 
            // TsStatus
            // 
            TsStatus.Name = "TsStatus";
            TsStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // Home
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1224, 839);
            Controls.Add(StsMain);
            Controls.Add(MnuMain);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            IsMdiContainer = true;
            MainMenuStrip = MnuMain;
            Name = "Home";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Home";
            Load += Home_Load;
            StsMain.ResumeLayout(false);
            StsMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MnuMain;
        private System.Windows.Forms.StatusStrip StsMain;
        private System.Windows.Forms.ToolStripStatusLabel TsStatus;
    }
}

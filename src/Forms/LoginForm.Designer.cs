namespace JallaDex.Forms
{
    partial class LoginForm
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
            TxtEmail = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            TxtPassword = new System.Windows.Forms.TextBox();
            lbEndPoint = new System.Windows.Forms.Label();
            cbEndPoint = new System.Windows.Forms.ComboBox();
            ChkRemember = new System.Windows.Forms.CheckBox();
            BtLogin = new System.Windows.Forms.Button();
            BtCancel = new System.Windows.Forms.Button();
            lbStatus = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(20, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(42, 14);
            label1.TabIndex = 0;
            label1.Text = "E-mail";
            // 
            // TxtEmail
            // 
            TxtEmail.Location = new System.Drawing.Point(110, 17);
            TxtEmail.Name = "TxtEmail";
            TxtEmail.Size = new System.Drawing.Size(230, 22);
            TxtEmail.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(20, 52);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(61, 14);
            label2.TabIndex = 2;
            label2.Text = "Password";
            // 
            // TxtPassword
            // 
            TxtPassword.Location = new System.Drawing.Point(110, 49);
            TxtPassword.Name = "TxtPassword";
            TxtPassword.Size = new System.Drawing.Size(230, 22);
            TxtPassword.TabIndex = 3;
            TxtPassword.UseSystemPasswordChar = true;
            // 
            // lbEndPoint
            // 
            lbEndPoint.AutoSize = true;
            lbEndPoint.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lbEndPoint.Location = new System.Drawing.Point(20, 84);
            lbEndPoint.Name = "lbEndPoint";
            lbEndPoint.Size = new System.Drawing.Size(60, 14);
            lbEndPoint.TabIndex = 4;
            lbEndPoint.Text = "End point";
            lbEndPoint.Visible = false;
            // 
            // cbEndPoint
            // 
            cbEndPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbEndPoint.FormattingEnabled = true;
            cbEndPoint.Location = new System.Drawing.Point(110, 81);
            cbEndPoint.Name = "cbEndPoint";
            cbEndPoint.Size = new System.Drawing.Size(230, 22);
            cbEndPoint.TabIndex = 5;
            cbEndPoint.Visible = false;
            // 
            // ChkRemember
            // 
            ChkRemember.AutoSize = true;
            ChkRemember.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ChkRemember.Location = new System.Drawing.Point(110, 113);
            ChkRemember.Name = "ChkRemember";
            ChkRemember.Size = new System.Drawing.Size(100, 18);
            ChkRemember.TabIndex = 6;
            ChkRemember.Text = "Remember me";
            ChkRemember.UseVisualStyleBackColor = true;
            // 
            // BtLogin
            // 
            BtLogin.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            BtLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtLogin.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtLogin.Location = new System.Drawing.Point(146, 145);
            BtLogin.Name = "BtLogin";
            BtLogin.Size = new System.Drawing.Size(94, 30);
            BtLogin.TabIndex = 7;
            BtLogin.Text = "Sign in";
            BtLogin.UseVisualStyleBackColor = false;
            BtLogin.Click += BtLogin_Click;
            // 
            // BtCancel
            // 
            BtCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            BtCancel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            BtCancel.Location = new System.Drawing.Point(246, 145);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new System.Drawing.Size(94, 30);
            BtCancel.TabIndex = 8;
            BtCancel.Text = "Cancel";
            BtCancel.UseVisualStyleBackColor = false;
            BtCancel.Click += BtCancel_Click;
            // 
            // lbStatus
            // 
            lbStatus.ForeColor = System.Drawing.Color.Red;
            lbStatus.Location = new System.Drawing.Point(20, 185);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new System.Drawing.Size(320, 18);
            lbStatus.TabIndex = 9;
            // 
            // LoginForm
            // 
            AcceptButton = BtLogin;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            CancelButton = BtCancel;
            ClientSize = new System.Drawing.Size(364, 215);
            Controls.Add(label1);
            Controls.Add(TxtEmail);
            Controls.Add(label2);
            Controls.Add(TxtPassword);
            Controls.Add(lbEndPoint);
            Controls.Add(cbEndPoint);
            Controls.Add(ChkRemember);
            Controls.Add(BtLogin);
            Controls.Add(BtCancel);
            Controls.Add(lbStatus);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Sign in";
            Load += LoginForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtEmail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.Label lbEndPoint;
        private System.Windows.Forms.ComboBox cbEndPoint;
        private System.Windows.Forms.CheckBox ChkRemember;
        private System.Windows.Forms.Button BtLogin;
        private System.Windows.Forms.Button BtCancel;
        private System.Windows.Forms.Label lbStatus;
    }
}

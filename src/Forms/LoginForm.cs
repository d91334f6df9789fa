/*
 * Signs the user in through the API, in two rounds when the account has several end points and
 * none was chosen yet. Load prefills the boxes from the stored last user. On success it stores the
 * token, API base address, user and end point in StaticKeys, saves the last user, and fetches the
 * menu. It then closes with OK so the caller can read WindowsMenu; Cancel closes with Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JallaDex.API;
using JallaDex.API.Model;
using JallaDex.Common;
using JallaDex.Model;

namespace JallaDex.Forms
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
            // Display and value members are set here, before the end point list is bound after a
            // first sign-in.
            cbEndPoint.DisplayMember = "Name";
            cbEndPoint.ValueMember = "Id";
        }

        /// <summary>
        /// The menu reply fetched after a successful sign-in; Program hands it to Home.
        /// </summary>
        public WindowsMenuVM WindowsMenu { get; set; }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            // The boxes are filled only when the last user ticked remember.
            using (BravadexContext context = new BravadexContext())
            {
                // Only the first LastUsers row is read, and SaveLastUser keeps reusing that row.
                var lastUser = context.LastUsers.FirstOrDefault();
                if (lastUser != null && lastUser.ShowNext == 1)
                {
                    TxtEmail.Text = lastUser.UName;
                    TxtPassword.Text = lastUser.UPass.ToDecryptedText();
                    ChkRemember.Checked = true;
                }
            }
        }

        private async void BtLogin_Click(object sender, EventArgs e)
        {
            // The e-mail is trimmed for the check, but the password is not, so spaces count as
            // input.
            if (TxtEmail.Text.Trim() == "" || TxtPassword.Text == "")
            {
                MessageBox.Show("You must enter your e-mail and password.", "Sign in", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The button stays off during the call so a second click cannot start another sign-in.
            BtLogin.Enabled = false;
            lbStatus.Text = "Signing in...";
            var login = new Login
            {
                Email = TxtEmail.Text.Trim(),
                Password = TxtPassword.Text,
                EndPointId = cbEndPoint.Visible && cbEndPoint.SelectedValue != null ? (long)cbEndPoint.SelectedValue : 0
            };
            var result = await APICall.PostLogin(login);
            BtLogin.Enabled = true;
            lbStatus.Text = "";
            if (!result.LoginSucceed)
            {
                MessageBox.Show("Sign in failed! Check your e-mail and password.", "Sign in", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A successful sign-in without a token returns the end points to choose from.
            if (result.AuthorizationToken == null)
            {
                // Several end points and none chosen yet: the user picks one and signs in again.
                cbEndPoint.DataSource = result.EndPoints;
                cbEndPoint.Visible = true;
                lbEndPoint.Visible = true;
                lbStatus.Text = "Select an end point and sign in again.";
                return;
            }

            var token = result.AuthorizationToken;
            StaticKeys.CurrentUserToken = token.AccessToken;
            StaticKeys.CurrentUserTokenExpairy = token.ExpiresAt;
            // The address ends in exactly one slash, so "api/v1//" becomes "api/v1/".
            StaticKeys.BaseApiUri = token.ApiUri.Trim().TrimEnd('/') + "/";
            StaticKeys.CurrentUserEmail = login.Email;
            StaticKeys.CurrentUserName = token.UserName;
            // With exactly one end point its Id is used; otherwise the one picked in the second
            // round.
            StaticKeys.CurrentUserEndPointId = result.EndPoints?.Count == 1 ? result.EndPoints[0].Id : login.EndPointId;
            // This must run before SaveLastUser, which stores this encrypted value.
            StaticKeys.CurrentUserPassword = login.Password.ToEncryptedText();
            SaveLastUser(login);

            // The menu is fetched only after the sign-in keys above are set. Setting DialogResult
            // closes the form when it is shown modally.
            WindowsMenu = await APICall.GetWindowsMenu();
            DialogResult = DialogResult.OK;
        }

        private void SaveLastUser(Login login)
        {
            using (BravadexContext context = new BravadexContext())
            {
                // The single row is reused, or added when the table is empty.
                var lastUser = context.LastUsers.FirstOrDefault() ?? context.LastUsers.Add(new LastUser());
                lastUser.UName = login.Email;
                // When remember is off, the password is blanked and ShowNext is 0, so the next
                // Load leaves the boxes empty.
                lastUser.UPass = ChkRemember.Checked ? StaticKeys.CurrentUserPassword : "";
                lastUser.Company = (int)StaticKeys.CurrentUserEndPointId;
                lastUser.ShowNext = ChkRemember.Checked ? 1 : 0;
                context.SaveChanges();
            }
        }

        private void BtCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Drives the sign-in window the way a user would. Each test fills private text boxes by field
 * name, calls the click handler through reflection, and then pumps the message loop until the
 * dialog result or the dialog count changes. The checks cover the signed-in state left in
 * StaticKeys, the remembered-user row in the local database, choosing an end point when two are
 * offered, refused attempts, token renewal through ValidateLogin, and an API call made with a bad
 * token. StaticKeys is static and shared, so each test signs in first or sets the values it relies
 * on.
 */
using System.Linq;
using System.Windows.Forms;
using JallaDex.API;
using JallaDex.API.Model;
using JallaDex.Common;
using JallaDex.Forms;
using JallaDex.Model;
using Xunit;

namespace JallaDex.Tests
{
    public class SignInTests : AppTest
    {
        [Fact]
        public void SignInSetsKeysRemembersUserAndFetchesMenu()
        {
            var login = Show(new LoginForm());
            Field<TextBox>(login, "TxtEmail").Text = "alice@example.com";
            Field<TextBox>(login, "TxtPassword").Text = "alice123";
            Field<CheckBox>(login, "ChkRemember").Checked = true;
            Click(login, "BtLogin_Click");
            // Click returns as soon as the handler starts, and its continuations run only while
            // Pump calls DoEvents, so the test waits for OK instead of asserting at once.
            Pump(() => login.DialogResult == DialogResult.OK);

            Assert.Equal("Alice Smith", StaticKeys.CurrentUserName);
            Assert.Equal("alice@example.com", StaticKeys.CurrentUserEmail);
            Assert.Equal("http://127.0.0.1:5280/", StaticKeys.BaseApiUri);
            // The password is stored encrypted; together these two checks show it differs from the
            // typed text and that ToDecryptedText gives that text back.
            Assert.NotEqual("alice123", StaticKeys.CurrentUserPassword);
            Assert.Equal("alice123", StaticKeys.CurrentUserPassword.ToDecryptedText());
            Assert.NotEmpty(login.WindowsMenu.Menues);

            // The next start fills the boxes from the LastUser row.
            var next = Show(new LoginForm());
            Assert.Equal("alice@example.com", Field<TextBox>(next, "TxtEmail").Text);
            Assert.Equal("alice123", Field<TextBox>(next, "TxtPassword").Text);
            using (var context = new BravadexContext())
            {
                // Single also fails if the sign-in with ChkRemember ticked left more than one
                // LastUser row.
                Assert.Equal(1, context.LastUsers.Single().ShowNext);
            }
        }

        [Fact]
        public void SeveralEndPointsArePickedBeforeSignIn()
        {
            var login = Show(new LoginForm());
            Field<TextBox>(login, "TxtEmail").Text = "bob@example.com";
            Field<TextBox>(login, "TxtPassword").Text = "bob123";
            Click(login, "BtLogin_Click");
            var endPoints = Field<ComboBox>(login, "cbEndPoint");
            // For this account the first click fills cbEndPoint with two entries instead of
            // closing the window.
            Pump(() => endPoints.Items.Count == 2);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);

            // The second click signs in with the selected entry, and the asserts check the id and
            // name that sign-in yields.
            endPoints.SelectedIndex = 1;
            Click(login, "BtLogin_Click");
            Pump(() => login.DialogResult == DialogResult.OK);
            Assert.Equal(2, StaticKeys.CurrentUserEndPointId);
            Assert.Equal("Bob Jones", StaticKeys.CurrentUserName);
        }

        [Fact]
        public void WrongPasswordAndEmptyEmailAreRefused()
        {
            var login = Show(new LoginForm());
            Field<TextBox>(login, "TxtEmail").Text = "alice@example.com";
            Field<TextBox>(login, "TxtPassword").Text = "wrong";
            Click(login, "BtLogin_Click");
            // Each refusal shows a modal message, which AppTest's timer records in Dialogs and
            // cancels, so the counts 1 and then 2 mark each refusal.
            Pump(() => Dialogs.Count == 1);
            Assert.True(login.Visible);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);

            Field<TextBox>(login, "TxtEmail").Text = "";
            Field<TextBox>(login, "TxtPassword").Text = "alice123";
            Click(login, "BtLogin_Click");
            Pump(() => Dialogs.Count == 2);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
        }

        [Fact]
        public void TokenIsRenewedNearExpiryAndSignedInAgainWhenInvalid()
        {
            SignIn();
            // A token that runs out days ahead is kept; one that runs out within the hour is renewed.
            var token = StaticKeys.CurrentUserToken;
            // An expiry two days ahead lies outside the hour, so the token must stay; Settle gives
            // any async work 500 ms to run before the comparison.
            StaticKeys.CurrentUserTokenExpairy = System.DateTime.Today.AddDays(2);
            StaticMethods.ValidateLogin();
            Settle();
            Assert.Equal(token, StaticKeys.CurrentUserToken);
            // Thirty minutes ahead falls within the hour, so a new token is expected.
            StaticKeys.CurrentUserTokenExpairy = System.DateTime.Now.AddMinutes(30);
            StaticMethods.ValidateLogin();
            Pump(() => StaticKeys.CurrentUserToken != token);

            StaticKeys.CurrentUserToken = "not-a-token";
            StaticMethods.ValidateLogin();
            Pump(() => StaticKeys.CurrentUserToken != "not-a-token");
            // A job-status call that returns entries shows the token from the fresh sign-in works.
            Assert.NotEmpty(Wait(APICallJob.GetJobStatusList()));
        }

        [Fact]
        public void ApiCallWithoutValidTokenReportsUnauthorized()
        {
            SignIn();
            StaticKeys.CurrentUserToken = "not-a-token";
            // Wait pumps messages until the task ends; the failure comes back as Result false with
            // a message and is not thrown.
            var result = Wait(APICallJob.SearchJobList(new SearchVM()));
            Assert.False(result.Result);
            Assert.Equal("Unauthorized", result.Message);
        }
    }
}

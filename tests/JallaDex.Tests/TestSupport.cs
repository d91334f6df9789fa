using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JallaDex.API.Model;
using JallaDex.Common;
using JallaDex.Forms;
using JallaDex.StaticInit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JallaDex.Tests
{
    /// <summary>
    /// Runs the program's start with LocalApplicationData in a temporary folder (set through the
    /// environment) and drives forms the way a user would. The stand-in servers of stubs/servers
    /// must be running; .ci/run also gives the test run a temporary HOME for the Documents folder.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "jalladex-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string StubsDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
        protected readonly List<string> Dialogs = new List<string>();
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly List<Form> shown = new List<Form>();

        /// <summary>
        /// Answers for the next modal dialogs, in order; a dialog with no answer left is cancelled.
        /// </summary>
        protected readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();

        static AppTest()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local/share"));
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:5281");
            Environment.SetEnvironmentVariable("GDPICTURE_SCANNER_DIR", Path.Combine(StubsDir, "pages"));
            Directory.CreateDirectory(Home);
        }

        protected AppTest()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var init = new InitializeStatics();
            StaticKeys.ReportPath = init.ReportPath;
            StaticKeys.DbConnectionString = init.ConnectionString;
            StaticKeys.DatabasePath = init.DbPath;
            dialogTimer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialogTimer.Stop();
                    Dialogs.Add(form.Text);
                    if (Answers.Count > 0)
                    {
                        Answers.Dequeue()(form);
                    }
                    else
                    {
                        form.DialogResult = DialogResult.Cancel;
                        form.Close();
                    }
                    dialogTimer.Start();
                }
            };
            dialogTimer.Start();
        }

        public void Dispose()
        {
            dialogTimer.Stop();
            foreach (var form in shown)
            {
                form.Dispose();
            }
            SynchronizationContext.SetSynchronizationContext(null);
        }

        protected T Show<T>(T form) where T : Form
        {
            shown.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs the message loop until the condition holds, so async handlers can finish.
        /// </summary>
        protected static void Pump(Func<bool> done, int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("Condition not met in time; open windows: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits for a task while the message loop runs its continuations.
        /// </summary>
        protected static T Wait<T>(System.Threading.Tasks.Task<T> task)
        {
            Pump(() => task.IsCompleted);
            return task.Result;
        }

        protected static void Settle(int ms = 500)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        protected static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>
        /// Signs in through the sign-in window, as Program does, and returns the menu reply.
        /// </summary>
        protected WindowsMenuVM SignIn(string email = "alice@example.com", string password = "alice123")
        {
            var login = Show(new LoginForm());
            Field<TextBox>(login, "TxtEmail").Text = email;
            Field<TextBox>(login, "TxtPassword").Text = password;
            Click(login, "BtLogin_Click");
            var endPoints = Field<ComboBox>(login, "cbEndPoint");
            Pump(() => login.DialogResult == DialogResult.OK || endPoints.Items.Count > 0);
            if (login.DialogResult != DialogResult.OK)
            {
                // Several end points: the first one is taken.
                Click(login, "BtLogin_Click");
                Pump(() => login.DialogResult == DialogResult.OK);
            }
            return login.WindowsMenu;
        }

        /// <summary>
        /// Opens a screen from the main window's menu and returns it.
        /// </summary>
        protected T OpenFromMenu<T>(Home home, string section, string module) where T : Form
        {
            var sectionItem = Field<MenuStrip>(home, "MnuMain").Items.Cast<ToolStripMenuItem>().Single(i => i.Text == section);
            sectionItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == module).PerformClick();
            Application.DoEvents();
            var form = home.MdiChildren.OfType<T>().Last();
            shown.Add(form);
            return form;
        }

        /// <summary>
        /// Signs in and shows the main window as Program does.
        /// </summary>
        protected Home OpenHome(string email = "alice@example.com", string password = "alice123")
        {
            var menu = SignIn(email, password);
            return Show(new Home { WindowsMenu = menu });
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CrmDemo.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs while a test runs, as a user would: every message box is
    /// recorded and closed with Answer; a form with a handler registered by On gets it run on the form's
    /// own thread (inside the program's ShowDialog).
    /// </summary>
    static class Dialogs
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        static readonly Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();
        static readonly HashSet<Form> handled = new HashSet<Form>();
        static readonly Dictionary<Form, DateTime> unanswered = new Dictionary<Form, DateTime>();
        static Thread watcher;

        public static void On<T>(Action<T> handler) where T : Form
        {
            lock (handlers) handlers[typeof(T).Name] = f => handler((T)f);
        }

        /// <summary>Answers the program's open or save file dialogs with path, as if typed and confirmed.</summary>
        public static void OnFileDialog(string path)
        {
            lock (handlers) handlers["DialogForm"] = f =>
            {
                object dialog = Ui.Get<object>(f, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        /// <summary>The messages shown since the last call, emptied.</summary>
        public static List<string> Take()
        {
            lock (Messages) { List<string> m = Messages.ToList(); Messages.Clear(); return m; }
        }

        public static void Start()
        {
            if (watcher != null) return;
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        static void Watch()
        {
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            while (true)
            {
                Thread.Sleep(50);
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                foreach (Form f in forms)
                {
                    if (f == null || !f.IsHandleCreated || !f.Visible || handled.Contains(f)) continue;
                    Action<Form> handler;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        handled.Add(f);
                        lock (Messages) Messages.Add((string)text.GetValue(f));
                        f.BeginInvoke((Action)(() => f.DialogResult = Answer));
                    }
                    else if (f.Modal && handlers.TryGetValue(f.GetType().Name, out handler))
                    {
                        handled.Add(f);
                        f.BeginInvoke((Action)(() => handler(f)));
                    }
                    else if (f.Modal)
                    {
                        // A modal form no test answers is closed after a while, so the run goes on and
                        // the test fails on its own checks instead of hanging.
                        DateTime seen;
                        if (!unanswered.TryGetValue(f, out seen)) unanswered[f] = DateTime.Now;
                        else if (DateTime.Now - seen > TimeSpan.FromSeconds(30))
                        {
                            handled.Add(f);
                            lock (Messages) Messages.Add("Unanswered dialog: " + f.GetType().Name);
                            f.BeginInvoke((Action)(() => f.Close()));
                        }
                    }
                }
            }
        }
    }

    /// <summary>Reaches the forms' private controls and handlers, as the designer wires them.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static object Call(object o, string method, params object[] args)
        {
            Type type = o as Type ?? o.GetType();
            MethodInfo m = type.GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Text(object form, string control, string text) { Get<Control>(form, control).Text = text; }

        public static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        /// <summary>Lets the program's queued window messages (Shown, BeginInvoke) run.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }
    }

    /// <summary>
    /// One new client for the whole run, made the way a user does on the first start: frmCRM shows the
    /// welcome dialog (new client, its CRM database from DbScript.sql, a free trial), then the login dialog.
    /// </summary>
    public class ClientFixture : IDisposable
    {
        public readonly frmCRM Crm;
        public readonly string Company = "CrmTest" + DateTime.Now.ToString("MMddHHmmss");
        public readonly string Username;
        public const string Password = "Secret123";
        /// <summary>The messages the program showed while registering and logging in.</summary>
        public readonly List<string> StartMessages;

        public ClientFixture()
        {
            Username = Company.ToLower() + "@acme.test";
            Dialogs.Start();
            // A fresh settings file, as on a new machine: the welcome dialog comes first.
            Properties.Settings.Default.Reset();
            ModuleViewSettings.Default.Reset();
            Properties.Settings.Default["IsClientConfigured"] = false;
            Dialogs.On<frmWelcome>(w =>
            {
                foreach (var v in new[] { new[] { "txtCompanyName", Company }, new[] { "txtStreet", "1 Main St" }, new[] { "txtCity", "Springfield" },
                    new[] { "txtState", "IL" }, new[] { "txtZip", "62701" }, new[] { "txtPhone", "555-0100" }, new[] { "txtFirstName", "Ann" },
                    new[] { "txtLastName", "Admin" }, new[] { "txtUsername", Username }, new[] { "txtPassword", Password } })
                    Ui.Text(w, v[0], v[1]);
                Ui.Click(w, "btnNext_Click");
            });
            Dialogs.On<frmLogin>(l =>
            {
                Ui.Text(l, "txtUsername", Username);
                Ui.Text(l, "txtPassword", Password);
                Ui.Click(l, "btnLogin_Click");
            });
            Crm = new frmCRM();
            Crm.Show();
            for (int i = 0; i < 600 && Constants.USERID == 0; i++) Ui.Pump(100);
            Ui.Pump();
            StartMessages = Dialogs.Take();
        }

        /// <summary>Each test starts from the main window with an empty search box, as a user opening a list.</summary>
        public void Fresh()
        {
            Ui.Text(Crm, "txtSearch", "");
        }

        /// <summary>Runs a query on the client's CRM database and returns the first column of the first row.</summary>
        public object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = CrmDatabase.GetConnection())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Dialogs.Answer = DialogResult.Yes;
            Crm.Close();
        }
    }

    [CollectionDefinition("client")]
    public class ClientCollection : ICollectionFixture<ClientFixture> { }
}

/*
 * Test helpers that run the real main form against a local download server started as a python3
 * child process. Server starts the script, reads its port from the first output line and routes
 * WebRequest traffic through it as the default proxy; it also copies setup data for tests that
 * edit it. Wizard gives each test a fresh temporary home, points XDG_CONFIG_HOME at it, shows
 * frmMain and reaches its private controls by reflection. A 50 ms timer on the UI thread records
 * and closes message boxes and hands other dialogs to a one-shot callback, while Pump runs the
 * message loop so the timer and the form keep working as a condition is awaited. Create the Server
 * before the Wizard, since start-up already talks to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MT_EA_Installer;
using Xunit;

// Mono's Windows Forms is safest with one form at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace STIM.Tests
{
    // The download-server stand-in (stubs/download_server.py), with the wizard's proxy pointed at it.
    public sealed class Server : IDisposable
    {
        /// <summary>
        /// Found once, when the class is first used, by walking up from the test binaries.
        /// </summary>
        public static readonly string Root = FindRoot();
        public static readonly string Setups = Path.Combine(Root, "stubs", "data", "setups");
        private readonly Process m_process;

        public Server(string args = "")
        {
            string script = Path.Combine(Root, "stubs", "download_server.py");
            // Output is redirected so the port can be read back; words after the script path, such
            // as --down or --data, go straight to the script.
            m_process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + args)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the script prints its first line; the second space-separated word is
            // the port, so a first line A 8123 B gives 8123.
            string port = m_process.StandardOutput.ReadLine().Split(' ')[1];
            // Requests made through WebRequest without their own proxy now go to the local script,
            // whatever host name they carry.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // Errors are swallowed, for example when the process has already ended.
            try { m_process.Kill(); m_process.WaitForExit(); } catch { }
        }

        // a copy of the setup data in a new folder, for a test that changes it
        public static string CopyData()
        {
            // The GUID in N format (32 hex digits, no dashes) keeps repeated copies apart.
            string copy = Path.Combine(Path.GetTempPath(), "stimdata" + Guid.NewGuid().ToString("N"));
            CopyTree(Setups, Path.Combine(copy, "setups"));
            return copy;
        }

        public static void CopyTree(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Strips the source path and its separator: from /d/setups, the file
                // /d/setups/a/config.xml becomes a/config.xml under to. This needs from without a
                // trailing separator.
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // File.Copy does not overwrite and throws if the target exists, so to is expected
                // to be a new folder.
                File.Copy(file, target);
            }
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "download_server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    // frmMain created as Program creates it, shown, and driven through its controls. Message boxes
    // and other dialogs it opens are caught by a timer: message texts go to Messages.
    public sealed class Wizard : IDisposable
    {
        public readonly frmMain Form;
        public readonly List<string> Messages = new List<string>();
        public readonly string Home;                            // holds the AppData (XDG) folder
        public Action<Form> OnDialog;                           // called once with the next other dialog
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Guards CloseDialogs against re-entry while a tick is still being handled.
        /// </summary>
        private bool m_busy;

        public Wizard()
        {
            // Unique per Wizard, so settings and files written into Home by one test never reach
            // another.
            Home = Path.Combine(Path.GetTempPath(), "stim" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            // Set before the form exists, so the program's AppData lookups resolve inside Home.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            m_timer.Interval = 50;
            m_timer.Tick += CloseDialogs;
            // Started before the form is created, so message boxes raised during construction or
            // the first Show are already caught.
            m_timer.Start();

            Form = new frmMain();
            bool shown = false;
            Form.Shown += (s, e) => shown = true;
            Form.Show();
            // Waits for Shown, or for disposal when the form closes itself during start-up; the
            // result is not checked, so each test asserts the outcome itself.
            Pump(() => shown || Form.IsDisposed);
        }

        // stim.prm where the program looks for it, as the terminal writes it: UTF-16 without BOM
        public static readonly string Prm = AppDomain.CurrentDomain.BaseDirectory + "stim.prm";

        public static void WritePrm(string args)
        {
            File.WriteAllBytes(Prm, System.Text.Encoding.Unicode.GetBytes(args));
        }

        public string AppData { get { return Path.Combine(Home, "config"); } }
        public string Common { get { return Path.Combine(AppData, "MetaQuotes", "Terminal", "Common"); } }
        public int Page { get { return Get<TabControl>("tabctrl").SelectedIndex; } }

        public T Get<T>(string name)
        {
            // Reads a private instance field of frmMain by name; an unknown name makes GetField
            // return null and the call throw, and a wrong T fails the cast.
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string[] Items(string listbox)
        {
            ListControl control = Get<ListControl>(listbox);
            // ListBox also covers CheckedListBox; any other control is cast to ComboBox.
            System.Collections.IList items = control is ListBox lb ? (System.Collections.IList)lb.Items : ((ComboBox)control).Items;
            // Items are turned into their ToString text, so tests compare plain strings.
            return items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            // The condition never holds, so the loop always runs the full 100 ms, letting the
            // click's handlers and the dialog timer run.
            Pump(() => false, 100);
        }

        public void Next() { Click("btnForward"); }

        // welcome -> license accepted -> product page
        public void ToProducts()
        {
            Next();
            Get<CheckBox>("mlicense_accept").Checked = true;
            Next();
        }

        // clicks a control that has no PerformClick, as the mouse does
        public void ClickOn(Control control)
        {
            // A LinkLabel goes through OnLinkClicked with its first link, so LinkClicked handlers
            // fire; any other control gets the protected OnClick.
            MethodInfo click = control is LinkLabel ? typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance) : null;
            if (click != null)
                click.Invoke(control, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]) });
            else
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            // Same fixed 100 ms settle time as Click.
            Pump(() => false, 100);
        }

        // a private control of a dialog the wizard opened
        public static T Field<T>(Form dialog, string name)
        {
            return (T)dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        // a terminal data folder under AppData\MetaQuotes, found by its Include\Object.mqh
        public string DataFolder(string name, string mql = "MQL4")
        {
            string folder = Path.Combine(AppData, "MetaQuotes", "Terminal", name);
            Directory.CreateDirectory(Path.Combine(folder, mql, "Include"));
            File.WriteAllText(Path.Combine(folder, mql, "Include", "Object.mqh"), "");
            return folder;
        }

        public static bool Pump(Func<bool> done, int timeout = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Each round lets pending messages and timer ticks run, then sleeps 10 ms; timeout is
            // in milliseconds.
            while (!done() && watch.ElapsedMilliseconds < timeout)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // done is checked once more, so a condition met right at the deadline still counts.
            return done();
        }

        private void CloseDialogs(object sender, EventArgs e)
        {
            // A tick raised while a handler is running, for example through DoEvents inside it, is
            // skipped.
            if (m_busy) return;
            m_busy = true;
            // Snapshot, because closing a form changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || !f.Visible) continue;
                // Message boxes are recognised by Mono's internal type name, and their text is
                // read from its private msgbox_text field.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
                else if (OnDialog != null)
                {
                    // Cleared before the call, so each handler sees one dialog and may set
                    // OnDialog again for the next; dialogs arriving with no handler are left open.
                    Action<Form> handler = OnDialog;
                    OnDialog = null;
                    handler(f);
                }
            }
            m_busy = false;
        }

        public void Dispose()
        {
            // The form may already be gone if it closed itself during the test.
            if (!Form.IsDisposed) Form.Close();
            // Gives closing events and pending dialogs 200 ms to run before disposal.
            Pump(() => false, 200);
            Form.Dispose();
            m_timer.Stop();
            m_timer.Dispose();
            // Errors while removing Home are ignored, so a file still in use does not fail the
            // test.
            try { Directory.Delete(Home, true); } catch { }
            // Removes stim.prm so a later Wizard starts without parameters; File.Delete does
            // nothing when the file is absent.
            File.Delete(Prm);
        }
    }
}

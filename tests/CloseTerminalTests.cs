/*
 * Checks that the wizard stops at the close-applications page (page 3) only while a process runs
 * from its home folder. With none running, Next on the products page goes straight to the target
 * page (4), even while other processes keep ending. Once a copy of sleep named terminal.exe runs
 * there, it is listed, ended on Next and the wizard moves on to page 4.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace STIM.Tests
{
    public class CloseTerminalTests
    {
        [Fact]
        public void ARunningTerminalIsListedAndAskedToClose()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            // processes that keep ending during the wizard's queries, for as long as this test host runs
            using (Process churn = Process.Start("sh", "-c \"for i in 1 2 3 4; do while kill -0 " + Process.GetCurrentProcess().Id + " $$; do /bin/true; done & done; wait\""))
            {
                w.ToProducts();
                for (int i = 0; i < 3; i++)                     // the products page's Next, while processes end
                {
                    // From the second round on, Back returns to the products page so that the
                    // process query runs again.
                    if (i > 0) w.Click("btnBack");
                    w.Next();
                    Assert.Equal(4, w.Page);                    // no terminal: straight to TARGET
                }

                string exe = Path.Combine(w.Home, "terminal.exe");
                // Copying sleep gives a real process whose executable path lies inside the home
                // folder; the argument 300 keeps it alive for the whole test.
                File.Copy("/bin/sleep", exe);
                Process.Start("chmod", "+x " + exe).WaitForExit();
                using (Process terminal = Process.Start(exe, "300"))
                {
                    w.Click("btnBack");
                    w.Next();
                    Assert.Equal(3, w.Page);                    // CLOSEAPPS
                    // The list entry carries the full executable path in parentheses.
                    Assert.Contains(w.Items("lbApps"), a => a.Contains("(" + exe + ")"));

                    w.Get<CheckBox>("close_restart").Checked = false;
                    w.Next();
                    // With restart unticked, the Next press must end the process within five
                    // seconds.
                    Assert.True(terminal.WaitForExit(5000));
                    Assert.Equal(4, w.Page);
                }
                // Killing the shell makes kill -0 on its id fail, so the four background loops
                // stop as well.
                churn.Kill();
            }
        }
    }
}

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
            {
                w.Next();
                w.Get<CheckBox>("mlicense_accept").Checked = true;
                w.Next();
                w.Next();
                Assert.Equal(4, w.Page);                        // no terminal: straight to TARGET

                string exe = Path.Combine(w.Home, "terminal.exe");
                File.Copy("/bin/sleep", exe);
                Process.Start("chmod", "+x " + exe).WaitForExit();
                using (Process terminal = Process.Start(exe, "300"))
                {
                    w.Click("btnBack");
                    w.Next();
                    Assert.Equal(3, w.Page);                    // CLOSEAPPS
                    Assert.Contains(w.Items("lbApps"), a => a.Contains("(" + exe + ")"));

                    w.Get<CheckBox>("close_restart").Checked = false;
                    w.Next();
                    Assert.True(terminal.WaitForExit(5000));
                    Assert.Equal(4, w.Page);
                }
            }
        }
    }
}

/*
 * Checks how the wizard starts up against the local download server under different conditions:
 * servers that are down, a redirect file, a language change, parameters handed over in a stim.prm
 * file, a beta passcode and a newer installer build on the server. Each test starts a Server and
 * then a Wizard in nested using blocks, so the server is running and the proxy is set before the
 * form is created, and both are torn down in reverse order. Tests that change setup data work on a
 * fresh copy from Server.CopyData and delete it afterwards.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace STIM.Tests
{
    public class StartupTests
    {
        private static void Edit(string file, string from, string to)
        {
            // Plain text replace over the whole file; if the text is not found the file is written
            // back unchanged, so a mistyped pattern only shows up later as a failing assertion.
            File.WriteAllText(file, File.ReadAllText(file).Replace(from, to));
        }

        [Fact]
        public void ServerLookupFallsBackAndFollowsTheRedirect()
        {
            string copy = Server.CopyData();
            string setups = Path.Combine(copy, "setups");
            // Duplicates the setups tree as setups2 inside the same copy, so the redirect target
            // holds a full set of data that differs only by the name edited below.
            Server.CopyTree(setups, Path.Combine(copy, "setups2"));
            // The changed name lets the welcome text prove that the config was read from setups2
            // and not from setups.
            Edit(Path.Combine(copy, "setups2", "_MivaDor_Installation_Manager", "config.xml"), "Name=\"MivaDor Installation Manager\"", "Name=\"Redirected Manager\"");
            // The redirect file goes into the setups folder and names server1, which the server
            // below is told to treat as down.
            File.WriteAllText(Path.Combine(setups, "_redirect.txt"), "http://download.server1.example/setups2/");
            // --down server1 makes the first server unreachable, so the lookup has to move on to
            // another one.
            using (new Server("--down server1 --data " + copy))
            using (Wizard w = new Wizard())
            {
                // The redirect names server1, but the expected URL is on server2: the redirected
                // path has to stay with the server that actually answered.
                Assert.Equal("http://download.server2.example/setups2/", w.Get<string>("m_url"));
                Assert.Equal("Welcome to Redirected Manager 2.1", w.Get<TextBox>("welcome_title").Text);
            }
            Directory.Delete(copy, true);
        }

        [Fact]
        public void NoServerAnsweringClosesTheWizard()
        {
            using (new Server("--down server1,server2,server3"))
            using (Wizard w = new Wizard())
            {
                // Pump returns true once the form is disposed or hidden within its default 15
                // second limit; either counts as the wizard closing.
                Assert.True(Wizard.Pump(() => w.Form.IsDisposed || !w.Form.Visible));
                // Messages[0] was filled by the Wizard's timer from the message box shown before
                // closing; the text uses \n line breaks.
                Assert.Equal("No active installation server found.\nPlease try again later.", w.Messages[0]);
            }
        }

        [Fact]
        public void ChoosingALanguageRereadsTheTextsAndLicense()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // Index 1 in this list is the DE entry that is selected next.
                Assert.Equal(new[] { "EN", "DE" }, w.Items("cmbLang"));
                // Setting SelectedIndex raises the change event at once, so the new texts are
                // checked without pumping messages.
                w.Get<ComboBox>("cmbLang").SelectedIndex = 1;
                Assert.Equal("Willkommen beim MivaDor Installation Manager 2.1", w.Get<TextBox>("welcome_title").Text);
                w.Next();
                // The license page shows that the language switch also reloaded the license text
                // and the button captions, not just the welcome page.
                Assert.Equal("Lizenzvereinbarung", w.Get<TextBox>("mlicense_title").Text);
                Assert.Contains("Lizenz des MivaDor Installationsmanagers", w.Get<RichTextBox>("mlicense_rtf").Text);
                Assert.Equal("Weiter >>", w.Get<Button>("btnForward").Text);
            }
        }

        [Fact]
        public void StartFromTheTerminalLocksHostProductAndTarget()
        {
            // This folder is never created; the test only checks that the path comes back
            // unchanged as the sole target.
            string data = Path.Combine(Path.GetTempPath(), "stimterminal", "data");
            // Semicolon-separated fields; only the fourth (the data folder) and the ninth are
            // changed between the two runs here.
            Wizard.WritePrm("c:\\mt5\\terminal64.exe;0;12345;" + data + ";MT5;2002;1019;release;0;");
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // With 0 in the ninth field the file is gone after start-up; the second run below
                // keeps it.
                Assert.False(File.Exists(Wizard.Prm));
                Assert.Equal("MivaDor Setup", w.Form.Text);
                // The host is preselected from the parameters and locked.
                Assert.Equal(1, w.Get<ComboBox>("cmbHost").SelectedIndex);
                Assert.False(w.Get<ComboBox>("cmbHost").Enabled);
                Assert.False(w.Get<ComboBox>("cmbVersions").Visible);
                Assert.Equal("Trend Indicator 5", w.Get<ListBox>("lbProducts").SelectedItem);
                w.ToProducts();
                w.Next();
                // From the product page (index 2) one Next lands on index 4, so index 3 is
                // expected to be passed over in this mode.
                Assert.Equal(4, w.Page);
                // The only target is the data folder from stim.prm, and both the list and the add
                // button are locked so it cannot be changed.
                Assert.Equal(new[] { data }, w.Items("lbTargets"));
                Assert.False(w.Get<CheckedListBox>("lbTargets").Enabled);
                Assert.False(w.Get<Button>("btnAdd").Visible);
            }

            // The first Wizard's Dispose deleted stim.prm, so it is written again, now with debug
            // as the ninth field.
            Wizard.WritePrm("c:\\mt5\\terminal64.exe;0;12345;" + data + ";MT5;2002;1019;release;debug;");
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // With debug in the ninth field the file stays and the window title carries the
                // host debug suffix.
                Assert.True(File.Exists(Wizard.Prm));
                Assert.Equal("MivaDor Setup (host debug)", w.Form.Text);
            }
        }

        [Fact]
        public void BetaVersionsNeedTheBetaPasscode()
        {
            // The eighth field here is Beta instead of release, which brings in the version
            // chooser and the passcode step.
            Wizard.WritePrm("c:\\mt4\\terminal.exe;0;12345;/tmp/stimbeta;MT4;1001;1019;Beta;0;");
            using (new Server())
            using (Wizard w = new Wizard())
            {
                Assert.True(w.Get<ComboBox>("cmbVersions").Visible);
                // The passcode box stays hidden on the welcome page and appears only on the
                // license page.
                Assert.False(w.Get<TextBox>("tbCode").Visible);
                w.Next();
                Assert.EndsWith("(Beta versions)", w.Form.Text);
                Assert.True(w.Get<TextBox>("tbCode").Visible);
                // The license is accepted first, so the rejection below can only come from the
                // passcode.
                w.Get<CheckBox>("mlicense_accept").Checked = true;
                w.Get<TextBox>("tbCode").Text = "wrong";
                w.Next();
                // Messages holds exactly this one text, so no other message box was shown up to
                // here.
                Assert.Equal(new[] { "Invalid passcode entered." }, w.Messages);
                // After the rejection the wizard stays on the license page, index 1.
                Assert.Equal(1, w.Page);
                w.Get<TextBox>("tbCode").Text = "beta2026";
                w.Next();
                Assert.Equal(2, w.Page);
                // Once the passcode is accepted, the product list holds only the one product that
                // has a beta version.
                Assert.Equal(new[] { "Alpha Expert" }, w.Items("lbProducts"));
                Assert.Equal("Alpha Expert 1.3 beta", w.Get<Label>("lblPName").Text);
            }
        }

        [Fact]
        public void ANewerBuildOnTheServerUpdatesTheInstaller()
        {
            string copy = Server.CopyData();
            // Raising the installer build in the copied config to 1020 puts the server one build
            // ahead of 1019, the value the prm below also carries in its seventh field.
            Edit(Path.Combine(copy, "setups", "_MivaDor_Installation_Manager", "config.xml"), "Build=\"1019\"", "Build=\"1020\"");
            // One server answers both wizards below.
            using (new Server("--data " + copy))
            {
                using (Wizard w = new Wizard())
                {
                    // Without stim.prm the wizard only tells the user to download the new build,
                    // then closes.
                    Assert.True(Wizard.Pump(() => w.Form.IsDisposed || !w.Form.Visible));
                    Assert.StartsWith("A new version of this installer is available. Please download", w.Messages[0]);
                }

                // With stim.prm present, the same newer build is installed instead of only
                // announced.
                Wizard.WritePrm("c:\\mt4\\terminal.exe;0;12345;/tmp/stimupdate;MT4;1001;1019;release;0;");
                using (Wizard w = new Wizard())
                {
                    Assert.True(Wizard.Pump(() => w.Form.IsDisposed || !w.Form.Visible));
                    Assert.StartsWith("A new version of this installer is available. It is installed now", w.Messages[0]);
                    // Common lies inside this Wizard's own Home, which still exists here because
                    // Dispose has not run yet.
                    string stim = Path.Combine(w.Common, "Files", "STMTx", "STIM");
                    Assert.Equal("STIM installer placeholder\n", File.ReadAllText(Path.Combine(stim, "stim1020.exe")));
                    // stim.inf names the installed file and is checked by its exact content.
                    Assert.Equal("stim1020.exe", File.ReadAllText(Path.Combine(stim, "stim.inf")));
                }
            }
            Directory.Delete(copy, true);
        }
    }
}

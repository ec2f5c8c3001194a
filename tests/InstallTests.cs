/*
 * Drives the installer wizard end to end against a local server. Covers the main license, product
 * details, the what's-new dialog, finding and adding target data folders, Back navigation, links,
 * full installs and an install that fails on a missing file. Page numbers as asserted here are 1
 * main license, 2 products, 4 targets, 5 product license and 7 done. Dialogs are answered through
 * w.OnDialog callbacks that read the form's controls and click a button to close it, and user
 * messages are checked through w.Messages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace STIM.Tests
{
    public class InstallTests
    {
        [Fact]
        public void MainLicenseMustBeAccepted()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // The first Next leaves the start page for the main license page.
                w.Next();
                Assert.Contains("MivaDor installation manager license", w.Get<RichTextBox>("mlicense_rtf").Text);
                // Without the accept box ticked, Next stays on page 1 and adds exactly one
                // message.
                w.Next();
                Assert.Equal(new[] { "Please accept the license agreement." }, w.Messages);
                Assert.Equal(1, w.Page);
                w.Get<CheckBox>("mlicense_accept").Checked = true;
                w.Next();
                Assert.Equal(2, w.Page);
            }
        }

        [Fact]
        public void SelectedProductShowsItsDetailsAndNoneCannotGoOn()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                w.ToProducts();
                // Index 1 is the second product in the list; selecting it fills the detail labels
                // from that product's data.
                w.Get<ListBox>("lbProducts").SelectedIndex = 1;
                Assert.Equal("Trend Indicator 3.0", w.Get<Label>("lblPName").Text);
                Assert.Equal("Build 300", w.Get<Label>("lblPBuild").Text);
                Assert.Equal("Trend Vendor", w.Get<Label>("lblPVendorname").Text);
                Assert.Equal("http://www.vendor.example/trend", w.Get<LinkLabel>("lblPVendorUrl").Text);

                // With no selection Next is disabled, and a Next call leaves the wizard on the
                // products page.
                w.Get<ListBox>("lbProducts").SelectedIndex = -1;
                Assert.False(w.Get<Button>("btnForward").Enabled);
                w.Next();
                Assert.Equal(2, w.Page);
            }
        }

        [Fact]
        public void WhatsNewShowsTheProductsRtf()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                w.ToProducts();
                string title = null, text = null, close = null;
                // The callback reads the dialog's private controls by field name, then clicks
                // Close itself so that the modal call returns.
                w.OnDialog = d =>
                {
                    title = d.Text;
                    text = Wizard.Field<RichTextBox>(d, "info_rtf").Text;
                    close = Wizard.Field<Button>(d, "btnClose").Text;
                    Wizard.Field<Button>(d, "btnClose").PerformClick();
                };
                // Clicking label1 opens the what's-new dialog for the selected product, which is
                // the first one here.
                w.ClickOn(w.Get<Label>("label1"));
                Assert.Equal("What's new", title);
                Assert.Contains("Alpha Expert 1.2: new trailing stop.", text);
                Assert.Equal("Close", close);
            }
        }

        [Fact]
        public void TargetFoldersAreFoundAddedAndChecked()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // The abc data folder gets an MQL4 include tree before the wizard scans for
                // targets.
                string data = w.DataFolder("abc");
                Directory.CreateDirectory(Path.Combine(data, "MQL4", "Include", "Controls"));
                File.WriteAllText(Path.Combine(data, "MQL4", "Include", "Controls", "Object.mqh"), "");
                w.Get<ComboBox>("cmbHost").SelectedIndex = 0;
                w.ToProducts();
                w.Next();
                Assert.Equal(4, w.Page);
                // Exactly one target is found and none is ticked yet, so the next Next is refused
                // with a message.
                Assert.Single(w.Items("lbTargets"));
                Assert.Contains("abc", w.Items("lbTargets")[0]);

                w.Next();
                Assert.Equal(new[] { "Please tick at least one target folder." }, w.Messages);

                // A folder holding only an MQL4 subfolder is accepted by the add dialog. It is
                // listed at index 1 as the plain path and ticked at once.
                string other = Path.Combine(w.Home, "portable");
                Directory.CreateDirectory(Path.Combine(other, "MQL4"));
                string caption = null;
                w.OnDialog = d =>
                {
                    caption = d.Text + "|" + Wizard.Field<Label>(d, "lblFolder").Text + "|" + Wizard.Field<Button>(d, "btnAdd").Text;
                    Wizard.Field<TextBox>(d, "tbFolder").Text = other;
                    Wizard.Field<Button>(d, "btnAdd").PerformClick();
                };
                w.Click("btnAdd");
                // The wizard sets the add dialog's title, label and button captions; the
                // pipe-joined string checks all three in one assert.
                Assert.Equal("Add a data folder|MetaTrader data folder:|Add", caption);
                Assert.Equal(other, w.Items("lbTargets")[1]);
                Assert.True(w.Get<CheckedListBox>("lbTargets").GetItemChecked(1));

                w.OnDialog = d =>
                {
                    // The home folder is refused as a data folder, so a message is shown and the
                    // list keeps its two entries.
                    Wizard.Field<TextBox>(d, "tbFolder").Text = w.Home;
                    Wizard.Field<Button>(d, "btnAdd").PerformClick();
                };
                w.Click("btnAdd");
                Assert.Equal("This is not a MetaTrader data folder.", w.Messages.Last());
                Assert.Equal(2, w.Items("lbTargets").Length);
            }
        }

        [Fact]
        public void BackFromTheTargetPageReturnsToTheProducts()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                w.ToProducts();
                w.Next();
                Assert.Equal(4, w.Page);
                // Back from the target page returns to page 2, skipping page 3 as Next did when no
                // terminal was running.
                w.Click("btnBack");
                Assert.Equal(2, w.Page);
            }
        }

        [Fact]
        public void LinksHandTheirUrlOn()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // The welcome link keeps its URL in Tag.
                Assert.Equal("http://www.vendor.example/", w.Get<LinkLabel>("welcome_visit").Tag);
                w.ClickOn(w.Get<LinkLabel>("welcome_visit"));
                w.ToProducts();
                w.ClickOn(w.Get<LinkLabel>("lblPVendorUrl"));
                // Neither link click may produce a message.
                Assert.Empty(w.Messages);
            }
        }

        // steps from the product page through target and product license to the end of the install
        private static void Install(Wizard w, bool license, params string[] folders)
        {
            // From the products page, Next opens the target page.
            w.Next();
            // Each folder is ticked by finding the first entry that contains its last path
            // segment, so folder names must differ. A name that matches no entry gives index -1,
            // and SetItemChecked then throws.
            foreach (string data in folders)
                w.Get<CheckedListBox>("lbTargets").SetItemChecked(w.Items("lbTargets").ToList().FindIndex(t => t.Contains(Path.GetFileName(data))), true);
            w.Next();
            // When license is false the helper stops after the target page, and callers assert
            // where the wizard ended.
            if (license)
            {
                Assert.Equal(5, w.Page);
                Assert.Contains("Alpha Expert license.", w.Get<RichTextBox>("license_rtf").Text);
                // Next without the tick must be refused first; ticking license_accept then lets
                // the install run.
                w.Next();
                Assert.Equal("Please accept the license agreement.", w.Messages.Last());
                w.Get<CheckBox>("license_accept").Checked = true;
                w.Next();
            }
        }

        [Fact]
        public void InstallPutsTheFilesWhereTheProductXmlSays()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                // abc holds a settings file that must survive and an old expert that must be
                // deleted; def starts empty and receives the shipped settings file.
                string data = w.DataFolder("abc");
                string fresh = w.DataFolder("def");
                string kept = Path.Combine(data, "MQL4", "Files", "Alpha 1.2.set");
                string old = Path.Combine(data, "MQL4", "Experts", "AlphaOld.ex4");
                Directory.CreateDirectory(Path.GetDirectoryName(kept));
                Directory.CreateDirectory(Path.GetDirectoryName(old));
                File.WriteAllText(kept, "mine");
                File.WriteAllText(old, "old");
                w.Get<ComboBox>("cmbHost").SelectedIndex = 0;
                w.ToProducts();
                Install(w, true, data, fresh);

                // Page 7 with Done as the last log line marks a finished install.
                Assert.Equal(7, w.Page);
                Assert.Equal("Done", w.Items("lbFiles").Last());
                Assert.Equal("Alpha expert (compiled)\n", File.ReadAllText(Path.Combine(data, "MQL4", "Experts", "Alpha.ex4")));
                Assert.True(File.Exists(Path.Combine(data, "MQL4", "Include", "AlphaLib.mqh")));
                // The existing settings file keeps the user's content, while def gets the shipped
                // one renamed from alpha.set, as the log line shows.
                Assert.Equal("mine", File.ReadAllText(kept));
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(Path.Combine(w.Common, "AlphaShared.csv")));
                Assert.Empty(Directory.GetFiles(w.Home, "escape.txt", SearchOption.AllDirectories));
                // stim.inf in the common STIM folder names the installer copy placed beside it.
                Assert.Equal("stim1019.exe", File.ReadAllText(Path.Combine(w.Common, "Files", "STMTx", "STIM", "stim.inf")));
                Assert.True(File.Exists(Path.Combine(w.Common, "Files", "STMTx", "STIM", "stim1019.exe")));
                Assert.Equal("Lots=0.1\n", File.ReadAllText(Path.Combine(fresh, "MQL4", "Files", "Alpha 1.2.set")));
                Assert.Contains("alpha.set -> Alpha 1.2.set", w.Items("lbFiles"));
                Assert.Contains("AlphaOld.ex4 - deleted", w.Items("lbFiles"));
                Assert.Contains("--- Experts ----", w.Items("lbFiles"));
            }
        }

        [Fact]
        public void InstallSkipsALicenseEqualToTheMainOneAndFetchesExternalFiles()
        {
            using (new Server())
            using (Wizard w = new Wizard())
            {
                string data = w.DataFolder("abc");
                w.Get<ComboBox>("cmbHost").SelectedIndex = 0;
                w.ToProducts();
                // For the second product, Install expects no license page after the targets.
                w.Get<ListBox>("lbProducts").SelectedIndex = 1;
                Install(w, false, data);

                Assert.Equal(7, w.Page);
                Assert.True(File.Exists(Path.Combine(data, "MQL4", "Indicators", "Trend.ex4")));
                Assert.True(File.Exists(Path.Combine(data, "MQL4", "Indicators", "Trend.mq4")));
                // TrendData.bin comes from an external source, and the log line names that
                // source's vendor.
                Assert.Equal("trend data\n", File.ReadAllText(Path.Combine(data, "MQL4", "Files", "TrendData.bin")));
                Assert.Contains("TrendData.bin (external source by Trend Vendor)", w.Items("lbFiles"));
            }
        }

        [Fact]
        public void AFileMissingOnTheServerCancelsTheInstall()
        {
            // The server data is copied so that one file can be removed without touching the
            // shared data. The copy is served through --data and deleted after the server is
            // disposed.
            string copy = Server.CopyData();
            File.Delete(Path.Combine(copy, "setups", "alpha", "include", "AlphaLib.mqh"));
            using (new Server("--data " + copy))
            using (Wizard w = new Wizard())
            {
                string data = w.DataFolder("abc");
                w.Get<ComboBox>("cmbHost").SelectedIndex = 0;
                w.ToProducts();
                Install(w, true, data);

                // The failed file is logged as an error, the log ends with Cancelled instead of
                // Done, and the final page reports the install as not completed.
                Assert.Contains("Error (File not found or write access error)", w.Items("lbFiles"));
                Assert.Equal("Cancelled", w.Items("lbFiles").Last());
                Assert.Equal("Some files could not be installed.", w.Messages.Last());
                Assert.Equal("The installation was not completed.", w.Get<TextBox>("done_text").Text);
            }
            Directory.Delete(copy, true);
        }
    }
}

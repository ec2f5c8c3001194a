/*
 * Runs a tabbed setup wizard that downloads product files from a server into chosen MT4 or MT5
 * data folders. On load it reads optional caller parameters from a stim.prm file beside the
 * executable and pings a server list to pick a base URL. It then downloads a setup XML (texts,
 * languages, build, passcode) and a product-info XML that fills the product list. The Forward
 * button walks a fixed tab order kept in m_index, and each step is gated on license acceptance,
 * passcode, product choice, running terminals and checked target folders. Reaching the install tab
 * runs CopyFiles, which processes the product XML's file entries for every checked folder;
 * terminals closed along the way are relaunched when the form closes if the restart box is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TelbeZa;
using VelraLio;
using System.Diagnostics;
using System.Management;
using STIM;

namespace MT_EA_Installer
{
    public partial class frmMain : Form
    {
        // tab ids
        private const int WELCOME = 0;
        /// <summary>
        /// These ids are used directly as tabctrl.SelectedIndex, so they must match the order in
        /// which the tab pages are added to the tab control: welcome, first agreement, application,
        /// close apps, target, second agreement, install, done.
        /// </summary>
        private const int AGREEMENT = 1;
        private const int APPLICATION = 2;
        private const int CLOSEAPPS = 3;
        private const int TARGET = 4;
        private const int AGREEMENT2 = 5;
        private const int INSTALL = 6;
        private const int DONE = 7;

        // caller parameter
        private int m_index;
        /// <summary>
        /// Filled from the setup XML's Main section by ReadSetupInfo; ReplaceMacrosSetup puts them
        /// in place of %name, %version and %build.
        /// </summary>
        private string m_setupname;
        private string m_setupversion;
        private string m_setupbuild;
        private string m_setuptitle;
        /// <summary>
        /// The caller fields are set only by GetParams from stim.prm. When that file is missing or
        /// unreadable they stay null, and IsStartedFromHost then reports standalone mode.
        /// </summary>
        private string m_caller_datapath;
        private string m_caller_host;
        private string m_caller_productid;
        private string m_caller_build;
        private string m_caller_edition;
        private bool m_caller_debug;
        private string m_caller_apppath;
        /// <summary>
        /// Stored by GetParams from the second caller argument.
        /// </summary>
        private int m_caller_hwnd;
        /// <summary>
        /// Matched as a substring of a process's main window title by KillMTProcess in host mode.
        /// </summary>
        private string m_caller_account;
        /// <summary>
        /// Semicolon-terminated list of terminal executable paths that KillMTProcess asked to
        /// close; RestoreClosedApps starts each one again and then sets the list to null.
        /// </summary>
        private string m_closedapps;

        // target
        private int m_target;
        /// <summary>
        /// Set together with m_target and m_targetno by cmbHost_SelectedIndexChanged_1. "MT4" or
        /// "MT5" is compared with the target attribute of product entries and of the product XML's
        /// Main section.
        /// </summary>
        private string m_targetname;
        /// <summary>
        /// Digit form of the host, substituted for %targetno in texts and file names.
        /// </summary>
        private string m_targetno;

        // app
        private string m_app_localname;

        // versions
        private bool m_beta;

        /// <summary>
        /// Taken from the product-info entry that matches the lbProducts selection; the macro
        /// replacers and the file-name macros read them, so they stay null until a product is
        /// chosen.
        /// </summary>
        private string m_appname;
        private string m_appversion;
        private string m_appbuild;

        /// <summary>
        /// RTF downloaded by ReadProductInfo from the product's WhatsNew entry and shown by
        /// label1_Click in a separate dialog.
        /// </summary>
        private string m_app_whatsnew_rtf;
        /// <summary>
        /// RTF of the first agreement, kept by SetLanguage so that ReadProductInfo can skip the
        /// second agreement when the product's license text is identical to it.
        /// </summary>
        private string mlicense_rtftext;
        /// <summary>
        /// Read from Main/passcode, or Main/passcode_beta after a beta reload; when non-empty,
        /// tbCode must equal it before the wizard leaves the first agreement page.
        /// </summary>
        private string m_passcode;
        private string m_app_vendorurl;
        private string m_app_purchaseurl;

        // xml
        CXML Product;                                               // from product setup file -> <mtsetup>
        CXML Setup;                                                 // from setup file -> <sim>
        CXML ProductInfo;                                           // from productinfo file -> <products>

        // access
        private string m_url;
        /// <summary>
        /// Server folder name appended to m_url to reach config.xml, productinfo.xml and the first
        /// license file.
        /// </summary>
        private string m_setup_internalname = "_MivaDor_Installation_Manager";
        /// <summary>
        /// Compared numerically with Main/Build from the server. For example, a server build of
        /// 1020 is greater than 1019 and starts the update path in ReadSetupInfo.
        /// </summary>
        private string m_setup_currentbuild = "1019";

        /// <summary>
        /// GetXMLRaw appends "_" plus this code to language-dependent category names; SetLanguage
        /// replaces it with the lower-cased entry chosen in cmbLang.
        /// </summary>
        private string m_lang = "e";                                // current message language
        /// <summary>
        /// Caption for message boxes; ReadSetupInfo replaces it with Main/SetupName, and
        /// SetLanguage also copies it into the window title.
        /// </summary>
        private string m_msgtitle = "Setup";

        /// <summary>
        /// Semicolon-separated base URLs that CheckURL pings in order until one answers.
        /// </summary>
        private string m_serverlist = "http://download.server1.example;http://download.server2.example;http://download.server3.example;";
        /// <summary>
        /// Cleared by ReadProductInfo when the product license cannot be downloaded or equals the
        /// first agreement; the target step then jumps straight to INSTALL.
        /// </summary>
        private bool m_showlicensedialog = true;

        /// <summary>
        /// DownloadSTIM appends a relative folder path directly to this value, with no separator in
        /// between.
        /// </summary>
        private string m_mtcommonpath;

        /// <summary>
        /// Starts true so the first FindMTFolders call scans the disk; a change of host sets it
        /// again to force a rescan.
        /// </summary>
        private bool m_targetchanged = true;

        public frmMain()
        {
            // The passcode controls start hidden and are shown by btnForward_Click only on the
            // first agreement page when a passcode is configured.
            InitializeComponent();
            lblCode.Visible = false;
            tbCode.Visible = false;

            // Empty XML holders are needed so that the IsAssigned checks in ReadSetupInfo and
            // FillProductsList can run before any download.
            Setup = new CXML();
            Product = new CXML();
            ProductInfo = new CXML();
        }

        // --------------------------------------------------------------------------------------
        // Events > Wizard engine
        // --------------------------------------------------------------------------------------

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Cleared at load; SetLanguage fills it later from the setup XML.
            welcome_subtitle.Text = "";

            // Moves the tab strip, buttons, cover panel and language box up by 25 pixels.
            int space_top = 25;                                     // space to top for better eye catching
				
		    tabctrl.Top -= space_top;
		    btnForward.Top -= space_top;
		    btnBack.Top -= space_top;
		    // There is nothing to go back to from the welcome page, so Back starts hidden.
		    btnBack.Visible = false;
		    coverpanel.Top -= space_top;
            cmbLang.Top -= space_top;

            // Caller parameters must be read before the setup XML is processed, because
            // ReadSetupInfo, PresetHost and SetLanguage branch on them.
            GetParams();            
            // The common folder is the base under which DownloadSTIM stores the installer copy.
            m_mtcommonpath = Commons.GetMTCommonFolder();

            // check for working server and cope with file migration to new folders names
            this.CheckURL();

            // When no server answered, CheckURL has already shown a message and the form closes.
            if (m_url == null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shown runs after Load, and the order of its calls matters. ReadSetupInfo must assign the
        /// setup XML before PresetHost sets a host index. That assignment fires
        /// cmbHost_SelectedIndexChanged_1, which fills the product list and scans folders.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {

            // Repeats the Load check so that no download is attempted without a base URL.
            if (m_url == null)
            {
                this.Close();
            }

            this.ReadSetupInfo();
            // Repaints the form so the welcome texts appear before the blocking folder scan that
            // PresetHost triggers.
            this.Update();
            this.PresetHost();
        }

        /// <summary>
        /// Reads the parameter file once. Any exception is swallowed, leaving standalone mode, and
        /// the file is deleted after it has been read unless debug mode is set.
        /// </summary>
        private void GetParams()
        {
            // The beta/release selector is hidden unless the caller reports a beta edition.
            cmbVersions.Visible = false;

            // The parameter file name is appended to the application's base directory.
            string inifile = System.AppDomain.CurrentDomain.BaseDirectory;
            inifile += "stim.prm";
            try
            {
                string data = File.ReadAllText(inifile);
                // A null result from Commons.Decode64 ends the method before the file is deleted,
                // and all caller fields stay null.
                data = Commons.Decode64(data);
                if (data == null) return;
                
                // The arguments are read in a fixed order: app path, window handle, account, data
                // path, host, product id, build, edition and debug flag.
                CArgStr args = new CArgStr(data);
                if (args.GetArgCount() > 3)
                {
                    // Lower-cased so it can be found as a substring of the lower-cased process
                    // paths in IsMTProcessActive and KillMTProcess.
                    this.m_caller_apppath = args.GetString().ToLower();
                    this.m_caller_hwnd = args.GetInt();
                    this.m_caller_account = args.GetString();
                    this.m_caller_datapath = args.GetString();
                    this.m_caller_host = args.GetString();
                    this.m_caller_productid = args.GetString();
                    this.m_caller_build = args.GetString();
                    this.m_caller_edition = args.GetString().ToLower();
                    // For example, an edition of "pro-beta" shows the selector preset to "Beta
                    // versions"; Forward on the welcome page then reloads the beta product data.
                    if (this.m_caller_edition.IndexOf("beta") >= 0)
                    {
                        this.cmbVersions.Visible = true;
                        this.cmbVersions.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cmbVersions.Visible = false;
                        this.cmbVersions.SelectedIndex = 0;
                    }

                    string caller_debug = args.GetString().ToLower();
                    // Debug mode is on only for the values "debug" or "1".
                    this.m_caller_debug = (caller_debug == "debug" || caller_debug == "1");
                }
                // The file is removed so that the next start without a caller runs standalone; in
                // debug mode it is kept for repeated runs.
                if (!this.m_caller_debug)
                   File.Delete(inifile);
            }            
            catch
            {
            }
        }

        /// <summary>
        /// Host mode is defined as having received a caller app path from stim.prm.
        /// </summary>
        private bool IsStartedFromHost()
        {
            if (this.m_caller_apppath == null)
                return false;
            return true;
        }

        /// <summary>
        /// Sets m_url to the first listed server that answers the ping, extended by the setup path
        /// the server reports, or to a redirect target if one is published. m_url stays null when
        /// no server answers.
        /// </summary>
        private void CheckURL()
        {
            string html = null;
            this.m_url = null;

            // The loop reads list entries until GetString returns null, so the trailing semicolon
            // in m_serverlist adds no empty entry beyond what CArgStr yields.
            CArgStr urls = new CArgStr(m_serverlist);
            string url = urls.GetString();

            // legacy download services
            string afound = url;
            while(url != null)
            {
                // A response counts as a success when it contains "Ping"; a null or different
                // response moves on to the next server.
                html = Commons.HTTPReadTextFile(url + "/products.php?mode=ping");                
                // ping gives html containing "Ping Inet" on success
                if (html != null && html.IndexOf("Ping") >= 0) 
                {
                    break;
                }
                url = urls.GetString();
            }
            // After every server has failed, url is null; m_url keeps the null set above, and Load
            // closes the form.
            if (url == null)
            {
                MessageBox.Show("No active installation server found.\nPlease try again later.");
                return;
            }

            // Remembers the server that actually answered, for the redirect substitution below.
            string found = url;
            // what is the new supplier container name from the server?
            html = Commons.HTTPReadTextFile(url + "/products.php?mode=getsetupspath");                
            // The body of the getsetupspath reply is appended as a sub-path. For example, a server
            // S with body "setups/" gives S + "/setups/".
            url = url + "/" + Commons.HTMLExtractBody(html);

            // We must now check, that there is indeed a (new) server!
            // This will be provided by the a STIM2016 redirect file on the legacy server
            string redirect = url + "_redirect.txt";
            // The redirect file sits beside the path folder with the suffix "_redirect.txt"; when
            // it is missing (null) the path built above is used.
            html = Commons.HTTPReadTextFile(redirect);
            if (html != null)
            {
                // Text containing "://" is taken as the new base URL and given a trailing slash.
                // Any occurrence of the first listed server is then replaced by the server that
                // answered. For example, with list entries A and B where only B answered, a
                // redirect "A/new" becomes "B/new/".
                if (html.IndexOf("://") > -1)
                {
                    html = Commons.AddEndSlash(html);
                    url = html.Replace(afound, found);
                }
            }

            // Callers test this field for null to decide whether to continue.
            this.m_url = url;            
        }

        /// <summary>
        /// Fills the host combo once and selects MT4 or MT5; selecting an index fires
        /// cmbHost_SelectedIndexChanged_1, which loads products and scans folders before the
        /// welcome text is set.
        /// </summary>
        private void PresetHost()
        {
            // if already done return here
            if (this.cmbHost.Items.Count > 0) return;            

            // Item order must match the cases in cmbHost_SelectedIndexChanged_1: index 0 is MT4
            // and index 1 is MT5.
            this.cmbHost.Items.Add("MetaTrader 4");
            this.cmbHost.Items.Add("MetaTrader 5");

            int index = -1;
            // A caller host of "MT4" or "MT5" selects and locks that host; any other value,
            // including null, selects MT4 and leaves the choice open.
            if (m_caller_host == "MT4")
            {
                index = 0;
            }
            else if (m_caller_host == "MT5")
            {
                index = 1;
            }
            if (index >= 0)
            {
                this.cmbHost.SelectedIndex = index;
                this.cmbHost.Enabled = false;               
            }
            else
            {
                this.cmbHost.SelectedIndex = 0;
                this.cmbHost.Enabled = true;
            }

            // Replaces the "Intializing" text and the progress dots from AddTargetFolder once the
            // scan triggered above has finished.
            this.welcome_text.Text = GetXML_Setup("Resource", "Done") + ".";
        }

        /// <summary>
        /// Handles the "Add folder" button on the target page. A folder picked in the AddFolder
        /// dialog is accepted only as a data folder that directly contains the MQL4 or MQL5
        /// subfolder for the current host.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AddFolder dlg = new AddFolder();
            dlg.Captions(
                GetXML_Setup("Resource", "addfoldertitle"),
                GetXML_Setup("Resource", "mtdatapath"),
                GetXML_Setup("Resource", "browsebtn"),
                GetXML_Setup("Resource", "addbtn"),
                GetXML_Setup("Resource", "cancelbtn"));
            dlg.ShowDialog();
            string folder = dlg.Folder;  
            // A null Folder is taken as a cancelled dialog.
            if (folder == null) return;

            string sub = (this.m_target == 4 ?  "MQL4" : "MQL5");

            // The folder is rejected if its path already contains the MQL subfolder name after
            // position 0, or if it has no such child folder. For example, for MT4, "C:\Data\MQL4"
            // is rejected, while "C:\Data" is accepted when "C:\Data\MQL4" exists.
            if (folder.IndexOf(sub) > 0 || !Directory.Exists(folder + "\\" + sub))
            { 
                MessageBox.Show(GetXML_Setup("Resource", "Err_Path"), m_msgtitle); 
                return;
            }

            // Manually added folders are pre-checked, unlike the folders found by scanning.
            this.AddTargetFolder(folder, true);
        }

        /// <summary>
        /// Empty handler wired to install_subtitle.TextChanged in the designer.
        /// </summary>
        private void install_subtitle_TextChanged(object sender, EventArgs e)
        {

        }

        // --------------------------------------------------------------------------------------
        // Events > Target
        // --------------------------------------------------------------------------------------

        private void FindMTFolders()
        {
            // A rescan is skipped when the list already has entries and the host has not changed
            // since the last scan.
            if (this.lbTargets.Items.Count > 0 && !this.m_targetchanged) return;

            // In host mode the only target is the caller's data path, pre-checked; m_targetchanged
            // is left as it was here.
            if (this.IsStartedFromHost())
            {
                this.lbTargets.Items.Clear();
                AddTargetFolder(this.m_caller_datapath, true);
                return;
            }

            // The recursive disk scans below can take a while, so a wait cursor is shown and the
            // tabs are repainted first.
            Cursor.Current = Cursors.WaitCursor;
            this.tabctrl.Update();
            // Reset before scanning, so a host change made later sets it again and triggers a new
            // scan.
            this.m_targetchanged = false;

            this.lbTargets.Items.Clear();

            // check access to terminal.exe
            try
            {
                // MT4 terminals are searched for under the 32-bit Program Files folder as
                // terminal.exe, and MT5 terminals under Program Files as terminal64.exe.
                string terminalexe = (this.m_target == 4 ? "terminal.exe" : "terminal64.exe");
                string path = (this.m_target == 4 ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
                // Any exception other than an access denial ends this whole search, because the
                // catch below swallows it and the scan moves on to the next part.
                string[] terminalFiles = GetFilesInReadableFolders(path, terminalexe);
                foreach (string file in terminalFiles)
                {
                    string folder = file;
                    // The folder is the path cut just before the executable name. For example,
                    // "C:\Program Files (x86)\T\terminal.exe" gives "C:\Program Files (x86)\T\".
                    int ix = folder.IndexOf(terminalexe);
                    if (ix > 0)
                    {
                        folder = folder.Substring(0, ix);
                        // Found folders are added unchecked, so the user must tick at least one
                        // before the target step lets them go on.
                        AddTargetFolder(folder);
                    }
                }
            }
            catch { }

            // check access to Object.mqh
            try
            {
                // Data folders are found through files named Object.mqh under a subfolder of the
                // roaming application data folder.
                string target = "Object.mqh";
                string home = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                home += "\\MetaQuotes";
                string[] foldersObject = GetFilesInReadableFolders(home, target);
                string sub = (this.m_target == 4 ? "MQL4" : "MQL5");
                for (int i = 0; i < foldersObject.Length; ++i)
                {
                    // The path is cut before the MQL4 or MQL5 part. For example,
                    // "...\Terminal\ABC\MQL4\Include\Object.mqh" yields "...\Terminal\ABC\"; files
                    // with no such part are skipped.
                    int ix = foldersObject[i].IndexOf(sub);
                    if (ix > 0)
                        AddTargetFolder(foldersObject[i].Substring(0, ix));
                }
            }
            catch { }

            // Restores the cursor after both scans.
            Cursor.Current = Cursors.Default;
        }

        // the files of a folder and all its subfolders, passing over a folder that may not be read
        private static string[] GetFilesInReadableFolders(string path, string pattern)
        {
            // Recurses depth-first and concatenates matches; only UnauthorizedAccessException is
            // absorbed, returning an empty result for that folder so its siblings are still
            // searched.
            try
            {
                return Directory.GetFiles(path, pattern).Concat(Directory.GetDirectories(path).SelectMany(folder => GetFilesInReadableFolders(folder, pattern))).ToArray();
            }
            catch (UnauthorizedAccessException)
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Adds a folder to lbTargets, skipping exact duplicates, with the given checked state, and
        /// updates the dot progress on the welcome page.
        /// </summary>
        private void AddTargetFolder(string value, bool check = false)
        {
            // check for duplicates
            for (int i = 0; i < this.lbTargets.Items.Count; ++i)
            {
                // Duplicates are compared as exact strings, so the same folder written with
                // different case or a different trailing slash is added twice.
                if (this.lbTargets.Items[i].ToString() == value)
                    return;
            }

            // add data path to target list
            this.lbTargets.Items.Add(value);
            // The new item is the last one, so its index is Count - 1.
            int ix = this.lbTargets.Items.Count;
            this.lbTargets.SetItemChecked(ix - 1, check);

            // update dialog
            string pointlist = GetXML_Setup("Welcome", "Text");
            // One dot is added per listed folder as a progress sign. For example, three folders
            // give the welcome text followed by "...".
            for (int i = 0; i < ix; ++i)
            {
                pointlist += ".";
            }
            // welcome_text is hidden by SetLanguage in host mode, so the dots appear only in
            // standalone runs.
            if (this.welcome_text.Visible)
            {
                this.welcome_text.Text = pointlist;
                this.welcome_text.Update();
                this.welcome_text.Show();
            }

            this.lbTargets.Update();
        }

        // --------------------------------------------------------------------------------------
        // Events > Navigation
        // --------------------------------------------------------------------------------------

        private void btnForward_Click(object sender, EventArgs e)
        {
            // Starts from the visible tab; each case below sets the next tab, or leaves m_index
            // unchanged when a check fails so that the same page is shown again.
            this.m_index = this.tabctrl.SelectedIndex;
            string bnext = GetXML_Setup("Resource", "Fwd");
            string sback = GetXML_Setup("Resource", "Bwd");

            switch (this.m_index)
            {
                case WELCOME: // welcome
                    // A beta reload happens at most once per run, because m_beta is set by the
                    // reload. It is triggered by holding Ctrl while clicking or by choosing "Beta
                    // versions" in the selector.
                    if(!this.m_beta && (ModifierKeys == Keys.Control || this.cmbVersions.SelectedIndex == 1))
                    {
                        ReadSetupInfo(true);
                    }
                    this.m_index = AGREEMENT;
                    break;
                
                case AGREEMENT: // license 1
                    // An unchecked accept box keeps the wizard on this page with an error message.
                    if (!this.mlicense_accept.Checked)
                    {
                        MessageBox.Show(GetXML_Setup("Resource", "Err_NoLicense"), m_msgtitle);
                    }
                    else
                    {
                        // The passcode applies only when the setup XML defines a non-empty one; a
                        // wrong entry breaks out early and the page stays.
                        if (this.m_passcode != null && this.m_passcode.Length > 0)
                        {
                            if (this.tbCode.Text != this.m_passcode)
                            {
                                MessageBox.Show("Invalid passcode entered.");
                                break;
                            }
                        }
                        this.m_index = APPLICATION;
                    }
                    break;

                case APPLICATION: // member MT start

                    // No selected product keeps the wizard on the application page.
                    if (this.lbProducts.SelectedIndex < 0)
                    {
                        MessageBox.Show(GetXML_Setup("Resource", "Err_NoProduct"), m_msgtitle);
                    }
                    else
                    {
                        // ReadProductInfo rescans folders if needed, downloads the product XML and
                        // prepares the license, target, install and done texts.
                        this.ReadProductInfo();
                        this.m_index = TARGET;
                        // In host mode the target list and the Add button are disabled, since the
                        // caller's data path is the only target.
                        if(this.IsStartedFromHost())
                        {
                            this.lbTargets.Enabled = false;
                            this.btnAdd.Enabled = false;
                        }
                        // With collect set, running terminals are listed in lbApps; if any are
                        // found, the close-apps page comes next with restart pre-checked.
                        if (this.IsMTProcessActive(true))
                        {
                            this.close_restart.Checked = true;
                            this.m_index = CLOSEAPPS;
                        }
                    }
                    break;

                case CLOSEAPPS: // member MT close
                    // Closes the terminals and records them for a later restart, then continues to
                    // the target page.
                    this.KillMTProcess();
                    this.m_index = TARGET;
                    break;

                case TARGET: // target
                    // The first checked target is enough to go on, to the second agreement when it
                    // is needed or straight to INSTALL otherwise.
                    for (int i = 0; i < this.lbTargets.Items.Count; ++i)
                    {
                        if (this.lbTargets.GetItemChecked(i))
                        {
                            this.m_index = INSTALL;
                            if (this.m_showlicensedialog)
                            {
                                this.m_index = AGREEMENT2;
                            }
                            break;
                        }
                    }
                 
                    // m_index is still TARGET only when no item was checked.
                    if (this.m_index == TARGET)
                    {
                        MessageBox.Show(GetXML_Setup("Resource", "Err_NoTargets"), m_msgtitle);
                    }                
                    break;

                case AGREEMENT2:            // member license 2 
                    if (!this.license_accept.Checked)
                    {
                        MessageBox.Show(GetXML_Setup("Resource","Err_NoLicense"), m_msgtitle);
                    }
                    else
                    {
                        this.m_index = INSTALL;
                    }
                    break;

                // Only reached if Forward is clicked while the install tab is showing.
                case INSTALL:               // member install -> done
                    this.m_index = DONE;
                    break;

                // Finish on the done page closes the form, which triggers RestoreClosedApps.
                case DONE: // done
                    this.Close();
                    break;
            }
            this.tabctrl.SelectedIndex = m_index;
            this.btnForward.Text = bnext;
            this.btnBack.Text = sback;
            // Back is shown only after the application page, so the user cannot return to the
            // welcome and first agreement pages.
            this.btnBack.Visible = this.m_index > APPLICATION;

            this.tabctrl.Update();

            // The passcode box is visible only while the first agreement page is showing and a
            // passcode is configured.
            bool isLicenseCondition = (this.m_passcode != null && this.m_passcode.Length > 0);
            this.lblCode.Visible = isLicenseCondition  && this.m_index == AGREEMENT;
            this.tbCode.Visible = isLicenseCondition && this.m_index == AGREEMENT;

            // copy files
            if (m_index == INSTALL)
            {
                // On failure done_text gets the error text, and the wizard stays on the install
                // tab with its protocol list visible.
                if (!this.CopyFiles())
                {
                    this.done_text.Text = GetXML_Setup("Complete", "TextError");
                    return;
                }
                // On success the wizard moves straight to the done page and relabels the buttons
                // with the Finish and Next texts.
                this.m_index = DONE;
                bnext = GetXML_Setup("Resource", "Finish");
                sback = GetXML_Setup("Resource", "Next");
                this.tabctrl.SelectedIndex = m_index;
                this.btnForward.Text = bnext;
                this.btnBack.Text = sback;                
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back from the done or target page returns to the application page, skipping the
            // close-apps page; other pages step back by one down to the welcome page.
            if (this.m_index == DONE)
                this.m_index = APPLICATION;
            else if (this.m_index == TARGET)
                this.m_index = APPLICATION;
            else if(this.m_index > WELCOME)
                this.m_index--;
            this.tabctrl.SelectedIndex = this.m_index;
            this.btnForward.Text = GetXML_Setup("Resource", "Fwd");
            this.btnBack.Text = GetXML_Setup("Resource", "Bwd");
            // Back is hidden on the welcome and application pages, which keeps the user from
            // stepping back to the agreement page.
            this.btnBack.Visible = (this.m_index > WELCOME && this.m_index != APPLICATION);
        }

        // --------------------------------------------------------------------------------------
        // Internals
        // --------------------------------------------------------------------------------------

        private void ReadSetupInfo(bool reassignbeta = false)
        {
            // Any exception during download or parsing, including a non-numeric build, shows
            // "Invalid setup." and closes the form.
            try
            {
                // The download happens once, unless a beta reload is requested.
                if (!this.Setup.IsAssigned() || reassignbeta)
                {
                    // Setting m_beta before FillProductsList makes it fetch productinfo_beta.xml.
                    this.m_beta = reassignbeta;
                    // config.xml holds the localized texts and main settings for the whole wizard.
                    string url = m_url + this.m_setup_internalname + "/config.xml";
                    string xml = Commons.HTTPReadTextFile(url);
                    if (xml == null)
                    {
                        this.Close();
                        MessageBox.Show("No setup data found.\nPlease make sure you are using the latest version of this app.");
                        return;
                    }
                    this.Setup.Assign(xml);
                    this.m_msgtitle = "MivaDor Installation Manager";
                    this.m_setupname = GetXML_Setup("Main", "Name");
                    // An empty Main/Name, which is GetXMLRaw's default for a missing entry, marks
                    // invalid setup data.
                    if (this.m_setupname == "")
                    {
                        MessageBox.Show("Invalid setup XML data.", this.m_msgtitle);
                        this.Close();
                    }
                    this.m_setupversion = GetXML_Setup("Main", "Version");
                    this.m_setupbuild = GetXML_Setup("Main", "Build");
                    this.m_setuptitle = GetXML_Setup("Main", "SetupName");
                    this.m_msgtitle = this.m_setuptitle;
                    // The beta branch below overwrites this passcode with passcode_beta.
                    this.m_passcode = GetXML_Setup("Main", "passcode");
                    // A beta reload refetches the product list from the beta file and appends a
                    // suffix to the window title; the language and version steps are skipped.
                    if (reassignbeta)
                    {
                        this.FillProductsList(true);
                        this.Text = this.Text + " (Beta versions)";
                        this.m_passcode = GetXML_Setup("Main", "passcode_beta");
                    }
                    else
                    {
                        // Keeps the region part of the culture name in upper case. For example,
                        // "de-DE" gives "DE" and "en-US" gives "US".
                        string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                        int pos = culture.IndexOf("-");
                        culture = culture.Substring(pos + 1).ToUpper();

                        // languageset
                        string languages = GetXML_Setup("Main", "Languages");
                        // The Languages entry is read as a list of codes that fills cmbLang; the
                        // entry matching the region code is preselected, otherwise the first. For
                        // example, "EN;DE" with culture de-DE selects index 1.
                        if (languages != null && languages.Length > 0)
                        {
                            CArgStr set = new CArgStr(languages);
                            string lang = set.GetString();
                            int count = 0;
                            int preset = 0;
                            while (lang != null)
                            {
                                this.cmbLang.Items.Add(lang);
                                if (lang.ToUpper() == culture)
                                    preset = count;
                                count += 1;
                                lang = set.GetString();
                            }
                            // Setting the index from -1 fires cmbLang_SelectedIndexChanged, which
                            // calls SetLanguage and loads all page texts.
                            this.cmbLang.SelectedIndex = preset;
                        }
                        else
                        {
                            // Without a language list SetLanguage falls back to "EN", lower-cased
                            // to "en".
                            this.cmbLang.Visible = false;
                            this.SetLanguage();
                        }

                        // version
                        if (Convert.ToInt32(this.m_setupbuild) > Convert.ToInt32(this.m_setup_currentbuild))
                        {
                            if (!this.IsStartedFromHost())
                            {
                                MessageBox.Show(GetXML_Setup("Resource", "Info_NewVersion") + "\n(" + this.m_setup_currentbuild + "/" + this.m_setupbuild + ")");
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show(GetXML_Setup("Resource", "Info_NewVersionP") + "\n(" + this.m_setup_currentbuild + "/" + this.m_setupbuild + ")");

                                this.DownloadSTIM(true);
                                this.Close();
                            }
                            return;
                        }

                        // populate product list with available products allowed to install on this target
                        this.FillProductsList();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Invalid setup.", this.m_msgtitle);
                this.Close();
            }
        }
        
        /// <summary>
        /// Lists the names of the product-info entries whose target matches the current host. The
        /// caller's product is preselected if present, otherwise the first entry is selected.
        /// </summary>
        private void FillProductsList(bool reassignbeta = false)
        {
            // The product-info file is downloaded on first use or on a beta reload; host changes
            // reuse the loaded copy and only refilter it.
            if (!this.ProductInfo.IsAssigned() || reassignbeta)
            {
                // get product info file
                string url = m_url + this.m_setup_internalname + "/productinfo.xml";
                if (this.m_beta)
                {
                    url = m_url + this.m_setup_internalname + "/productinfo_beta.xml";
                }

		        string xml = Commons.HTTPReadTextFile(url);
                if (xml == null)
                {
                    this.Close();
                    MessageBox.Show("No setup data found.\nPlease make sure you are using the latest version of this app.");
                    return;
                }
                this.ProductInfo.Assign(xml);
            }

            // fill list
            this.lbProducts.Items.Clear();

            // select product from caller id 
            int preselect = -1;


            // Walks the child elements of PRODUCTS; an entry missing the target attribute never
            // matches.
            string head = "PRODUCTS;";
            CXMLElement product = this.ProductInfo.GetFirstElement(head, ";");
            while (product != null)
            {
                // target 
                string target = product.Attribute("target").Value();
                if (target == this.m_targetname)
                {
                    // entry
                    string name = product.Attribute("name").Value();
                    this.lbProducts.Items.Add(name);
                    // A match on the caller's product id overrides the default preselection of
                    // index 0.
                    if(this.m_caller_productid == product.Attribute("productid").Value())
                        preselect= this.lbProducts.Items.Count-1;
                }
                product = this.ProductInfo.GetNextElement();
            }
            if (preselect == -1) preselect = 0;
            // Setting SelectedIndex fires lbProducts_SelectedIndexChanged, which copies that
            // entry's details into the product fields.
            if (this.lbProducts.Items.Count > 0)
                this.lbProducts.SelectedIndex = preselect;
            else
                this.lbProducts.SelectedIndex = -1;

            // Runs again here so that the labels are cleared and the Forward button disabled when
            // the list is empty.
            this.ValidateProductsList();
        }

        /// <summary>
        /// Clears the product labels and hides the vendor caption when nothing is selected. It
        /// enables Forward when the list has items and returns the selected index, or -1.
        /// </summary>
        int ValidateProductsList()
        {
            int index = this.lbProducts.SelectedIndex;
            if(index < 0)
            {
                this.lblPName.Text = "";
                this.lblPBuild.Text = "";
                this.lblPVendorname.Text = "";
                this.lblPVendorUrl.Text = "";

                this.app_vendor.Visible = false;
            }
            this.btnForward.Enabled = this.lbProducts.Items.Count > 0;
            return index;
        }

        /// <summary>
        /// Loads the chosen product's setup XML and prepares every later page from it. Any
        /// exception shows "Invalid setup." and closes the form.
        /// </summary>
        private void ReadProductInfo()
        {
            // The folder scan is done here too, so the target list is ready before the target page
            // appears.
            FindMTFolders();

            // get setup file
            try
            {
                // The product XML is looked for at localname/localname.xml first, then at
                // localname/setup.xml.
                string url = m_url + this.m_app_localname + "/" + this.m_app_localname + ".xml";
                string xml = Commons.HTTPReadTextFile(url);
                if (xml == null)
                {
                    url = m_url + this.m_app_localname + "/setup.xml";
                    xml = Commons.HTTPReadTextFile(url);
                }
                if (xml == null)
                {
                    MessageBox.Show("No setup data found.", this.m_msgtitle);
                    this.Close();
                    return;
                }
                this.Product.Assign(xml);

                // The product XML's Main/Target must equal the current host name, otherwise the
                // form closes.
                string target = this.GetXML_MT("Main", "Target");
                if (target != this.m_targetname)
                {
                    MessageBox.Show("Internal error or XML error / target mismatch", this.m_app_localname);
                    this.Close();
                    return;
                }

                // license 1
                this.license_title.Text = GetXML_Setup("License", "Title");
                this.license_subtitle.Text = GetXML_Setup("License", "Subtitle");
                this.license_accept.Text = GetXML_Setup("License", "Accept");

                string licensefile = GetXML_MT("License", "RTFFile");
                string license_rtftext = Commons.HTTPReadTextFile(m_url + this.m_app_localname + "/" + licensefile);
                // The second agreement is shown only when the product license was downloaded and
                // differs from the first agreement text.
                this.m_showlicensedialog = (license_rtftext != this.mlicense_rtftext && license_rtftext != null);
                if (this.m_showlicensedialog)
                {
                    this.license_rtf.Rtf = license_rtftext;
                }
                // When the page is skipped, its accept box is pre-checked so that CopyFiles'
                // license check passes.
                this.license_accept.Checked = !this.m_showlicensedialog;

                // target
                if (this.m_caller_datapath == null)
                {
                    this.target_title.Text = GetXML_Setup("Target", "Title");
                    this.target_subtitle.Text = GetXML_Setup("Target", "Subtitle");
                    this.target_text.Text = GetXML_Setup("Target", "Text");
                    this.lbTargets.Enabled = true;
                    this.btnAdd.Visible = true;
                }
                else
                {
                    this.target_title.Text = GetXML_Setup("Target", "TitleP");
                    this.target_subtitle.Text = GetXML_Setup("Target", "SubtitleP");
                    this.target_text.Text = GetXML_Setup("Target", "TextP");
                    this.lbTargets.Enabled = false;
                    this.btnAdd.Visible = false;
                }

                // whatsnew
                licensefile = GetXML_MT("WhatsNew", "RTFFile");
                this.m_app_whatsnew_rtf = Commons.HTTPReadTextFile(m_url + this.m_app_localname + "/" + licensefile);

                // install
                this.install_title.Text = GetXML_Setup("Install", "Title");
                this.install_subtitle.Text = GetXML_Setup("Install", "Subtitle");
                this.install_text.Text = GetXML_Setup("Install", "Text");

                // done
                this.done_title.Text = GetXML_Setup("Complete", "Title");
                this.done_subtitle.Text = GetXML_Setup("Complete", "Subtitle");
                this.done_text.Text = GetXML_Setup("Complete", "Text");
            }
            catch
            {
                MessageBox.Show("Invalid setup.", this.m_msgtitle);
                this.Close();
            }
        }

        /// <summary>
        /// Reads from the product XML under MTSetup with no language suffix and replaces product
        /// macros in the result.
        /// </summary>
        public string GetXML_MT(string cat, string attribute, string defaultvalue = "")
        {
            return (ReplaceMacrosProduct( GetXMLRaw(Product, "MTSetup", cat, attribute, defaultvalue, false)));
        }
        public string GetXML_Setup(string cat, string attribute, string defaultvalue = "")
        {
            bool uselang = true;
            // Only the categories Main, Products and Resources are read without a language suffix.
            // For example, with m_lang "de", GetXML_Setup("Resource","Fwd") reads category
            // Resource_de.
            if (cat == "Main" || cat == "Products" || cat == "Resources")
            {
                // not language depended
                uselang = false;
            }
            return (ReplaceMacrosSetup(GetXMLRaw(Setup, "SIM", cat, attribute, defaultvalue, uselang)));
        }

        /// <summary>
        /// Returns the attribute value of the category element under the main node, or defaultvalue
        /// when the element, the attribute or its value is missing.
        /// </summary>
        public string GetXMLRaw(CXML xml, string mainnode, string cat, string attribute, string defaultvalue = "", bool uselang = true)
        {
            // An empty m_lang disables the suffix.
            if (uselang && this.m_lang != "")
            {
                cat = cat + "_" + this.m_lang;
            }

            CXMLElement e = xml.GetElementByName(mainnode + ";", cat, ";");
            if (e == null) return defaultvalue;

            CXMLAttribute a = e.Attribute(attribute);
            if (a == null) return defaultvalue;

            string value = a.Value();
            if (value == null) return defaultvalue;

            return value;
        }

        /// <summary>
        /// Replaces setup and product placeholders in a text. "%targetno" must be replaced before
        /// "%target" because the latter is its prefix; in the other order MT5 would turn
        /// "%targetno" into "MT5no".
        /// </summary>
        private string ReplaceMacrosSetup(string str)
        {
            // String.Replace with a null value removes the placeholder, so product macros vanish
            // from texts read before a product is selected.
            str = str.Replace("%name", this.m_setupname);
            str = str.Replace("%version", this.m_setupversion);
            str = str.Replace("%build", this.m_setupbuild);            
            str = str.Replace("%product_name", this.m_appname);
            str = str.Replace("%product_build", this.m_appbuild);
            str = str.Replace("%product_version", this.m_appversion);

            str = str.Replace("%targetno", this.m_targetno);
            str = str.Replace("%target", this.m_targetname);

            str = str.Replace("%arrowsleft", "<<");
            str = str.Replace("%arrowsright", ">>");
            // %br becomes a blank line between paragraphs.
            str = str.Replace("%br", "\r\n\r\n");
            return(str);
        }
        /// <summary>
        /// Same substitutions as ReplaceMacrosSetup, but %name, %version and %build take the
        /// product's values, for texts read from the product XML.
        /// </summary>
        private string ReplaceMacrosProduct(string str)
        {
            str = str.Replace("%name", this.m_appname);
            str = str.Replace("%version", this.m_appversion);
            str = str.Replace("%build", this.m_appbuild);
            str = str.Replace("%br", "\r\n\r\n");
            
            // Again "%targetno" is replaced before its prefix "%target".
            str = str.Replace("%targetno", this.m_targetno);
            str = str.Replace("%target", this.m_targetname);
            return (str);
        }

        // --------------------------------------------------------------------------------------
        // Install
        // --------------------------------------------------------------------------------------

        private bool CopyFiles()
        {
            // Repeats the second agreement check; it passes when that page was skipped, since its
            // box was then pre-checked.
            if (!this.license_accept.Checked)
            {
                MessageBox.Show(GetXML_Setup("Resource","Err_NoLicense"), m_msgtitle);
                return false;
            }

            // target
            this.Refresh();
            // Counts the checked targets to size the progress bar.
            int trgt = 0;
            for (int i = 0; i < this.lbTargets.Items.Count; ++i)
            {
                if (this.lbTargets.GetItemChecked(i))
                    trgt++;
            }

            // progressbar
            this.progressBar.Minimum = 0;
            this.progressBar.Value = 0;
            // The maximum is the number of file entries times the checked targets. For example, 12
            // entries and 2 targets give 24, and the loop below adds 1 per entry per target,
            // section markers included.
            this.progressBar.Maximum = this.CountFilesToCopy() * trgt;
            int errcnt = 0;

            // first instally STIM installer
            if (!this.DownloadSTIM(false))
                errcnt++;


            // In debug mode the method returns success here without touching any target folder.
            if (m_caller_debug) return true;

            // copy loop
            trgt = 0;
            for (int i = 0; i < this.lbTargets.Items.Count; ++i)
            {
                if (this.lbTargets.GetItemChecked(i))
                {
                    // A backslash is appended so the relative target path can be joined directly.
                    string targetfolder = this.lbTargets.Items[i].ToString() + "\\";
                    string head = "MTSetup;Files;";
                    trgt++;
                    this.AddProtocol("Target #" + trgt.ToString() + " -> " + targetfolder);

                    // Each child of MTSetup/Files is one file entry or a section marker.
                    CXMLElement f = Product.GetFirstElement(head, ";");
                    while (f != null)
                    {
                        this.progressBar.Value += 1;
                        // An entry without a name attribute is logged as a section heading.
                        if (f.Attribute("name").Value() == null)
                        {
                            this.AddProtocol("--- " + f.Name() + " ----");
                        }
                        else
                        {
                            // name2, when present, gives a different target file name; action
                            // selects copy, copy_absent or delete.
                            string filename = f.Attribute("name").Value();
                            string targetfilename = f.Attribute("name2").Value();
                            string action = f.Attribute("action").Value();
                            string source = f.Attribute("source").Value();
                            string target = f.Attribute("target").Value();
                            string provider = f.Attribute("provider").Value();
                            string extsource = f.Attribute("externalsourceurl").Value();
                            // A non-empty externalsourceurl replaces the built server URL for this
                            // file.
                            bool isExtSource = (extsource != null && extsource.Length > 0);
                                                    
                                // after checking the target platform, this must replace evental macros
                                filename = this.ReplaceFilenameMacros(filename);

                                // prepare for raw use
                                source = Commons.RemoveLeadSlash(source);
                                // Source and target are made into relative segments that can sit
                                // between the base and the file name.
                                source = Commons.AddEndSlash(source);
                                target = Commons.RemoveLeadSlash(target);
                                target = Commons.AddEndSlash(target);

                                // target filename
                                if (targetfilename != null && targetfilename != "")
                                    targetfilename = this.ReplaceFilenameMacros(targetfilename, true);
                                else
                                    targetfilename = filename;

                                // xml def
                                source = this.ReplaceFilenameMacros(source);
                                // Only the target gets the folder macros (istargetfilename true);
                                // the source keeps "%common" for CompleteSourceFileURL to handle.
                                target = this.ReplaceFilenameMacros(target, true);

                                // complete source and target
                                string src = this.CompleteSourceFileURL(source, filename);
                                // The external URL is used as it stands, with no macro
                                // replacement.
                                if (isExtSource) src = extsource;                               
                                
                                // CompleteTargetFilename returns null for a path that would land
                                // outside the allowed folders, which counts as an error here.
                                string trg = this.CompleteTargetFilename(targetfolder, target, targetfilename);

                                // trigger error or copy
                                int err = 0;
                                // A missing source or target counts as one error, and the entry is
                                // skipped.
                                if (trg == null || src == null)
                                    err++;

                                // action "copy" or "copy_absent"
                                else if (action == "copy" || action == "copy_absent")
                                {
                                    // The target folder is created before writing; copy_absent
                                    // skips existing files, while copy overwrites them.
                                    this.CreateFolders(targetfolder + target);
                                    if (!File.Exists(trg) || action == "copy")
                                    {
                                        if (filename != targetfilename)
                                        {
                                            this.AddProtocol(filename + " -> " + targetfilename);                                            
                                        }
                                        else if (isExtSource)
                                            this.AddProtocol(filename + " (external source by " + provider + ")");
                                        else
                                            this.AddProtocol(filename);

                                        // The old file is deleted first, and a failed delete is
                                        // ignored before downloading.
                                        DeleteFile(trg);
                                        // A failed download counts as an error and is logged; the
                                        // loop goes on with the next entry.
                                        if (!Commons.HTTPDownload(src, trg))
                                        {
                                            errcnt++;
                                            this.AddProtocol(GetXML_Setup("Resource", "Error") + " (File not found or write access error)");
                                        }
                                    }
                                }
                                else if (action == "delete")
                                {
                                    // A delete entry removes the target file and logs it; entries
                                    // with any other action only advance the progress bar.
                                    this.DeleteFile(trg);
                                    this.AddProtocol(filename + " - " + GetXML_Setup("Resource", "deleted"));
                                }
                        }

                        // Moves on to the next entry element.
                        f = Product.GetNextElement();
                    }

                    // skip one marker
                    this.AddProtocol("");
                }
            }

            // Any counted error, including a failed installer download, makes the whole install
            // report failure and show the Err_Copy message.
            bool ret = true;
            string done;
            if (errcnt > 0)
            {
                done = GetXML_Setup("Resource", "Cancelled");
                MessageBox.Show(GetXML_Setup("Resource", "Err_Copy"), m_msgtitle);
                ret = false;
            }
            else
            {
                done = GetXML_Setup("Resource", "Done");
                ret = true;
            }
            // The final status goes to the protocol list and to both install texts.
            this.AddProtocol(done);
            this.install_text.Text = done;
            this.install_subtitle.Text = done;

            return ret;
        }

        /// <summary>
        /// Stores the current installer from the server as stimBUILD.exe in a folder under the
        /// common path, records its name in stim.inf and deletes older copies. It returns true when
        /// the copy already exists or the inf file was written.
        /// </summary>
        private bool DownloadSTIM(bool msgdialog)
        {
            bool canWrite = false;
            
            try
            {
                this.AddProtocol("STIM");
                string path = this.m_mtcommonpath + "Files\\STMTx\\STIM";
                this.CreateFolders(path);
                // The file name uses the server's build. For example, build 1020 gives
                // stim1020.exe, and an existing copy returns true at once without rewriting
                // stim.inf.
                string ffile = path + "\\stim" + this.m_setupbuild + ".exe";
                if (File.Exists(ffile)) return true;

                string url = m_url + "_MivaDor_Installation_Manager/STIM.exe";
                
                // On a failed download the method logs an error, and shows a message box only when
                // msgdialog is set.
                if (!Commons.HTTPDownload(url, ffile))
                {
                    if(msgdialog) MessageBox.Show("Installation manager could not be updated! Please run the application from the website.");
                    this.AddProtocol(GetXML_Setup("Resource", "Error") + " (" + m_setupname + " could not be installed)");
                    
                    return false;
                }

                string inifile = path + "\\stim.inf";
                // stim.inf names the installer copy just stored.
                File.WriteAllText(inifile,"stim" + this.m_setupbuild +".exe");
                canWrite = true;
                // delete older files
                int bnlower = Convert.ToInt32(this.m_setupbuild);
                int minbnlower = bnlower - 20;
                if (minbnlower < 1000) minbnlower = 1000;
                for (int ft = minbnlower; ft < bnlower; ft++)
                {
                    this.DeleteFile(path + "\\stim" + ft.ToString() + ".exe");
                }
            }
            catch
            {
                // An exception after stim.inf was written still reports success.
                return canWrite;
            }

            return canWrite;
        }
        /// <summary>
        /// Asks for confirmation while a matching terminal runs, then closes the terminals and
        /// checks again; it returns false on cancel or if one is still running.
        /// </summary>
        private bool VerifyMTProcessClosed()
        {
            if (this.IsMTProcessActive())
            {
                DialogResult res;
                if (this.IsStartedFromHost())
                    res = MessageBox.Show(GetXML_Setup("Resource", "Err_MTActiveP"), m_msgtitle, MessageBoxButtons.OKCancel);
                else
                    res = MessageBox.Show(GetXML_Setup("Resource", "Err_MTActive"), m_msgtitle, MessageBoxButtons.OKCancel);
                if (res == DialogResult.Cancel) return false;

                KillMTProcess();
                if (this.IsMTProcessActive()) return false;
            }
            return true;
        }

        /// <summary>
        /// Searches running processes through WMI for the host's terminal executable and returns
        /// whether at least one matched.
        /// </summary>
        private bool IsMTProcessActive(bool collect = false)
        {
            string terminalexe = (this.m_target == 4 ? "terminal.exe" : "terminal64.exe");
            Cursor.Current = Cursors.WaitCursor;

            int ret = 0;
            if(collect) this.lbApps.Items.Clear();

            string query = "SELECT Description, ExecutablePath, ProcessID FROM Win32_Process";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            using (ManagementObjectCollection processes = searcher.Get())
            foreach (ManagementObject process in processes)
            {
                object o = process["ExecutablePath"];
                // Paths are lower-cased to match the lower-cased caller app path.
                string fname = (o == null ? null : o.ToString().ToLower());

                object od = process["Description"];
                string desc = (od == null ? null : od.ToString());

                // The executable name is matched as a substring; "terminal.exe" does not occur
                // inside "terminal64.exe", so the two hosts do not mix.
                if (fname != null && fname.IndexOf(terminalexe) >= 0)
                {
                    // In host mode only a terminal under the caller's app path counts, and the
                    // search stops at the first one.
                    if (this.IsStartedFromHost())
                    {
                        if (fname.IndexOf(this.m_caller_apppath) < 0) continue;
                        ret++;
                        break;
                    }

                    ret++;
                    // Without collect the search stops at the first match. With collect every
                    // match is listed in lbApps, and the close-apps tab is brought up to show the
                    // list.
                    if (!collect) break;
                    this.tabctrl.SelectedIndex = CLOSEAPPS;
                    this.tabctrl.Update();

                    this.lbApps.Items.Add(desc + " (" + fname + ")");
                    this.lbApps.Update();
                }
            }

            Cursor.Current = Cursors.Default;
            return (ret > 0);
        }

        /// <summary>
        /// Returns a process's executable path. MainModule can throw for processes that cannot be
        /// inspected, so the fallback asks WMI by process id and returns "" when nothing is found.
        /// </summary>
        private string GetProcessFilename(Process process)
        {
            try {
                return process.MainModule.FileName;
            } catch {
                string query = "SELECT ExecutablePath, ProcessID FROM Win32_Process WHERE ProcessId = " + process.Id;
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                using (ManagementObjectCollection processes = searcher.Get())
                foreach (ManagementObject pm in processes)
                {
                    object sid = pm["ProcessID"];
                    object fstr = pm["ExecutablePath"];
                    if(fstr != null)
                    {
                        string pid = sid.ToString();
                        string fname = fstr.ToString();
                        if (pid == process.Id.ToString())
                            return fname;
                    }
                }
            }
            return ("");
        }        

        /// <summary>
        /// Closes the running terminals and records their paths for RestoreClosedApps.
        /// </summary>
        private void KillMTProcess()
        {
           
            m_closedapps = "";

            string terminalexe = (this.m_target == 4 ? "terminal.exe" : "terminal64.exe");
            Process[] processes = Process.GetProcesses();

            foreach (Process process in processes)
            {
                // focus host instance from caller
                if (this.IsStartedFromHost())
                {
                    string title = process.MainWindowTitle;
                    // The caller's instance is identified by its window title containing the
                    // account, and by its path containing both the caller's app path and the
                    // terminal name.
                    if (title.IndexOf(this.m_caller_account) < 0) continue;

                    string fname = this.GetProcessFilename(process).ToLower();
                    if (fname.IndexOf(this.m_caller_apppath) < 0 || fname.IndexOf(terminalexe) < 0) continue;
                    // In host mode the list holds only the one process that was killed.
                    m_closedapps = fname + ";";
                    process.Kill();
                    break;
                }

                // kill all other instances
                string fname2 = this.GetProcessFilename(process).ToLower();
                if (fname2 != null && fname2 != "" && fname2.IndexOf(terminalexe) >= 0)
                {
                    try
                    {
                        // request close on startup
                        process.CloseMainWindow();
                        m_closedapps += fname2 + ";";
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Starts each recorded terminal again when the restart box is checked, then clears the
        /// list so a second call does nothing.
        /// </summary>
        private void RestoreClosedApps()
        {
            if (!this.close_restart.Checked || this.m_closedapps == null) return;

            CArgStr apps = new CArgStr(this.m_closedapps);
            string file = apps.GetString();
            while(file != null)
            {
                Process.Start(file);
                file = apps.GetString();
            }
            this.m_closedapps = null;
        }
        /// <summary>
        /// Counts every child of MTSetup/Files, section markers included, to match the per-entry
        /// progress steps in CopyFiles.
        /// </summary>
        private int CountFilesToCopy()
        {
            int cnt = 0;
            string head = "MTSetup;Files;";
            CXMLElement f = Product.GetFirstElement(head, ";");
            while (f != null)
            {
                cnt += 1;
                f = Product.GetNextElement();
            }
            return cnt;
        }

        /// <summary>
        /// Replaces product and host placeholders in a path; target paths also get the folder
        /// macros. Longer names are replaced before their prefixes: %targetno before %target, %mql
        /// before %mq, %experts before %ex.
        /// </summary>
        private string ReplaceFilenameMacros(string str, bool istargetfilename = false)
        {
            if (str == null)
                return null;

            // generic macros of the product definition
            str = str.Replace("%name", this.m_appname);
            str = str.Replace("%version", this.m_appversion);
            str = str.Replace("%build", this.m_appbuild);

            str = str.Replace("%targetno", this.m_targetno);
            str = str.Replace("%target", this.m_targetname);

            // For example, "%experts/%name.%ex" with product Foo on MT4 becomes
            // "MQL4/Experts/Foo.ex4". For a target not set to 4 or 5 these macros stay unchanged.
            if (m_target == 4)
            { 
                str = str.Replace("%mql", "MQL4");
                str = str.Replace("%experts", "MQL4/Experts");
                str = str.Replace("%include", "MQL4/Include");
                str = str.Replace("%ex", "ex4");
                str = str.Replace("%mq", "mq4");
                str = str.Replace("%indicators", "MQL4/Indicators");
            }
            else if (m_target == 5)
            {
                str = str.Replace("%mql", "MQL5");
                str = str.Replace("%experts", "MQL5/Experts");
                str = str.Replace("%include", "MQL5/Include");
                str = str.Replace("%ex", "ex5");
                str = str.Replace("%mq", "mq5");
                str = str.Replace("%indicators", "MQL5/Indicators");
            }
            // The folder macros are applied to targets only. Those naming folders beside MQL4 or
            // MQL5 in the data folder start with "/", and %common points one level up into a
            // Common folder.
            if (istargetfilename)
            {
                if (m_target == 5)
                {
                    str = str.Replace("%profiles", "MQL5/profiles");
                    str = str.Replace("%templates", "MQL5/profiles/templates");
                    str = str.Replace("%libraries", "MQL5/Libraries");
                    str = str.Replace("%scripts", "MQL5/Scripts");
                    str = str.Replace("%images", "MQL5/Images");
                    str = str.Replace("%files", "MQL5/Files");

                    str = str.Replace("%tester", "/tester");
                    str = str.Replace("%logs", "/logs");
                    str = str.Replace("%config", "/config");
                    str = str.Replace("%history", "/history");
                    str = str.Replace("%common", "/../Common");
                }
                else
                {
                    str = str.Replace("%profiles", "/profiles");
                    str = str.Replace("%templates", "/templates");
                    str = str.Replace("%libraries", "MQL4/Libraries");
                    str = str.Replace("%scripts", "MQL4/Scripts");
                    str = str.Replace("%images", "MQL4/Images");
                    str = str.Replace("%files", "MQL4/Files");

                    str = str.Replace("%tester", "/tester");
                    str = str.Replace("%logs", "/logs");
                    str = str.Replace("%config", "/config");
                    str = str.Replace("%history", "/history");
                    str = str.Replace("%common", "/../Common");
                }
            }
            return (str);
        }

        /// <summary>
        /// Builds a download URL from a relative source and file name, in the product's server
        /// folder or in the shared common-files folder.
        /// </summary>
        private string CompleteSourceFileURL(string source, string filename)
        {
            if (source == null) return null;

            // %common selects the shared folder for the host. For example, MT5 in beta mode turns
            // "%common/" into "_CommonFiles_beta/MT5/".
            if (source.IndexOf("%common") >= 0)
            {
                if (this.m_target == 4)
                    source = source.Replace("%common", "_CommonFiles/MT4");
                else
                    source = source.Replace("%common", "_CommonFiles/MT5");

                if (m_beta)
                    source = source.Replace("_CommonFiles", "_CommonFiles_beta");

                return (this.m_url + source + filename);
            }
            return (this.m_url + this.m_app_localname + "/" + source + filename);
        }

        private string CompleteTargetFilename(string targetfolder, string targetsubdir, string filename)
        {
            // Slashes are turned into backslashes and doubled backslashes collapsed in both parts
            // before they are joined.
            targetfolder = targetfolder.Replace("/", "\\");
            targetfolder = targetfolder.Replace("\\\\", "\\");
            targetsubdir = targetsubdir.Replace("/", "\\");
            targetsubdir = targetsubdir.Replace("\\\\", "\\");

            // user setup
            if (targetsubdir.IndexOf("%desktop") >= 0)
            {
                string desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                targetsubdir = targetsubdir.Replace("%desktop", desktop);
                string desktopfile = targetsubdir + filename;
                return (IsPathInside(desktopfile, desktop) ? desktopfile : null);
            }
            if (targetsubdir.IndexOf("%common") >= 0)
            {
                // replace from "Terminal", so can rely on trailing "..\" or "\"
                int pos = targetsubdir.IndexOf("Terminal");
                if (pos > 0)
                {
                    targetsubdir = targetsubdir.Substring(0, pos) + @"Terminal\Common\+filename";
                    return targetsubdir;
                }
                return null;
            }
            // files go to the data folder or to the shared "Common" folder beside it
            string file = targetfolder + targetsubdir + filename;
            // The file must resolve inside the data folder or its sibling Common folder. For
            // example, "C:\T\ABC\" joined with "..\Common\x.set" resolves to "C:\T\Common\x.set"
            // and is accepted.
            if (IsPathInside(file, targetfolder) || IsPathInside(file, targetfolder + "\\..\\Common\\"))
                return file;
            return null;
        }

        /// <summary>
        /// Resolves both paths and compares them by case-insensitive prefix; the added separator
        /// keeps "C:\Data2\f" from counting as inside "C:\Data". Unresolvable paths return false.
        /// </summary>
        private static bool IsPathInside(string path, string folder)
        {
            try
            {
                string full = Path.GetFullPath(path);
                string root = Path.GetFullPath(folder);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Selecting the new last item keeps the protocol list scrolled to the newest line.
        /// </summary>
        private void AddProtocol(string value)
        {
            this.lbFiles.Items.Add(value);
            this.lbFiles.SelectedIndex = this.lbFiles.Items.Count - 1;
        }

        /// <summary>
        /// Paths containing %desktop are skipped. Other paths are normalized to backslashes and
        /// created, with creation errors ignored.
        /// </summary>
        private void CreateFolders(string path)
        {
            // skip if user setup -> folder input supported from add dialog

            if (path.IndexOf("%desktop") >= 0) return;
            path = path.Replace("\\\\", "\\");
            path = path.Replace("/", "\\");
            try { Directory.CreateDirectory(path); }
            catch { }
        }

        /// <summary>
        /// Returns false instead of throwing when a file cannot be deleted.
        /// </summary>
        private bool DeleteFile(string filename)
        {
            try { File.Delete(filename); return true; }
            catch { return false; }
        }

        // --------------------------------------------------------------------------------------
        // Localization
        // --------------------------------------------------------------------------------------

        private void welcome_title_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Every language change reloads all localized texts.
        /// </summary>
        private void cmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetLanguage();
        }

        /// <summary>
        /// Takes the language code from cmbLang, lower-cased, or "en" when nothing is selected. It
        /// then reloads the page texts from the setup XML and sets the window title.
        /// </summary>
        private void SetLanguage()
        {
            int ix = this.cmbLang.SelectedIndex;
            string lang = "EN";
            if (ix >= 0)
            {
                lang = this.cmbLang.Items[ix].ToString();
            }
            lang = lang.ToLower();
            this.m_lang = lang;

            welcome_title.Text = GetXML_Setup("Welcome", "Title");
            welcome_subtitle.Text = GetXML_Setup("Welcome", "Subtitle");
            welcome_text.Text = GetXML_Setup("Welcome", "Text");
            this.welcome_visit.Text = GetXML_Setup("Welcome", "VisitText");
            // The link URL is kept in Tag for welcome_visit_LinkClicked.
            this.welcome_visit.Tag = GetXML_Setup("Welcome", "VisitURL");
            // In host mode the welcome text with its folder-scan dots is hidden.
            if(this.IsStartedFromHost())
                this.welcome_text.Visible = false;
            this.lblHost.Text = GetXML_Setup("Welcome", "Host");           

            this.mlicense_title.Text = GetXML_Setup("License", "Title");
            this.mlicense_subtitle.Text = GetXML_Setup("License", "Subtitle");
            this.mlicense_accept.Text = GetXML_Setup("License", "Accept");
            string file = GetXML_Setup("License", "RTFFile");
            // The first agreement is downloaded again on each language change and kept for the
            // comparison in ReadProductInfo.
            this.mlicense_rtftext = Commons.HTTPReadTextFile(this.m_url + this.m_setup_internalname + "/" + file);
            this.mlicense_rtf.Rtf = this.mlicense_rtftext;

            this.app_title.Text = GetXML_Setup("App", "Title");
            this.app_subtitle.Text = GetXML_Setup("App", "Subtitle");
            this.app_vendor.Text = GetXML_Setup("App", "Vendor");

            // Host mode uses the "P" texts and hides the list of running terminals, since only the
            // caller's instance is closed.
            if(this.IsStartedFromHost())
            {
                this.close_title.Text = GetXML_Setup("CloseProcess", "Title");
                this.close_subtitle.Text = GetXML_Setup("CloseProcess", "SubtitleP");
                this.close_restart.Text = GetXML_Setup("CloseProcess", "RestartP");
                this.lbApps.Visible = false;
            }
            else
            {
                this.close_title.Text = GetXML_Setup("CloseProcess", "Title");
                this.close_subtitle.Text = GetXML_Setup("CloseProcess", "Subtitle");
                this.close_restart.Text = GetXML_Setup("CloseProcess", "Restart");
                this.lbApps.Visible = true;

            }
            // The title shows debug mode first, then beta mode, otherwise the plain setup title.
            if (m_caller_debug)
            {
                this.Text = this.m_msgtitle + " (host debug)";
            }   
            else if(this.m_beta)
            {
                this.Text = this.m_msgtitle + " (Beta Versions)";
            }
            else
            {
                this.Text = this.m_msgtitle;
            }
        }

        /// <summary>
        /// Empty; the designer wires cmbHost to cmbHost_SelectedIndexChanged_1 instead.
        /// </summary>
        private void cmbHost_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler wired to the Click event of the vendor caption.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the selected product's details into the state fields and labels. Forward stays
        /// disabled unless an entry with the selected name and the current host is found.
        /// </summary>
        private void lbProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.ValidateProductsList();
            this.btnForward.Enabled = false;
            if (index < 0) return;            

            string head = "PRODUCTS;";
            string name = this.lbProducts.Items[index].ToString();
            
            // The first entry matching both name and target wins, so a duplicate name for the same
            // host uses the earlier entry.
            CXMLElement product = this.ProductInfo.GetFirstElement(head, ";");
            while (product != null)
            {
                // target 
                string target = product.Attribute("target").Value();
                if (target == this.m_targetname)
                {
                    // entry
                    string pname = product.Attribute("name").Value();
                    if (pname == name)
                    {
                        this.m_appname = pname;
                        this.m_appversion= product.Attribute("version").Value();
                        this.m_appbuild = product.Attribute("build").Value();
                        // localname is the server folder that ReadProductInfo and
                        // CompleteSourceFileURL build URLs from.
                        this.m_app_localname = product.Attribute("localname").Value();
                        this.m_app_vendorurl = product.Attribute("vendorurl").Value();
                        this.m_app_purchaseurl = product.Attribute("purchaseurl").Value();

                        this.lblPName.Text = this.m_appname + " " + this.m_appversion;
                        this.lblPBuild.Text = "Build " + this.m_appbuild;
                        this.lblPVendorname.Text= product.Attribute("vendorname").Value();
                        this.lblPVendorUrl.Text = product.Attribute("vendorurl").Value();
                        this.app_vendor.Visible = true;
                        this.btnForward.Enabled = true;

                        return;
                    }
                }
                product = this.ProductInfo.GetNextElement();
            }

            // not found?
            this.btnForward.Enabled = false;
        }

        // --------------------------------------------------------------------------------------
        // Target
        // --------------------------------------------------------------------------------------

        private void cmbHost_SelectedIndexChanged_1(object sender, EventArgs e)
        {

            // Marks the target list as stale so that FindMTFolders rescans for the new host.
            this.m_targetchanged = true;
            switch (this.cmbHost.SelectedIndex)
            {
                // Any index other than 0 or 1 leaves the previous host values in place.
                case 0:         // 32 bit
                    this.m_target = 4;
                    this.m_targetno = "4";
                    this.m_targetname = "MT4";
                    break;
                case 1:
                    this.m_target = 5;
                    this.m_targetno = "5";
                    this.m_targetname = "MT5";
                    break;
            }
            // The product list is refiltered for the new host and its folders scanned; ProductInfo
            // must already be assigned, or this call downloads it.
            this.FillProductsList();
            this.FindMTFolders();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Reloads the product data, including a folder rescan if needed, so that the What's
            // New text matches the current selection.
            this.ReadProductInfo();
            frmBuildInfo dlg = new frmBuildInfo(
                GetXML_Setup("WhatsNew", "Title"),
                GetXML_Setup("WhatsNew", "Subtitle"),
                m_app_whatsnew_rtf,
                GetXML_Setup("WhatsNew", "Close"));
            dlg.ShowDialog();
        }

        private void lblPVendorUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the vendor URL of the selected product.
            this.VisitLink(this.m_app_vendorurl);
        }
        private void VisitLink(string url)
        {
            // Opens the URL through the shell; errors such as an empty or invalid URL are ignored.
            try { System.Diagnostics.Process.Start(url); } catch { };
        }

        private void welcome_visit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The URL comes from the Tag that SetLanguage sets.
            this.VisitLink(this.welcome_visit.Tag.ToString());
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form, for whatever reason, restarts the terminals that were closed if
            // the restart box is checked.
            RestoreClosedApps();
        }

        /// <summary>
        /// Empty; the wizard logic runs in btnForward_Click.
        /// </summary>
        private void btnForward_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Empty; btnForward_Click reads the selector's index when leaving the welcome page.
        /// </summary>
        private void cmbVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
}

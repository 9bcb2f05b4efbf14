/*
 * Holds the settings side of the control panel form: it builds the list controls, loads site
 * profiles, enables or disables the editors, saves profiles and handles the menus. The constructor
 * adds list columns and wraps each list with its add and delete buttons. It then asks an IIS
 * utility, chosen by OS version, for web site information, and only if that succeeds does it call
 * LoadSettings and ToggleAll. LoadSettings fills the profiles list and the site tree, sets
 * curProfile and curSite, and clears the loading flag. ToggleAll enables controls from that state,
 * and SaveSettings writes every profile back, removes stale profile keys and notifies the filter.
 * The import handlers run an external registry tool and then call LoadSettings and SaveSettings
 * again, so the registry and the screen match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Win32;

using LidorSystems.IntegralUI;

using LidorSystems.IntegralUI.Lists;

namespace httpZip
{
    /// <summary>
    /// httpZip Control Panel
    /// </summary>
    public partial class httpZipForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled from the registry "Version" value in LoadSettings and passed to the About dialog.
        /// It stays empty if the registry step fails before that read.
        /// </summary>
        string version = "";

        /// <summary>
        /// Install folder from the registry "ProgFiles" value. LoadSettings makes it end in a
        /// backslash, so "logs\\" and "Documentation.htm" can be appended with no separator.
        /// </summary>
        string progFiles = "";

        /// <summary>
        /// Contains key and value for exclusion within mime types
        /// </summary>
        List<string[]> ExclBrowserList = new List<string[]>();

        /// <summary>
        /// Contains the site's's profiles
        /// </summary>
        List<Profile> profiles = new List<Profile>();
                
        /// <summary>
        /// Starts true, is cleared at the very end of LoadSettings, and is set true again just
        /// before each import reload, so it is true for as long as LoadSettings is filling the
        /// controls.
        /// </summary>
        bool loading = true;

        /// <summary>
        /// Shared singleton that gives access to the activation state and to the two IIS utilities
        /// chosen by OS version further down.
        /// </summary>
        Global global = Global.GetInstance();

        #region Init

        /// <summary>
        /// When bCheckActivation is true, a change event with code 513 is sent after the settings
        /// are loaded and the General tab is shown.
        /// </summary>
        public httpZipForm(bool bCheckActivation)
        {
            // The load screen stays up through control setup, settings loading and activation
            // check until LoadScreen.Stop at the end of the constructor.
            LoadScreen.Start();
            InitializeComponent();

            TreeListViewColumn column1 = null;

            Gen_ConType_ContList.Columns.Clear();

            // Excl_BrowserList gets two columns: a 150-pixel "Mime Type" column and a 120-pixel
            // "Browser Exclusion" column pinned to the right edge, so the second column stays in
            // view when the list scrolls sideways.
            column1 = new TreeListViewColumn();
            column1.HeaderText = "Mime Type";
            column1.FooterText = "";

            column1.Width = 150;

            Excl_BrowserList.Columns.Add(column1);

            column1 = new TreeListViewColumn();
            column1.HeaderText = "Browser Exclusion";
            column1.FooterText = "";
            column1.Width = 120;
            column1.Fixed = ColumnFixedType.Right;

            Excl_BrowserList.Columns.Add(column1);

            column1 = null;

            Gen_ConType_ContList.Columns.Clear();
            // Gen_ConType_ContList gets a 150-pixel tree column and a 75-pixel two-state column
            // pinned to the right. Both have a single-space header and footer.
            column1 = new TreeListViewColumn();
            column1.HeaderText = " ";
            column1.FooterText = " ";
            column1.Width = 150;
            column1.ContentType = ColumnContentType.TreeList;

            Gen_ConType_ContList.Columns.Add(column1);


            column1 = new TreeListViewColumn();
            column1.HeaderText = " ";
            column1.FooterText = " ";

            column1.Width = 75;
            column1.Fixed = ColumnFixedType.Right;
            column1.ContentType = ColumnContentType.TwoState;

            Gen_ConType_ContList.Columns.Add(column1);


            // Each wrapper below is built from an int array, a caption, an optional related
            // control (null where there is none), the list control, and its add and delete
            // buttons. ToggleAll later sets bPartialEnable on these wrappers as well as Enabled on
            // their buttons.
            ReportIPList = new RepIPList(
                new int[] { 275 },
                "192.168.0.1",
                Report_enablerept,
                RepAdminIPs,
                AddRepIP,
                DelRepIP);


            CacheByPathList = new ByPathList(
                new int[] { 275 },
                "Exclution Path",
                null,
                Cache_ByPathList,
                Cache_PathAdd,
                Cache_PathDel);

            CacheByTypeList = new ByTypeList(
                new int[] { 275 },
                "Exclution Path",
                null,
                Cache_ByTypeList,
                Cache_BTypeAdd,
                Cache_BTypeDel);

            CacheDynamicList = new DynamicList(
                new int[] { 275 },
                "Dynamic List",
                Cache_DC_cacheuqs,
                Cache_DC_DynamicList,
                Cache_DC_DynamicAdd,
                Cache_DC_DynamicDel);


            ExclURLList = new GenericList(
                new int[] { 275 },
                "URL List",
                null,
                Excl_ByURL_URLList,
                Excl_ByURL_AddURL,
                Excl_ByURL_DelURL);

            ExclFileList = new GenericList(
                new int[] { 200, 25 },
                "File List",
                null,
                Excl_ByFile_PathList,
                Excl_FileAdd,
                Excl_FileDelete);

            ExclIpList = new RepIPList(
                new int[] { 275 },
                "IP List",
                null,
                Excl_ByIP_IPList,
                Excl_IPAdd_Addip,
                Excl_IPAdd_delip);

            // Unlike the other wrappers, the compression level list also gets a handler that
            // routes its changes to Gen_CompLevel_change.
            GenComLvlList = new CompLvlList(
                new int[] { 105, 100 },
                "Comp Level List",
                null,
                Gen_CL_List,
                Gen_CL_Add,
                Gen_CL_Del,
                new EventHandler(Gen_CompLevel_change));

            // The image list is assigned before InitializeData runs.
            GenMimeList = new GenMimeTree();
            GenMimeList.imglst = MimeStateImgLst.Images;
            // The mime tree is built with no add, delete or related controls, which is why the
            // last three arguments are null.
            GenMimeList.InitializeData(
                Gen_ConType_ContList,
                new int[] { 105, 100 },
                "Comp Level List",
                null,
                null,
                null
                );

            // Only these four wrappers have their ItemChanged event routed to EnableApply.
            // ExclURLList, ExclFileList, ExclIpList and GenComLvlList are not subscribed here.
            listGroupArr =
                new Melvevio.Util.ListGroup[] {
                    ReportIPList,
                    CacheByPathList,
                    CacheByTypeList,
                    CacheDynamicList
                };

            foreach (Melvevio.Util.ListGroup lst in listGroupArr)
                lst.ItemChanged +=
                    new Melvevio.Util.ListGroup.ItemChangedHandler(EnableApply);

            // Once the product is activated, the activation menu entry is relabelled "&About...".
            // The ampersand marks the keyboard mnemonic letter.
            if (global.act.IsActivated())
                activatehelp.Text = "&About...";

            // True only for OS version 5.0. For example, 5.1 or 6.0 gives false.
            win2k =
                 Environment.OSVersion.Version.Major == 5 &&
                 Environment.OSVersion.Version.Minor == 0;
                 

            // Below OS major version 6 the metabase utility collects web folder information; from
            // 6 up the other utility does, called with true. The same split is used again in
            // httpZipForm_Load and LoadSettings.
            bool bRet = false;
            bRet =
              Global.os.Version.Major < 6 ?
                bRet = Global.GetInstance().metaUtl.GetWebFolderInfo() :
                bRet = Global.GetInstance().p80util.GetWebFolderInfo(true);

            // When no web folder information is available, the error is shown and LoadSettings and
            // ToggleAll are skipped. The profiles list then stays empty, and httpZipForm_Load
            // decides whether the form stays open.
            if (!bRet)
            {
                MessageBox.Show(
                    "IIS must be installed to use httpZip.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );

            }
            else
            {
                LoadSettings();
                ToggleAll();
            }

            // The General tab is selected on both the success and the failure path.
            ShowGroup(TabGroup.General);

            if (bCheckActivation)
                send_change_event(513);

            LoadScreen.Stop();
        }


        /// <summary>
        /// Reads the same webInfo list that the constructor's utility filled, again chosen by OS
        /// major version. If the list has no entries, the form closes before the user can work with
        /// it.
        /// </summary>
        private void httpZipForm_Load(object sender, EventArgs e)
        {
            ArrayList wi;

            wi = Global.os.Version.Major < 6 ?
            wi = Global.GetInstance().metaUtl.webInfo :
            wi = Global.GetInstance().p80util.webInfo;


            if (wi.Count == 0)
                Close();

        }

        #endregion


        #region Settings

        /// <summary>
        /// Pre: N/A
        /// Post: The function loads up the settings from regsitry. It then
        ///       iterates through all of the sites within the medabase. It then
        ///       loads them into the treeview. It then calls Expand and LoadUI.
        /// </summary>

        void LoadSettings()
        {
            try
            {
                // A missing key or value here throws, and the catch below reports it; the metabase
                // step that follows still runs.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value");
                Is32bitApp = key.GetValue("Is32bitApp").ToString() == "1";
                version = key.GetValue("Version").ToString();
                progFiles = key.GetValue("ProgFiles").ToString();
                // Makes sure the folder ends in a backslash. For example, "C:\\Prog" becomes
                // "C:\\Prog\\", while "C:\\Prog\\" is left alone. An empty value makes the index
                // -1 lookup throw, which lands in the catch.
                if (progFiles[progFiles.Length - 1] != '\\')
                    progFiles += '\\';

                // The machine node is the tree root and cannot be selected. Later code treats
                // sites.Nodes[0].Nodes[0] as the first profile's node.
                TreeListViewNode root = new TreeListViewNode(Environment.MachineName);
                root.CanSelect = false;
                root.ImageIndex = root.SelectedImageIndex = (int)Icons.Computer;
                sites.Nodes.Clear();
                sites.Nodes.Add(root);

                // The three built-in names always come first and in this order, so profiles[0] is
                // the "Optimal" profile whenever this block completes.
                string[] categories =
                    {"Optimal", "High", "Low"};

                // detect possible additional categories
                List<string> children = new List<string>(categories);
                // Opening the Profiles subkey can return null, and the GetSubKeyNames call on it
                // would then throw into the catch below.
                RegistryKey subkeyProfiles = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value\Profiles");
                foreach (string subKeyName in subkeyProfiles.GetSubKeyNames())
                {
                    // The comparison ignores case, so a registry subkey "optimal" or "HIGH" adds
                    // nothing. A subkey such as "Custom1" is appended after the built-in names, in
                    // the order the registry returns the names.
                    if (children.FindIndex(c => String.Compare(c, subKeyName, true) == 0) == -1)
                        children.Add(subKeyName);
                }
                profiles.Clear();
                // A reload (File > Import) fills the combo and the custom profile menu entries anew.
                profile.Items.Clear();
                // Removes the entry at FirstCustomProfileMenuIdx until only one item is left from
                // that index on. With index 5 and 9 items, it removes at 5 three times (9, 8, 7 to
                // 6 items), and the original last item slides down into index 5.
                while (sitesmenu.Items.Count > (int)Constants.FirstCustomProfileMenuIdx + 1)
                    sitesmenu.Items.RemoveAt((int)Constants.FirstCustomProfileMenuIdx);
                foreach (string subKeyName in children)
                {
                    profile.Items.Add(subKeyName);
                    // Each profile gets its name and the install folder, and then adds its own
                    // sites to the UI; the combo and the profiles list share the same order.
                    profiles.Add(new Profile(subKeyName, progFiles));
                    profiles[profiles.Count - 1].LoadSitesUI(this, null);
                }


                subkeyProfiles.Close();
                key.Close();

        

            }
            catch (Exception e)
            {
                MessageBox.Show(
                    "Error loading settings from Registry\n\n"
                        + e.Message + "\n\n" + e.StackTrace,
                    "Load Settings",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

            // Runs even when the registry step failed. If no profile was created, the profiles[0]
            // access below throws, and this catch reports it as a metabase error.
            try
            {
                ArrayList wl;


                // The same OS-version choice of utility as in the constructor, so this reads the
                // list that GetWebFolderInfo filled there.
                wl = Global.os.Version.Major < 6 ?
                    wl = Global.GetInstance().metaUtl.webInfo :
                    wl = Global.GetInstance().p80util.webInfo;

                

                // A site that no profile already claims is added to the first profile, which is
                // "Optimal", and Apply is enabled, so the newly detected site is written to the
                // registry on the next save.
                foreach (Melvevio.MetabaseUtl.WebEntry w in wl)
                {
                    int i;
                    // A linear search over profiles. If i reaches profiles.Count, no profile has
                    // the site.
                    for (i = 0; i < profiles.Count; ++i)
                        if (profiles[i].FindSite(w.name))
                            break;
                    if (i < profiles.Count)
                        continue;		// site already in profile

                    // The log folder is placed under the install folder. For example, "C:\\Prog\\"
                    // and the site name "Site1" give "C:\\Prog\\logs\\Site1".
                    string logFolder = progFiles + "logs\\" + w.name;
                    // A missing IP becomes "" and a missing port becomes 0. A port that is not
                    // numeric makes int.Parse throw, which ends the loop and falls to the catch.
                    Profile.Site site = new Profile.Site
                        (
                            w.name,            // metabase name
                            w.comment,   // name display
                            true,   // isdetected
                            logFolder,   // log folder
                            (w.IP == null || w.IP.Length == 0)? "" : w.IP,  // ip address
                            (w.Port == null || w.Port.Length == 0) ? 0 : int.Parse(w.Port), // port
                            w.HostHeader    // host header
                        );
                    profiles[0].AddSite(site);
                    profiles[0].AddSiteUI(this, site, false);
                    apply.Enabled = true;

                }
              

                // Added after every profile name, so "Customize..." is always the last combo
                // entry.
                profile.Items.Add("Customize...");
                // Selects the first profile node. curSite is set to null so the profile-level view
                // is shown, and ToggleAll then disables the controls that need a site.
                sites.Nodes[0].Nodes[0].Selected = true;

                curProfile = profiles[0];
                curSite = null;
                
                // The first profile's values fill the controls; UpdateSitesMenu then rebuilds the
                // menu from the current tree.
                curProfile.LoadUI(this, null, false);

                sites.Nodes[0].Expand();
                sites.Nodes[0].Nodes[0].Expand();
                UpdateSitesMenu();
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    "Error loading settings from IIS Metabase\n\n"
                        + e.Message + "\n\n" + e.StackTrace,
                    "Load Settings",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

            // Cleared whether or not either block threw.
            loading = false;

        }

        /// <summary>
        /// Pre: The function assumes that all of the controls have been init.
        /// Post: Save the settings to the registry.
        /// </summary>
        void SaveSettings()
        {
            try
            {
                // Copies the controls back into curProfile (and curSite) before any profile
                // persists, so edits not yet applied on screen are included in the save.
                curProfile.SaveUI(this, curSite, false);

                foreach (Profile p in profiles)
                {
                    p.SaveSettings();
                }

                RegistryKey valueKey =
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value", true);

                RegistryKey profilesRegKey = 
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value\Profiles", true);

                // Every registry subkey with no matching combo entry is deleted along with its
                // whole subtree. ComboBox.FindStringExact ignores case, so "optimal" matches
                // "Optimal".
                string[] subProfNames = profilesRegKey.GetSubKeyNames();

                //The following function looks in the registry profile key. If the sub key name doesnt
                //match the the string in the profile combo box then there is a delete.
                foreach (string subProfName in subProfNames)
                {
                    if (profile.FindStringExact(subProfName) == -1)
                        profilesRegKey.DeleteSubKeyTree(subProfName);
                }

                profilesRegKey.Close();
                valueKey.Close();

                // inform filter that the settings have changed
                send_change_event(bcacheref ? 3 : 1);

                // On OS major versions above 5, or when Is32bitApp is set, the Profiles and Ekey
                // trees are also copied under Wow6432Node, the registry view that 32-bit processes
                // see on 64-bit Windows.
                if ((Environment.OSVersion.Version.Major > 5) || Is32bitApp)
                {
                    Melvevio.IIS7ConifgUitlRegistry.RegistryUtil regutl = 
                        new Melvevio.IIS7ConifgUitlRegistry.RegistryUtil();
                    regutl.CpyRegfolderFrmTo(@"SOFTWARE\Melvevio\httpZip\Value\Profiles",
                    @"SOFTWARE\Wow6432Node\Melvevio\httpZip\Value\Profiles");
                    regutl.CpyRegfolderFrmTo(@"SOFTWARE\Melvevio\httpZip\Value\Ekey",
                                             @"SOFTWARE\Wow6432Node\Melvevio\httpZip\Value\Ekey");
                }

                // When bRecycle is set, IIS is stopped and started once, and the flag is cleared
                // so the next save does not restart it again.
                if (this.bRecycle == true)
                {
                    Melvevio.P80MetabaseUtility.p80IIS7configutil p80iis = new Melvevio.P80MetabaseUtility.p80IIS7configutil();
                    p80iis.StopIIS();
                    p80iis.StartIIS();
                    bRecycle = false;
                }

                // bcacheref and Apply are reset only after every step succeeds. An exception
                // leaves Apply enabled and the flags set, so the user can try again.
                bcacheref = false;

                apply.Enabled = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    "Error saving settings to Registry/IIS Metabase\n\n"
                        + e.Message + "\n\n" + e.StackTrace,
                    "Save Settings",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }

        }	// -- SaveSettings


        void ToggleAll()
        {
            // Most controls follow bCustom from CustomizableProfile, while the report path,
            // clear-log, browse and web report controls and clearcache follow curSite != null, so
            // they are usable only when a site, not a profile, is selected.
            bool bCustom = CustomizableProfile();

            // site specific controls
            Report_reportpath.Enabled = curSite != null;
            Report_clearLog.Enabled = curSite != null;
            logrep_log_browse.Enabled = curSite != null;
            Report_ShowWebReport.Enabled = curSite != null;
            ReportPathLabel.Enabled = curSite != null;
            ReportEnableLabel.Enabled = curSite != null;

            // These four helpers get bCustom so they can set the enabled state of their own
            // dependent controls.
            Update_Sch_Sopt_State(bCustom);
            Update_cookieState(bCustom);
            Update_SchRemCSSCom(bCustom);
            Update_Excl_req_opt(bCustom);

            // profile specific controls
            groupBox18.Enabled = bCustom;
            groupBox17.Enabled = bCustom;
            groupBox16.Enabled = bCustom;
            dia_usequerys.Enabled = bCustom;
            dia_enabledbgrpt.Enabled = bCustom;
            dia_enablefiledia.Enabled = bCustom;
            dia_enablechflag.Enabled = bCustom;
            dia_metaelist.Enabled = bCustom;
            label10.Enabled = bCustom;
            dia_enablemet.Enabled = bCustom;
            dia_statuscode.Enabled = bCustom;
            dia_memmanagement.Enabled = bCustom;
            dia_singlethorder.Enabled = bCustom;
            dia_strmbuffersize.Enabled = bCustom;
            label11.Enabled = bCustom;
            dia_nortintsec.Enabled = bCustom;
            dia_akaexcep.Enabled = bCustom;
            dia_contlength.Enabled = bCustom;
            dia_mimheader.Enabled = bCustom;
            dia_inmemdbgsize.Enabled = bCustom;
            dia_inmemdbgrep.Enabled = bCustom;
            label12.Enabled = bCustom;
            label13.Enabled = bCustom;
            dia_disablenot.Enabled = bCustom;
            status.Enabled = bCustom;
            groupBox2.Enabled = bCustom;
            Excl_AddBrowser.Enabled = bCustom;
            Excl_delBrowser.Enabled = bCustom;
            Excl_enable_brwexcl.Enabled = bCustom;
            DeleteExcl.Enabled = bCustom;
            AddExcl.Enabled = bCustom;
            compexcl.Enabled = bCustom;
            brwsefile.Enabled = bCustom;
            brwsefolder.Enabled = bCustom;
            cacheexcl.Enabled = bCustom;
            groupBox15.Enabled = bCustom;
            httpexclprox.Enabled = bCustom;
            httpexcl10.Enabled = bCustom;
            groupBox14.Enabled = bCustom;
            maxrespsize.Enabled = bCustom;
            minrespsize.Enabled = bCustom;
            label9.Enabled = bCustom;
            label8.Enabled = bCustom;
            ((Control)exclusionlist).Enabled = bCustom;
            button1.Enabled = bCustom;
            button2.Enabled = bCustom;
            radioButton1.Enabled = bCustom;
            button3.Enabled = bCustom;
            button4.Enabled = bCustom;
            radioButton2.Enabled = bCustom;
            groupBox3.Enabled = bCustom;
            checkBox1.Enabled = bCustom;
            checkBox2.Enabled = bCustom;
            groupBox4.Enabled = bCustom;
            textBox1.Enabled = bCustom;
            textBox2.Enabled = bCustom;
            label1.Enabled = bCustom;
            label2.Enabled = bCustom;
            ((Control)listView1).Enabled = bCustom;
            button5.Enabled = bCustom;
            button6.Enabled = bCustom;
            radioButton3.Enabled = bCustom;
            button7.Enabled = bCustom;
            button8.Enabled = bCustom;
            radioButton4.Enabled = bCustom;
            groupBox5.Enabled = bCustom;
            checkBox3.Enabled = bCustom;
            checkBox4.Enabled = bCustom;
            groupBox6.Enabled = bCustom;
            textBox3.Enabled = bCustom;
            textBox4.Enabled = bCustom;
            label3.Enabled = bCustom;
            label4.Enabled = bCustom;
            ((Control)listView2).Enabled = bCustom;
            defonly.Enabled = bCustom;
            Report_enablerept.Enabled = bCustom;
            Report_Detail_View.Enabled = bCustom;
            Gen_ConType_Add.Enabled = bCustom;
            Gen_ConType_Addchld.Enabled = bCustom;
            Gen_SD_BuffStrm.Enabled = bCustom;
            Gen_SD_CompressStrm.Enabled = bCustom;
            Gen_SD_BuffChk.Enabled = bCustom;
            Gen_SD_CompChk.Enabled = bCustom;
            Gen_CL_Add.Enabled = bCustom;
            Gen_CL_Del.Enabled = bCustom;
            Gen_CS_wsremoval.Enabled = bCustom;
            Gen_CS_bzip2.Enabled = bCustom;
            Gen_CS_gzip.Enabled = bCustom;
            Gen_CS_deflate.Enabled = bCustom;
            ((Control)treeListView3).Enabled = bCustom;
            button12.Enabled = bCustom;
            button13.Enabled = bCustom;
            button14.Enabled = bCustom;
            Sch_Def_minresp.Enabled = bCustom;
            Sch_Def_cmax.Enabled = bCustom;
            label7.Enabled = bCustom;
            label21.Enabled = bCustom;
            label22.Enabled = bCustom;
            Sch_Def_maxresp.Enabled = bCustom;
            Sch_Def_bmin.Enabled = bCustom;
            Sch_Def_bmax.Enabled = bCustom;
            label23.Enabled = bCustom;
            label24.Enabled = bCustom;
            Sch_Def_Enable.Enabled = bCustom;
            Sch_bzip2_minresp.Enabled = bCustom;
            Sch_bzip2_cmax.Enabled = bCustom;
            label25.Enabled = bCustom;
            label26.Enabled = bCustom;
            Sch_bzip2_bmax.Enabled = bCustom;
            Sch_bzip2_maxresp.Enabled = bCustom;
            Sch_bzip2_bmin.Enabled = bCustom;
            label27.Enabled = bCustom;
            label28.Enabled = bCustom;
            label29.Enabled = bCustom;
            Sch_enable_bzip2.Enabled = bCustom;
            Sch_gzip_enable.Enabled = bCustom;
            Sch_gzip_minresp.Enabled = bCustom;
            Sch_gzip_cmax.Enabled = bCustom;
            label5.Enabled = bCustom;
            label6.Enabled = bCustom;
            Sch_gzip_bmax.Enabled = bCustom;
            Sch_gzip_maxresp.Enabled = bCustom;
            Sch_gzip_bmin.Enabled = bCustom;
            label15.Enabled = bCustom;
            label16.Enabled = bCustom;
            label17.Enabled = bCustom;
            Sch_SOpt_Enable.Enabled = bCustom;
            Excl_ByProt_no11.Enabled = bCustom;
            Excl_ByProt_no10.Enabled = bCustom;
            Excl_Req_Accept_Encode.Enabled = bCustom;
            cachedfiles.Enabled = bCustom;
            cacheL2.Enabled = bCustom;
            Cache_cachestrmfile.Enabled = bCustom;
            Cache_cachesize.Enabled = bCustom;
            cacheL1.Enabled = bCustom;
            Cache_cacheLimSize.Enabled = bCustom;
            Cache_cachelm.Enabled = bCustom;
            Cache_cacheexplm.Enabled = bCustom;
            Excl_FileDelete.Enabled = bCustom;
            Excl_FileAdd.Enabled = bCustom;
            Excl_ByFile_BrwsFile.Enabled = bCustom;
            Excl_ByFile_BrwsDir.Enabled = bCustom;
            Excl_IPAdd_delip.Enabled = bCustom;
            Excl_IPAdd_Addip.Enabled = bCustom;
            groupBox8.Enabled = bCustom;
            button26.Enabled = bCustom;
            label19.Enabled = bCustom;
            comboBox1.Enabled = bCustom;
            label20.Enabled = bCustom;
            groupBox10.Enabled = bCustom;
            button27.Enabled = bCustom;
            label30.Enabled = bCustom;
            button28.Enabled = bCustom;
            textBox11.Enabled = bCustom;
            label31.Enabled = bCustom;
            label32.Enabled = bCustom;
            checkBox15.Enabled = bCustom;
            groupBox11.Enabled = bCustom;
            textBox12.Enabled = bCustom;
            checkBox16.Enabled = bCustom;
            checkBox17.Enabled = bCustom;
            groupBox19.Enabled = bCustom;
            button29.Enabled = bCustom;
            label33.Enabled = bCustom;
            groupBox20.Enabled = bCustom;
            button30.Enabled = bCustom;
            label34.Enabled = bCustom;
            groupBox21.Enabled = bCustom;
            checkBox18.Enabled = bCustom;
            textBox13.Enabled = bCustom;
            label35.Enabled = bCustom;
            checkBox19.Enabled = bCustom;
            groupBox22.Enabled = bCustom;
            radioButton11.Enabled = bCustom;
            radioButton12.Enabled = bCustom;
            checkBox20.Enabled = bCustom;
            Cache_MCSize.Enabled = bCustom;
            label18.Enabled = bCustom;
            Cache_LCSize.Enabled = bCustom;
            Cache_LastModTimeOnly.Enabled = bCustom;
            Cache_ExpAndLastModTime.Enabled = bCustom;
            Cache_enablecache.Enabled = bCustom;
            label36.Enabled = bCustom;
            Cache_AlwaysCache.Enabled = bCustom;
            Cache_PathAdd.Enabled = bCustom;
            Cache_PathDel.Enabled = bCustom;
            Cache_BTypeAdd.Enabled = bCustom;
            label37.Enabled = bCustom;
            Cache_DC_AddETab.Enabled = bCustom;
            Cache_DC_cacheuqs.Enabled = bCustom;
            Cache_DC_cachecookie.Enabled = bCustom;
            Cache_DC_DynamicAdd.Enabled = bCustom;
            Cache_DC_DynamicDel.Enabled = bCustom;
            clearcache.Enabled = curSite != null;
            ReportLogIntervalLabel.Enabled = bCustom;
            Report_logrefint.Enabled = bCustom;
            ReportLogLabel.Enabled = bCustom;
            label14.Enabled = bCustom;
            AddRepIP.Enabled = bCustom;
            DelRepIP.Enabled = bCustom;
            Excl_ByURL_DelURL.Enabled = bCustom;
            Excl_ByURL_AddURL.Enabled = bCustom;
            Excl_ByURL_EnableURL.Enabled = bCustom;
            ((Control)Excl_ByURL_URLList).Enabled = bCustom;
            ((Control)Excl_ByIP_IPList).Enabled = bCustom;

            // The list wrappers get bPartialEnable rather than Enabled. ExclURLList and ExclIpList
            // are not in this set; their list controls are toggled through the Control casts
            // above.
            ReportIPList.bPartialEnable = bCustom;
            CacheByPathList.bPartialEnable = bCustom;
            CacheByTypeList.bPartialEnable = bCustom;
            CacheDynamicList.bPartialEnable = bCustom;
            GenComLvlList.bPartialEnable = bCustom;
            ExclFileList.bPartialEnable = bCustom;

            label38.Enabled = bCustom;
            Gen_ConType_PMtext.Enabled = bCustom;
            label39.Enabled = bCustom;
            Gen_ConType_CMText.Enabled = bCustom;
            Gen_ConType_PMList.Enabled = bCustom;
            label40.Enabled = bCustom;
            label41.Enabled = bCustom;
            Excl_MimeList.Enabled = bCustom;
            label42.Enabled = bCustom;
            label46.Enabled = bCustom;
            Excl_brwsr_srchstr.Enabled = bCustom;
            label45.Enabled = bCustom;
            label44.Enabled = bCustom;
            label43.Enabled = bCustom;
            Excl_Brwser_name.Enabled = bCustom;
            label47.Enabled = bCustom;
            Cache_BType_MType.Enabled = bCustom;
            Cache_BTypeDel.Enabled = bCustom;
            groupBox12.Enabled = bCustom;
            groupBox1.Enabled = bCustom;
            Admin_Adv_MetaExcpList.Enabled = bCustom;
            label60.Enabled = bCustom;
            Admin_Adv_MetaExcp.Enabled = bCustom;
            groupBox13.Enabled = bCustom;
            Admin_Adv_MemoryManagement.Enabled = bCustom;
            Admin_Adv_SingleThread.Enabled = bCustom;
            Admin_Adv_NortIntSec.Enabled = bCustom;
            Admin_Adv_Akamaizer.Enabled = bCustom;
            Admin_Adv_ContLength.Enabled = bCustom;
            Admin_Adv_StatusCode.Enabled = bCustom;
            Admin_Adv_MimeHeader.Enabled = bCustom;
            Admin_Adv_StrmBufferSize.Enabled = bCustom;
            label61.Enabled = bCustom;
            Admin_Adv_DisNotification.Enabled = bCustom;
            groupBox23.Enabled = bCustom;
            Gen_SD_CTE.Enabled = bCustom;
            Gen_SD_StyleStream.Enabled = bCustom;
            deflate_only.Enabled = bCustom;
            cookie_value.Enabled = bCustom;
            Cache_FileAdd.Enabled = bCustom;
            Cache_FolderAdd.Enabled = bCustom;
            Admin_IPS_PermitAll.Enabled = bCustom;
            Gen_ConType_Delete.Enabled = bCustom;
        }

        #endregion


        #region Import/Export


        private void importSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            // The first two filters name specific extensions, and the third allows any file to be
            // chosen.
            d.Filter = "BRATETRO Registry Files (*.zeg)|*.zeg|Registry Files (*.reg)|*.reg|All Files (*.*)|*.*";
            if (d.ShowDialog() == DialogResult.OK)
            {
                // On OS major versions above 5, regedit runs with /S so it imports without asking;
                // on older systems reg.exe import is used. The file name is quoted to allow
                // spaces.
                Process p =
                    Environment.OSVersion.Version.Major > 5 ?
                        Process.Start("regedit.exe", "/S \"" + d.FileName + "\"") :
                        Process.Start("reg.exe", "import \"" + d.FileName + "\"");

                // The settings are reloaded only after the import process has finished writing the
                // registry. WaitForInputIdle throws for a process with no window (reg.exe) or one
                // that has already ended, which must not stop the reload.
                try { p.WaitForInputIdle(); } catch (InvalidOperationException) { }
                p.WaitForExit();

                // loading is set back to true before the reload, matching its state during the
                // constructor's first load.
                loading = true;
                LoadSettings();
                // Saving right after the reload sends the imported values through the same path as
                // Apply: profile keys not in the combo are deleted, the filter is notified, and
                // the keys are copied under Wow6432Node where that applies.
                SaveSettings();
                apply.Enabled = false;
            }
        }		// -- importSettingsToolStripMenuItem_Click



        private void exportSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "BRATETRO Registry Files (*.zeg)|*.zeg|Registry Files (*.reg)|*.reg|All Files (*.*)|*.*";
            if (d.ShowDialog() == DialogResult.OK)
            {
                // Saving first makes the exported file match what is on screen. The export tool is
                // started without waiting for it to finish.
                SaveSettings();

                apply.Enabled = false;

                // Only the Profiles subtree is exported; Version, ProgFiles and Ekey are not
                // included.
                if (Environment.OSVersion.Version.Major > 5)
                    Process.Start("regedit.exe", "/E \"" + d.FileName + "\" \"HKEY_LOCAL_MACHINE\\Software\\Melvevio\\httpZip\\Value\\Profiles\"");
                else
                    Process.Start("reg.exe", "export HKEY_LOCAL_MACHINE\\Software\\Melvevio\\httpZip\\Value\\Profiles \"" + d.FileName + "\"");
            }
        }		// -- exportSettingsToolStripMenuItem_Click


        #endregion


        #region MenuEvents


        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void httpZipHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the local Documentation.htm when it exists in the install folder; otherwise
            // the online documentation page is opened with the system's default handler.
            if (System.IO.File.Exists(progFiles + @"Documentation.htm"))
                System.Diagnostics.Process.Start(progFiles + @"Documentation.htm");
            else
                System.Diagnostics.Process.Start("http://symelix.com/products/httpZip/docs");
        }

        private void aboutServerMaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same import as importSettingsToolStripMenuItem_Click, with a different filter,
        /// no WaitForInputIdle step and no separate Apply reset. SaveSettings still disables Apply
        /// when it succeeds.
        /// </summary>
        private void importmenuitem_click(object sender, EventArgs e)
        {
            Process p;
            OpenFileDialog d = new OpenFileDialog();
            d.Title = "Import httpZip Settings";
            d.Filter = "Registration Files (*.reg)|*.reg|Text Files (*.txt)|*.txt|All Files(*.*)|*.*";
            d.DefaultExt = "*.reg";
            d.FilterIndex = 1;
            // Only runs when the dialog was confirmed and a non-empty file name was given.
            if (d.ShowDialog() == DialogResult.OK && d.FileName.Length > 0)
            {
                if (Environment.OSVersion.Version.Major > 5)
                    p = Process.Start("regedit.exe", "/s \"" + d.FileName + "\"");
                else
                    p = Process.Start("reg.exe", "import \"" + d.FileName + "\"");

                // Waits with no time limit, so the reload below always reads the registry after
                // the tool has finished.
                p.WaitForExit();

                loading = true;
                LoadSettings();
                SaveSettings();
            }
        }		// -- importmenuitem_click

        private void exportMenuItem_click(object sender, EventArgs e)
        {
            Process p;
            SaveFileDialog d = new SaveFileDialog();
            d.Title = "Export httpZip Settings";
            d.Filter = "Registration Files (*.reg)|*.reg|Text Files (*.txt)|*.txt|All Files(*.*)|*.*";
            d.DefaultExt = ".reg";
            d.FilterIndex = 1;
            if (d.ShowDialog() == DialogResult.OK && d.FileName.Length > 0)
            {
                if (Environment.OSVersion.Version.Major > 5)
                    p = Process.Start("regedit.exe", "/e \"" + d.FileName + "\" \"HKEY_LOCAL_MACHINE\\Software\\Melvevio\\httpZip\\Value\\Profiles\"");
                else
                    p = Process.Start("reg.exe", "export HKEY_LOCAL_MACHINE\\Software\\Melvevio\\httpZip\\Value\\Profiles \"" + d.FileName + "\"");

                // Waits at most 5000 ms (5 seconds) for the export tool and then returns whether
                // or not it has finished.
                p.WaitForExit(5000);
            }
        }		// -- exportMenuItem_click

        private void httpZipHelpMenuItem_click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(progFiles + @"Documentation.htm"))
                System.Diagnostics.Process.Start(progFiles + @"Documentation.htm");
            else
                System.Diagnostics.Process.Start("http://symelix.com/products/httpZip/docs");
        }

        private void aboutHttpMenuItem_click(object sender, EventArgs e)
        {
            // The About dialog gets the version read from the registry and is shown modally, so
            // the form is blocked until it closes.
            About about = new About(version);
            about.ShowDialog();
        }

        private void exitMenuItem_click(object sender, EventArgs e)
        {
            Close();
        }

		// set operation mode on
		private void menu_start_Click(object sender, EventArgs e)
		{
			// Checking the radio button is the whole action; whatever reacts to the mode change is
			// tied to that control.
			OnRadio.Checked = true;
		}

		// set operation mode off
		private void menu_stop_Click(object sender, EventArgs e)
		{
			off.Checked = true;
		}

		// move site to the optimal profile
		private void menu_optimal_Click(object sender, EventArgs e)
		{
			// The menu item's displayed text is the only value given to MoveSite, so the text must
			// match a profile name, and renaming the item changes which profile the site moves to.
			ToolStripItem item = (ToolStripItem)sender;
			MoveSite(item.Text);
		}

		// move site to the high profile
		private void menu_high_Click(object sender, EventArgs e)
		{
			ToolStripItem item = (ToolStripItem)sender;
			MoveSite(item.Text);
		}

		// move site to the low profile
		private void menu_low_Click(object sender, EventArgs e)
		{
			ToolStripItem item = (ToolStripItem)sender;
			MoveSite(item.Text);
		}

		// move site to the profile named by the menu item
		private void toolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shared by custom profile menu entries: like the fixed entries, it moves the site to
			// the profile whose name is the clicked item's text.
			ToolStripItem item = (ToolStripItem)sender;
			MoveSite(item.Text);
		}

		// set site profile to custom
		private void menu_custom_Click(object sender, EventArgs e)
		{
			// Unlike the profile entries, this one does not pass any menu text; CustomizeSite
			// handles the switch on its own.
			CustomizeSite();
		}
        
        #endregion

    }	// -- httpZipForm: Form

}	// -- namespace

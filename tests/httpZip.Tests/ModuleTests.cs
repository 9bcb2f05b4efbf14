/*
 * Tests that load the httpZip IIS Manager module through Host, open its page at server, site or
 * application level, drive its controls and check what lands in the registry under HKLM. xUnit
 * builds a new instance for each test, so the constructor runs before every test, with a fresh run
 * folder and freshly imported registry values. Most tests follow one order: open the page, select
 * a profile with SelectProfile, change property controls, then call SaveSettings. The EKey subkey
 * is where the page writes the signals it sends, and the tests read them back through the EKey
 * helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using httpZipClient;
using httpZipData;
using IISManager;
using Microsoft.Web.Management.Client;
using Microsoft.Web.Management.Server;
using Microsoft.Win32;
using Xunit;

namespace httpZip.Tests
{
    using Global = httpZipData.Global;

    /// <summary>The IIS Manager module as the IISManager stand-in loads it.</summary>
    public class ModuleTests
    {
        /// <summary>The installer's settings (Setup), with site 1 in High and site 2 in no profile.</summary>
        public ModuleTests()
        {
            // Setup.Run makes a new run folder, repoints windir, SystemDrive and PATH at it, and
            // imports the installer's registry file, so no test sees another test's files.
            Setup.Run();
            // The false argument means no exception if the WOW root key is absent. Removing it
            // means any values found under WOW_valueKey later were written by the page during the
            // test.
            Registry.LocalMachine.DeleteSubKeyTree(Global.WOW_rootKey, false);
            // High gets one site entry. The tests read the site id as the first comma-separated
            // field, so this entry is site 1 ("Default Web Site").
            Registry.LocalMachine.OpenSubKey(Global.profilesKey + @"\High", true).SetValue("Sites", new[] { "1,1," }, RegistryValueKind.MultiString);
            // Optimal gets an empty list, so site 2 ("Shop") belongs to no profile. The view test
            // expects the page to list it under Optimal anyway.
            Registry.LocalMachine.OpenSubKey(Global.profilesKey + @"\Optimal", true).SetValue("Sites", new string[0], RegistryValueKind.MultiString);
        }

        private static httpZipClientPage OpenPage(Host host)
        {
            // Pages[0] is enough because the registration test shows both entries hold the same
            // page info. The cast throws if the page opened is of another type.
            return (httpZipClientPage)host.OpenPage(host.ControlPanel.Pages[0].Value);
        }

        private static object EKey(string name)
        {
            // Returns the raw registry object, so tests compare it with boxed ints. It is null
            // when the value is absent, and it throws NullReferenceException if the EKey subkey
            // itself is missing.
            return Registry.LocalMachine.OpenSubKey(Global.valueKey + @"\EKey").GetValue(name);
        }

        [Fact]
        public void RegistersOnePageUnderBothCategoriesEnabledAtServerAndSiteOnly()
        {
            Host host = Host.Load(ConfigurationPathType.Server);
            // Two registrations, one per categorization, sharing one page info object.
            Assert.Equal(2, host.ControlPanel.Pages.Count);
            Assert.Same(host.ControlPanel.Pages[0].Value, host.ControlPanel.Pages[1].Value);
            // Sorting the categorization keys makes the check independent of the order the module
            // registered them in.
            Assert.Equal(new[] { ControlPanelCategorization.AreaCategorization, ControlPanelCategorization.CategoryCategorization },
                host.ControlPanel.Pages.Select(p => host.ControlPanel.Categories[p.Key].Categorization.Key).OrderBy(k => k));
            Assert.True(host.IsPageEnabled(host.ControlPanel.Pages[0].Value));
            Host site = Host.Load(ConfigurationPathType.Site);
            Assert.True(site.IsPageEnabled(site.ControlPanel.Pages[0].Value));
            Host app = Host.Load(ConfigurationPathType.Application);
            // The page is enabled at server and site level and disabled at application level.
            Assert.False(app.IsPageEnabled(app.ControlPanel.Pages[0].Value));
        }

        [Fact]
        public void ViewListsProfilesAndSitesWithUnassignedSitesInOptimal()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Site));
            // Mono's registry gives subkey names in lower case.
            Assert.Equal(new[] { "high", "low", "optimal" }, page.m_profiles.Select(p => p.s_nameofprofile.ToLower()).OrderBy(n => n));
            // Single throws on zero or on duplicate matches, so a profile listed twice fails the
            // test.
            Profile high = page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "high");
            Profile optimal = page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "optimal");
            Assert.Equal(new[] { "Default Web Site" }, high.Sites.Select(s => s.Name));
            // Shop was given no profile in the constructor, yet it shows under Optimal.
            Assert.Equal(new[] { "Shop" }, optimal.Sites.Select(s => s.Name));
            // The tree holds profile nodes, with site nodes as their children.
            Assert.Equal("Shop", page.sites.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text.ToLower() == "optimal").Nodes[0].Text);
        }

        [Fact]
        public void SaveWritesChangedSettingAndMovedSiteMirrorsAndSignals()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            Profile high = page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "high");
            Profile optimal = page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "optimal");
            // The profile is selected first so the control edits that follow apply to High.
            page.SelectProfile(high);
            // MinSize is set as the string "1234" and read back as a string below.
            page.comp_minsize.SelectedObject = "1234";
            // Moves site 2 from Optimal into High before the save.
            page.MoveSite(optimal.FindSite("2"), high);
            page.SaveSettings();

            // Both the main root and the WOW mirror must carry the same values after one save.
            foreach (string root in new[] { Global.valueKey, Global.WOW_valueKey })
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(root + @"\Profiles\High");
                Assert.Equal("1234", key.GetValue("MinSize"));
                // Site ids come out as "1", "2": the moved site is placed after the existing one.
                Assert.Equal(new[] { "1", "2" }, ((string[])key.GetValue("Sites")).Select(s => s.Split(',')[0]));
                Assert.Empty((string[])Registry.LocalMachine.OpenSubKey(root + @"\Profiles\Optimal").GetValue("Sites"));
            }
            // eStateKey gets only EVENT_RELOAD because no caching setting changed, and evalueKey
            // gets EVENT_SWITCHDEBG.
            Assert.Equal(Global.EVENT_RELOAD, EKey(Global.eStateKey));
            Assert.Equal(Global.EVENT_SWITCHDEBG, EKey(Global.evalueKey));
        }

        [Fact]
        public void ReportIPsAreTheIPListValue_ShownAndSavedUnderLoggingAndReporting()
        {
            // IPList is written before the page opens, so the page's load reads it.
            Registry.LocalMachine.OpenSubKey(Global.profilesKey + @"\High", true).SetValue("IPList", "10.0.0.1");
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            page.SelectProfile(page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "high"));
            // The IP list sits under a "Report IPs" node, three parents below the logging and
            // reporting heading.
            Assert.Equal(new[] { "Report IPs", Global.logrepsettings }, new[] { page.log_ips.Parent.Text, page.log_ips.Parent.Parent.Parent.Text });
            Assert.Equal(new[] { "10.0.0.1" }, page.log_ips.Items.Cast<ListViewItem>().Select(i => i.Text));
            page.log_ips.AddItem(new[] { "10.0.0.2" }, false, false, -1, new[] { customControls.controltype.ipAddress_type });
            page.SaveSettings();
            // Saved entries are joined with commas in list order: the loaded one first, the added
            // one second.
            Assert.Equal("10.0.0.1,10.0.0.2", Registry.LocalMachine.OpenSubKey(Global.profilesKey + @"\High").GetValue("IPList"));
        }

        // A profile left with no file extensions, a new profile (no cookie name, log refresh or
        // report mask) with an empty mime type list: each is saved and read back.
        [Fact]
        public void ProfilesWithEmptyListsOrUnsetTextsAreSavedAndReadBack()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            page.SelectProfile(page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "high"));
            // Emptying comp_levels leaves High with no file extensions.
            page.comp_levels.Items.Clear();
            page.SaveSettings();
            // The empty list is saved as an empty string rather than the value being left out.
            Assert.Equal("", Registry.LocalMachine.OpenSubKey(Global.profilesKey + @"\High").GetValue("FileExtensions"));
            // LoadSettings rebuilds m_profiles, so High is looked up again instead of reusing an
            // old reference.
            page.LoadSettings();
            Assert.Empty(page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "high").l_fileextensions);

            Profile created = new Profile(null);
            created.s_nameofprofile = "New";
            // The new profile holds exactly one mime type list, and that list is empty.
            created.l_mimetypes.Add(new List<string[]>());
            // It is saved under a separate test key. The trailing backslash matches the path given
            // to the reading constructor.
            created.SaveProfile(@"SOFTWARE\httpZip.Tests\");
            Profile back = new Profile(@"SOFTWARE\httpZip.Tests\", "New", new ArrayList());
            // Assert.Single returns the only element, which must itself be empty.
            Assert.Empty(Assert.Single(back.l_mimetypes));
            // Unset texts come back as empty strings, not null.
            Assert.Equal(new[] { "", "", "" }, new[] { back.s_cachecookiename, back.s_refreshLog, back.s_reportmask });
        }

        // Escape in a cell's text box leaves the cell as it was, also once the list takes the
        // focus (Mono hides the box without moving it); a double click whose mouse down hit no
        // row opens no editor.
        [Fact]
        public void CellEditor_EscapeKeepsTheText_DoubleClickOffTheRowsOpensNothing()
        {
            using (Form form = new Form())
            {
                customControls.CustListView list = new customControls.CustListView();
                list.View = View.Details;
                list.Columns.Add("Extension", 100);
                form.Controls.Add(list);
                form.Show();
                list.AddItem(new[] { "htm" }, true, true, -1, new[] { customControls.controltype.editbox__type });
                // The cell's editor control is kept in the first subitem's Tag, as
                // ListViewitemData._control.
                TextBox box = (TextBox)((customControls.ListViewitemData)list.Items[0].SubItems[0].Tag)._control;
                Assert.True(box.Focused);
                box.Text = "css";
                // OnKeyPress is protected, so reflection is used to deliver char 27 (Escape) as if
                // typed.
                typeof(TextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs((char)27) });
                list.Focus();
                Assert.Equal("htm", list.Items[0].Text);

                // The mouse down is at y = Height - 2, below the single row at the top, so it hits
                // no item.
                list.SMKMouseDown(list, new MouseEventArgs(MouseButtons.Left, 1, 5, list.Height - 2, 0));
                list.SMKDoubleClick(list, EventArgs.Empty);
                // After the double click the editor box stays hidden.
                Assert.False(box.Visible);
            }
        }

        [Fact]
        public void SaveAfterACachingChangeSignalsReloadAndClearCache_ThenOnlyReload()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            page.SelectProfile(page.m_profiles.Single(p => p.s_nameofprofile.ToLower() == "high"));
            page.cache_limit.SelectedObject = "12345";
            page.SaveSettings();
            // A cache limit change makes the save set both flags, combined with bitwise OR.
            Assert.Equal(Global.EVENT_RELOAD | Global.EVENT_CLEARCHE, EKey(Global.eStateKey));
            page.log_refresh.SelectedObject = "30";
            page.SaveSettings();
            // A second save that changes only log_refresh signals EVENT_RELOAD alone, so the
            // clear-cache flag from the earlier save is not carried over.
            Assert.Equal(Global.EVENT_RELOAD, EKey(Global.eStateKey));
        }

        [Fact]
        public void ReloadClearCacheClearLogSignalTheFilterForTheChosenSite()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Site));
            page.CreateControl();
            // Selects Shop, the only site under Optimal.
            page.sites.SelectedNode = page.sites.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text.ToLower() == "optimal").Nodes[0];
            foreach (int ievent in new[] { Global.EVENT_RELOAD, Global.EVENT_CLEARCHE, Global.EVENT_CLEARLOG })
            {
                page.SendEvent(ievent);
                // Each event replaces eStateKey rather than being ORed with the previous one.
                Assert.Equal(ievent, EKey(Global.eStateKey));
                // eSiteKey holds 2, Shop's site id.
                Assert.Equal(2, EKey(Global.eSiteKey));
            }
        }

        [Fact]
        public void ServiceAnswersBagsOfTheWrongSize()
        {
            httpZipClientProxy proxy = OpenPage(Host.Load(ConfigurationPathType.Server)).proxy;
            PropertyBag one = new PropertyBag();
            // A bag with one entry.
            one.Add(0, Global.EVENT_CLEARLOG);
            proxy.UpdateEvent(one);
            // UpdateEvent with this bag leaves evalueKey at 0.
            Assert.Equal(0, EKey(Global.evalueKey));
            // An empty bag gets a null answer.
            Assert.Null(proxy.GetActivationCodes(new PropertyBag()));
            PropertyBag two = one.Clone();
            two.Add(1, 0);
            // A two-entry bag, made by cloning and adding key 1, also gets null from both calls.
            Assert.Null(proxy.GetActivationCodes(two));
            Assert.Null(proxy.IsValidkey(two));
        }
    
        [Fact]
        public void PageShowsNotActivatedWithTheTrialDaysTheLibraryGives()
        {
            // The license line reads not activated, with 0 trial days.
            Assert.Equal("httpZip is not activated: 0 trial days remaining.", OpenPage(Host.Load(ConfigurationPathType.Server)).licstate.Text);
        }

        [Fact]
        public void OnlineActivationIsRefusedAndTheSavedDetailsShowAgain()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            page.CreateControl();
            Assert.False(page.checkvalidlic("ABCDE-FGHIJ-KLMNO-PQ", "user@example.com"));
            int? code = null;
            page.setcallback((rcode, text) => code = rcode);
            page.activate_start("user@example.com", "ABCDE-FGHIJ-KLMNO-PQ");
            // activate_start answers through the callback. The loop pumps messages with DoEvents
            // for up to 100 × 50 ms = 5 s, so a callback posted to the UI thread can run.
            for (int i = 0; i < 100 && code == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.NotNull(code);
            // A non-zero code means the online activation was refused.
            Assert.NotEqual(0, code);
            // A new Activation dialog shows the e-mail and key entered earlier.
            Activation activation = new Activation(page);
            Assert.Equal("user@example.com", activation.Controls["email_box"].Text);
            Assert.Equal("ABCDE-FGHIJ-KLMNO-PQ", activation.Controls["License_box"].Text);
        }

        // In IIS Manager's window (Application.Run), Activation... then an e-mail activation code
        // reaching Activation.callback: closing the codes dialog ends the Activation dialog, and
        // the window its ShowDialog disabled takes input again.
        [Fact]
        public void EmailActivationCode_ClosingTheCodesDialog_ClosesActivation_WindowTakesInputAgain()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            Form window = new Form();
            window.Controls.Add(page);
            Activation act = null;
            bool codes = false, enabledAgain = false;
            // A Windows Forms timer ticks on the UI thread every 100 ms, so it can act while
            // ShowDialog runs its own modal loop.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Emailcodes dlg = Application.OpenForms.OfType<Emailcodes>().FirstOrDefault();
                // The first tick that finds Activation open stores it and posts callback 61441
                // through BeginInvoke. Later ticks close the codes dialog and then the window.
                if (act == null && (act = Application.OpenForms.OfType<Activation>().FirstOrDefault()) != null)
                    page.BeginInvoke(new MethodInvoker(() => act.callback(61441, "")));
                else if (dlg != null) { codes = true; dlg.Close(); }
                else if (codes)
                {
                    // Records whether closing the dialogs re-enabled the window before the test
                    // forces it on.
                    enabledAgain = window.Enabled;
                    window.Enabled = true;      // a window left disabled ignores Close
                    window.Close();
                }
            };
            Button activation = page.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Activation...");
            // The click is posted after Shown, so Activation's ShowDialog starts inside
            // Application.Run's message loop.
            window.Shown += (s, e) => { t.Start(); page.BeginInvoke(new MethodInvoker(activation.PerformClick)); };
            // Blocks until the timer closes the window.
            Application.Run(window);
            t.Dispose();
            Assert.True(codes);
            Assert.True(enabledAgain);
        }

        [Fact]
        public void EmailActivationShowsTheCodesAndRefusesTheKey()
        {
            httpZipClientPage page = OpenPage(Host.Load(ConfigurationPathType.Server));
            string codes = page.getemailcodes();
            // The e-mail codes string is 512 characters long.
            Assert.Equal(512, codes.Length);
            Emailcodes dialog = new Emailcodes(codes, page.getemail, page, new Activation(page));
            // SubmitKey refuses this key and returns false.
            Assert.False(dialog.SubmitKey("1A2B3C4D"));
        }
    }
}

/*
 * Checks that a change made on each tab of the main form survives Apply and a fresh load. Tests
 * start from Setup.Run's registry, often with a custom profile Mine copied from Optimal. They
 * drive controls, menu items and private handlers directly, and Modal closes or answers each
 * dialog. The results are read from HKLM through Value and Sites, and the form is reopened to see
 * the same state again. ChangeApplyReopen bundles the usual order: Apply disabled, change, Apply
 * enabled, Apply, disabled again, then a fresh form with Mine selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Win32;
using Xunit;
using static Setup;

namespace httpZip.Tests
{
    // httpZip's main form behind the licence check: the site tree and its menu, on/off,
    // and each tab's change written on Apply and read back when the form opens again. Setup.Run
    // gives sites 1 "Default Web Site" and 2 "Shop", both in Optimal.
    public class HttpZipTabsTests
    {
        const string Profiles = @"SOFTWARE\Melvevio\httpZip\Value\Profiles";

        /// <summary>
        /// The sender is the object itself and the args are EventArgs.Empty.
        /// </summary>
        static void Call(object o, string method) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });

        // Runs body while a timer hands each modal dialog to onDialog (default: close it).
        static void Modal(Action body, Action<Form> onDialog = null)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Every modal form is handed over on each tick, so a dialog still open at the next
                // tick is handed over again.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    (onDialog ?? (d => d.Close()))(f);
            };
            t.Start();
            try { body(); } finally { t.Stop(); t.Dispose(); }
        }

        static void Run() => Setup.Run();

        static httpZipForm Open()
        {
            // The shared site list is emptied first, since it grows with each form that reads the
            // sites.
            Global.GetInstance().p80util.webInfo.Clear();
            httpZipForm form = null;
            Modal(() => { form = new httpZipForm(false); form.Show(); Application.DoEvents(); });
            return form;
        }

        static httpZipForm Reopen(httpZipForm form)
        {
            // The old form is disposed first; the new one loads everything from the registry
            // again.
            form.Dispose();
            return Open();
        }

        static TreeListViewNode Node(httpZipForm form, params string[] path)
        {
            // With no path the root node itself is returned.
            TreeListViewNode n = F<TreeListView>(form, "sites").Nodes[0];
            foreach (string p in path)
                n = n.Nodes.Cast<TreeListViewNode>().Single(c => string.Compare(c.Text, p, true) == 0);
            return n;
        }

        static string Value(string profile, string name)
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(Profiles + @"\" + profile))
                return k == null ? null : string.Join("|", k.GetValue(name) is string[] a ? a : new[] { k.GetValue(name)?.ToString() });
        }

        // The profile's sites as "id,on" pairs (the log folder that follows is left out).
        static string Sites(string profile) =>
            string.Join("|", (Value(profile, "Sites") ?? "").Split('|').Where(x => x.Length > 0).Select(x => x.Substring(0, 3)));

        // A saved custom profile "Mine" (Optimal's values, no sites, then edit), selected in a fresh form.
        static httpZipForm OpenMine(Action<RegistryKey> edit = null)
        {
            Run();
            using (RegistryKey o = Registry.LocalMachine.OpenSubKey(Profiles + @"\Optimal"))
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Profiles + @"\Mine"))
            {
                foreach (string v in o.GetValueNames()) k.SetValue(v, o.GetValue(v), o.GetValueKind(v));
                // Mine starts with no sites, so only the test's own edits set it apart from
                // Optimal.
                k.SetValue("Sites", new string[0], RegistryValueKind.MultiString);
                // edit runs while the key is still open, before any form reads it.
                edit?.Invoke(k);
            }
            return SelectMine(Open());
        }

        static httpZipForm SelectMine(httpZipForm form)
        {
            Node(form, "Mine").Selected = true;
            // The label may show the name in either casing, so both are compared as "mine".
            Assert.Equal("Compression Profile: mine", F<Label>(form, "profileStatus").Text.Replace("Mine", "mine"));
            return form;
        }

        // Change, see Apply enabled, Apply, reopen with Mine selected.
        static httpZipForm ChangeApplyReopen(httpZipForm form, Action<httpZipForm> change)
        {
            // Apply must be disabled beforehand, so that its being enabled is the change's doing.
            Assert.False(F<Button>(form, "apply").Enabled);
            // a confirmation box is answered Yes
            Modal(() => change(form), d => d.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            Assert.True(F<Button>(form, "apply").Enabled);
            // Any box raised by Apply is closed by Modal.
            Modal(() => Call(form, "apply_Click"));
            // A successful save disables Apply again.
            Assert.False(F<Button>(form, "apply").Enabled);
            return SelectMine(Reopen(form));
        }

        [Fact]
        public void SiteTree_SelectSite_MenuMovesItToHigh_StopTurnsItOff_ReadBack()
        {
            Run();
            httpZipForm form = Open();
            try
            {
                Node(form, "Optimal", "Shop").Selected = true;
                Assert.Equal("Compression for Shop is: ON", F<Label>(form, "status").Text);
                Assert.Equal("Compression Profile: Inheriting from Optimal", F<Label>(form, "profileStatus").Text);
                // Start is disabled while Shop is on.
                Assert.False(F<ToolStripMenuItem>(form, "menu_start").Enabled);
                // Moving a site through the menu re-parents its node at once.
                F<ToolStripMenuItem>(form, "menu_high").PerformClick();
                Assert.Equal("Shop", Node(form, "High", "Shop").Text);
                F<ToolStripMenuItem>(form, "menu_stop").PerformClick();
                // Stop changes the icon to 5, the off icon, before anything is saved.
                Assert.Equal(5, Node(form, "High", "Shop").ImageIndex);
                Modal(() => Call(form, "apply_Click"));
                // Shop is saved under High as off, and Optimal keeps site 1 on.
                Assert.Equal("2,0", Sites("High"));
                Assert.Equal("1,1", Sites("Optimal"));

                form = Reopen(form);
                TreeListViewNode shop = Node(form, "High", "Shop");
                Assert.Equal(5, shop.ImageIndex);
                shop.Selected = true;
                // The saved off state comes back: the off radio is checked and Start is enabled.
                Assert.True(F<RadioButton>(form, "off").Checked);
                Assert.True(F<ToolStripMenuItem>(form, "menu_start").Enabled);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SiteTree_Custom_NewProfileRefusesEmptyAndTakenNames_ThenRemoveDeletesIt()
        {
            Run();
            httpZipForm form = Open();
            try
            {
                var okStates = new List<bool>();
                Node(form, "Optimal", "Shop").Selected = true;
                Modal(() => F<ToolStripMenuItem>(form, "menu_custom").PerformClick(), d =>
                {
                    // The name dialog has a single text box and a single OK button.
                    TextBox name = d.Controls.OfType<TextBox>().Single();
                    Button ok = d.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK);
                    // The names tried are empty, blank, an existing name in another casing, an
                    // existing name, and a new name.
                    foreach (string n in new[] { "", "  ", "high", "Optimal", "Mine" })
                    {
                        name.Text = n;
                        okStates.Add(ok.Enabled);
                    }
                    ok.PerformClick();
                });
                // Only "Mine" enables OK, so blank names are refused and names are compared with
                // existing profiles ignoring case.
                Assert.Equal(new[] { false, false, false, false, true }, okStates);
                Assert.Equal("Shop", Node(form, "Mine", "Shop").Text);
                Assert.Contains(F<ContextMenuStrip>(form, "sitesmenu").Items.Cast<ToolStripItem>(), i => i.Text == "Mine");
                Modal(() => Call(form, "apply_Click"));
                // The new profile is saved holding Shop, on.
                Assert.Equal("2,1", Sites("Mine"));

                // the new profile, saved with no Report IPs, loads again; then back to Optimal
                // through the menu, and the emptied profile can be removed
                form = Reopen(form);
                Node(form, "Mine", "Shop").Selected = true;
                // Shop goes back to Optimal, which leaves Mine empty.
                F<ToolStripMenuItem>(form, "menu_optimal").PerformClick();
                Node(form, "Mine").Selected = true;
                Button remove = F<Button>(form, "remove");
                // For the emptied custom profile, Remove is shown and enabled.
                Assert.True(remove.Visible && remove.Enabled);
                remove.PerformClick();
                Assert.DoesNotContain(F<ContextMenuStrip>(form, "sitesmenu").Items.Cast<ToolStripItem>(), i => i.Text.ToLower() == "mine");
                Modal(() => Call(form, "apply_Click"));
                // Apply deletes Mine's key, so Value returns null.
                Assert.Null(Value("Mine", "Sites"));

                form = Reopen(form);
                Assert.Equal(new[] { "Optimal", "High", "Low" }, Node(form).Nodes.Cast<TreeListViewNode>().Select(n => n.Text));
                // Both sites are back under Optimal.
                Assert.Equal(2, Node(form, "Optimal").Nodes.Count);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void OnOff_ProfileOff_TurnsItsSitesOff_PanelRed_ReadBack()
        {
            Run();
            httpZipForm form = Open();
            try
            {
                // green and red are colours held by the singleton.
                Assert.Equal(Global.GetInstance().green, F<Panel>(form, "onOff").BackColor);
                F<RadioButton>(form, "off").Checked = true;
                Assert.Equal(Global.GetInstance().red, F<Panel>(form, "onOff").BackColor);
                Assert.Equal("Compression for Optimal Profile is: OFF", F<Label>(form, "status").Text);
                // Turning the profile off gives each of its sites the off icon 5.
                Assert.All(Node(form, "Optimal").Nodes.Cast<TreeListViewNode>(), n => Assert.Equal(5, n.ImageIndex));
                Assert.True(F<Button>(form, "apply").Enabled);
                Modal(() => Call(form, "apply_Click"));
                Assert.Equal("1,0|2,0", Sites("Optimal"));

                form = Reopen(form);
                Node(form, "Optimal", "Default Web Site").Selected = true;
                // The site takes the profile's saved off state.
                Assert.True(F<RadioButton>(form, "off").Checked);
                F<RadioButton>(form, "OnRadio").Checked = true;
                // Turning one site on changes only that site's icon; Shop keeps the off icon.
                Assert.Equal(6, Node(form, "Optimal", "Default Web Site").ImageIndex);
                Assert.Equal(5, Node(form, "Optimal", "Shop").ImageIndex);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void GeneralTab_SourceOptimisation_ReadBack()
        {
            httpZipForm form = OpenMine();
            try
            {
                form = ChangeApplyReopen(form, f =>
                {
                    F<CheckBox>(f, "Sch_SOpt_Enable").Checked = true;
                    F<CheckBox>(f, "Sch_SOpt_Remwhite").Checked = true;
                });
                // Whitespace removal is stored as WsWhite.
                Assert.Equal("1", Value("Mine", "WsWhite"));
                Assert.True(F<CheckBox>(form, "Sch_SOpt_Enable").Checked);
                Assert.True(F<CheckBox>(form, "Sch_SOpt_Remwhite").Checked);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void GeneralTab_ContentTypeTree_AddItem_InsertsAndSelectsTheRow_DeleteWithNoneSelected()
        {
            httpZipForm form = OpenMine();
            try
            {
                object mime = F<object>(form, "GenMimeList");
                TreeListView list = F<TreeListView>(form, "Gen_ConType_ContList");
                int count = list.Nodes.Count;
                // AddItem is looked up by its exact parameter list: a string array, two flags and
                // an int.
                mime.GetType().GetMethod("AddItem", new[] { typeof(string[]), typeof(bool), typeof(bool), typeof(int) })
                    .Invoke(mime, new object[] { new[] { "image", "1" }, true, false, 0 });
                Assert.Equal(count + 1, list.Nodes.Count);
                // The new row is inserted at index 0 and selected.
                Assert.Equal("image", list.Nodes[0].Text);
                Assert.True(list.Nodes[0].Selected);
                // The first delete removes the selected new row.
                Call(form, "Gen_ConType_Delete_Click");
                Call(form, "Gen_ConType_Delete_Click");      // no node left selected: nothing removed
                Assert.Equal(count, list.Nodes.Count);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SchemesTab_ShownByItsButton_StreamAndGzipSize_ReadBack()
        {
            httpZipForm form = OpenMine();
            try
            {
                Call(form, "showSchemes_Click");
                // The schemes tab group is shown in place of the general one.
                Assert.True(F<TabControl>(form, "SchemeOptGrp").Visible);
                Assert.False(F<TabControl>(form, "GeneralOptGrp").Visible);
                form = ChangeApplyReopen(form, f =>
                {
                    F<RadioButton>(f, "Gen_SD_CompressStrm").Checked = true;
                    F<TextBox>(f, "Sch_gzip_minresp").Text = "512";
                });
                Assert.Equal("1", Value("Mine", "Stream"));
                Assert.Equal("512", Value("Mine", "MinSize"));
                Assert.True(F<RadioButton>(form, "Gen_SD_CompressStrm").Checked);
                Assert.Equal("512", F<TextBox>(form, "Sch_gzip_minresp").Text);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void EmptyContentTypes_CompressionLevels_AndStreamBuffer_SaveAndReadBack()
        {
            // Mine starts with an empty MimeTypes list.
            httpZipForm form = OpenMine(k => k.SetValue("MimeTypes", new string[0], RegistryValueKind.MultiString));
            try
            {
                form = ChangeApplyReopen(form, f =>
                {
                    LidorSystems.IntegralUI.Lists.ListView levels = F<LidorSystems.IntegralUI.Lists.ListView>(f, "Gen_CL_List");
                    // The first level is selected and deleted until none remain, since each delete
                    // removes the selected row.
                    while (levels.Items.Count > 0)
                    {
                        levels.Items[0].Selected = true;
                        Call(f, "Gen_CL_Del_Click");
                    }
                    // A blank stream buffer is saved as "1000" and shown as "1000" again.
                    F<TextBox>(f, "Admin_Adv_StrmBufferSize").Text = "";
                });
                Assert.Equal("", Value("Mine", "MimeTypes"));
                // With no content types, FileExtensions is saved empty too.
                Assert.Equal("", Value("Mine", "FileExtensions"));
                Assert.Equal("1000", Value("Mine", "StrmBuffer"));
                Assert.Empty(F<TreeListView>(form, "Gen_ConType_ContList").Nodes);
                Assert.Empty(F<LidorSystems.IntegralUI.Lists.ListView>(form, "Gen_CL_List").Items);
                Assert.Equal("1000", F<TextBox>(form, "Admin_Adv_StrmBufferSize").Text);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SchemesTab_BufferedModes_AskedOnlyWhenChosen_NoPutsCompressedBack()
        {
            httpZipForm form = OpenMine();      // buffered streaming and buffered chunks, as Optimal
            try
            {
                // asked collects the title of every dialog raised.
                var asked = new List<string>();
                string w3svc = Environment.GetEnvironmentVariable("HTTPZIP_SERVICES") + "/W3SVC";
                RadioButton R(string name) => F<RadioButton>(form, name);
                // Each dialog is noted and answered No.
                void AnswerNo(Action change) => Modal(change, d =>
                {
                    asked.Add(d.Text);
                    d.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick();
                });
                // Apply, then see that the refused buffered mode recycles nothing on the next Apply.
                void ApplyThenRefuse(string buffered)
                {
                    Modal(() => Call(form, "apply_Click"));
                    // The file is aged a day so that a recycle would show up as a fresh write
                    // time.
                    System.IO.File.SetLastWriteTime(w3svc, DateTime.Now.AddDays(-1));
                    AnswerNo(() => R(buffered).Checked = true);
                    Modal(() => Call(form, "apply_Click"));
                    // The refused buffered mode leaves the W3SVC file untouched on Apply.
                    Assert.True(System.IO.File.GetLastWriteTime(w3svc) < DateTime.Now.AddHours(-1));
                }
                // Moving from buffered chunks to plain chunks asks nothing.
                AnswerNo(() => R("Gen_SD_CompChk").Checked = true);
                ApplyThenRefuse("Gen_SD_BuffChk");
                // Answering No put the non-buffered choice back.
                Assert.True(R("Gen_SD_CompChk").Checked && !R("Gen_SD_BuffChk").Checked);
                // leaving buffered streaming asks nothing, and the No above left no flag to swallow it
                AnswerNo(() => R("Gen_SD_CompressStrm").Checked = true);
                // The change still counts, so Apply is enabled.
                Assert.True(F<Button>(form, "apply").Enabled);
                ApplyThenRefuse("Gen_SD_BuffStrm");
                Assert.True(R("Gen_SD_CompressStrm").Checked && !R("Gen_SD_BuffStrm").Checked && R("Gen_SD_CompChk").Checked);
                // Only the two buffered choices raised a question.
                Assert.Equal(2, asked.Count);
                // Both the stream and chunked settings are saved as "1".
                Assert.Equal(new[] { "1", "1" }, new[] { Value("Mine", "Stream"), Value("Mine", "CteStream") });
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SchemesTab_DeflateResponseSizes_KeptAsMinAndMax_ShownInTheirBoxes()
        {
            httpZipForm form = OpenMine();
            try
            {
                // curProfile is the form's object for the selected profile, read directly.
                object mine = F<object>(form, "curProfile");
                F<TextBox>(form, "Sch_Def_minresp").Text = "100";
                F<TextBox>(form, "Sch_Def_maxresp").Text = "900";
                Node(form, "Optimal").Selected = true;          // Mine's boxes are taken into Mine
                // The boxes are kept as the ints 100 and 900.
                Assert.Equal(new[] { 100, 900 }, new[] { F<int>(mine, "i_DefMinRespSize"), F<int>(mine, "i_DefMaxRespSize") });
                SelectMine(form);
                // Reselecting Mine fills the boxes from those fields.
                Assert.Equal(new[] { "100", "900" }, new[] { F<TextBox>(form, "Sch_Def_minresp").Text, F<TextBox>(form, "Sch_Def_maxresp").Text });
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void CachingTab_Limits_ReadBack()
        {
            httpZipForm form = OpenMine();
            try
            {
                form = ChangeApplyReopen(form, f =>
                {
                    F<CheckBox>(f, "Cache_enablecache").Checked = false;
                    F<TextBox>(f, "Cache_MCSize").Text = "250";
                });
                // Caching off is saved as Cache "0" and the size as Limit "250".
                Assert.Equal("0", Value("Mine", "Cache"));
                Assert.Equal("250", Value("Mine", "Limit"));
                Assert.False(F<CheckBox>(form, "Cache_enablecache").Checked);
                Assert.Equal("250", F<TextBox>(form, "Cache_MCSize").Text);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void ExclusionsTab_Http10_ReadBackOnItsOwnBox_BrowserDeleteWithNoneSelected()
        {
            httpZipForm form = OpenMine();
            try
            {
                form = ChangeApplyReopen(form, f => F<CheckBox>(f, "Excl_ByProt_no10").Checked = true);
                // The no10 box is saved as HTTPExcl "1".
                Assert.Equal("1", Value("Mine", "HTTPExcl"));
                Assert.True(F<CheckBox>(form, "Excl_ByProt_no10").Checked);
                // The saved value reloads into no10 only, not into no11.
                Assert.False(F<CheckBox>(form, "Excl_ByProt_no11").Checked);
                int mimes = F<TreeListView>(form, "Excl_BrowserList").Nodes.Count;
                Call(form, "Excl_delBrowser_Click");       // no browser node selected: nothing removed
                Assert.Equal(mimes, F<TreeListView>(form, "Excl_BrowserList").Nodes.Count);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void AdminTab_ReportAndAdvancedFlags_ReadBack_RemovingTheLastReportIPClearsIPList()
        {
            // Mine starts with a single report IP.
            httpZipForm form = OpenMine(k => k.SetValue("IPList", "10.0.0.1"));
            try
            {
                form = ChangeApplyReopen(form, f =>
                {
                    F<CheckBox>(f, "Report_enablerept").Checked = true;
                    // The only IP row is selected and then deleted.
                    F<LidorSystems.IntegralUI.Lists.ListView>(f, "RepAdminIPs").Items[0].Selected = true;
                    Call(f, "DelRepIP_Click");
                    F<CheckBox>(f, "Admin_Adv_CacheHFlg").Checked = true;
                    F<CheckBox>(f, "Admin_Adv_SingleThread").Checked = true;
                });
                Assert.Equal("1", Value("Mine", "Report"));
                Assert.Equal("1", Value("Mine", "CacheFlag"));
                // Deleting the last IP saves IPList as an empty string and leaves the list empty
                // after reload.
                Assert.Equal("", Value("Mine", "IPList"));
                Assert.Empty(F<LidorSystems.IntegralUI.Lists.ListView>(form, "RepAdminIPs").Items);
                Assert.True(F<CheckBox>(form, "Report_enablerept").Checked);
                Assert.True(F<CheckBox>(form, "Admin_Adv_CacheHFlg").Checked);
                Assert.True(F<CheckBox>(form, "Admin_Adv_SingleThread").Checked);
            }
            finally { form.Dispose(); }
        }
    }
}

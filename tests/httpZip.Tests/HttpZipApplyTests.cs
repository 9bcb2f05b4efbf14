/*
 * Exercises the main form's saving and side actions against the registry and the service files the
 * form touches. Each test calls Open. Open resets the registry through Setup.Run, optionally adds
 * custom profiles copied from Optimal, and shows a fresh form that must raise no box. Buttons,
 * menu items and private handlers are then driven from the test thread while Modal's timer answers
 * or closes each modal box they raise. Results are read back from HKLM, from its Wow6432Node
 * mirror, from the EKey values the form writes, or from files. The registry folder is shared, so
 * these tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Win32;
using Xunit;
using static Setup;

namespace httpZip.Tests
{
    // OK/Apply/Cancel, filter events, IIS recycle, Import/Export, Help, About through the
    // main form opened behind the licence check. Site 1 in Optimal, 2 "Shop" in custom "mine".
    public class HttpZipApplyTests
    {
        /// <summary>
        /// Wow is the same path under Wow6432Node, where Apply writes its mirror copy.
        /// </summary>
        const string Value = @"SOFTWARE\Melvevio\httpZip\Value", Wow = @"SOFTWARE\Wow6432Node\Melvevio\httpZip\Value";

        static object Get(string key, string name)
        {
            // A missing key gives null instead of throwing.
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key)) return k?.GetValue(name);
        }

        /// <summary>
        /// Reads the three EKey values in the fixed order estate, esite, evalue, so an assertion
        /// can compare a whole array such as { 1, 2, 0 }.
        /// </summary>
        static object[] Event(string key = Value) => new[] { "estate", "esite", "evalue" }.Select(v => Get(key + @"\EKey", v)).ToArray();

        /// <summary>
        /// Exports the whole Value folder to a temporary file and returns its text, so two dumps
        /// compare the registry as a whole.
        /// </summary>
        static string Dump() { string f = Path.GetTempFileName(); Regedit.Export(f, @"HKEY_LOCAL_MACHINE\" + Value); return File.ReadAllText(f); }

        // Runs body while a timer hands each new modal form to answer (or closes it); returns them.
        static List<Form> Modal(Action body, Func<Form, bool> answer = null)
        {
            var seen = new List<Form>();
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Forms already in seen are skipped, so a dialog that answer leaves open is not
                // handled twice. ToList takes a copy because closing a form changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    // answer returns true when it has dealt with the form; false, or no answer at
                    // all, closes it.
                    if (answer == null || !answer(f)) f.Close();
                }
            };
            t.Start();
            // DoEvents runs any messages still queued when body returns, before the timer is
            // stopped.
            try { body(); Application.DoEvents(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result. Returning true keeps
        /// Modal from closing it a second time.
        /// </summary>
        static bool Yes(Form f) { f.DialogResult = DialogResult.Yes; return true; }

        // Answers mono's file dialog: name box (the combo that is no filter), then Open/Save.
        static Func<Form, bool> FileName(string file) => f =>
        {
            var all = new List<Control>();
            // Collects every nested control depth first, since the boxes need not be direct
            // children of the dialog.
            for (var todo = new Stack<Control>(new[] { f }); todo.Count > 0;)
                foreach (Control k in todo.Pop().Controls) { todo.Push(k); all.Add(k); }
            // Only a plain ComboBox counts, not a derived type. The one whose text holds a "(*."
            // pattern is the filter box and is passed over.
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = file;
            all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return true;
        };

        // Custom profiles are copies of Optimal holding the given sites.
        static httpZipForm Open(params string[] custom)
        {
            Setup.Run();
            // custom is read in pairs of profile name and site entry, for example ("mine", "2,1,",
            // "gone", "").
            for (int i = 0; i < custom.Length; i += 2)
                using (RegistryKey o = Registry.LocalMachine.OpenSubKey(Value + @"\Profiles\Optimal", true))
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Value + @"\Profiles\" + custom[i]))
                {
                    foreach (string v in o.GetValueNames()) k.SetValue(v, o.GetValue(v), o.GetValueKind(v));
                    // An empty entry gives an empty Sites list. Optimal is cut down to site 1, so
                    // site 2 lives only in a custom profile.
                    k.SetValue("Sites", new[] { custom[i + 1] }.Where(x => x != "").ToArray(), RegistryValueKind.MultiString);
                    o.SetValue("Sites", new[] { "1,1," }, RegistryValueKind.MultiString);
                }
            Global.GetInstance().p80util.webInfo.Clear();     // one form a process in a real run
            httpZipForm form = null;
            // Opening must raise no modal box; the titles are what the assertion prints on
            // failure.
            Assert.Empty(Modal(() => { form = new httpZipForm(false); form.Show(); }).Select(f => f.Text));
            return form;
        }

        static void Select(httpZipForm form, string profile, string site = null)
        {
            // The root's children are the profiles, and a profile's children are its sites.
            TreeListViewNode n = F<TreeListView>(form, "sites").Nodes[0].Nodes.Cast<TreeListViewNode>().First(p => p.Text == profile);
            (site == null ? n : n.Nodes.Cast<TreeListViewNode>().First(s => s.Text == site)).Selected = true;
            // DoEvents lets the selection's handlers update the panels before the test reads them.
            Application.DoEvents();
        }

        /// <summary>
        /// Handlers get a null sender and empty args.
        /// </summary>
        static void Call(httpZipForm form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

        static void Click(httpZipForm form, string button) => Modal(() => F<Button>(form, button).PerformClick());

        static List<Form> Menu(httpZipForm form, string item, Func<Form, bool> answer = null) =>
            Modal(() => F<ToolStripMenuItem>(form, item).PerformClick(), answer);

        [Fact]
        public void Apply_WritesProfiles_SignalsFilter_MirrorsWow6432Node()
        {
            // Two custom profiles: mine, holding Shop, and gone, holding no site.
            httpZipForm form = Open("mine", "2,1,", "gone", "");
            try
            {
                Select(form, "gone");
                Call(form, "remove_Click");      // the Remove button is never made visible
                Select(form, "mine", "Shop");
                F<RadioButton>(form, "off").Checked = true;
                Click(form, "apply");
                // Each Sites entry starts "id,on,", so "2,0," means Shop was saved off.
                Assert.StartsWith("2,0,", ((string[])Get(Value + @"\Profiles\mine", "Sites"))[0]);
                Assert.Equal(Get(Value + @"\Profiles\mine", "Sites"), Get(Wow + @"\Profiles\mine", "Sites"));
                // Apply deletes a removed profile's key.
                Assert.Null(Registry.LocalMachine.OpenSubKey(Value + @"\Profiles\gone"));
                F<RadioButton>(form, "OnRadio").Checked = true;
                Click(form, "apply");
                // Turning Shop back on writes estate 1, esite 2 and evalue 0.
                Assert.Equal(new object[] { 1, 2, 0 }, Event());
                F<CheckBox>(form, "Cache_enablecache").Checked = false;
                Click(form, "apply");
                // Turning caching off for Shop's profile writes estate 3 and evalue 1 for site 2,
                // in both folders.
                Assert.Equal(new object[] { 3, 2, 1 }, Event());
                Assert.Equal(new object[] { "0", "0" }, new[] { Value, Wow }.Select(k => Get(k + @"\Profiles\mine", "Cache")));
                Assert.Equal(new object[] { 3, 2, 1 }, Event(Wow));
                // After Apply the button stays disabled until the next change.
                Assert.False(F<Button>(form, "apply").Enabled);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void MirrorCopy_ReportsAMissingSource()
        {
            Setup.Run();
            // The registry helper is reached by reflection through the form's assembly.
            object util = Activator.CreateInstance(typeof(httpZipForm).Assembly.GetType("Melvevio.IIS7ConifgUitlRegistry.RegistryUtil"));
            bool Copy(string from) => (bool)util.GetType().GetMethod("CpyRegfolderFrmTo").Invoke(util, new object[] { from, Wow + @"\Copy" });
            // Copying Profiles into Wow\Copy brings the subkeys and their values, which Optimal's
            // Limit of "100" confirms.
            Assert.True(Copy(Value + @"\Profiles"));
            Assert.Equal("100", Get(Wow + @"\Copy\Optimal", "Limit"));
            // A missing source folder makes the copy return false.
            Assert.False(Copy(Value + @"\Missing"));
        }

        [Theory]
        [InlineData("OkButton", "1,0,")]
        [InlineData("CANCEL", "1,1,")]
        public void OkSaves_CancelLeavesRegistry_BothClose(string button, string sites)
        {
            httpZipForm form = Open("mine", "2,1,");
            string before = Dump();
            Select(form, "Optimal", "Default Web Site");
            F<RadioButton>(form, "off").Checked = true;
            Click(form, button);
            Assert.True(form.IsDisposed);
            Assert.StartsWith(sites, ((string[])Get(Value + @"\Profiles\Optimal", "Sites"))[0]);
            // After Cancel the exported text must match the dump taken before the change exactly.
            if (button == "CANCEL") Assert.Equal(before, Dump());
        }

        [Fact]
        public void ClearCache2_ClearLog4_DebugReport0x100_SignalTheFilter()
        {
            httpZipForm form = Open("mine", "2,1,");
            try
            {
                Select(form, "mine", "Shop");
                var events = new List<string>();
                void Note() => events.Add(string.Join(",", Event()));
                // The tab handlers bring each button's panel forward before it is clicked.
                Call(form, "showCaching_Click");
                // Clearing asks for confirmation, answered Yes.
                Modal(() => F<Button>(form, "clearcache").PerformClick(), Yes);
                // Each Note reads EKey straight after the action, so these signals are written at
                // once, not on Apply.
                Note();
                Call(form, "showAdmin_Click");
                F<TabControl>(form, "AdminOptGrp").SelectedTab = F<TabPage>(form, "Admin_LogTab");
                Modal(() => F<Button>(form, "Report_clearLog").PerformClick(), Yes);
                Note();
                // Clearing the cache gives estate 2 and clearing the log 4. The debug report gives
                // 256 when on and 0 when off, all for site 2.
                foreach (bool on in new[] { true, false })
                {
                    F<CheckBox>(form, "Admin_Adv_DbgReport").Checked = on;
                    Note();
                }
                Assert.Equal(new[] { "2,2,1", "4,2,0", "256,2,1", "0,2,0" }, events);     // estate, esite, evalue
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SchemeChange_StopsAndStartsW3SVC_OnApply()
        {
            httpZipForm form = Open("mine", "2,1,");
            try
            {
                // HTTPZIP_SERVICES names a folder whose W3SVC file holds the web service's state
                // text; its write time shows when it last changed.
                string w3svc = Environment.GetEnvironmentVariable("HTTPZIP_SERVICES") + "/W3SVC";
                // Aging the file by a day lets the check tell a fresh write from none.
                File.SetLastWriteTime(w3svc, DateTime.Now.AddDays(-1));
                Select(form, "mine");
                // Choosing stream compression asks for confirmation, answered Yes.
                Modal(() => F<RadioButton>(form, "Gen_SD_CompressStrm").Checked = true, Yes);
                Click(form, "apply");
                Assert.Equal("1", Get(Value + @"\Profiles\mine", "Stream"));
                Assert.Equal("Running", File.ReadAllText(w3svc).Trim());
                Assert.True(File.GetLastWriteTime(w3svc) > DateTime.Now.AddHours(-1));   // stopped, then started
                File.SetLastWriteTime(w3svc, DateTime.Now.AddDays(-1));
                // Apply is enabled by hand, so the same settings are saved again with no scheme
                // change.
                F<Button>(form, "apply").Enabled = true;
                Click(form, "apply");                                                    // no scheme change: no recycle
                Assert.True(File.GetLastWriteTime(w3svc) < DateTime.Now.AddHours(-1));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void Export_ThenImportAfterAChange_BringsTheCustomProfileBack()
        {
            httpZipForm form = Open("mine", "2,1,");
            try
            {
                string file = Environment.GetEnvironmentVariable("SystemDrive") + "/profiles.reg";
                // The export's file dialog is answered with the file name.
                Menu(form, "exportMenuItem", FileName(file));
                Select(form, "mine");
                F<CheckBox>(form, "Cache_enablecache").Checked = false;
                Click(form, "apply");
                Assert.Equal("0", Get(Value + @"\Profiles\mine", "Cache"));

                // an import slower than five seconds is still waited for: regedit.exe, found first in
                // the current folder, is one that sleeps 6 s first
                string slow = Directory.CreateDirectory(file + ".d").FullName, cwd = Environment.CurrentDirectory;
                // The script sleeps, then runs the Regedit helper assembly under mono with the
                // same arguments.
                File.WriteAllText(slow + "/regedit.exe", "#!/bin/sh\nsleep 6\nexec mono \"" + typeof(Regedit).Assembly.Location + "\" \"$@\"\n");
                Process.Start("chmod", "+x \"" + slow + "/regedit.exe\"").WaitForExit();
                // The working folder is switched so the slow regedit.exe is found, and it is
                // restored in finally even if the import throws.
                Environment.CurrentDirectory = slow;
                try { Menu(form, "importmenuitem", FileName(file)); } finally { Environment.CurrentDirectory = cwd; }
                // The import brought back the exported Cache value of "1".
                Assert.Equal("1", Get(Value + @"\Profiles\mine", "Cache"));
                // After the import, the profile combo and the site menu past its first three items
                // both list mine between the built-in profiles and the custom entry.
                Assert.Equal(new[] { "Optimal", "High", "Low", "mine", "Customize..." },
                    F<ComboBox>(form, "profile").Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(new[] { "Optimal", "High", "Low", "mine", "Custom..." },
                    F<ContextMenuStrip>(form, "sitesmenu").Items.Cast<ToolStripItem>().Skip(3).Select(i => i.Text));
                Select(form, "mine", "Shop");
                Assert.True(F<CheckBox>(form, "Cache_enablecache").Checked);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void Help_HandsDocumentationWhenPresent_ElseProductUrl_ToTheOpener()
        {
            httpZipForm form = Open();
            try
            {
                // Mono runs what it is handed when it finds it executable (its fallback to xdg-open
                // fails in mono 6.8), so each target is an executable noting its own run.
                string dir = Environment.GetEnvironmentVariable("SystemDrive"), opened = dir + "/opened";
                // On Unix the doubled slash in the first path resolves into the folder created
                // below. The second path is the documentation file.
                string[] targets = { dir + "/path/http://symelix.com/products/httpZip/docs", dir + "/httpZip/Documentation.htm" };
                Directory.CreateDirectory(dir + "/path/http:/symelix.com/products/httpZip");
                for (int i = 0; i < 2; i++)
                {
                    // Each target appends its own path to the opened file when run.
                    File.WriteAllText(targets[i], "#!/bin/sh\necho \"$0\" >> \"$SystemDrive/opened\"\n");
                    Process.Start("chmod", "+x \"" + targets[i] + "\"").WaitForExit();
                    // In the first round only the URL target exists; the document file is written
                    // in the second round.
                    Menu(form, "httpZipHelpMenuItem");
                    // Waits up to 100 × 100 ms, ten seconds, for this round's line to appear.
                    for (int t = 0; t < 100 && !(File.Exists(opened) && File.ReadAllLines(opened).Length > i); t++)
                        System.Threading.Thread.Sleep(100);
                }
                // The URL was opened while the document was missing, and the document once it
                // existed.
                Assert.Equal(targets, File.ReadAllLines(opened));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void About_ShowsTheRegistryVersion()
        {
            httpZipForm form = Open();
            try
            {
                // The About box is the only modal form raised.
                Form about = Assert.Single(Menu(form, "aboutHttpMenuItem"));
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "Version 3.0");
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void ActivationButton_RunsTheWizard_WhoseExitClosesTheForm()
        {
            httpZipForm form = Open();
            // Modal closes each wizard page as it appears.
            List<Form> seen = Modal(() => F<Button>(form, "activatehelp").PerformClick());
            Assert.Contains(seen, f => f is Melvevio.ProductActivation.Activation);
            // Ending the wizard disposes the main form.
            Assert.True(form.IsDisposed);
        }
    }
}

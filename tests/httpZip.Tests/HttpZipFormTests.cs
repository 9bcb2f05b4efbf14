/*
 * Starts httpZip as a user would and loads its main form on the installer's registry. Program.Main
 * is invoked by reflection while a timer plays the user. The load tests reset the registry with
 * Setup.Run, optionally save a custom profile, and open the form through Open, which fails if any
 * modal box appears. The site tree, profile combo, site menu and panel controls are then read
 * back.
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
    // httpZip.exe's start and its main form's load, on the installer's registry and the
    // sample IIS config (Setup.Run: sites 1 "Default Web Site" and 2 "Shop", both in Optimal).
    public class HttpZipFormTests
    {
        const string Profiles = @"SOFTWARE\Melvevio\httpZip\Value\Profiles";

        // Runs body while a timer notes every open form and closes the modal ones (the wizard's
        // pages, or an error box that would otherwise hang the run).
        static List<Form> Watch(Action body)
        {
            var seen = new List<Form>();
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // ToList takes a copy because closing a form changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!seen.Contains(f)) seen.Add(f);
                    if (f.Modal || f is httpZipForm) f.Close();
                }
            };
            t.Start();
            try { body(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        static httpZipForm Open()
        {
            // The singleton's site list grows with each read; one form per process in a real run.
            Global.GetInstance().p80util.webInfo.Clear();
            httpZipForm form = null;
            // DoEvents after Show lets the load's work run while Watch is still watching.
            List<Form> boxes = Watch(() => { form = new httpZipForm(false); form.Show(); Application.DoEvents(); });
            // Only modal forms count as error boxes here; their titles are printed on failure.
            Assert.Empty(boxes.Where(f => f.Modal).Select(f => f.Text));
            return form;
        }

        static string[] Texts(System.Collections.IEnumerable nodes) => nodes.Cast<TreeListViewNode>().Select(n => n.Text).ToArray();

        // A left click posted to the control's window, so that it runs through the message loop.
        static void PostClick(Control c)
        {
            Assembly wf = typeof(Form).Assembly;
            // Msg and XplatUI are internal to Mono's System.Windows.Forms, so both are found by
            // reflection.
            Type msgType = wf.GetType("System.Windows.Forms.Msg");
            MethodInfo post = wf.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic,
                null, new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            // wParam 1 on the down message marks the left button as held. lParam packs y in the
            // high word and x in the low: 10 << 16 | 10 is 655370.
            foreach (int msg in new[] { 0x201, 0x202 })     // WM_LBUTTONDOWN, WM_LBUTTONUP at 10,10
                post.Invoke(null, new object[] { c.Handle, Enum.ToObject(msgType, msg), (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)(10 << 16 | 10) });
        }

        [Fact]
        public void Start_LicenceRefused_Wizard_BuyNowThrows_IgnoreKeepsTheWizard_ClosingItEndsWithoutMainForm()
        {
            Setup.Run();
            // Main is a non-public static method with no parameters.
            MethodInfo main = typeof(httpZipForm).Assembly.GetType("httpZip.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var seen = new List<Form>();
            // wizardAfter is overwritten on each close, so it ends true only if the last form
            // closed was the wizard page.
            bool clicked = false, wizardAfter = false;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Each tick acts on the newest visible form.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                seen.Add(f);
                // Buy Now's exception reaches the message loop and shows this dialog; Ignore
                // closes it.
                if (f is ThreadExceptionDialog) f.DialogResult = DialogResult.Ignore;
                else if (f is Melvevio.ProductActivation.Activation && !clicked) { clicked = true; PostClick(F<Button>(f, "buynow")); }
                else { wizardAfter = f is Melvevio.ProductActivation.Activation; f.Close(); }
            };
            t.Start();
            // Main returns once its last form has closed.
            try { main.Invoke(null, null); } finally { t.Stop(); t.Dispose(); }
            Assert.Contains(seen, f => f is ThreadExceptionDialog);
            Assert.True(wizardAfter);
            // With the licence refused, the main form never opened.
            Assert.DoesNotContain(seen, f => f is httpZipForm);
        }

        [Fact]
        public void Load_InstallerRegistry_ListsSitesUnderBuiltInProfiles_AndLoadsOptimal()
        {
            Setup.Run();
            httpZipForm form = Open();
            try
            {
                TreeListView sites = F<TreeListView>(form, "sites");
                // The tree's root holds the three built-in profiles, and both sites sit under
                // Optimal.
                Assert.Equal(new[] { "Optimal", "High", "Low" }, Texts(sites.Nodes[0].Nodes));
                Assert.Equal(new[] { "Default Web Site", "Shop" }, Texts(sites.Nodes[0].Nodes[0].Nodes));
                Assert.Equal(new[] { "Optimal", "High", "Low", "Customize..." },
                    F<ComboBox>(form, "profile").Items.Cast<object>().Select(o => o.ToString()).ToArray());
                Assert.Equal("Compression for Optimal Profile is: ON", F<Label>(form, "status").Text);
                Assert.True(F<CheckBox>(form, "Cache_enablecache").Checked);
                // Optimal loads five compression levels.
                Assert.Equal(5, F<LidorSystems.IntegralUI.Lists.ListView>(form, "Gen_CL_List").Items.Count);
                // A fresh load leaves Apply disabled.
                Assert.False(F<Button>(form, "apply").Enabled);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void Load_SavedCustomProfile_HoldsItsSite_InTreeComboAndMenu()
        {
            Setup.Run();
            // Mono's registry gives key names back in lower case, so the profile is "mine".
            using (RegistryKey o = Registry.LocalMachine.OpenSubKey(Profiles + @"\Optimal"))
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Profiles + @"\mine"))
            {
                foreach (string v in o.GetValueNames()) k.SetValue(v, o.GetValue(v), o.GetValueKind(v));
                // Shop is saved off in mine.
                k.SetValue("Sites", new[] { "2,0," }, RegistryValueKind.MultiString);
            }
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(Profiles + @"\Optimal", true))
                k.SetValue("Sites", new[] { "1,1," }, RegistryValueKind.MultiString);
            httpZipForm form = Open();
            try
            {
                TreeListViewNode root = F<TreeListView>(form, "sites").Nodes[0];
                Assert.Equal(new[] { "Optimal", "High", "Low", "mine" }, Texts(root.Nodes));
                Assert.Equal(new[] { "Default Web Site" }, Texts(root.Nodes[0].Nodes));
                TreeListViewNode shop = Assert.Single(root.Nodes[3].Nodes.Cast<TreeListViewNode>());
                Assert.Equal("Shop", shop.Text);
                Assert.Equal(5, shop.ImageIndex);   // off
                Assert.Equal("mine", F<ComboBox>(form, "profile").Items[3].ToString());
                Assert.Contains(F<ContextMenuStrip>(form, "sitesmenu").Items.Cast<ToolStripItem>(), i => i.Text == "mine");
            }
            finally { form.Dispose(); }
        }
    }
}

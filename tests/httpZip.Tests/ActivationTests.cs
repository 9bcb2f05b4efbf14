/*
 * Drives the activation wizard built by Build through its pages and checks how each path ends.
 * Build writes the registry folder the wizard reads and constructs the class. Drive then calls
 * RunActivation, which blocks while its pages show modally, and a WinForms timer on the same
 * thread acts on whichever page is in front. A failed step is kept and rethrown once RunActivation
 * returns. SetRetAction_Branches calls the result mapping directly, with no page shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melvevio.ProductActivation;
using Microsoft.Win32;
using Xunit;
using static Setup;

namespace httpZip.Tests
{
    // The activation wizard as httpZip builds it, run through RunActivation with the refusing
    // licence stand-in; a timer plays the user on whichever page is open.
    public class ActivationTests
    {
        /// <summary>
        /// The HKLM folder that Build fills and hands to the wizard.
        /// </summary>
        const string Key = @"SOFTWARE\Melvevio\httpZip\Value";

        static ActivationClass Build()
        {
            // Version and ProgFiles are written before the constructor runs; ProgFiles is the
            // test's base directory.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Key))
            {
                k.SetValue("Version", "1.0");
                k.SetValue("ProgFiles", AppDomain.CurrentDomain.BaseDirectory);
            }
            // "Version" names the value written just above.
            return new ActivationClass(Key, "4", "httpZip", GGlobals.DEF_ICON_HTTPZIP, GGlobals.DEF_IMG_HTTPZIP, "Version");
        }

        /// <summary>
        /// Calls a private instance handler by name, with the object as sender and null event args.
        /// A misspelt name makes GetMethod return null, so the call throws.
        /// </summary>
        static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, null });

        // Runs the wizard; each step gets the open page, and once the steps are done the page is
        // closed with its close box. Returns the number of steps taken.
        static int Drive(ActivationClass ac, params Action<Form>[] steps)
        {
            // i counts the steps handed out and is the return value; ticks counts only ticks that
            // found a page open.
            int i = 0, ticks = 0;
            Exception err = null;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The newest visible modal form is the page in front. Between pages none is open
                // and the tick does nothing.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (f == null) return;
                // Any throw here, including a failed Assert, keeps the first exception. It then
                // sets m_iDlgNextIdx to DEF_iNoFrm and closes the page so that RunActivation can
                // return.
                try
                {
                    // At 50 ms a tick, 40 ticks with a page open gives roughly two seconds before
                    // the run is abandoned.
                    if (++ticks > 40) throw new Exception("wizard did not end");
                    // Once every step has run, each later tick closes the open page, so the
                    // wizard's own close path sets m_RetAction.
                    if (i < steps.Length) steps[i++](f); else f.Close();
                }
                catch (Exception ex) { err = err ?? ex; ac.m_iDlgNextIdx = GGlobals.DEF_iNoFrm; f.Close(); }
            };
            t.Start();
            // The timer is stopped and disposed even when RunActivation throws, so it cannot act
            // on a later test's forms.
            try { ac.RunActivation(); } finally { t.Stop(); t.Dispose(); }
            if (err != null) throw err;
            return i;
        }

        [Fact]
        public void DecisionPage_HelpAndBack_ContinueToLicenceEntry_CloseEndsWithExpCancel()
        {
            ActivationClass ac = Build();
            int n = Drive(ac,
                f =>
                {
                    var a = Assert.IsType<Activation>(f);
                    // On the decision page the trial choice is disabled and the licence choice is
                    // preselected.
                    Assert.False(a.rtrial.Enabled);
                    Assert.True(a.rlicense.Checked);
                    Click(f, "ActHelp_Click");
                },
                f =>
                {
                    Assert.IsType<ActHelp>(f);
                    // The help page shows Activation.txt from m_progfileloc word for word.
                    Assert.Equal(File.ReadAllText(Path.Combine(ac.m_progfileloc, "Activation.txt")), F<TextBox>(f, "helptext").Text);
                    Click(f, "back_Click");
                },
                f => { Assert.IsType<Activation>(f); Click(f, "bcontinue_Click"); },
                f => Assert.IsType<ActFrmB>(f));
            // Four means every step ran; the close after the last step is not counted.
            Assert.Equal(4, n);
            Assert.Equal(GGlobals.DEF_EXP_CANCEL, ac.m_RetAction);
        }

        [Fact]
        public void LicenceEntry_RefusedKey_EmailLinkLeadsToEmailPageWithLibraryCodes()
        {
            ActivationClass ac = Build();
            string codes = null;
            // The library's codes are fetched first for comparison. The page shows them without
            // the trailing NUL characters this string may carry.
            ac.GetActCodes(ref codes, (int)ActivationClass.USERDIALOGTYPES.CGPaInterim);
            int n = Drive(ac,
                f => Click(f, "emaillink_LinkClicked"),
                f =>
                {
                    var b = Assert.IsType<ActFrmB>(f);
                    // An address with no dot after the @ keeps the key box disabled; the same
                    // address ending in ".com" enables it.
                    b.emailkey.Text = "user@example";
                    Assert.False(b.Licensekey.Enabled);
                    b.emailkey.Text = "user@example.com";
                    Assert.True(b.Licensekey.Enabled);
                    b.Licensekey.Text = "ABCDE-FGHIJ-KLMNO-PQ";
                    // This key text still leaves Continue disabled.
                    Assert.False(F<PictureBox>(f, "bcontinue").Enabled);
                    Click(f, "back_Click");
                },
                f => { Assert.IsType<Activation>(f); Click(f, "emaillink_LinkClicked"); },
                f => Click(f, "bcontinue_Click"),
                f =>
                {
                    Assert.IsType<ActEMail>(f);
                    Assert.Equal(codes.TrimEnd('\0'), F<TextBox>(f, "actcodesbox").Text);
                    Click(f, "ActHelp_Click");
                },
                f => { Assert.IsType<ActHelp>(f); Click(f, "back_Click"); },
                f => Assert.IsType<ActEMail>(f));
            Assert.Equal(7, n);
            Assert.Equal(GGlobals.DEF_EXP_CANCEL, ac.m_RetAction);
        }

        [Fact]
        public void FinalPage_ReportsTheLibrarysFailure_CloseEndsWizard()
        {
            ActivationClass ac = Build();
            int n = Drive(ac,
                f => Click(f, "bcontinue_Click"),
                f => Click(f, "bcontinue_Click"),
                f =>
                {
                    Assert.IsType<ActFinal>(f);
                    // With the refusing licence, two Continues lead straight to the final page
                    // reporting failure.
                    Assert.Equal("httpZip product activation did not complete.", F<Label>(f, "label1").Text);
                    Assert.StartsWith("There was an error during your activation.", F<Label>(f, "actmsg").Text);
                    Click(f, "bclose_Click");
                });
            Assert.Equal(3, n);
            Assert.Equal(GGlobals.DEF_EXP_CANCEL, ac.m_RetAction);
        }

        [Fact]
        public void SetRetAction_Branches()
        {
            ActivationClass ac = Build();
            ac.Setremote(true);
            // With a non-zero first expire value, an OK without activation maps to trial cancel.
            ac.SetExpireInfo(5, 0);
            ac.SetRetAction(true, DialogResult.Cancel);
            Assert.Equal(GGlobals.DEF_ACTIVATION, ac.m_RetAction);
            ac.SetRetAction(false, DialogResult.OK);
            Assert.Equal(GGlobals.DEF_TRL_CANCEL, ac.m_RetAction);
            ac.SetRetAction(false, DialogResult.Cancel);
            Assert.Equal(GGlobals.DEF_EXP_CANCEL, ac.m_RetAction);
            ac.SetExpireInfo(0, 0);
            // With the first expire value at zero, OK maps to the expired cancel, the same as
            // Cancel.
            ac.SetRetAction(false, DialogResult.OK);
            Assert.Equal(GGlobals.DEF_EXP_CANCEL, ac.m_RetAction);
        }
    }
}

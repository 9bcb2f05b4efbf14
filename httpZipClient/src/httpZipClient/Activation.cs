/*
 * Collects the e-mail address and license key and unlocks each step in turn: the license box once
 * the e-mail looks like an address, the Activate button once the key passes the page's check.
 * Clicking Activate registers callback with the page and starts activation, and the result code
 * comes back through callback. Code 0 saves the activation data, a fixed set of codes switches the
 * dialog to e-mail activation and opens the Emailcodes dialog, and any other code shows a warning.
 * m_bact_email holds that mode, is exposed through getemailstate and sets the layout chosen by
 * UpdateDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace httpZipClient
{
    public partial class Activation : Form
    {
        /// <summary>
        /// The constructor reads the stored e-mail and license from this page, so it must not be
        /// null.
        /// </summary>
        public httpZipClientPage m_hzpage = null;
        private bool m_bact_email = false;

        public bool getemailstate
        {
            get { return m_bact_email; }
        }

        /// <summary>
        /// The e-mail layout shows the options group and grows the client height by 89 px (224 to
        /// 313), moving the buttons (194 to 283) and the bar (184 to 273) down by the same amount
        /// so they sit below it.
        /// </summary>
        public void UpdateDialog()
        {
            if (m_bact_email)
            {
                act_emailact.Checked = true;
                act_options_box.Visible = true;
                this.ClientSize = new System.Drawing.Size(343, 313);
                act_close.Location = new System.Drawing.Point(175, 283);
                act_bar.Location = new System.Drawing.Point(11, 273);
                activate.Location = new System.Drawing.Point(256, 283);
            }
            else
            {
                act_retact.Checked = true;
                act_options_box.Visible = false;
                this.ClientSize = new System.Drawing.Size(343, 224);
                activate.Location = new System.Drawing.Point(256, 194);
                act_close.Location = new System.Drawing.Point(175, 194);
                act_bar.Location = new System.Drawing.Point(11, 184);
            }
        }

        public Activation(httpZipClientPage hzpage)
        {
            m_hzpage = hzpage;
            // Controls exist only after InitializeComponent, so it must run before UpdateDialog
            // and the text fills. Setting email_box.Text fires emailchanged, which may enable
            // License_box before its text is set, and setting that text then fires LicChanged.
            InitializeComponent();
            UpdateDialog();
            email_box.Text = m_hzpage.getemail;
            License_box.Text = m_hzpage.getlicense;
        }

        private void activate_click(object sender, EventArgs e)
        {
            // Registered before the start call so that the result is delivered to this dialog.
            m_hzpage.setcallback(new ZenviLio.P80ActManagerClientPage.MyCallback(callback));
            m_hzpage.activate_start(email_box.Text, License_box.Text);
        }

        private void emailchanged(object sender, EventArgs e)
        {
            // A loose test: "user@host" has no dot, so the license box stays disabled.
            if (email_box.Text.Contains("@") && email_box.Text.Contains("."))
            {
                License_box.Enabled = true;
                m_hzpage.CheckClipboard(License_box);
            }
            else
            {
                License_box.Enabled = false;
                return;
            }
        }

        private void LicChanged(object sender, EventArgs e)
        {
            // The length test comes first, so checkvalidlic only runs on 20-character keys; this
            // handler never disables the button again.
            if (License_box.Text.Length == 20 && m_hzpage.checkvalidlic(License_box.Text, email_box.Text))
            {
                activate.Enabled = true;
            }
        }

        public void callemaildlg()
        {
            string m_strcode;
            string m_stremail;

            m_strcode = m_hzpage.getemailcodes();
            m_stremail = m_hzpage.getemail;

            Form emailcontentdlg;
            emailcontentdlg = new Emailcodes(m_strcode, m_stremail, m_hzpage, this);

            Point po = new Point();
            // Offsets that center the child over this dialog, e.g. widths 343 and 200 give 171 -
            // 100 = 71 px from the left edge.
            po.X = this.Width / 2  - emailcontentdlg.Width / 2;
            po.Y = this.Height / 2 - emailcontentdlg.Height / 2;

            emailcontentdlg.StartPosition = FormStartPosition.Manual;
            emailcontentdlg.Location = new Point(this.Location.X + po.X, this.Location.Y + po.Y);
            // Blocks until the code dialog closes; this dialog is then hidden, which ends its ShowDialog.
            emailcontentdlg.ShowDialog(this);

            activate.Enabled = false;
            this.Hide();
            // Mono re-enables the windows that ShowDialog disabled only when the dialog closes, not
            // when it is hidden as on .NET: the result closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        public void callback(int rcode, string str)
        {
            switch (rcode)
            {
                case 0:
                    m_hzpage.saveActData();
                    this.activate.Enabled = false;
                    MessageBox.Show(this, str, "httpZip Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case 61441:
                case 61442:
                case 61443:
                case 61444:
                case 61445:
                case 61446:
                case 61447:
                    // The flag is set before the e-mail dialog opens so that getemailstate reports
                    // e-mail mode from then on.
                    m_bact_email = true;
                    callemaildlg();
                    break;

                default:
                    MessageBox.Show(this, str, "httpZip Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        private void act_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void act_enable_email_CheckedChanged(object sender, EventArgs e)
        {
            activate.Enabled = false;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            
        }
    }
}

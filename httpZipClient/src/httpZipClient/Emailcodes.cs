using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.Management.Server;

namespace httpZipClient
{
    /// <summary>
    /// E-mail activation: shows the activation codes to send and takes the confirmation key that
    /// comes back; a key that IsValidkey accepts is set with SetHash and saved with SaveActData.
    /// </summary>
    public class Emailcodes : Form
    {
        private httpZipClientPage m_hzpage;
        private Activation m_owner;
        public TextBox codes_box = new TextBox();
        public TextBox key_box = new TextBox();
        public Button ok = new Button();
        private Button cancel = new Button();
        private Label label1 = new Label();
        private Label label2 = new Label();

        public Emailcodes(string scode, string semail, httpZipClientPage hzpage, Activation owner)
        {
            m_hzpage = hzpage;
            m_owner = owner;

            label1.Location = new Point(12, 9);
            label1.Size = new Size(320, 30);
            label1.Text = "Send these activation codes by e-mail from " + semail + ", then enter the key you receive.";
            codes_box.Location = new Point(15, 42);
            codes_box.Size = new Size(315, 80);
            codes_box.Multiline = true;
            codes_box.ReadOnly = true;
            codes_box.ScrollBars = ScrollBars.Vertical;
            codes_box.Text = scode.TrimEnd('\0');
            label2.Location = new Point(12, 130);
            label2.Size = new Size(320, 16);
            label2.Text = "Activation key:";
            key_box.Location = new Point(15, 148);
            key_box.Size = new Size(315, 20);
            ok.Location = new Point(255, 180);
            ok.Text = "OK";
            ok.Click += new EventHandler(ok_Click);
            cancel.Location = new Point(174, 180);
            cancel.Text = "Close";
            cancel.DialogResult = DialogResult.Cancel;

            ClientSize = new Size(343, 215);
            Controls.AddRange(new Control[] { label1, codes_box, label2, key_box, ok, cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            CancelButton = cancel;
            Text = "httpZip E-mail Activation";
        }

        /// <summary>
        /// Checks the key; returns true when it was accepted and the activation saved.
        /// </summary>
        public bool SubmitKey(string skey)
        {
            PropertyBag pb = new PropertyBag();
            pb.Add(0, skey);
            PropertyBag pbres = m_hzpage.proxy.IsValidkey(pb);
            if (pbres == null || !(bool)pbres[0])
                return false;

            m_hzpage.proxy.SetHash(pb);
            return m_hzpage.saveActData();
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (SubmitKey(key_box.Text))
            {
                MessageBox.Show(this, "httpZip is activated.", "httpZip Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(this, "The activation key is not valid.", "httpZip Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}

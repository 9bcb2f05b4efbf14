/*
 * Builds a fixed-size dialog with a bold product label, a line reading "Version " followed by the
 * given string, and one OK button. OK is both the accept and the cancel button and carries
 * DialogResult.OK. So when the dialog is shown with ShowDialog, Enter, Escape and a click all
 * close it with that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace httpZip
{
    /// <summary>
    /// Help > About: the product name and the version read from the registry.
    /// </summary>
    public class About : Form
    {
        private Label product;
        private Label versionLabel;
        private Button ok;

        public About(string version)
        {
            product = new Label();
            versionLabel = new Label();
            ok = new Button();

            product.AutoSize = true;
            // The bold font takes the family and size of the form's font as it is at construction
            // time.
            product.Font = new Font(Font, FontStyle.Bold);
            product.Location = new Point(20, 20);
            product.Text = "httpZip";

            versionLabel.AutoSize = true;
            versionLabel.Location = new Point(20, 45);
            versionLabel.Name = "versionLabel";
            // The version is used as given; a null string concatenates as empty, giving "Version
            // ".
            versionLabel.Text = "Version " + version;

            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(190, 80);
            ok.Text = "OK";

            AcceptButton = ok;
            CancelButton = ok;
            ClientSize = new Size(280, 115);
            Controls.Add(product);
            Controls.Add(versionLabel);
            Controls.Add(ok);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About httpZip";
        }
    }
}

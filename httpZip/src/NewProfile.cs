/*
 * Collects a name for a new profile. OK starts disabled, and each change to the text box re-checks
 * the trimmed text against the given names, ignoring case. OK is enabled only for a non-empty name
 * not in the list, and ProfileName returns that trimmed text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace httpZip
{
    /// <summary>
    /// Asks for the name of a new custom profile. OK is offered only for a name that is not empty
    /// and not already one of the given profile names (registry key names ignore case).
    /// </summary>
    public class NewProfile : Form
    {
        /// <summary>
        /// The array is kept by reference and scanned on every keystroke, so it must be non-null.
        /// </summary>
        private string[] names;
        private Label prompt;
        private TextBox nameBox;
        private Button ok;
        private Button cancel;

        public NewProfile(string[] names)
        {
            this.names = names;
            prompt = new Label();
            nameBox = new TextBox();
            ok = new Button();
            cancel = new Button();

            prompt.AutoSize = true;
            prompt.Location = new Point(12, 15);
            prompt.Text = "&Profile name:";

            nameBox.Location = new Point(12, 35);
            nameBox.Name = "nameBox";
            nameBox.Size = new Size(256, 20);
            nameBox.TextChanged += new EventHandler(nameBox_TextChanged);

            ok.DialogResult = DialogResult.OK;
            // OK is disabled at first because TextChanged is not raised until the text is first
            // edited, so an empty name cannot be accepted.
            ok.Enabled = false;
            ok.Location = new Point(112, 70);
            ok.Name = "ok";
            ok.Text = "OK";

            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(193, 70);
            cancel.Text = "Cancel";

            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(280, 105);
            Controls.Add(prompt);
            Controls.Add(nameBox);
            Controls.Add(ok);
            Controls.Add(cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Profile";
        }

        public string ProfileName
        {
            // The text is trimmed on each read, so a name of only spaces has length zero and
            // counts as empty.
            get { return nameBox.Text.Trim(); }
        }

        private void nameBox_TextChanged(object sender, EventArgs e)
        {
            bool taken = false;
            foreach (string n in names)
                if (String.Compare(n, ProfileName, true) == 0)
                    taken = true;
            // Example: with names {"Default"}, typing " default " trims to "default", which
            // matches ignoring case, so OK stays disabled; "Default2" enables it.
            ok.Enabled = ProfileName.Length > 0 && !taken;
        }
    }
}

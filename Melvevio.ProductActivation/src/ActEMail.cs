/*
 * Runs the offline e-mail step of activation. When shown, it fills the e-mail of record and an
 * activation code from the shared ActivationClass. A link opens the user's mail client with a
 * prefilled request. The confirmation typed into actkey is rechecked on every change, so Continue
 * can only be used while IsValidKey accepts the text. Each navigation button writes the next
 * dialog index into ActivationClass, sets DialogResult to OK and closes, and the FormClosed
 * handler then reports SetRetAction(false, ...) however the form was closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Melvevio.ProductActivation
{
    public partial class ActEMail : Form
    {
        /// <summary>
        /// Shared activation state. It supplies the icon and codes and receives the dialog indices
        /// that decide which dialog follows this one.
        /// </summary>
        public  ActivationClass m_AClassPtr;
        public string m_title;

        /// <summary>
        /// ACPtr and its m_ProdAct must already be set, since the icon is read from them right
        /// after InitializeComponent. sTitle is kept in m_title and reused in the caption, the
        /// instructions and the generated e-mail.
        /// </summary>
        public ActEMail(string sTitle, ActivationClass ACPtr, Bitmap bmImage)
        {
            m_AClassPtr = ACPtr;
            InitializeComponent();
            this.Icon = m_AClassPtr.m_ProdAct.Icon;
            pictureBox3.Image = bmImage;

            m_title = sTitle;
            this.Text = m_title + " Product Activation";
            label1.Text = "To Activate your " + m_title +
                " software, your E-mail of Record and the following Activation code must be sent to " +
                "Port80Software at activationsupport@vendor.example. We " +
                "will then e-mail you with an Activation Confirmation Code.";
            // Continue starts disabled with its greyed image, and only OnHashChanged enables it
            // once a valid key is typed.
            bcontinue.Image = Properties.Resources.btn_continue_no;
            bcontinue.Enabled = false;
        }
        #region Form Utilities
        /// <summary>
        /// Returns to the error variant of the welcome dialog. Unlike Continue and Help, it leaves
        /// m_iDlgPrvIdx as it was.
        /// </summary>
        private void back_Click(object sender, EventArgs e)
        {
            m_AClassPtr.m_iDlgNextIdx = (int)ActivationClass.USERDIALOGS.CTRLwelcome_err;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Press and hover show the hover image, and release and leave restore the normal one; the
        /// Continue and Help picture buttons follow the same pattern.
        /// </summary>
        private void back_MDown(object sender, MouseEventArgs e)
        {
            goback.Image = Properties.Resources.btn_goback_hover;
        }

        private void back_MLeave(object sender, EventArgs e)
        {
            goback.Image = Properties.Resources.btn_goback;
        }

        private void back_Mup(object sender, MouseEventArgs e)
        {
            goback.Image = Properties.Resources.btn_goback;
        }

        private void back_MHover(object sender, EventArgs e)
        {
            goback.Image = Properties.Resources.btn_goback_hover;
        }

        /// <summary>
        /// Stores the typed confirmation before routing to the connecting dialog and records this
        /// dialog as previous. ActFinal.VisibleChange checks for that previous index and skips
        /// online validation when it finds it.
        /// </summary>
        private void bcontinue_Click(object sender, EventArgs e)
        {
            m_AClassPtr.SetKeyValue(actkey.Text);
            m_AClassPtr.m_iDlgPrvIdx = (int)ActivationClass.USERDIALOGS.CTRLeMail;
            m_AClassPtr.m_iDlgNextIdx = (int)ActivationClass.USERDIALOGS.CTRLconnecting;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bcontinue_MDown(object sender, MouseEventArgs e)
        {
            bcontinue.Image = Properties.Resources.btn_continue_hover;
        }

        private void bcontinue_MLeave(object sender, EventArgs e)
        {
            bcontinue.Image = Properties.Resources.btn_continue;
        }

        private void bcontinue_Mup(object sender, MouseEventArgs e)
        {
            bcontinue.Image = Properties.Resources.btn_continue;
        }

        private void bcontinue_MHover(object sender, EventArgs e)
        {
            bcontinue.Image = Properties.Resources.btn_continue_hover;
        }

        /// <summary>
        /// Opens the help dialog and records this dialog as the previous one.
        /// </summary>
        private void ActHelp_Click(object sender, EventArgs e)
        {
            m_AClassPtr.m_iDlgPrvIdx = (int)ActivationClass.USERDIALOGS.CTRLeMail;
            m_AClassPtr.m_iDlgNextIdx = (int)ActivationClass.USERDIALOGS.CTRLacthelp;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ActHelp_MDown(object sender, MouseEventArgs e)
        {
            ActHelp.Image = Properties.Resources.btn_help_hover;
        }

        private void ActHelp_Mup(object sender, MouseEventArgs e)
        {
            ActHelp.Image = Properties.Resources.btn_help;
        }

        private void ActHelp_MLeave(object sender, EventArgs e)
        {
            ActHelp.Image = Properties.Resources.btn_help;
        }

        private void ActHelp_MHover(object sender, EventArgs e)
        {
            ActHelp.Image = Properties.Resources.btn_help_hover;
        }
        #endregion

        /// <summary>
        /// Runs on Shown, so the boxes reflect the ActivationClass state at display time rather
        /// than at construction. The displayed code is fetched with the CGPaInterim type, while the
        /// e-mail link fetches with CGPeMail.
        /// </summary>
        private void VisibleChange(object sender, EventArgs e)
        {
            String sCode = null;
            String sEmailofrec = null;

            m_AClassPtr.GetEnteredEmail(ref sEmailofrec);
            m_AClassPtr.GetActCodes(ref sCode, (int)ActivationClass.USERDIALOGTYPES.CGPaInterim);

            emailofrec.Text = sEmailofrec;
            actcodesbox.Text = sCode;
        }

        /// <summary>
        /// Runs on every keystroke, so deleting or editing a valid key disables Continue again
        /// immediately.
        /// </summary>
        private void OnHashChanged(object sender, EventArgs e)
        {
            if (m_AClassPtr.IsValidKey(actkey.Text))
            {
                bcontinue.Enabled = true;
                bcontinue.Image = Properties.Resources.btn_continue;
            }
            else
            {
                bcontinue.Enabled = false;
                bcontinue.Image = Properties.Resources.btn_continue_no;
            }
        }

        /// <summary>
        /// Builds a mailto URI and starts it through the shell, so the default mail client opens a
        /// draft instead of a process running directly. %0D%0A is the URL-encoded CRLF that
        /// separates body lines, and the address is read from the emailofrec box, so any edit made
        /// there is used.
        /// </summary>
        private void GenActemail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String sActivCode = null;
            m_AClassPtr.GetActCodes(ref sActivCode, (int)ActivationClass.USERDIALOGTYPES.CGPeMail);
            string doc =
                    "mailto:activationsupport@vendor.example?subject=" + m_title +
                    " E-mail Activation Request" +
                    "&body=Dear Melvevio Software,%0D%0A%0D%0AI have purchased a license for " +
                    m_title + ".%0D%0A%0D%0A" + "My E-mail of Record is:%0D%0A" +
                    emailofrec.Text + "%0D%0A%0D%0A" + "My Activation Code for this installation" +
                    " is:%0D%0A" + sActivCode + "%0D%0A%0D%0A" +
                    "Please send me an Activation Confirmation Code so that I can permanently" +
                    " activate my " + m_title + " software.%0D%0A%0D%0A" + "Thanks,%0D%0A" +
                    m_title + " Customer%0D%0A";
            Process p = new Process();
            p.StartInfo.FileName = doc;
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.RedirectStandardOutput = false;
            p.Start();
        }

        /// <summary>
        /// Reports a non-final outcome along with whatever DialogResult the form holds when it
        /// closes, whichever path closed it.
        /// </summary>
        private void Activation_FormClosed(object sender, EventArgs e)
        {
            m_AClassPtr.SetRetAction(false, this.DialogResult);
        }
    }
}

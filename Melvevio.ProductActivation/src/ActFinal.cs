/*
 * Shows the outcome of activation. It first displays a wait message, then either starts online
 * validation through ActivationClass.ValidateInfo or, when reached from the e-mail dialog, calls
 * FinalUpdate directly. FinalUpdate maps a result code to a heading and a message. The success
 * code picks a product-specific sentence from m_scode, saves activation info for local runs and
 * reports SetRetAction(true, ...). Connectivity errors, transfer errors and any other code each
 * get their own text and report SetRetAction(false, ...). Close sends the wizard back to the base
 * welcome dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melvevio.ProductActivation
{
    public partial class ActFinal : Form
    {
        /// <summary>
        /// Shared activation state that supplies the application name, the product code and the
        /// remote flag, and receives the next dialog index.
        /// </summary>
        public ActivationClass m_AClassPtr;
        /// <summary>
        /// Set on first display so that ValidateInfo starts only once, even though both Shown and
        /// VisibleChanged call VisibleChange.
        /// </summary>
        private bool m_bshown = false;

        /// <summary>
        /// label1 keeps the wait message until FinalUpdate replaces it with a completed or
        /// not-completed heading.
        /// </summary>
        public ActFinal(string sTitle, ActivationClass ACPtr, Bitmap bmImage)
        {
            m_AClassPtr = ACPtr;
            InitializeComponent();
            this.Icon = m_AClassPtr.m_ProdAct.Icon;
            pictureBox2.Image = bmImage;
            this.Text = sTitle + " Product Activation";
            label1.Text = "Please wait while we activate your Software.";
        }
        #region Form Utilities
        /// <summary>
        /// Routes to the base welcome dialog whatever the outcome was.
        /// </summary>
        private void bclose_Click(object sender, EventArgs e)
        {
            m_AClassPtr.m_iDlgNextIdx = (int)ActivationClass.USERDIALOGS.CTRLwelcome_base;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Press shows the hover image, and release or leave restores the normal close image.
        /// </summary>
        private void bclose_MDown(object sender, MouseEventArgs e)
        {
            bclose.Image = Properties.Resources.btn_close_hover;
        }

        private void bclose_MLeave(object sender, EventArgs e)
        {
            bclose.Image = Properties.Resources.btn_close;
        }

        private void bclose_Mup(object sender, MouseEventArgs e)
        {
            bclose.Image = Properties.Resources.btn_close;
        }

        private void bclose_MHover(object sender, EventArgs e)
        {
            bclose.Image = Properties.Resources.btn_close_hover;
        }
        #endregion

        /// <summary>
        /// Public, so the outcome can be posted from outside this form. m_scode goes through
        /// Convert.ToInt32 before the switch, so it must hold something convertible to int or the
        /// conversion throws before any text is updated.
        /// </summary>
        public void FinalUpdate(int icode, int ihash)
        {
            int iCode = Convert.ToInt32(m_AClassPtr.m_scode);
            switch (icode)
            {
                // Success sets both labels before reporting. For example, with m_scode holding the
                // SCODEhc value, actmsg names the IIS compression tool and then adds the thank-you
                // line.
                case 0:
                    label1.Text = m_AClassPtr.m_AppName + " product activation is complete.";
                    
                    string sMessage;
                    switch(iCode)
                    {
                        case (int)ActivationClass.SCODES.SCODEap:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the server anonymization tool for enhanced IIS security.";
                            break;
                        case (int)ActivationClass.SCODES.SCODEErr:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the tool to quickly deploy centralized IIS custom error pages.";
                            break;
                        case (int)ActivationClass.SCODES.SCODEcc:
                            sMessage = "You have successfully licensed and activated " +
                                 m_AClassPtr.m_AppName + ", the cache control management tool for IIS performance.";
                            break;
                        case (int)ActivationClass.SCODES.SCODElr:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the tool to automatically correct broken and mistyped links on IIS.";
                            break;
                        case (int)ActivationClass.SCODES.SCODEhc:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the leading tool for IIS compression and acceleration.";
                            break;
                        case (int)ActivationClass.SCODES.SCODEhcc:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the tool for IIS content negotiation and file serving without extensions.";
                            break;
                        case (int)ActivationClass.SCODES.SCODEcm:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the developer's tool for next generation mark-up and JavaScript optimization.";
                            break;
                        case (int)ActivationClass.SCODES.SCODEdync:
                            sMessage = "You have successfully licensed and activated " +
                                m_AClassPtr.m_AppName + ", the recommended tool for IIS 6.0 built-in compression management.";
                            break;
                        // Any product code without its own case falls back to the bare sentence
                        // with only the application name.
                        default:
                            sMessage = "You have successfully licensed and activated " +
                                 m_AClassPtr.m_AppName;
                            break;
                    }
                    sMessage += "\r\n\r\nThank you for choosing Melvevio!";
                    actmsg.Text = sMessage;
                    // Activation info is written only for a local run. With m_bRemote set nothing
                    // is saved here, but success is still reported.
                    if (!m_AClassPtr.m_bRemote)
                        m_AClassPtr.SaveActInfo();
                    // The form is not closed here, so the DialogResult passed is the one the form
                    // currently holds.
                    m_AClassPtr.SetRetAction(true, this.DialogResult);
                    break;
                // Both not-connected codes share one message telling the user to check the network
                // and try again.
                case (int)ActivationClass.NETCODES.CODE020wininetnotconnected:
                case (int)ActivationClass.NETCODES.CODE021wininetnotconnected:
                    actmsg.Text = "There was an error during your activation.\r\n\r\n" +
                        "Your computer is not currently connected to the Internet.\r\n\r\n" +
                        "Please check your network settings to confirm Internet connection, " +
                        "select Go Back option below, and try to activate " + m_AClassPtr.m_AppName + " again.";
                    label1.Text = m_AClassPtr.m_AppName + " product activation did not complete.";
                    m_AClassPtr.SetRetAction(false, this.DialogResult);
                    break;
                // Read, open and write failures mean the machine is online but the vendor site
                // could not be used. The raw icode is appended in parentheses so support can tell
                // which step failed.
                case (int)ActivationClass.NETCODES.CODE030wininetreaderr:
                case (int)ActivationClass.NETCODES.CODE031wininetreaderr:
                case (int)ActivationClass.NETCODES.CODE040wininetopenerr:
                case (int)ActivationClass.NETCODES.CODE041wininetopenerr:
                case (int)ActivationClass.NETCODES.CODE050wininetwriteerr:
                            label1.Text = m_AClassPtr.m_AppName + " product activation did not complete.";
                    actmsg.Text = "There was an error during your activation.\r\n\r\n" +
                        "Your computer is connected to the Internet, but Melvevio Software's Web site (https://www.vendor.example) is not available.\r\n\r\n" +
                        "Please review the Activation Help for more information, and contact Melvevio Software at support@vendor.example for assistance." +
                        " Code (" + icode.ToString() + ")";
                    m_AClassPtr.SetRetAction(false, this.DialogResult);
                    break;
                // Any remaining code is read as the site having been reached but the activation
                // being rejected, and no code number is shown.
                default:
                   label1.Text = m_AClassPtr.m_AppName + " product activation did not complete.";
                 actmsg.Text = "There was an error during your activation.\r\n\r\n" +
                     "Your computer is connected to the Internet and has successfully reached Melvevio Software's " +
                     "Web site (https://www.vendor.example), but your activation was not valid and/or successful.\r\n\r\n" +
                     "Please review the Activation Help for more information, and contact Melvevio Software at " +
                     "support@vendor.example for assistance.";
                   m_AClassPtr.SetRetAction(false, this.DialogResult);
                    break;
            }
        }

        /// <summary>
        /// Wired to both Shown and VisibleChanged. Coming from the e-mail dialog, the confirmation
        /// was already stored by SetKeyValue, so no online check runs and CODE000 goes straight to
        /// FinalUpdate. On any other path, only the first call starts ValidateInfo, and m_bshown
        /// keeps later visibility changes from starting it again.
        /// </summary>
        private void VisibleChange(object sender, EventArgs e)
        {
            if (m_AClassPtr.m_iDlgPrvIdx == (int)ActivationClass.USERDIALOGS.CTRLeMail)
            {
                m_bshown = true;
                FinalUpdate((int)ActivationClass.NETCODES.CODE000, 0);
            }
            else
            {
                if(!m_bshown)
                {
                    m_bshown = true;
                    m_AClassPtr.ValidateInfo();
                }
            }
            // Under mono the result labels end up behind the white panel (button2) when shown.
            label1.BringToFront(); actmsg.BringToFront();
        }
    }
}

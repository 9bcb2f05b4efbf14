using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.Management.Client;
using Microsoft.Web.Management.Client.Framework;
using Microsoft.Web.Management.Server;

namespace ZenviLio
{
    /// <summary>
    /// Base of a product's module page: the licence and activation calls, made through the
    /// P80ActManagerClientProxy that the derived page creates.
    /// </summary>
    public class P80ActManagerClientPage : ModulePage
    {
        /// <summary>
        /// Receives the result of an online activation: the error code (0 on success) and the
        /// reason text.
        /// </summary>
        public delegate void MyCallback(int rcode, string text);

        protected P80ActManagerClientProxy m_actproxy = null;
        private MyCallback m_callback = null;

        /// <summary>
        /// The saved e-mail (item 0 of GetSavedLicInfo), or "" when none is saved.
        /// </summary>
        public string getemail
        {
            get
            {
                PropertyBag pb = m_actproxy.GetSavedLicInfo();
                return (pb == null) ? "" : (string)pb[0];
            }
        }

        /// <summary>
        /// The saved licence (item 1 of GetSavedLicInfo), or "" when none is saved.
        /// </summary>
        public string getlicense
        {
            get
            {
                PropertyBag pb = m_actproxy.GetSavedLicInfo();
                return (pb == null) ? "" : (string)pb[1];
            }
        }

        public bool checkvalidlic(string slic, string semail)
        {
            PropertyBag pb = new PropertyBag();
            pb.Add(0, slic);
            pb.Add(1, semail);
            PropertyBag pbres = m_actproxy.IsValidLic(pb);
            return (pbres != null && (bool)pbres[0]);
        }

        /// <summary>
        /// Puts the clipboard text into the licence box when it is a licence that checkvalidlic
        /// accepts for the e-mail typed in the same dialog.
        /// </summary>
        public void CheckClipboard(TextBox licbox)
        {
            IDataObject id = Clipboard.GetDataObject();
            Control[] email = licbox.Parent.Controls.Find("email_box", false);

            if (id != null && id.GetDataPresent(DataFormats.Text) && email.Length > 0)
            {
                string sClipboard = (string)id.GetData(DataFormats.Text);
                if (sClipboard.Length == 20 && checkvalidlic(sClipboard, email[0].Text))
                    licbox.Text = sClipboard;
            }
        }

        public void setcallback(MyCallback callback)
        {
            m_callback = callback;
        }

        /// <summary>
        /// Saves the e-mail and licence, starts the online activation and waits for its result off
        /// the UI thread; the result goes to the stored callback on the UI thread.
        /// </summary>
        public void activate_start(string semail, string slic)
        {
            PropertyBag pb = new PropertyBag();
            pb.Add(0, semail);
            pb.Add(1, slic);
            m_actproxy.SaveLicenseInfo(pb);
            m_actproxy.Activate(pb);

            Thread waiter = new Thread(delegate()
            {
                PropertyBag pbres = m_actproxy.GetActStatus();
                BeginInvoke(new MethodInvoker(delegate()
                {
                    if (m_callback != null)
                        m_callback((int)pbres[1], (string)pbres[0]);
                }));
            });
            waiter.IsBackground = true;
            waiter.Start();
        }

        /// <summary>
        /// The activation codes to send by e-mail (CGPaInterim, 0), 512 characters padded with '\0'.
        /// </summary>
        public string getemailcodes()
        {
            PropertyBag pb = new PropertyBag();
            pb.Add(0, 0);
            PropertyBag pbres = m_actproxy.GetActivationCodes(pb);
            return (pbres == null) ? "" : (string)pbres[0];
        }

        public bool saveActData()
        {
            PropertyBag pbres = m_actproxy.SaveActData();
            return (pbres != null && (bool)pbres[0]);
        }
    }
}

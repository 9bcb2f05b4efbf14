/*
 * Exposes remote service methods that a management client calls to drive product licensing through
 * one shared p80Activation wrapper. Initalize must run first, because it creates that wrapper.
 * Until then, most methods return null or do nothing. Arguments and results travel in PropertyBags
 * keyed by position 0, 1, 2 and so on. Activation is asynchronous: Activate starts native
 * validation, the native callback reaches actcallback, which fills the static result bag and
 * signals an event, and GetActStatus blocks on that event before returning the bag. The saved
 * email and license key live in string values under Global.valueKey in HKEY_LOCAL_MACHINE.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using Microsoft.Web.Management;
using Microsoft.Web.Management.Server;
using Microsoft.Web;
using Microsoft.Web.Administration;
using httpZipData;
using System.Security.Cryptography;
using System.Threading;

namespace ZenviLio
{
    public abstract class P80ActManagerServerService : ModuleService
    {
        public delegate void callbackfunc(String sReason, int iEcode, int iRcode, int iHash);

        /// <summary>
        /// Static, so it is shared by every service instance. Only Initalize assigns it, and
        /// callbacks from it go to whichever instance created it.
        /// </summary>
        static p80Activation m_pActivation = null;

        public static bool resp_status=false;


        /// <summary>
        /// Starts unsignaled. Each Set releases one WaitOne and then resets itself, so each
        /// GetActStatus call consumes one callback result. If no callback arrives, the waiter stays
        /// blocked because WaitOne has no timeout.
        /// </summary>
        static EventWaitHandle go = new AutoResetEvent(false);
        /// <summary>
        /// actcallback replaces this with a fresh bag rather than editing it, so a bag already
        /// handed out keeps its four entries.
        /// </summary>
        public static PropertyBag m_resbag = new PropertyBag();

        public void InitalizeActivation()
        {
        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag GetActivationCodes(PropertyBag InitData)
        {
            string sOut=null;
          
            PropertyBag Out = new PropertyBag();
            int icode;

            // Expects exactly one entry, the integer code selector. The cast on the next line
            // throws if the entry is not a boxed int.
            if (InitData.Count != 1) return null;

            icode = (int)InitData[0];

            // The native side fills a 512-byte buffer. sOut comes back as a 512-character string
            // padded with NUL characters after the text.
            m_pActivation.GetActCodes(ref sOut,icode);
            Out.Add(0, sOut);
            return Out;
        }

        [ModuleServiceMethod(PassThrough = true)]
        public void Initalize(PropertyBag InitData)
        {
            string sLicDir=null,sVersion=null,sprodName=null,scode=null;

            // The order is license directory, code, version, then product name. p80Activation.Init
            // reorders these for the native call.
            if (InitData.Count != 4) return;
            
            sLicDir=(string)InitData[0];
            scode= (string)InitData[1];
            sVersion=(string)InitData[2];
            sprodName = (string)InitData[3];



            // Replaces any earlier wrapper, so later callbacks are bound to this instance.
            m_pActivation = new p80Activation(this);
            
            m_pActivation.Init(sLicDir, scode, sVersion, sprodName);
    
        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag IsActivatedState()
        {
            PropertyBag pbret = new PropertyBag();

            if (m_pActivation == null) return null;

           bool  licensed = m_pActivation.IsLicense();

            pbret.Add(0, licensed);
            return pbret;

        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag IsExpired()
        {
            int daysleft=0;
            int exptime=0;

            PropertyBag pbret = new PropertyBag();

            if (m_pActivation == null) return null;

            // exptime is read but not returned. The bag holds [0] as the native success flag and
            // [1] as the days left.
            bool retbool = m_pActivation.GetExpires(ref daysleft, ref exptime);
            pbret.Add(0, retbool);
            pbret.Add(1, daysleft);
            return pbret;
        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag IsValidLic(PropertyBag licensedata)
        {
            PropertyBag Out = new PropertyBag();

            if (m_pActivation == null) return null;

            // [0] is the license string and [1] is the email, matching the parameter order of
            // p80Activation.IsValidLic.
            if (licensedata == null || licensedata.Count != 2) return null;

            bool iret=m_pActivation.IsValidLic((string)licensedata[0],(string)licensedata[1]);
            Out.Add(0, iret);

            return Out;

        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag IsValidkey(PropertyBag pbdata)
        {
            PropertyBag Out = new PropertyBag();


            if (pbdata.Count != 1 ) return null;

            if (m_pActivation == null) return null;

            // The string is parsed as hex. An empty or non-hex string gives false rather than an
            // exception.
            bool iret = m_pActivation.IsValidKey((string)pbdata[0]);

            Out.Add(0, iret);

            return Out;
        }
        
        [ModuleServiceMethod(PassThrough = true)]
        public void Activate(PropertyBag licensedata)
        {
            PropertyBag resp= new PropertyBag();


            if (m_pActivation == null) return;

            if (licensedata == null || licensedata.Count != 2) return;

            // The bag contents are not forwarded. Only the count of 2 is checked. The outcome
            // arrives later through actcallback and GetActStatus.
            m_pActivation.ValidateInfo();

        }

        [ModuleServiceMethod(PassThrough = true)]
        public void SaveLicenseInfo(PropertyBag pbdata)
        {
            PropertyBag resp= new PropertyBag();

            if (pbdata.Count != 2) return;

            if (m_pActivation == null) return;

            // Opened writable. If the key does not exist, nothing is written and no error is
            // raised.
            RegistryKey valueKey = Registry.LocalMachine.OpenSubKey(Global.valueKey, true);
            if (valueKey != null)
            {
                valueKey.SetValue(Global.emaildata, (string)pbdata[0]);
                valueKey.SetValue(Global.lickey, (string)pbdata[1]);

            }

        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag GetSavedLicInfo()
        {
            PropertyBag resp = new PropertyBag();


            if (m_pActivation == null) return null;


            RegistryKey valueKey = Registry.LocalMachine.OpenSubKey(Global.valueKey, true);
            if (valueKey != null)
            {
                 try
                {
                    // GetValue returns null for a missing value, and the ToString call then
                    // throws. The catch turns that case into a null result.
                    String email = valueKey.GetValue(Global.emaildata).ToString();
                    resp.Add(0, email);


                    String lic = valueKey.GetValue(Global.lickey).ToString();
                    resp.Add(1, lic);

                    return resp; 
                }
                catch(Exception)
                {
                    return null;

                }
            }
            return null;
        }

        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag SaveActData()
        {
            PropertyBag resp = new PropertyBag();

            if (m_pActivation == null) return null;

            // The wrapper always reports true here.
            bool iret=m_pActivation.SaveActInfo();

            resp.Add(0, iret);

            return resp;

        }
        
        [ModuleServiceMethod(PassThrough = true)]
        public void SetHash(PropertyBag pbdata)
        {
            if (pbdata.Count != 1) return;

            if (m_pActivation == null) return;

            // Parsed as hex with no catch, so a malformed or empty string throws a FormatException
            // to the caller.
            m_pActivation.SetHash((string)pbdata[0]);
        }


        [ModuleServiceMethod(PassThrough = true)]
        public PropertyBag GetActStatus()
        {
            // Blocks until actcallback signals. This must be paired with an earlier Activate.
            go.WaitOne();
            m_resbag.Clone();         
            // Returns the shared static bag object itself.
            return m_resbag;
        }

        /// <summary>
        /// Called from p80Activation.Callback once native validation responds. It builds a complete
        /// bag ([0] reason, [1] error code, [2] response code, [3] hash) before calling Set, so a
        /// released waiter never sees a partly filled bag.
        /// </summary>
        public void actcallback(String sreason, int ierrorcode, int respcode, int ihash)
        {
            m_resbag = new PropertyBag();
            m_resbag.Add(0, sreason);
            m_resbag.Add(1, ierrorcode);
            m_resbag.Add(2, respcode);
            m_resbag.Add(3, ihash);
            go.Set();
        }

    

    }
}

/*
 * Runs a product-activation wizard. GGlobals holds the integer codes for icons, side images,
 * return actions, wizard pages and features, and ActivationClass ties them together. The
 * constructor reads a version string and an install folder from a key under HKEY_LOCAL_MACHINE,
 * passes path, code, version and title to the native wrapper, then builds five wizard forms, each
 * given a side bitmap chosen by SelectBGImage. RunActivation repeatedly calls ShowWizardDlg, which
 * shows the form whose index is in the public m_iDlgNextIdx, until that index is DEF_iNoFrm or a
 * dialog returns Cancel. In remote mode, expiry and the final result codes come from fields set by
 * the host instead of from the native library.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Melvevio.ProductActivation
{
    /// <summary>
    /// Icon indexes and image indexes are separate numberings, so one product can have a different
    /// value in each: link-deny is 3 as an icon but 4 as an image, and httpZip is 5 as an icon but
    /// 3 as an image.
    /// </summary>
    public class GGlobals
    {

        public const int DEF_ICON_ZIPENABLE = 0;
        public const int DEF_ICON_CUSTOM_ER = 1;
        public const int DEF_ICON_CACHE_RT = 2;
        public const int DEF_ICON_LINK_DN = 3;
        public const int DEF_ICON_SERVER_M = 4;
        public const int DEF_ICON_HTTPZIP = 5;

        public const int DEF_IMG_ZIPENABLE = 0;
        public const int DEF_IMG_CUSTOM_ER = 1;
        public const int DEF_IMG_CACHE_RT = 2;
        public const int DEF_IMG_HTTPZIP = 3;
        public const int DEF_IMG_LINK_DN = 4;
        public const int DEF_IMG_SERVER_M = 5;
        /// <summary>
        /// Registry value name that the constructor reads under the product key into m_progfileloc.
        /// </summary>
        public const string DEF_PROGFILES = "ProgFiles";
        /// <summary>
        /// The values SetRetAction stores in m_RetAction to report how the wizard ended.
        /// </summary>
        public const int DEF_EXP_CANCEL = 1;
        public const int DEF_TRL_CANCEL = 2;
        public const int DEF_ACTIVATION = 3;
        public const string DEF_ACTFILE = "Activation.txt";
        /// <summary>
        /// Page indexes that ShowWizardDlg switches on; DEF_iNoFrm ends the RunActivation loop.
        /// </summary>
        public const int DEF_iNoFrm = 0;
        public const int DEF_iDecisionFrm = 1;
        public const int DEF_iLicEntryFrm = 2;
        public const int DEF_iFinalFrm = 3;
        public const int DEF_iHelpFrm = 4;
        public const int DEF_iMailFrm = 5;
        public const int DEF_iSERVERMASK = 1;
        public const int DEF_iCUSTOMERROR = 2;
        public const int DEF_iCACHERIGHT = 3;
        public const int DEF_iURLSPELLCHECK = 4;
        public const int DEF_iHTTPZIP = 5;
        public const int DEF_iPAGEXCHANGER = 6;
        public const int DEF_iW3COMPILER = 7;
        public const int DEF_iZIPENABLE = 8;
        public const int DEF_iLINKDENY = 9;
        public const int DEF_iSERVERDEFAI = 20;
        public const int DEF_iSERVERDEFVP = 21;

        public const int DEF_ACT_SUCCESS                                = 0x0000;
        public const int DEF_ACT_GETHTTP_FAIL                           = 0xF001;
        public const int DEF_ACT_OPENREQ_FAIL                           = 0xF002;
        public const int DEF_ACT_ADDHEADERS_FAIL                        = 0xF003;
        public const int DEF_ACT_SENDREQ_FAIL                           = 0xF004;
        public const int DEF_ACT_GENERALREQ_FAIL                        = 0xF005;
        public const int DEF_ACT_READDATA_FAIL                          = 0xF006;
        public const int DEF_ACT_ENDREQ_FAIL                            = 0xF007;

    }


    /// <summary>
    /// Holds the wizard's shared state: the native wrapper, the five forms, the page indexes, and
    /// the remote-mode copies of expiry and activation result.
    /// </summary>
    public class ActivationClass
    {
        public string m_progfileloc;
        public string m_scode;
        private string m_spath;
        public string m_AppName;
        public bool m_bRegAct = true;
        /// <summary>
        /// RunActivation sets both to the decision page, then loops until the next index is
        /// DEF_iNoFrm.
        /// </summary>
        public int m_iDlgNextIdx, m_iDlgPrvIdx;
        private string m_sVersion;
        /// <summary>
        /// Set by SetRetAction to DEF_ACTIVATION, DEF_TRL_CANCEL or DEF_EXP_CANCEL.
        /// </summary>
        public int m_RetAction;
        /// <summary>
        /// Result of the last form shown; Cancel stops the RunActivation loop.
        /// </summary>
        private DialogResult m_Dlgretval;
        public Activation m_ProdAct;
        public ActFrmB m_ProdActB;
        public ActFinal m_ProdFinal;
        public ActHelp m_ProdHelp;
        public ActEMail m_ProdEMail;
        private ProdActInt m_pActivation;
        /// <summary>
        /// When true, GetExpire returns m_rdays and m_rtime, and SendFinalUpdate records its codes,
        /// instead of relying on the native library.
        /// </summary>
        public bool m_bRemote;
        /// <summary>
        /// Returned by GetEnteredLicense; this class never writes it.
        /// </summary>
        public string m_sLicense;
        /// <summary>
        /// Read only by GetExpire in remote mode; set by SetExpireInfo.
        /// </summary>
        private int m_rdays, m_rtime;
        /// <summary>
        /// Stored by SendFinalUpdate in remote mode and read back by GetActRes.
        /// </summary>
        private int m_errorcode, m_ihashvalue;

        /// <summary>Wizard pages, numbered as GGlobals' form indexes.</summary>
        public enum USERDIALOGS { CTRLwelcome_base = GGlobals.DEF_iNoFrm, CTRLwelcome_err = GGlobals.DEF_iDecisionFrm, CTRLconnecting = GGlobals.DEF_iFinalFrm, CTRLacthelp = GGlobals.DEF_iHelpFrm, CTRLeMail = GGlobals.DEF_iMailFrm }
        /// <summary>Which activation code GetActCodes asks the library for.</summary>
        public enum USERDIALOGTYPES { CGPaInterim = 0, CGPeMail = 1 }
        /// <summary>Product codes passed as sCode (httpZip is "4").</summary>
        public enum SCODES { SCODEap = 0, SCODEErr, SCODEcc, SCODElr, SCODEhc, SCODEhcc, SCODEcm, SCODEdync }
        /// <summary>Activation result codes; CODE000 is success.</summary>
        public enum NETCODES { CODE000 = 0, CODE020wininetnotconnected = 20, CODE021wininetnotconnected = 21, CODE030wininetreaderr = 30, CODE031wininetreaderr = 31, CODE040wininetopenerr = 40, CODE041wininetopenerr = 41, CODE050wininetwriteerr = 50 }

        /// <summary>
        /// The key HKLM\spath and both values it reads must exist. OpenSubKey and GetValue return
        /// null when they are missing, and ToString is then called on that null. After reading, it
        /// initialises the library with path, code, version and title, then builds the forms.
        /// </summary>
        public ActivationClass(string spath, string sCode, string sTitle, int iIconIdx, int iSideImgIdx, string sVersionKey)
        {
            m_AppName = sTitle;
            m_spath = spath;
            m_scode = sCode;
            // Created before Init below; it keeps this instance so its native callback can reach
            // SendFinalUpdate.
            m_pActivation = new ProdActInt(this);

            // Stays null if SelectBGImage has no entry for iSideImgIdx, and the forms are then
            // built with a null image.
            System.Drawing.Bitmap bmimg=null;
           
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey rk1 = rk;
            RegistryKey rk2 = rk1.OpenSubKey(spath);

            m_sVersion = rk2.GetValue(sVersionKey).ToString();

            m_progfileloc = rk2.GetValue(GGlobals.DEF_PROGFILES).ToString();      
            rk1.Close();
            rk.Close();

            m_pActivation.Init(spath, sCode, m_sVersion, sTitle);
         

            // Variant 0 goes to the two decision forms. The second call assigns a new reference
            // rather than changing this bitmap, so those forms keep variant 0 and the other three
            // get variant 1.
            SelectBGImage(ref bmimg, iSideImgIdx, 0);

            m_ProdAct = new Activation(m_AppName,this, iIconIdx, bmimg);
            m_ProdActB = new ActFrmB(m_AppName, this, iIconIdx, bmimg);

            SelectBGImage(ref bmimg, iSideImgIdx, 1);

            m_ProdFinal = new ActFinal(m_AppName, this,  bmimg);
            m_ProdHelp = new ActHelp(m_AppName, this, bmimg);
            m_ProdEMail = new ActEMail(m_AppName, this, bmimg);
        }

       

       

        /// <summary>
        /// Sets bmimg to the side bitmap for image index iImgIdx and variant iImgSel (0 or 1).
        /// Custom-error and link-deny use one image for both variants. An unknown index or variant
        /// leaves bmimg as it was. Example: iImgIdx 5 (httpZip) with iImgSel 1 gives side_hz.
        /// </summary>
        public void SelectBGImage(ref System.Drawing.Bitmap bmimg, int iImgIdx, int iImgSel)
        {
            switch (iImgIdx)
            {

                case GGlobals.DEF_IMG_ZIPENABLE:
                    {
                        switch (iImgSel)
                        {
                            case 0:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.leftimg_buy_ZE;
                                break;
                            case 1:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.left_ZE;
                                break;                        
                        }

                    } break;
                case GGlobals.DEF_IMG_CUSTOM_ER:
                    {
                        bmimg = global::Melvevio.ProductActivation.Properties.Resources.side_ce;
                        
                     } break;
                case GGlobals.DEF_IMG_CACHE_RT:
                    {
                        switch (iImgSel)
                        {
                            case 0:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.leftimg_buy_CR;
                                break;
                            case 1:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.left_CR;
                                break;                     
                        }
                    } break;
                case GGlobals.DEF_IMG_LINK_DN:
                    {
                        bmimg = global::Melvevio.ProductActivation.Properties.Resources.side_ld;
                    } break;
                case GGlobals.DEF_IMG_SERVER_M:
                    {
                        switch (iImgSel)
                        {
                            case 0:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.side_sm_buy;
                                break;
                            case 1:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.side_sm;
                                break;
                        }
                    } break;
                case GGlobals.DEF_IMG_HTTPZIP:
                    {
                        switch (iImgSel)
                        {
                            case 0:
                                bmimg = global::Melvevio.ProductActivation.Properties.Resources.side_hz_buy;
                                break;
                            case 1:
                                bmimg =  global::Melvevio.ProductActivation.Properties.Resources.side_hz;                                
                                break;                            
                        }
                    } break;
            }
        }
        
        


        /// <summary>
        /// If bcode is true, the result is activation at once. Otherwise it depends on days left
        /// and on the dialog result: 5 days left with OK gives DEF_TRL_CANCEL, while 0 days, or any
        /// non-OK result, gives DEF_EXP_CANCEL.
        /// </summary>
        public void SetRetAction(bool bcode, DialogResult dlgres)
        {
            int iDays =0, iExpire = 0;

            if (bcode)
            {
                m_RetAction = GGlobals.DEF_ACTIVATION;
                return;
            }

            // The boolean result is not checked; only the day count decides the trial case.
            GetExpire(ref iDays, ref iExpire);

            if (iDays > 0)
                m_RetAction = GGlobals.DEF_TRL_CANCEL;
            else
                m_RetAction = GGlobals.DEF_EXP_CANCEL;

            // A non-OK result overrides the trial case, so closing with days left still reports
            // DEF_EXP_CANCEL.
            if (dlgres != DialogResult.OK)
                m_RetAction = GGlobals.DEF_EXP_CANCEL;      

        }

        /// <summary>
        /// ProdActInt.Callback calls this with the library's response. In remote mode the code and
        /// hash are also kept for GetActRes; the final form is updated either way.
        /// </summary>
        public void SendFinalUpdate(int icode, int ihash)
        {          
            if(m_bRemote)
            {
                m_errorcode = icode;
                m_ihashvalue = ihash;
            }

            m_ProdFinal.FinalUpdate(icode,ihash);
            
        }

        /// <summary>
        /// In remote mode it returns the SetExpireInfo values and true without calling the library;
        /// otherwise it returns the library's answer.
        /// </summary>
        public bool GetExpire(ref int rDays, ref int rTime)
        {
            if (m_bRemote)
            {
                rDays = m_rdays;
                rTime = m_rtime;
                return true;
            }

            return m_pActivation.GetExpires(ref rDays, ref rTime);
        }

        public bool IsActivated()
        {
            return(m_pActivation.IsLicense());
        }

        public bool IsValidLic(string sLic, string sEmail)
        {
            return (m_pActivation.IsValidLic(sLic, sEmail));
        }

        public bool ValidateInfo()
        {           
            return(m_pActivation.ValidateInfo());
        }

        /// <summary>
        /// Reads the email field of the license-entry form directly.
        /// </summary>
        public void GetEnteredEmail(ref string EntEmail)
        {
            EntEmail = m_ProdActB.m_email;
        }

        public void GetEnteredLicense(ref string EntLicense)
        {
            EntLicense = m_sLicense;
        }
        
       
        /// <summary>
        /// icode selects which code set is requested, as numbered by USERDIALOGTYPES.
        /// </summary>
        public void GetActCodes(ref string ActCodes, int icode)
        {            
            m_pActivation.GetActCodes(ref ActCodes, icode);
        }
        
        /// <summary>
        /// The text comes from ProdActInt's fixed 1024-byte buffer, so it is always 1024 characters
        /// long, with NUL characters after the content.
        /// </summary>
        public string CollectInfo()
        {
            string Sysinfo="";

            m_pActivation.CollectInfo(ref Sysinfo);

            return Sysinfo;
        }

        /// <summary>
        /// Returns what SendFinalUpdate stored in remote mode; if it never stored anything, both
        /// values are zero.
        /// </summary>
        public void GetActRes(ref int icode, ref int ihash)
        {

            icode = m_errorcode;
            ihash = m_ihashvalue;
        }

        public void SetSysInfo(string Sysinfo)
        {
            m_pActivation.SetSystemInfo(Sysinfo);
        }

        public void SetExpireInfo (int irdays, int irtime)
        {

            m_rdays = irdays;
            m_rtime = irtime;
        }

        public void SaveActInfo()
        {
            m_pActivation.SaveActInfo();
        }

        /// <summary>
        /// GetExpire and SendFinalUpdate check this flag each time they run, so changing it affects
        /// later calls only.
        /// </summary>
        public void Setremote(bool bRemote)
        {
            m_bRemote = bRemote;
        }

        public bool IsValidKey(string skey)
        {
            return (m_pActivation.IsValidKey(skey));
        }

        /// <summary>
        /// sValue must be hexadecimal text; ProdActInt.SetHash parses it without a guard, so other
        /// text throws.
        /// </summary>
        public void SetKeyValue(string sValue)
        {
            m_pActivation.SetHash(sValue);
        }

        /// <summary>
        /// The library receives the data and then saves the activation info in the same call.
        /// </summary>
        public void  SetActData(string sLicense, int iErrorcode, int iHashvalue)

        {
            m_pActivation.SetActData(iErrorcode, iHashvalue, sLicense);
        }

        /// <summary>
        /// Does nothing if the library already reports a license. Otherwise it shows at least the
        /// decision form and repeats until m_iDlgNextIdx is DEF_iNoFrm or the last dialog returned
        /// Cancel. Nothing in this class changes m_iDlgNextIdx after the start, so the page only
        /// changes when other code writes that public field.
        /// </summary>
        public void RunActivation()
        {
            m_iDlgPrvIdx = m_iDlgNextIdx = GGlobals.DEF_iDecisionFrm;

            if (!m_pActivation.IsLicense())
            {
                do
                {

                    ShowWizardDlg();
                } while ((m_iDlgNextIdx != GGlobals.DEF_iNoFrm) && (m_Dlgretval != DialogResult.Cancel));
            }
        }

       private void ShowWizardDlg()
       {
           // Mono keeps a form's last DialogResult when it is shown again, so clear it first.
           foreach (Form f in new Form[] { m_ProdAct, m_ProdActB, m_ProdFinal, m_ProdHelp, m_ProdEMail }) f.DialogResult = DialogResult.None;
           // An index with no case shows nothing and leaves m_Dlgretval as it was.
           switch (m_iDlgNextIdx)
           {
               case GGlobals.DEF_iDecisionFrm:
                   m_Dlgretval = m_ProdAct.ShowDialog();
                   break;
               case GGlobals.DEF_iLicEntryFrm:
                   m_Dlgretval = m_ProdActB.ShowDialog();
                   break;
               case GGlobals.DEF_iFinalFrm:
                   m_Dlgretval = m_ProdFinal.ShowDialog();
                   break;
               case GGlobals.DEF_iHelpFrm:
                   m_Dlgretval = m_ProdHelp.ShowDialog();
                   break;
               case GGlobals.DEF_iMailFrm:
                   m_Dlgretval = m_ProdEMail.ShowDialog();
                   break;
           }
       }
        

    }
}

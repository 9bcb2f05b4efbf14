/*
 * Holds constants shared across the product: registry key paths under HKEY_LOCAL_MACHINE, registry
 * value names, bit-flag values, settings section titles and a default MIME type list. It also
 * provides two helpers. send_change_event signals a change by writing the event kind and site id
 * to the EKey subkey and flipping a bit in its evalue value. ConvertBoolToString maps a bool to
 * "0" or "1".
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace httpZipData
{
    public class Global
    {
        public const string profile_a = "High";
        public const string profile_b = "Low";
        public const string profile_c = "Optimal";

        public const string prodName = "httpZip";
        public const string regCode ="4";

        /// <summary>
        /// These are single-bit flags, so they can be combined with OR. For example, MIME and CLEN
        /// together give 0x3.
        /// </summary>
        public const int SAFE_VALUE_MIME = 0x1;
        public const int SAFE_VALUE_CLEN = 0x2;
        public const int SAFE_VALUE_AKAM = 0x4;
        public const int SAFE_VALUE_NORTON= 0x8;
        public const int SAFE_VALUE_MEMMANOFF = 0x10;
        public const int SAFE_VALUE_SCODE = 0x20;

        /// <summary>
        /// Single-bit diagnostic flags that can be combined with OR.
        /// </summary>
        public const int DIAG_VALUE_ON = 0x1;
        public const int DIAG_VALUE_ON_QRY = 0x2;

        /// <summary>
        /// Event values for send_change_event. EVENT_UPDATE and EVENT_SWITCHDEBG share the value
        /// 0x100.
        /// </summary>
        public const int EVENT_CLEAR = 0x0;
        public const int EVENT_RELOAD = 0x1;
        public const int  EVENT_CLEARCHE = 0x2;
        public const int EVENT_CLEARLOG = 0x4;
        public const int EVENT_UPDATE = 0x100;
        public const int EVENT_SWITCHDEBG = 0x100;

        /// <summary>
        /// The keys nest: valueKey sits under rootKey, profilesKey under valueKey, and
        /// send_change_event uses an EKey subkey of valueKey.
        /// </summary>
        public const String rootKey = @"SOFTWARE\Melvevio\httpZip";
        public const String valueKey = @"SOFTWARE\Melvevio\httpZip\Value";
        public const String profilesKey = @"SOFTWARE\Melvevio\httpZip\Value\Profiles";

        /// <summary>
        /// The same paths under Wow6432Node, which is where the 32-bit registry view lives on
        /// 64-bit Windows.
        /// </summary>
        public const String WOW_rootKey = @"SOFTWARE\Wow6432Node\Melvevio\httpZip";
        public const String WOW_valueKey = @"SOFTWARE\Wow6432Node\Melvevio\httpZip\Value";

        public const String versionKey = "Version";
        public const String progFilesKey = "ProgFiles";
        public const String emaildata = "email";
        public const String lickey = "lic";

        public const String eStateKey = "estate";
        public const String evalueKey = "evalue";
        public const String eSiteKey = "esite";
       
        /// <summary>
        /// The constant is named enableKey but its value is "Disabled". It holds the same string as
        /// val_Disabled.
        /// </summary>
        public const String enableKey = "Disabled";
        
        public const String sitename = "SiteName";
        public const String sitesKey = "Sites";

        public const String emailstate = "emailstate";

        public const String compsettings = "Compression Settings";
        public const String cachesettings = "Caching Configuration";
        public const String exclsettings = "Compression Exclusions";
        public const String logrepsettings = "Logging and Reporting";

        /// <summary>
        /// The groups are separated by '|'. Each group is a comma list of triples: a name, true or
        /// false, and dash-separated numbers. Nothing in this class parses the string.
        /// </summary>
        public const String DefMimeTypes="text,true,0-10-11,css,true,0-1-2-4-9-10-11,html,true,10-11,plain,true,10-11,xml,true,0-1-2-4-9-10-11,javascript,true,4-9|application,false,999,msword,true,4-7,postscript,true,4-7,vnd.ms-excel,true,4-7,vnd.ms-powerpoint,true,4-7,vnd.ms-works,true,4-7,x-msaccess,true,4-7,x-javascript,true,4-9,pdf,true,999|image,false,999,bmp,true,4-9,png,false,12|audio,false,999,wav,true,4-9|message,false,999,rfc822,true,4-9";

        public const int HttpExcl = 0x1;
        public const int Httpprox = 0x2;
     
        /// <summary>
        /// VALUE_SWITCHDEBG has the same value, 0x100, as EVENT_SWITCHDEBG.
        /// </summary>
        public const int VALUE_READLOAD=0x1;
        public const int VALUE_CLEARCACHE = 0x2;
        public const int VALUE_CLEARLOG = 0x4;
        public const int VALUE_CHNGFLG = 0x10;
        public const int VALUE_SWITCHDEBG = 0x100;

        /// <summary>
        /// Registry value names. Some pairs share a string: val_CST_Bzip2State and val_Bzip2State,
        /// val_CST_DefState and val_DefState, val_CST_GzipState and val_GzipState,
        /// val_SchEnableWhite and val_EnableWhite, and val_sites and sitesKey. Changing one of a
        /// pair does not change the other.
        /// </summary>
        public const String val_Report =  "Report";
        public const String val_ReportDetView = "ReportDetView";
        public const String val_RefreshLog = "RefreshLog";
        public const String val_IPList = "IPList";
        public const String val_IPAll = "IPAll";
        public const String val_diagnostics = "Diagnostics";
        public const String val_cacheflag = "CacheFlag";
        public const String val_cdbgrpt = "cdbgrpt";
        public const String val_cdbgmem = "cdbgmem";
        public const String val_cdbgrptlck = "cdbgrptlck";
        public const String val_MaxDbgFS = "MaxDbgFS";
        public const String val_DisNotify = "disnotify";
        public const String val_Metaexp = "Metaexp";
        public const String val_Metaexplist = "Metaexplist";
        public const String val_SafeHeaders = "SafeHeaders";
        public const String val_StrmBufferSize ="StrmBuffer";
        public const String val_Cachefiletime = "StatTime";
        public const String val_Cache = "Cache";
        public const String val_cachestream ="CacheStream";
        public const String val_NoLimit = "NoLimit";
        public const String val_Limit = "Limit";
        public const String val_CacheExpModTime = "CacheHeaders";
        public const String val_CacheExclude = "CacheExclude";
        public const String val_CachePathOverride = "CachePathOverride";
        public const String val_CachPathState = "CachePathState";
        public const String val_CachePathList = "CachePathList";
        public const String val_CacheTypeList ="CacheExt";
        public const String val_CacheCookie = "CacheCookie";
        public const String val_CacheQuery = "DynamicCache";
        public const String val_EtabVal = "ETabValidation";
        public const String val_CacheDynamicList = "CacheDynamicList";
        public const String val_DisStaticCache = "DisStaticCache";
        public const String val_CacheCookieName = "CacheCookieName";
        public const String val_BrowserExcl = "BrowseExclusion";
        public const String val_Browsers = "Browsers";
        public const String val_HTTPExcl = "HTTPExcl";
        public const String val_RequireHeader = "RequireHeader";
        public const String val_EncodeType = "EncodeType";
        public const String val_EnableURL = "URLBasedExcl";
        public const String val_URLExclList = "URLExclList";
        public const String val_FileExcl = "NewExclude";
        public const String val_IPExcl = "IPExclusion";
        public const String val_MimeTypes ="MimeTypes";
        public const String val_Stream = "Stream";
        public const String val_CteStream = "CteStream";
        public const String val_CompressionLvls ="FileExtensions";
        public const String val_SchEnableWhite = "EnableWhite";
        public const String val_CST_Bzip2State= "Bzip2State";
        public const String val_CST_DefState = "DefState";
        public const String val_CST_GzipState = "GzipState";
        public const String val_Disabled = "Disabled";
        public const String val_DefState = "DefState";
        public const String val_DefBufMax = "DefBufMax";
        public const String val_DefBufMin = "DefBufMin";
        public const String val_DefChkMax = "DefChkMax";
        public const String val_DefMinRespSize = "DefMinRespSize";
        public const String val_DefMaxRespSize = "DefMaxRespSize";
        public const String val_Bzip2State = "Bzip2State";
        public const String val_Bzip2BufMax = "Bzip2BufMax";
        public const String val_Bzip2BufMin = "Bzip2BufMin";
        public const String val_Bzip2ChkMax = "Bzip2ChkMax";
        public const String val_Bzip2MinRespSize = "Bzip2MinRespSize";
        public const String val_Bzip2MaxRespSize = "Bzip2MaxRespSize";
        public const String val_MinSize = "MinSize";
        public const String val_MaxSize = "MaxSize";
        public const String val_GzipState = "GzipState";
        public const String val_GzipBufMax = "GzipBufMax";
        public const String val_GzipBufMin = "GzipBufMin";
        public const String val_GzipChkMax = "GzipChkMax";
        public const String val_GzipMinRespSize = "GzipMinRespSize";
        public const String val_GzipMaxRespSize = "GzipMaxRespSize";
        public const String val_EnableWhite = "EnableWhite";
        public const String val_WsWhite = "WsWhite";
        public const String val_WsComment = "WsComment";
        public const String val_WsLower = "WsLower";
        public const String val_WsCss = "WsCss";
        public const String val_WsCssCom = "WsCssCom";
        public const String val_maxlogsize = "MaxLogSize";
        public const String val_ReportMask = "ReportMask";
        public const String val_whitemax = "WhiteMax";
        public const String val_sites = "Sites";
        public const String val_bcacheref = "bcacheref";
        public const String val_RemoveCache = "RemoveCache";
        public const String val_GzipDefOptn = "GzipDefOptn";
        public const String val_regurl ="RegUrl";
        public const String val_loading = "Loading";
      

        public Global()
        {
        }

       public void send_change_event(int ieventset,int siteid)
       {
           object oval=null;
           int ival;
         

           // The EKey subkey must already exist. If it does not, OpenSubKey returns null and the
           // next SetValue throws a NullReferenceException.
           RegistryKey eventKey = Registry.LocalMachine.OpenSubKey(Global.valueKey + @"\EKey", true);
 
                  
           // estate and esite are written before evalue changes, so they are already in place once
           // the change appears.
           eventKey.SetValue(Global.eStateKey, ieventset);
           eventKey.SetValue(Global.eSiteKey, siteid);
           // The stored value is parsed from its text form, so it must be a decimal integer.
           if ((oval=eventKey.GetValue(Global.evalueKey)) != null)
           {
               ival = int.Parse(oval.ToString());
               // XOR flips bit 0x100 on every call: 0 becomes 256, 256 becomes 0, and 5 becomes
               // 261. evalue therefore differs after each call.
               ival ^= Global.EVENT_SWITCHDEBG;
           }
            else
                ival=Global.EVENT_SWITCHDEBG;
           
           eventKey.SetValue(Global.evalueKey, ival);
           eventKey.Close();
       }

      

       /// <summary>
       /// False maps to "0" and true maps to "1".
       /// </summary>
       public  String ConvertBoolToString(bool bval)
       {
           if (bval == false) return "0";
           return "1";
       }





    }
}

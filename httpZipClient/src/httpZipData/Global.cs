/*
 * Shared constants for the httpZip solution: profile names, bit-flag values for safe headers,
 * diagnostics, events and configuration actions, registry key paths and value names, and a default
 * MIME compression table. Only send_change_event writes anything: it opens the EKey subkey under
 * the value key, stores the caller's event flags and site id, and then flips one bit in evalue so
 * that anything watching that value sees a change. ConvertBoolToString maps a bool to "1" or "0".
 * All other members are compile-time constants, so an instance carries no state.
 */
using System;
using Microsoft.Win32;

namespace httpZipData
{
    public class Global
    {
        /* Routines and Definations to be used across httpZip Solution*/

        public Global()
        {
        }

        #region definations
        public const string profile_a = "High";   //Default Profile - High (Static Caching = On)
        public const string profile_b = "Low";    // Low (Static Caching = Off)
        public const string profile_c = "Optimal";// omptimal (Static Caching = On, Response time 2 sec)
        public const string prodName = "httpZip";
        public const string regCode = "4";

        // SafeHeaders value to be turned on/off
        public const int SAFE_VALUE_MIME = 1;
        /// <summary>
        /// Each SAFE_VALUE constant is a distinct power of two, so several can be OR-ed into one
        /// mask. For example, MIME with AKAM gives 1 | 4 = 5, and a test such as (mask &amp;
        /// SAFE_VALUE_CLEN) != 0 checks a single flag.
        /// </summary>
        public const int SAFE_VALUE_CLEN = 2;
        public const int SAFE_VALUE_AKAM = 4;
        public const int SAFE_VALUE_NORTON = 8;
        public const int SAFE_VALUE_MEMMANOFF = 16;
        public const int SAFE_VALUE_SCODE = 32;

        //Dianostics values to be turned on off
        public const int DIAG_VALUE_ON = 1;
        /// <summary>
        /// The diagnostics values are separate bits, so both set together gives 3.
        /// </summary>
        public const int DIAG_VALUE_ON_QRY = 2;

        // values on which the event is to take place
        // don't ... don't change ... Very cautious here
        public const int EVENT_CLEAR = 0x00;
        /// <summary>
        /// The event values are bit flags combined into one int. EVENT_CLEAR is zero, meaning no
        /// bit is set, so it cannot be tested with a bitwise AND.
        /// </summary>
        public const int EVENT_RELOAD = 0x01;
        public const int EVENT_CLEARCHE = 0x02;
        public const int EVENT_CLEARLOG = 0x04;
        /// <summary>
        /// send_change_event toggles this bit in the evalue registry value on every call.
        /// </summary>
        public const int EVENT_UPDATE = 0x100;
        public const int EVENT_SWITCHDEBG = 0x100;

        //The Global Key to be used by managed code
        public const string rootKey = @"SOFTWARE\Melvevio\httpZip";
        /// <summary>
        /// valueKey and profilesKey each sit one level deeper under rootKey. The paths are
        /// relative, so the caller picks the hive, as send_change_event does with
        /// Registry.LocalMachine.
        /// </summary>
        public const string valueKey = @"SOFTWARE\Melvevio\httpZip\Value";
        public const string profilesKey = @"SOFTWARE\Melvevio\httpZip\Value\Profiles";

        //The Global Key to be used by managed code WOW hive
        public const string WOW_rootKey = @"SOFTWARE\Wow6432Node\Melvevio\httpZip";
        /// <summary>
        /// These are the same paths under Wow6432Node, where 64-bit Windows keeps the 32-bit
        /// registry view. No WOW path is defined for profilesKey.
        /// </summary>
        public const string WOW_valueKey = @"SOFTWARE\Wow6432Node\Melvevio\httpZip\Value";

        // The full-sized keys to be operated upon
        public const string versionKey = @"Version";
        public const string progFilesKey = @"ProgFiles";
        public const string emaildata = @"email";
        public const string lickey = @"lic";
        public const string eStateKey = @"estate";
        public const string evalueKey = @"evalue";
        public const string eSiteKey = @"esite";
        /// <summary>
        /// enableKey and val_Disabled resolve to the same value name, Disabled.
        /// </summary>
        public const string enableKey = "Disabled";
        public const string sitename = "SiteName";
        /// <summary>
        /// sitesKey and val_sites resolve to the same value name, Sites.
        /// </summary>
        public const string sitesKey = @"Sites";
        public const string emailstate = "emailstate";
        public const string compsettings = "Compression Settings";
        public const string cachesettings = "Caching Configuration";
        public const string exclsettings = "Compression Exclusions";
        public const string logrepsettings = "Logging and Reporting";

        //Default Compression Settings
        public const string DefMimeTypes = "text,true,0-10-11,css,true,0-1-2-4-9-10-11,html,true,10-11,plain,true,10-11,xml,true,0-1-2-4-9-10-11,javascript,true,4-9|" +  // text/
                                            "application,false,999,msword,true,4-7,postscript,true,4-7,vnd.ms-excel,true,4-7,vnd.ms-powerpoint,true,4-7,vnd.ms-works,true,4-7,x-msaccess,true,4-7,x-javascript,true,4-9,pdf,true,999|" + // application/
                                            "image,false,999,bmp,true,4-9,png,false,12|" + //image
                                            "audio,false,999,wav,true,4-9|" + //audio
                                            "message,false,999,rfc822,true,4-9";    // message
        #endregion
    
        //ExclAdd Global Defs
        public const int HttpExcl = 0x01;
        /// <summary>
        /// HttpExcl and Httpprox are separate bits, so both set together gives 3.
        /// </summary>
        public const int Httpprox = 0x02;

        // httpZipConfig Global Definations
        public const int VALUE_READLOAD = 0x01;
        /// <summary>
        /// The VALUE flags use the same numbers as the matching EVENT flags: read/reload at 1,
        /// clear cache at 2, clear log at 4 and switch debug at 0x100. VALUE_CHNGFLG at 0x10 has no
        /// EVENT counterpart.
        /// </summary>
        public const int VALUE_CLEARCACHE = 0x02;
        public const int VALUE_CLEARLOG = 0x04;
        public const int VALUE_CHNGFLG = 0x10;
        public const int VALUE_SWITCHDEBG = 0x100;

        // Data Entry and RetriEval Registry Location Constants
        public const string val_Report = @"Report";
        public const string val_ReportDetView = @"ReportDetView";
        public const string val_RefreshLog = @"RefreshLog";
        public const string val_IPList = @"IPList";
        public const string val_IPAll = @"IPAll";
        public const string val_diagnostics = @"Diagnostics";
        public const string val_cacheflag = @"CacheFlag";
        
        public const string val_cdbgrpt = @"cdbgrpt";
        public const string val_cdbgmem = @"cdbgmem";
        public const string val_cdbgrptlck = @"cdbgrptlck";
        public const string val_MaxDbgFS = @"MaxDbgFS";
        public const string val_DisNotify = @"disnotify";
        public const string val_Metaexp = @"Metaexp";
        public const string val_Metaexplist = @"Metaexplist";
        public const string val_SafeHeaders = @"SafeHeaders";
        public const string val_StrmBufferSize = @"StrmBuffer";
        public const string val_Cachefiletime = @"StatTime";
        public const string val_Cache = @"Cache";
        public const string val_cachestream = @"CacheStream";
        public const string val_NoLimit = @"NoLimit";
        public const string val_Limit = @"Limit";
        public const string val_CacheExpModTime = @"CacheHeaders";
        public const string val_CacheExclude = @"CacheExclude";
        public const string val_CachePathOverride = @"CachePathOverride";
        public const string val_CachPathState = @"CachePathState";
        public const string val_CachePathList = @"CachePathList";
        public const string val_CacheTypeList = @"CacheExt";
        public const string val_CacheCookie = @"CacheCookie";
        public const string val_CacheQuery = @"DynamicCache";
        public const string val_EtabVal = @"ETabValidation";
        public const string val_CacheDynamicList = @"CacheDynamicList";
        public const string val_DisStaticCache = @"DisStaticCache";
        public const string val_CacheCookieName = @"CacheCookieName";
        public const string val_BrowserExcl = @"BrowseExclusion";
        public const string val_Browsers = @"Browsers";
        public const string val_HTTPExcl = @"HTTPExcl";
        public const string val_RequireHeader = @"RequireHeader";
        public const string val_EncodeType = @"EncodeType";
        public const string val_EnableURL = @"URLBasedExcl";
        public const string val_URLExclList = @"URLExclList";
        public const string val_FileExcl = @"NewExclude";
        public const string val_IPExcl = @"IPExclusion";
        public const string val_MimeTypes = @"MimeTypes";
        
        public const string val_Stream = @"Stream";
        public const string val_CteStream = @"CteStream";
        public const string val_CompressionLvls = @"FileExtensions";

        /// <summary>
        /// Several names here repeat the same strings as later constants: val_SchEnableWhite and
        /// val_EnableWhite, val_CST_DefState and val_DefState, val_CST_Bzip2State and
        /// val_Bzip2State, and val_CST_GzipState and val_GzipState.
        /// </summary>
        public const string val_SchEnableWhite = @"EnableWhite";
        public const string val_CST_Bzip2State = @"Bzip2State";
        public const string val_CST_DefState = @"DefState";
        public const string val_CST_GzipState = @"GzipState";

        public const string val_Disabled = @"Disabled";
        public const string val_DefState = @"DefState";
        public const string val_DefBufMax = @"DefBufMax";
        public const string val_DefBufMin = @"DefBufMin";
        public const string val_DefChkMax = @"DefChkMax";
        public const string val_DefMinRespSize = @"DefMinRespSize";
        public const string val_DefMaxRespSize = @"DefMaxRespSize";
        public const string val_Bzip2State = @"Bzip2State";
        public const string val_Bzip2BufMax = @"Bzip2BufMax";
        public const string val_Bzip2BufMin = @"Bzip2BufMin";
        public const string val_Bzip2ChkMax = @"Bzip2ChkMax";
        public const string val_Bzip2MinRespSize = @"Bzip2MinRespSize";
        public const string val_Bzip2MaxRespSize = @"Bzip2MaxRespSize";
        public const string val_MinSize = @"MinSize";
        public const string val_MaxSize = @"MaxSize";
        public const string val_GzipState = @"GzipState";
        public const string val_GzipBufMax = @"GzipBufMax";
        public const string val_GzipBufMin = @"GzipBufMin";
        public const string val_GzipChkMax = @"GzipChkMax";
        public const string val_GzipMinRespSize = @"GzipMinRespSize";
        public const string val_GzipMaxRespSize = @"GzipMaxRespSize";
        public const string val_EnableWhite = @"EnableWhite";
        public const string val_WsWhite = @"WsWhite";
        public const string val_WsComment = @"WsComment";
        public const string val_WsLower = @"WsLower";
        public const string val_WsCss = @"WsCss";
        public const string val_WsCssCom = @"WsCssCom";
        
        //logrotationchange
        public const string val_maxlogsize = @"MaxLogSize";
        public const string val_ReportMask = @"ReportMask";
        
        public const string val_whitemax = @"WhiteMax";
        public const string val_sites = @"Sites";
        public const string val_bcacheref = @"bcacheref";
        public const string val_RemoveCache = @"RemoveCache";
        public const string val_GzipDefOptn = @"GzipDefOptn";
        
        public const string val_regurl = @"RegUrl";
        public const string val_loading = @"Loading";

        /// <summary>
        /// Records an event for one site and signals it through the EKey subkey. The write order is
        /// estate, then esite, then evalue, so by the time evalue changes the two data values are
        /// already in place.
        /// </summary>
        public void send_change_event(int ieventset, int siteid)
        {
            Object val = null;
            int addnum = 0;
            // The key is opened writable. If the key does not exist, OpenSubKey returns null and
            // the SetValue calls below fail; without write permission, the open itself throws.
            RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value\EKey", true);

            //Set the eState with value
            reg.SetValue(eStateKey, ieventset);
            // siteid is stored unchecked, so any int value is written as given.
            reg.SetValue(eSiteKey, siteid);

            //SetValue
            if ((val = reg.GetValue(evalueKey)) != null)
            {
                // The stored value is parsed from its string form. A non-numeric value throws a
                // FormatException before evalue is rewritten.
                addnum = int.Parse(val.ToString());
                // XOR flips bit 0x100 on every call. For example, 0 becomes 256, 256 becomes 0,
                // and 257 becomes 1, so the lower bits survive and the value differs from the
                // previous one on each call.
                addnum ^= EVENT_UPDATE;
            }
            else
            {
                // When evalue is missing, it starts as 256, the same result as toggling from 0.
                addnum = EVENT_UPDATE;
            }
            // Writing an int stores evalue as a DWORD, even if it was read from a string.
            reg.SetValue(evalueKey, addnum);
            reg.Close();
        }

        /// <summary>
        /// Returns "1" for true and "0" for false, which is the string form of a flag.
        /// </summary>
        public string ConvertBoolToString(bool bval)
        {
            if (bval == true)
                return ("1");

            return ("0");
        }
    }
}

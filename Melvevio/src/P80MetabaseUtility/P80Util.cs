/*
 * Wraps MetaUtl, RegistryUtil and GenFileUtility into installer steps for IIS 6: adding or
 * removing a filter, copying a registry key or a rules.cr file for every web site, and reading or
 * setting the 32-bit app pool and native compression flags. Each P80IIS6configutil holds one
 * MetaUtl, and the per-site steps first call GetWebFolderInfo to fill its webInfo list. Apart from
 * the two filter wrappers, each method catches exceptions and either returns false or does
 * nothing.
 */
using System;

using Melvevio.MetabaseUtl;
using Melvevio.IIS7ConifgUitlRegistry;
using Melvevio.IIS7GeneralUtil;
namespace Melvevio.P80MetabaseUtility
{
    /// <summary>
    /// compKeys and compIDs are combined pairwise by the compression methods, so one key and two
    /// IDs mean two properties under W3SVC/Filters/Compression/Parameters are read or written.
    /// </summary>
    public class GDefines
    {
        public const int BIT_32 = 0x0;
        public const int BIT_64 = 0x1;
        public static string[] compKeys = { "Parameters" };
        public const string compKey = "W3SVC/Filters/Compression";
        public static string[] compIDs = { "HcDoStaticCompression", "HcDoDynamicCompression" };
        public const string AppPoolsKey = "W3SVC/AppPools";
       public const string Enable32BitApp = "Enable32BitAppOnWin64";
    
    }
    public class P80IIS6configutil
    {
        /// <summary>
        /// Shared across calls, so webInfo grows with every GetWebFolderInfo call made through this
        /// instance.
        /// </summary>
        MetaUtl metaUtl = new MetaUtl();

        public bool AddFilterElement(string sFiltername, string sFilterPath, string sDescrip)
        {
            return metaUtl.AddFilter(sFiltername, sFilterPath, sDescrip);
        }
        public bool RemoveFilterElement(string sFiltername, string sFilterPath)
        {
            return metaUtl.RemoveFilter(sFiltername, sFilterPath);
        }
        public bool UpdateRegistrySettings(string sFrom, string sTo)
        {
            RegistryUtil regUtil = new RegistryUtil();
            try
            {
                if (metaUtl.GetWebFolderInfo() == false)
                    return false;
                foreach (WebEntry webEntry in metaUtl.webInfo)
                {
                    // Each site gets its own copy under sTo named by its metabase key: with sTo X
                    // and site 1 the target is X\1. The first failed copy stops the loop and
                    // returns false.
                    string sToValue = sTo + "\\" + webEntry.name;
                    if (regUtil.CpyRegfolderFrmTo(sFrom, sToValue) == false)
                        return false;
                }
            }
            catch (Exception ex)
            {
                string sVal = ex.Message;
                return false;
            }
            return true;
        }

        public bool DistributeFilesToWebRoots(string sCpyFrom)
        {
            GenFileUtility genFileUtil = new GenFileUtility();
            try
            {
                if (metaUtl.GetWebFolderInfo() == false)
                    return false;
                foreach (WebEntry webEntry in metaUtl.webInfo)
                {
                    // The file goes to rules.cr inside each site's Root path as read from the
                    // metabase.
                    string sToValue = webEntry.path + "\\" + "rules.cr";
                    genFileUtil.CopyFile(sCpyFrom, sToValue);
                }
            }
            catch (Exception ex)
            {
                string sVal = ex.Message;
                return false;
            }
            return true;
        }

        public bool CheckFor32BitAppOn()
        {
            try
            {
                if (metaUtl.DirectoryExists(GDefines.AppPoolsKey))
                {

                    object eOK32 = metaUtl.GetPropertyValue(GDefines.AppPoolsKey, GDefines.Enable32BitApp);
                    // The cast expects a boolean value; any other type throws and, like every
                    // other error here, yields false.
                    if (eOK32 != null && (bool)eOK32)
                        return true;
                }
            }
            catch (Exception ex)
            {
                string sVal = ex.Message;
            }
                return false;
        }
        public bool CheckForNativeCompression()
        { 
            try
            {
                // Returns true as soon as any listed flag is true, so either static or dynamic
                // compression being on is enough.
                for (int i = 0; i < GDefines.compKeys.Length; i++)
                {
                    for (int j = 0; j < GDefines.compIDs.Length; j++)
                    {
                        if (metaUtl.DirectoryExists(GDefines.compKey + "/" + GDefines.compKeys[i]))
                        {

                            object eComp = metaUtl.GetPropertyValue(GDefines.compKey + "/" + GDefines.compKeys[i], GDefines.compIDs[j]);
                            if (eComp != null && (bool)eComp)
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sVal = ex.Message;
            }
            return false;
        }
        public void SetNativeCompression(bool Cstate)
        {
            try
            {
                for (int i = 0; i < GDefines.compKeys.Length; i++)
                {
                    for (int j = 0; j < GDefines.compIDs.Length; j++)
                    {
                        if (metaUtl.DirectoryExists(GDefines.compKey + "/" + GDefines.compKeys[i]))
                        {
                            // Writes Cstate to both the static and dynamic flags, committing each
                            // one; errors are swallowed, so a partial update gives no signal to
                            // the caller.
                            metaUtl.SetPropertyValue(GDefines.compKey + "/" + GDefines.compKeys[i], GDefines.compIDs[j], Cstate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sVal = ex.Message;
            }

        }

    }
}

/*
 * Holds compression constants and a class that drives the IIS 6 metabase through one shared
 * MetaUtl instance. That class registers and removes ISAPI filters, copies registry settings and a
 * rules.cr file once per website, and reads or writes the compression flags. Both per-site methods
 * call GetWebFolderInfo first and return false if it fails. Only after that do they walk
 * metaUtl.webInfo, so that call must come before the list is used.
 */
using Melvevio.MetabaseUtl;
using Microsoft.Win32;
using Melvevio.IIS7ConifgUitlRegistry;
using Melvevio.IIS7GeneralUtil;
using System.Security;
using System.Security.Permissions;

namespace Melvevio.P80MetabaseUtility
{
  public class GDefines
  {
    //compression constants
    public const int BIT_32 = 0;
    /// <summary>
    /// AddFilterElement in p80IIS7configutil compares only against BIT_32. This constant is never
    /// tested directly.
    /// </summary>
    public const int BIT_64 = 1;

    public const string compKey = "W3SVC/Filters/Compression";
    /// <summary>
    /// Each compIDs entry is read or written under each compKeys path. The path is compKey + "/" +
    /// compKeys[i], for example W3SVC/Filters/Compression/gzip, giving six path and property pairs
    /// in all.
    /// </summary>
    public static string[] compIDs = { "HcDoStaticCompression", "HcDoDynamicCompression", "HcDoOnDemandCompression" };
    public static string[] compKeys = { "deflate", "gzip" };
  }
    public class P80IIS6configutil
    {
      private MetaUtl metaUtl = new MetaUtl();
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
        if (metaUtl.GetWebFolderInfo() == false)
        {
          return false;
        }
        string USTo;         
        // Each site gets its own copy of sFrom under sTo\<site name>. The first failed copy
        // returns false.
        foreach (WebEntry v1 in metaUtl.webInfo)
        {          
          USTo = sTo + "\\" + v1.name;
          if (regUtil.CpyRegfolderFrmTo(sFrom, USTo) == false)
          {
            return false;
          }
        }
        return true;

      }
      public bool DistributeFilesToWebRoots(string sCpyFrom)
      {
        GenFileUtility fileutil = new GenFileUtility();
        if (metaUtl.GetWebFolderInfo() == false)
        {
          return false;
        }
        string sCpyTo;
        foreach (WebEntry v1 in metaUtl.webInfo)
        {
          // Every site gets the same file name in its root folder. CopyFile's outcome is not
          // checked, so the method returns true whenever GetWebFolderInfo succeeds.
          sCpyTo = v1.path + "\\rules.cr";
          fileutil.CopyFile(sCpyFrom, sCpyTo);
        }
        return true;
      }
      public bool CheckForNativeCompression()
      {
        object bstate;
        for (int i = 0; i < GDefines.compKeys.Length; i++)
        {
          for (int j = 0; j < GDefines.compIDs.Length; j++)
          {
            // Paths that don't exist are skipped, and a null property counts as off. Deflate is
            // checked before gzip, and the first true among the six pairs returns true.
            if (metaUtl.DirectoryExists(GDefines.compKey + "/" + GDefines.compKeys[i]))
            {
              bstate = metaUtl.GetPropertyValue(GDefines.compKey + "/" + GDefines.compKeys[i], GDefines.compIDs[j]);
              if (bstate != null)
              {
                if ((bool)bstate == true)
                {
                  return true;
                }
              }
            }
          }
        }
        return false;
      }
      public void SetNativeCompression(bool Cstate)
      {
        object bstate;
        for (int i = 0; i < GDefines.compKeys.Length; i++)
        {
          for (int j = 0; j < GDefines.compIDs.Length; j++)
          {
            if (metaUtl.DirectoryExists(GDefines.compKey + "/" + GDefines.compKeys[i]))
            {
              // Every existing compression path gets all three properties set to the same value.
              // Paths that don't exist are left untouched.
              bstate = Cstate;
              metaUtl.SetPropertyValue(GDefines.compKey + "/" + GDefines.compKeys[i], GDefines.compIDs[j], bstate);
            }
          }
        }
      }
		}
}

/*
 * Configures IIS 7 through Microsoft.Web.Administration. It checks prerequisites, adds and removes
 * ISAPI filters, CGI restriction entries and IIS Manager module providers, switches URL
 * compression, stops and starts W3SVC, and copies per-site registry settings and a rules.cr file.
 * The configuration methods each open their own ServerManager, read one section, edit its
 * collection and call CommitChanges before the manager is disposed. The add methods return true
 * without writing when a matching entry already exists, so they can be run more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.Web.Administration;
using Melvevio.IIS7ConifgUitlRegistry;
using System.ServiceProcess;
using Melvevio.IIS7GeneralUtil;

namespace Melvevio.P80MetabaseUtility
{
  public class p80IIS7configutil
  {
    /// <summary>
    /// Holds the message of the last exception caught by most of the configuration methods. It is
    /// never cleared on success, so it only means something after a false return.
    /// </summary>
    public string sError;

  public void DebugWrite(string sText)
  {
    // Appends to a fixed log file. Each entry is a line break, then [text], then CRLF.
    StreamWriter sw = new StreamWriter("c:\\mydir\\myfile.txt", true );
    sw.Write(@"
[" + sText + "]\r\n");
    sw.Close();

  }

  public void DisplaySections()
  {
    using (ServerManager manager = new ServerManager())
    {
      Configuration config = manager.GetApplicationHostConfiguration();
      ConfigurationSection configPathsSection = config.GetSection("configPaths");
      ConfigurationElementCollection configPathsCollection = configPathsSection.GetCollection();
      // For each config path it writes the path, its locationPath when one is set, and the names
      // of the child elements listed under it.
      foreach (ConfigurationElement configPathElement in configPathsCollection)
      {
        String sSectionpath = (string)configPathElement["path"];
        String sLocationpath = (string)configPathElement["locationPath"];
        DebugWrite("Config Path:" + sSectionpath);
        if (string.IsNullOrEmpty(sLocationpath)==false)
        {
          DebugWrite("  <locationPath path=" + sLocationpath + "'>");
        }
        ConfigurationElementCollection locationCollection = configPathElement.GetCollection();
        foreach (ConfigurationElement locationElement in locationCollection)
        {
          DebugWrite("    " + locationElement["name"]);
        }
      }
    }
  }

  public bool IsServiceInstalled(string serviceName)
  {
    // get list of Windows services
    ServiceController[] services = ServiceController.GetServices();

    // try to find service name
    foreach (ServiceController service in services)
    {
      // Service names are compared exactly and case-sensitively.
      if (service.ServiceName == serviceName)
        return true;
    }
    return false;
  }
  public bool IsAppHostConfigInstalled(String configpath, String configtype)
  {
    try 
    {
      using ServerManager manager = new ServerManager();
      Configuration config = manager.GetApplicationHostConfiguration();
      ConfigurationSection reqSection = config.GetSection(configpath);
      ConfigurationElementCollection reqCollection = reqSection.GetCollection();
      // Any exception while reading the section gives false with sError set, the same result as
      // not finding the name.
      foreach (ConfigurationElement reqElement in reqCollection)
      {
        String sectionname = (String)reqElement.GetAttributeValue("name");
        // Names are compared case-insensitively, and the first match returns true.
        if (String.Equals(sectionname, configtype, StringComparison.OrdinalIgnoreCase) == true)
        {
          return true;
        }
      }
     }
     catch (Exception e)
     {
      sError = e.Message;
      return false;
     }
     return false;
  }
  /// <summary>
  /// The service check runs first, so -1 is returned when both prerequisites fail. -2 means
  /// IsapiFilterModule is absent from globalModules, and 1 means both are present.
  /// </summary>
  public int CheckforPreReq()
  {
    if (IsServiceInstalled("IISADMIN") == false)
    {
      return -1;

    }
    if (IsAppHostConfigInstalled("system.webServer/globalModules","IsapiFilterModule")==false)
    {
      return -2;
    }
    return 1;

  }

  public bool UpdateRegistrySettings(string sFrom, string sTo)
  {
    RegistryUtil regUtil = new RegistryUtil();
    try
    {
      using ServerManager manager = new ServerManager();
      // http://learn.iis.net/page.aspx/667/how-to-view-confirm-and-change-any-configuration-setting-from-an-aspnet-webpage/
      Configuration configtest = manager.GetApplicationHostConfiguration();
      ConfigurationSection sectiontest = configtest.GetSection("system.applicationHost/sites");

      ConfigurationElementCollection collection = sectiontest.GetCollection();
      string USTo;
      foreach (ConfigurationElement element in collection)
      {
        // Registry copies are named by numeric site id rather than by site name. For example, site
        // id 2 gets sTo + "\2".
        USTo = sTo + "\\" + element.GetAttributeValue("id").ToString();
        if (regUtil.CpyRegfolderFrmTo(sFrom, USTo) == false)
        {
          return false;
        }
      }
    }
    catch (Exception)
    {
      // The exception is swallowed without setting sError. When the loop stops early, sites copied
      // before the failure keep their copies.
      return false;
    }
    return true;
  }

  public bool DistributeFilesToWebRoots(string sCpyFrom)
  {
    GenFileUtility fileutil = new GenFileUtility();

    try
    {
      using ServerManager manager = new ServerManager();
      // http://learn.iis.net/page.aspx/667/how-to-view-confirm-and-change-any-configuration-setting-from-an-aspnet-webpage/
      Configuration configtest = manager.GetApplicationHostConfiguration();
      ConfigurationSection sectiontest = configtest.GetSection("system.applicationHost/sites");

      ConfigurationElementCollection collection1 = sectiontest.GetCollection();
      foreach (ConfigurationElement element in collection1)
      {
        ConfigurationElementCollection collection = element.GetCollection();
        foreach (ConfigurationElement element1 in collection)
        {

          // Walks site, then application, then virtualDirectory, matching tag names
          // case-insensitively. Every virtual directory of every application gets its own copy.
          if (string.Compare(element1.ElementTagName, "application",true) == 0)
          {
            ConfigurationElementCollection collection2 = element1.GetCollection();
            foreach (ConfigurationElement element2 in collection2)
            {
              if (string.Compare(element2.ElementTagName, "virtualDirectory", true) == 0)
              {
                // physicalPath may hold environment variables, which are expanded before the file
                // name is appended. For example, %SystemDrive%\inetpub\wwwroot becomes
                // C:\inetpub\wwwroot\rules.cr when the system drive is C:.
                string sCpyTo = Environment.ExpandEnvironmentVariables(element2.Attributes["physicalPath"].Value.ToString()) + "\\rules.cr";
                fileutil.CopyFile(sCpyFrom, sCpyTo);
              }
            }
          }
        }
      }
    }
    catch (Exception)
    {
      return false;
    }
    return true;
  }

  //RemoveIISManModule
  public bool RemoveIISManModule(String sname)
  {
    try
    {
      using ServerManager serverManager = new ServerManager();
      // IIS Manager module providers are read from administration.config rather than
      // applicationHost.config.
      Configuration config = serverManager.GetAdministrationConfiguration();
      ConfigurationSection section = config.GetSection("moduleProviders");
      ConfigurationElementCollection collection = section.GetCollection();

      foreach (ConfigurationElement mod in collection)
      {
        String sectionname = (String)mod.GetAttributeValue("name");
        if (String.Equals(sectionname, sname, StringComparison.OrdinalIgnoreCase) == true)
        {
          // Breaking right after Remove keeps the foreach from moving on over a collection that
          // has just changed, and only the first match is removed. CommitChanges still runs when
          // nothing matched, so the method returns true.
          collection.Remove(mod);
          break;
        }
      }
      serverManager.CommitChanges();
    }
    catch (Exception e)
    {
      sError = e.Message;
      return false;
    }
    return true;
  }

  public bool AddIISManModule(String sname, String sassemblyinfo)
  {
    try
    {
      using ServerManager serverManager = new ServerManager();
      Configuration config = serverManager.GetAdministrationConfiguration();

      string v1;
      ConfigurationSection moduleSection = config.GetSection("moduleProviders");
      // Names are matched exactly with ==, while RemoveIISManModule ignores case.
      for (int i = 0; i < moduleSection.GetCollection().Count;	i++)
      {
        v1 = (string)moduleSection.GetCollection()[i].GetAttribute("name").Value;
        if (v1 == sname)
        {
					// An existing name means nothing is added and nothing is committed.
					return true;
				}
      }

      ConfigurationElementCollection moduleCollection = moduleSection.GetCollection();
      ConfigurationElement addElement = moduleCollection.CreateElement("add");
      addElement["name"] =sname;
      addElement["type"] = sassemblyinfo;
      moduleCollection.Add(addElement);
      serverManager.CommitChanges();
      return true;
    }
    catch (Exception e)
    {
      sError = e.Message;
      return false;
    }
  }
  //RemovePort80CGIRestriction
  public bool RemoveCGIRestriction(String sFilterPath)
  {
    try
    {
      using ServerManager serverManager = new ServerManager();
      Configuration config = serverManager.GetApplicationHostConfiguration();
      ConfigurationSection section = config.GetSection("system.webServer/security/isapiCgiRestriction");
      ConfigurationElementCollection collection = section.GetCollection();

      foreach (ConfigurationElement mod in collection)
      {
        String sectionname = (String)mod.GetAttributeValue("path");
        // Entries are matched on path, ignoring case, and only the first match is removed. A path
        // that isn't listed still commits and returns true.
        if (String.Equals(sectionname, sFilterPath, StringComparison.OrdinalIgnoreCase) == true)
        {
          collection.Remove(mod);
          break;
        }
      }
      serverManager.CommitChanges();
    }
    catch (Exception e)
    {
      sError = e.Message;
      return false;
    }
    return true;
  }

  //AddPort80CGIRestriction
  public bool AddCGIRestriction(String sFilterPath, String sDescription)
  {
    try
    {
      using ServerManager serverManager = new ServerManager();
      Configuration config = serverManager.GetApplicationHostConfiguration();

      string v1;
      ConfigurationSection cgiSection = config.GetSection("system.webServer/security/isapiCgiRestriction");
      for (int i = 0; i < cgiSection.GetCollection().Count;	i++)
      {
        // Paths are matched exactly with ==, while RemoveCGIRestriction ignores case.
        v1 = (string)cgiSection.GetCollection()[i].GetAttribute("path").Value;
        if (v1 == sFilterPath)
        {
          return true;
        }
      }

      ConfigurationElementCollection filtersCollection = cgiSection.GetCollection();
      ConfigurationElement addElement = filtersCollection.CreateElement("add");
      addElement["path"] = sFilterPath;
      addElement["description"] = sDescription;
      // The entry is written with allowed set, so the listed path is permitted to run.
      addElement["allowed"] = "true";
      filtersCollection.Add(addElement);
      serverManager.CommitChanges();
      return true;
    }
    catch (Exception e)
    {
      sError = e.Message;
      return false;
    }
  }


  public bool AddFilterElement(string sFiltername, string sFilterPath, int iBitness)
  {
    try
    {
      using ServerManager serverManager = new ServerManager();

      Configuration config = serverManager.GetApplicationHostConfiguration();

      string v1;
      ConfigurationSection isapiFiltersSection = config.GetSection("system.webServer/isapiFilters");
      for (int i = 0; i <isapiFiltersSection.GetCollection().Count;	i++)
      {
        v1 = (string)isapiFiltersSection.GetCollection()[i].GetAttribute("name").Value;
          // Names are matched exactly, while RemoveFilterElement ignores case. A match returns
          // true without committing.
          if (v1== sFiltername)
          {
  					return true;
  				}
      }

      ConfigurationElementCollection filtersCollection = isapiFiltersSection.GetCollection();

      ConfigurationElement addElement = filtersCollection.CreateElement("filter");
      addElement["name"] = sFiltername;
      addElement["path"] = sFilterPath;
      // An iBitness of 0 (BIT_32) gives bitness32. An iBitness of 1, or any other number, gives
      // bitness64.
      addElement["preCondition"] = iBitness==GDefines.BIT_32?"bitness32":"bitness64";
      filtersCollection.Add(addElement);
      serverManager.CommitChanges();
    }
    catch (Exception e)
    {
      sError = e.Message;
      return false;
    }
    return true;
  }

  public bool RemoveFilterElement(string sFiltername)
  {
    try
    {
      using ServerManager serverManager = new ServerManager();
      Configuration config = serverManager.GetApplicationHostConfiguration();
      ConfigurationSection isapiFiltersSection = config.GetSection("system.webServer/isapiFilters");
      ConfigurationElementCollection filtersCollection = isapiFiltersSection.GetCollection();

      foreach (ConfigurationElement filterElement in filtersCollection)
      {
        String filterName = (String)filterElement.GetAttributeValue("name");

        // Only the first case-insensitive match is removed. CommitChanges runs even when nothing
        // matched, so a missing filter still returns true.
        if (String.Equals(filterName, sFiltername, StringComparison.OrdinalIgnoreCase) == true)
        {
          filtersCollection.Remove(filterElement);
          break;
        }
      }
      serverManager.CommitChanges();
    }
    catch (Exception e)
    {
      sError = e.Message;
      return false;
    }
    return true;
  }
  public bool CheckForNativeCompression()
  {
    try
    {
      using ServerManager serverManager = new ServerManager();

      Configuration config = serverManager.GetApplicationHostConfiguration();
      ConfigurationSection urlCompression = config.GetSection("system.webServer/urlCompression");
      // Returns true as soon as either flag is found set; false when both are off or missing.
      for (int i = 0; i < urlCompression.Attributes.Count; i++)
      {
        // Attributes are found by scanning their names rather than by direct lookup. Any other
        // attributes in the section are ignored.
        if (String.Equals(urlCompression.Attributes[i].Name, "doStaticCompression", StringComparison.OrdinalIgnoreCase) == true && (bool)urlCompression.Attributes[i].Value == true)
        {
          return true;
        }
        else if (String.Equals(urlCompression.Attributes[i].Name, "doDynamicCompression", StringComparison.OrdinalIgnoreCase) == true && (bool)urlCompression.Attributes[i].Value == true)
        {
          return true;
        }
      }
    }
    catch (Exception e)
    {
      // An exception gives false, the same value as both flags being off. sError is the only way
      // to tell the two apart.
      sError = e.Message;
      return false;
    }
    return false;
  }

  public void SetNativeCompression(String[] ArySstate)
  {
    // Needs at least two entries: ArySstate[0] sets static and ArySstate[1] dynamic compression;
    // only the exact lowercase "true" enables them.
    if (ArySstate.Length < 2)
    {
      return;
    }
    try
    {
      using ServerManager serverManager = new ServerManager();

      Configuration config = serverManager.GetApplicationHostConfiguration();
      ConfigurationSection urlCompression = config.GetSection("system.webServer/urlCompression");
      for (int i = 0; i < urlCompression.Attributes.Count; i++)
      {
        if (String.Equals(urlCompression.Attributes[i].Name, "doDynamicCompression", StringComparison.OrdinalIgnoreCase) == true)
        {
          // For example, {"false","true"} turns static off and dynamic on, while "True" or "TRUE"
          // counts as off.
          urlCompression.Attributes[i].Value = (ArySstate[1] == "true") ? true : false;
        }
        if (String.Equals(urlCompression.Attributes[i].Name, "doStaticCompression", StringComparison.OrdinalIgnoreCase) == true)
        {
          urlCompression.Attributes[i].Value = (ArySstate[0] == "true") ? true : false;
        }
      }
      serverManager.CommitChanges();
    }
    catch (Exception e)
    {
      // The method returns void, so sError is the only sign of failure. It keeps its old value
      // when the method returns early on a short array.
      sError = e.Message;
    }
  }
 
  public void StopIIS()
  {
    ServiceController sc = new ServiceController("W3SVC");


    if (sc != null)
    {

      do
      {
        // Refresh rereads the status on each pass. This way Stop is only issued once the service
        // has left every pending state.
        sc.Refresh();
      } while (sc.Status == ServiceControllerStatus.ContinuePending ||
                sc.Status == ServiceControllerStatus.PausePending ||
                sc.Status == ServiceControllerStatus.StartPending ||
                sc.Status == ServiceControllerStatus.StopPending);

      // Only a Running or Paused service is stopped, and the call blocks until it reports Stopped.
      // A service that is already Stopped is left alone.
      if (ServiceControllerStatus.Running == sc.Status || ServiceControllerStatus.Paused == sc.Status)
      {
        sc.Stop();
        sc.WaitForStatus(ServiceControllerStatus.Stopped);
      }
      sc.Close();
    }
  }
  public void StartIIS()
  {
    ServiceController sc = new ServiceController("W3SVC");

    if (sc != null)
    {

      do
      {
        sc.Refresh();
      } while (sc.Status == ServiceControllerStatus.ContinuePending ||
                sc.Status == ServiceControllerStatus.PausePending ||
                sc.Status == ServiceControllerStatus.StartPending ||
                sc.Status == ServiceControllerStatus.StopPending);

      // A Stopped service is started and a Paused one is continued, each time blocking until it is
      // Running. A service that is already Running is left as it is.
      if (ServiceControllerStatus.Stopped == sc.Status)
      {
        sc.Start();
        sc.WaitForStatus(ServiceControllerStatus.Running);
      }
      else if (ServiceControllerStatus.Paused == sc.Status)
      {
        sc.Continue();
        sc.WaitForStatus(ServiceControllerStatus.Running);
      }
      sc.Close();
    }
  }	

  }
}

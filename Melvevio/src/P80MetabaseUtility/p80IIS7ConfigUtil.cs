/*
 * Reads and edits IIS 7 configuration through Microsoft.Web.Administration for an installer: it
 * checks prerequisites, adds or removes global modules, ISAPI filters, ISAPI/CGI restrictions and
 * IIS Manager module providers, switches compression and error mode, copies a file or registry
 * folder per site, and stops or starts the W3SVC service. Each method that changes configuration
 * opens its own ServerManager, edits a collection in memory and ends with CommitChanges, so
 * nothing is written unless the method reaches that call. Most methods catch exceptions, log them
 * as warnings through the shared eLog field and report false. GetWebFolderInfo fills the public
 * webInfo list, which callers read after it returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;


using System.Collections;
using Melvevio.MetabaseUtl;
using Melvevio.IIS7GeneralUtil;
using Melvevio.IIS7ConifgUitlRegistry;


using Microsoft.Web.Administration;

using System.ServiceProcess;

namespace Melvevio.P80MetabaseUtility
{
    public class p80IIS7configutil
    {

        public string sError;
        /// <summary>
        /// Shared by every catch block below; its Source is assigned in the constructor before any
        /// method can write to it.
        /// </summary>
        public EventLog eLog;

        /// <summary>
        /// Filled only by GetWebFolderInfo with one WebEntry per site; nothing here clears it, so a
        /// second call appends a second entry for each site.
        /// </summary>
        public ArrayList webInfo = new ArrayList();


        /// <summary>
        /// The source is assigned whether or not it is registered yet, since every write needs it.
        /// </summary>
        public p80IIS7configutil()
        {
            // first initialize event log

            string sSource = "P80InstallUtil";


            eLog = new EventLog();

            eLog.Source = sSource;

        }


        /// <summary>
        /// Opens the file in append mode on every call and writes the text in brackets between CRLF
        /// pairs, so "abc" becomes "\r\n[abc]\r\n"; the folder must already exist, and no exception
        /// is caught here.
        /// </summary>
        public void DebugWrite(string sText)
        {
            // for debugging
            System.IO.StreamWriter myFile = new System.IO.StreamWriter("c:\\mydir\\myfile.txt", true);
            myFile.Write("\r\n" + "[" + sText + "]" + "\r\n");
            myFile.Close();
        }


        /// <summary>
        /// Writes every configuration path, its location path if any, and its child names through
        /// DebugWrite.
        /// </summary>
        public void DisplaySections()
        {
            // There is no catch in this method, so a failure to open or read the configuration
            // reaches the caller.
            using (ServerManager mgr = new ServerManager())
            {
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                // Each entry of this section carries a path, an optional locationPath and its own
                // collection of named child elements, which the two loops below print.
                ConfigurationSection configPathsSection = cfg.GetSection("configPaths");

                foreach (ConfigurationElement element in configPathsSection.GetCollection())
                {
                    string path = (string)element["path"];
                    string locationPath = (string)element["locationPath"];

                    DebugWrite("Config Path:" + path);

                    if (!String.IsNullOrEmpty(locationPath))
                    {
                        DebugWrite("  <locationPath path=" +   locationPath +   "'>");
                    }

                    foreach (ConfigurationElement child in element.GetCollection())
                    {
                        DebugWrite("    " + child["name"]);
                    }
                }
            }


        }

        /// <summary>
        /// Compares ServiceName with plain string equality, which is ordinal and case-sensitive,
        /// and returns on the first match; an empty service list gives false.
        /// </summary>
        public bool IsServiceInstalled(string serviceName)
        {
            // get list of Windows services
            ServiceController[] services = ServiceController.GetServices();

            // try to find service name
            foreach (ServiceController service in services)
            {
                if (service.ServiceName == serviceName)
                {

                    return true;
                }

            }

            return false;
        }



        /// <summary>
        /// configpath must name an applicationHost section that has a default collection;
        /// configtype is matched case-insensitively against each element's name attribute. A
        /// missing match and a failure to read the section both give false, so callers cannot tell
        /// them apart except through the warning written to the event log.
        /// </summary>
        public bool IsAppHostConfigInstalled(string configpath, string configtype)
        {


            try
            {

                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection AppHostSection = cfg.GetSection(configpath);



                ConfigurationElementCollection globalModulesCollection = AppHostSection.GetCollection();

                foreach (ConfigurationElement element in globalModulesCollection)
                {
                    // An element without a name attribute casts to null, and String.Equals with
                    // null is false, so such an element is skipped rather than throwing.
                    if (String.Equals((string)element.GetAttributeValue("name"), configtype, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }

            }
            catch (Exception exc)
            {

                eLog.WriteEntry(exc.Message , EventLogEntryType.Warning);
                return false;
            }

            return false;
        }




        /// <summary>
        /// Returns -1 when the IISADMIN service is absent, -2 when the IsapiFilterModule global
        /// module is missing or the section cannot be read, and 1 when both checks pass; the first
        /// failing check decides the code.
        /// </summary>
        public int CheckforPreReq()
        {

            // check IIS Admin Service
            if (IsServiceInstalled("IISADMIN") == false)
                return -1;




            if (IsAppHostConfigInstalled("system.webServer/globalModules", "IsapiFilterModule" )==false)
                return -2;

            
            return 1;

        }




        /// <summary>
        /// Copies the sFrom registry folder once per configured site. Any exception or failed copy
        /// stops the loop and returns false, so sites after the failing one are not updated.
        /// </summary>
        public bool UpdateRegistrySettings(string sFrom, string sTo)
        {


            // The registry copy itself happens in RegistryUtil; this method only decides the
            // destination key for each site.
            RegistryUtil RU = new RegistryUtil();

            // go through each Web Site and cpy the bound registry settings to the specified path!
            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection SectionApp = cfg.GetSection("system.applicationHost/sites");

                ConfigurationElementCollection sitesCollection = SectionApp.GetCollection();

                // each element contains
                //      app name => Default, cname, id=> number, states => section with property and value

                foreach (ConfigurationElement element in sitesCollection)
                {
                    // The destination is sTo plus the site's numeric id, so sTo "A\\B" and a site
                    // with id 2 give "A\\B\\2".
                    string cmpVal = sTo + "\\" + element.GetAttributeValue("id").ToString();
                    if (RU.CpyRegfolderFrmTo(sFrom, cmpVal) == false)
                        return false;
                }

            }
            catch (Exception exc)
            {

                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Walks sites, then their application elements, then each application's virtual
        /// directories, and copies sCpyFrom to a file named rules.cr in every virtual directory's
        /// physical folder. An exception stops the walk and returns false, leaving the folders
        /// already reached with the copied file.
        /// </summary>
        public bool DistributeFilesToWebRoots(string sCpyFrom)
        {


            GenFileUtility GFU = new GenFileUtility();

         

            // go through each Web Site and copy the rules file into each virtual directory
            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection SectionApp = cfg.GetSection("system.applicationHost/sites");

                ConfigurationElementCollection sitesCollection = SectionApp.GetCollection();


                // each web site element contains
                foreach (ConfigurationElement element in sitesCollection)
                {
                    // cycle thru each getting application
                    ConfigurationElementCollection AppCollection = element.GetCollection();

                    foreach (ConfigurationElement element2 in AppCollection)
                    {
                        // A site's default collection holds its application elements; the tag test
                        // ignores anything else, compared case-insensitively.
                        if (String.Compare(element2.ElementTagName, "application",true)==0)
                        {
                            // geet vDir collection
                            ConfigurationElementCollection VDirCollection = element2.GetCollection();

                            foreach (ConfigurationElement element3 in VDirCollection)
                            {

                                if (String.Compare(element3.ElementTagName, "virtualDirectory",true)==0)
                                {


                                    // physicalPath may contain environment variables, so
                                    // "%SystemDrive%\\inetpub\\wwwroot" with SystemDrive set to C:
                                    // becomes "C:\\inetpub\\wwwroot\\rules.cr".
                                    string cmpVal = System.Environment.ExpandEnvironmentVariables( element3.Attributes["physicalPath"].Value.ToString() ) + "\\rules.cr";

                                    GFU.CopyFile(sCpyFrom, cmpVal);
                                }


                            }
                        }
                    }
                }

            }
            catch (Exception exc)
            {

                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);
                return false;
            }

            return true;
        }




        /// <summary>
        /// Builds one WebEntry per site holding the site id in name, the site name in comment,
        /// parsed bindings, and a path and physical folder. With bUseXml true the physical folder
        /// comes from the XML reader; otherwise it comes from the first virtual directory whose
        /// path equals its application's path. Returns false on any exception, but entries added
        /// before the failure stay in webInfo.
        /// </summary>
        public bool GetWebFolderInfo( bool bUseXml)
        {

            P80IISXmlConfigutil myP80IISXmlConfig = new P80IISXmlConfigutil();

            if (bUseXml == true)
            {

                // The windir environment variable gives the Windows folder, so the result is the
                // applicationHost.config under System32\\inetsrv\\config.
                string path = Environment.GetEnvironmentVariable("windir");
                path = path + "\\System32\\inetsrv\\config\\applicationHost.config";

                // The XML reader is opened only in this mode, and it is used only in the matching
                // bUseXml branch further down.
                myP80IISXmlConfig.OpenConfiguration(path);

            }


            // go through each Web Site and collect its id, name, bindings and physical path
            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection SectionApp = cfg.GetSection("system.applicationHost/sites");

                ConfigurationElementCollection sitesCollection = SectionApp.GetCollection();


                // each web site element contains
                foreach (ConfigurationElement element in sitesCollection)
                {
                    // create the WebEntry Object
                    WebEntry tmpObj = new WebEntry();

                    // GetAttributeValue returns an object, so a missing id or name attribute makes
                    // ToString throw, which ends the whole method in the catch block.
                    tmpObj.name = element.GetAttributeValue("id").ToString();
                    tmpObj.comment = element.GetAttributeValue("name").ToString();

                    // get Bindings

                    ConfigurationChildElementCollection configChildColl = element.ChildElements;

                    // Only the child element tagged bindings is read; other child elements of the
                    // site, such as limits or logging, fall through the tag test.
                    foreach ( ConfigurationElement element2 in configChildColl   )
                    {
                        // cycle thru each getting Bindings
                        if (String.Compare(element2.ElementTagName, "bindings",true)==0)
                        {
                            ConfigurationElementCollection BindingCollection = element2.GetCollection();

                            foreach (ConfigurationElement element3 in BindingCollection)
                            {

                                if (String.Compare(element3.ElementTagName, "binding",true)==0)
                                {
                                    string  cmpVal = element3.Attributes["bindingInformation"].Value.ToString();

                                    char[] findStrings = new char[] { ':' };

                                    string[] vals = cmpVal.Split(findStrings);

                                    // Any other part count is skipped, so a binding whose address
                                    // itself contains colons, as an IPv6 address does, is not
                                    // added.
                                    if ( vals.Length == 3  )
                                        tmpObj.serverBindings.Add(new ServerBinding(vals[0] ,vals[1] ,vals[2])  );
                                }


                            }
                        }
                    }

                    // neeed to fill phys and path

                    if (bUseXml == true)
                    {
                        // The lookup is keyed by the site id held in tmpObj.name, and path and
                        // phys both get the same physicalPath value.
                        tmpObj.path = myP80IISXmlConfig.GetVirtualDirVal("physicalPath", tmpObj.name);
                        tmpObj.phys = tmpObj.path;

                    }
                    else
                    {

                        bool bfound = false;

                        // cycle thru each getting application
                        ConfigurationElementCollection AppCollection = element.GetCollection();

                        // The path attribute of each application is kept even when no virtual
                        // directory matches, so after a site with no match path holds the last
                        // application's path and phys keeps whatever WebEntry starts with.
                        foreach (ConfigurationElement element2 in AppCollection)
                        {


                            // get phys path

                            tmpObj.path = element2.GetAttributeValue("path").ToString();

                            // geet vDir collection
                            ConfigurationElementCollection VDirCollection = element2.GetCollection();

                            foreach (ConfigurationElement element3 in VDirCollection)
                            {

                                // The root virtual directory of an application normally has path
                                // "/", so for the root application "/" the match is its "/"
                                // virtual directory.
                                if (element3.GetAttributeValue("path").ToString() == tmpObj.path)
                                {

                                    tmpObj.phys = element3.GetAttributeValue("physicalPath").ToString();
                                    bfound = true;
                                    break;
                                }

                            }

                            // bfound carries the inner match out of the nested loop so that the
                            // first matching application wins and later applications cannot
                            // overwrite path and phys.
                            if (bfound == true)
                                break;
                        }

                    }

                    // add obj to webinfo list

                    webInfo.Add(tmpObj);
                }

            }
            catch (Exception exc)
            {

                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);
                return false;
            }

            return true;
        }




        /// <summary>
        /// bAddRem true removes the module whose name matches case-insensitively; false adds a new
        /// entry under modname. When no module matches, removal still commits and returns true.
        /// </summary>
        public bool AddRemoveGlobalModule(string modname, bool bAddRem)
        {

            try
            {
                using (ServerManager mgr = new ServerManager())
                {
                    Configuration cfg = mgr.GetApplicationHostConfiguration();
                    ConfigurationSection globalModulesSection = cfg.GetSection("system.webServer/globalModules");



                    ConfigurationElementCollection globalModulesCollection = globalModulesSection.GetCollection();


                    if (bAddRem == true)
                    {

                        // remove Action

                        foreach (ConfigurationElement element in globalModulesCollection)
                        {
                            if (String.Equals(element["name"].ToString() , modname, StringComparison.OrdinalIgnoreCase))
                            {
                                // The loop breaks right after Remove so that enumeration does not
                                // continue over a collection that has just changed.
                                globalModulesCollection.Remove(element);
                                break;
                            }
                        }




                    }
                    else
                    {
                        // add action

                        ConfigurationElement globalModuleElement = globalModulesCollection.CreateElement("add");

                        globalModuleElement["name"] = modname;
                        // Each module added through this method gets this same image path,
                        // whatever modname is.
                        globalModuleElement["image"] = "%windir%\\System32\\inetsrv\\custerr.dll";

                        globalModulesCollection.Add(globalModuleElement);


                    }

                    // commit    
                    mgr.CommitChanges();

                }
            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);
                return false;
            }


            return true;
        }


        /// <summary>
        /// ssite is passed as the location path, so the httpErrors change is written for that site
        /// rather than for the server level. smode must be a value the errorMode attribute accepts,
        /// such as Custom, Detailed or DetailedLocalOnly; otherwise the assignment or commit throws
        /// and the method returns false.
        /// </summary>
        public bool SetErrorValueOnMode(string ssite, bool bRemove, string smode)
        {

            try
            {
                using (ServerManager mgr = new ServerManager())
                {
                    Configuration cfg = mgr.GetApplicationHostConfiguration();
                    ConfigurationSection httpErrorsSection = cfg.GetSection("system.webServer/httpErrors", ssite);



                     httpErrorsSection["errorMode"] = smode;



                    

                    // commit    
                    mgr.CommitChanges();

                }
            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);
                return false;
            }


            return true;
        }



        public bool RemoveIISManModule(string sname)
        {

            try
            {
                using ServerManager mgr = new ServerManager();
                // IIS Manager module providers live in administration.config, not
                // applicationHost.config, which is why this uses GetAdministrationConfiguration.
                Configuration cfg = mgr.GetAdministrationConfiguration();
                ConfigurationSection ModuleProviders = cfg.GetSection("moduleProviders");

                ConfigurationElementCollection MDPCollection = ModuleProviders.GetCollection();


                // remove Action

                foreach (ConfigurationElement element in MDPCollection)
                {


                    // Only the first provider matching sname case-insensitively is removed, and
                    // the loop breaks at once so that the changed collection is not enumerated
                    // further.
                    if (String.Equals((string)element.GetAttributeValue("name"), sname, StringComparison.OrdinalIgnoreCase))
                    {
                        MDPCollection.Remove(element);
                        break;
                    }
                }


                // commit    
                mgr.CommitChanges();

            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }


            return true;
        }


        /// <summary>
        /// Returns true without committing when a provider with that name already exists, matched
        /// case-insensitively, so calling this twice adds the provider only once; sassemblyinfo
        /// goes into the provider's type attribute unchecked.
        /// </summary>
        public bool AddIISManModule(string sname, string sassemblyinfo)
        {

            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetAdministrationConfiguration();
                ConfigurationSection ModuleProviders = cfg.GetSection("moduleProviders");

                ConfigurationElementCollection MDPCollection = ModuleProviders.GetCollection();

                // chk to see if correct does not exsit
                foreach (ConfigurationElement element in MDPCollection)
                {
                    if (String.Equals((string)element.GetAttributeValue("name"), sname, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                
           
                //  add Action

                ConfigurationElement moduleProviderElement = MDPCollection.CreateElement("add");

                moduleProviderElement["name"] = sname;
                moduleProviderElement["type"] = sassemblyinfo;

                MDPCollection.Add(moduleProviderElement);

                // commit    
                mgr.CommitChanges();

            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }


            return true;
        }


        /// <summary>
        /// Removes the first restriction whose path matches sFilterPath case-insensitively; when
        /// nothing matches, the commit still runs and the method returns true.
        /// </summary>
        public bool RemoveCGIRestriction(string sFilterPath)
        {

            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection cgiSection= cfg.GetSection("system.webServer/security/isapiCgiRestriction");



                ConfigurationElementCollection cgiCollection = cgiSection.GetCollection();


                // remove Action

                foreach (ConfigurationElement element in cgiCollection)
                {
                    if (String.Equals((string)element.GetAttributeValue("path"), sFilterPath, StringComparison.OrdinalIgnoreCase))
                    {
                        cgiCollection.Remove(element);
                        break;
                    }
                }





                // commit    
                mgr.CommitChanges();

            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }


            return true;
        }

        /// <summary>
        /// Returns true without committing when the path is already listed, so repeated calls add
        /// only one allowed entry.
        /// </summary>
        public bool AddCGIRestriction(string sFilterPath, string sDescription)
        {

            string sval;

            try
            {

                using ServerManager serverManager = new ServerManager();
                Configuration cfg = serverManager.GetApplicationHostConfiguration();
                ConfigurationSection cgiSection = cfg.GetSection("system.webServer/security/isapiCgiRestriction");

                // GetCollection is called again on each pass; the loop bound and the index both
                // read the same section's collection.
                for (int i = 0; i < cgiSection.GetCollection().Count; i++)
                {
                    sval = (string)cgiSection.GetCollection()[i].GetAttribute("path").Value;

                    // This comparison is exact and case-sensitive, unlike the removal in
                    // RemoveCGIRestriction, so a path that differs only in case is not treated as
                    // present and a second entry is added.
                    if (sval == sFilterPath)  // uniki name
                        return true;

                }


                ConfigurationElementCollection cgiCollection = cgiSection.GetCollection();


                ConfigurationElement addElement = cgiCollection.CreateElement("add");
                addElement["path"] = sFilterPath;
                addElement["description"] = sDescription;
                addElement["allowed"] = "true";


                cgiCollection.Add(addElement);


                serverManager.CommitChanges();

                return true;
            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }


        }



        /// <summary>
        /// Returns true without committing when a filter with the same name exists, matched
        /// case-insensitively; the existing filter's path and preCondition are left as they are.
        /// </summary>
        public bool AddFilterElement(string sFiltername, string sFilterPath, int iBitness)
        {
            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection filtersSection = cfg.GetSection("system.webServer/isapiFilters");

                ConfigurationElementCollection filtersCollection = filtersSection.GetCollection();

                // check to see if that path is for filter already Filter
                foreach (ConfigurationElement element in filtersCollection)
                {
                    if (String.Equals((string)element.GetAttributeValue("name"), sFiltername, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }

                ConfigurationElement filterElement = filtersCollection.CreateElement("filter");

                filterElement["name"] = sFiltername;
                filterElement["path"] = sFilterPath;
                // Only 0 selects bitness32; any other value, such as 1 or -1, selects bitness64.
                filterElement["preCondition"] = (iBitness == 0) ? "bitness32" : "bitness64";
                filterElement["enableCache"] = "true";

                filtersCollection.Add(filterElement);
                mgr.CommitChanges();
            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }


            return true;
        }


        /// <summary>
        /// Removes at most one filter, the first whose name matches case-insensitively; a name that
        /// matches nothing still commits and returns true.
        /// </summary>
        public bool RemoveFilterElement(string sFiltername)
        {
            try
            {
                using ServerManager mgr = new ServerManager();
                Configuration cfg = mgr.GetApplicationHostConfiguration();
                ConfigurationSection filtersSection = cfg.GetSection("system.webServer/isapiFilters");

                ConfigurationElementCollection filtersCollection = filtersSection.GetCollection();


                // check to see if that path is for filter already Filter
                foreach (ConfigurationElement element in filtersCollection)
                {
                    if (String.Equals((string)element.GetAttributeValue("name"), sFiltername, StringComparison.OrdinalIgnoreCase))
                    {

                        filtersCollection.Remove(element);
                        break;
                    }
                }



                mgr.CommitChanges();
            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }


            return true;
        }



        public bool CheckForNativeCompression()
        {
            try
            {

                using ServerManager serverManager = new ServerManager();
                Configuration cfg = serverManager.GetApplicationHostConfiguration();
                ConfigurationSection urlCompression = cfg.GetSection("system.webServer/urlCompression");



                // Returns true when either compression attribute is set, and false when both are
                // off or missing or reading fails.
                for (int i = 0; i < urlCompression.Attributes.Count; i++)
                {

                    // The cast assumes the attribute value is a bool, as the compression flags in
                    // this section are; an attribute of another type would throw and end in the
                    // catch block.
                    if (String.Equals(urlCompression.Attributes[i].Name, "doStaticCompression", StringComparison.OrdinalIgnoreCase) && (bool)urlCompression.Attributes[i].Value)
                        return true;

                    if (String.Equals(urlCompression.Attributes[i].Name, "doDynamicCompression", StringComparison.OrdinalIgnoreCase) && (bool)urlCompression.Attributes[i].Value)
                        return true;
                }


                return false;


            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return false;
            }
        }


        /// <summary>
        /// ArySstate[0] sets static compression and ArySstate[1] dynamic compression; only the
        /// exact lowercase string "true" turns a flag on, so "True" or "1" turns it off. Arrays
        /// with fewer than two entries leave the configuration untouched.
        /// </summary>
        public void SetNativeCompression(string[] ArySstate)
        {
            if (ArySstate.Length < 2)
                return;

            try
            {

                using ServerManager serverManager = new ServerManager();
                Configuration cfg = serverManager.GetApplicationHostConfiguration();
                ConfigurationSection urlCompression = cfg.GetSection("system.webServer/urlCompression");



                for (int i = 0; i < urlCompression.Attributes.Count; i++)
                {

                    if (String.Equals(urlCompression.Attributes[i].Name, "doDynamicCompression", StringComparison.OrdinalIgnoreCase))
                        urlCompression.Attributes[i].Value = (ArySstate[1] == "true") ? true : false ;

                    if (String.Equals(urlCompression.Attributes[i].Name, "doStaticCompression", StringComparison.OrdinalIgnoreCase))
                        urlCompression.Attributes[i].Value = (ArySstate[0] == "true") ? true : false;


                }



                // Both flags are committed together, so either both new values are saved or, if
                // the commit throws, neither is.
                serverManager.CommitChanges();


            }
            catch (Exception exc)
            {
                eLog.WriteEntry(exc.Message, EventLogEntryType.Warning);

                return ;
            }


            return ;
        }


        /// <summary>
        /// Stops the W3SVC service when it is running or paused and leaves it as it is when it is
        /// already stopped; a pending transition is waited out first so that Stop is not issued
        /// mid-change.
        /// </summary>
        public void StopIIS()
        {
            // Find the W3SVC ServiceController.
            ServiceController contr = new ServiceController("W3SVC");

            if (contr != null)
            {
                // Wait for any pending state transition to finish.
                do
                {
                    // Refresh is needed because Status is cached from the last query; the loop
                    // keeps polling until the service leaves every pending state.
                    contr.Refresh();
                } while (contr.Status == ServiceControllerStatus.ContinuePending ||
                      contr.Status == ServiceControllerStatus.PausePending ||
                      contr.Status == ServiceControllerStatus.StartPending ||
                      contr.Status == ServiceControllerStatus.StopPending);

                // Stop (or pause) the service.
                if (contr.Status == ServiceControllerStatus.Paused ||
                      contr.Status == ServiceControllerStatus.Running)
                {
                    contr.Stop();
                    // WaitForStatus is called without a timeout, so this blocks until the service
                    // reports Stopped.
                    contr.WaitForStatus(ServiceControllerStatus.Stopped);
                }

                // Close releases the service handle once the waiting is done.
                contr.Close();
            }

        }


        /// <summary>
        /// Starts W3SVC when it is stopped and continues it when it is paused, each time blocking
        /// until it reports Running; a service that is already running is left alone.
        /// </summary>
        public void StartIIS()
        {

            ServiceController contr = new ServiceController("W3SVC");

            if (contr != null)
            {
                // Wait for any pending state transition to finish.
                do
                {
                    contr.Refresh();
                } while (contr.Status == ServiceControllerStatus.ContinuePending ||
                      contr.Status == ServiceControllerStatus.PausePending ||
                      contr.Status == ServiceControllerStatus.StartPending ||
                      contr.Status == ServiceControllerStatus.StopPending);


                // Start (or un-pause) the service.
                if (contr.Status == ServiceControllerStatus.Stopped)
                {
                   contr.Start();
                   contr.WaitForStatus(ServiceControllerStatus.Running);
                }
                else
                {
                    // Continue resumes a paused service rather than restarting it, which is why
                    // Paused is handled apart from Stopped.
                    if (contr.Status == ServiceControllerStatus.Paused)
                    {
                        contr.Continue();
                        contr.WaitForStatus(ServiceControllerStatus.Running);
                    }
                }

                contr.Close();
            }
           
        }


    }
}

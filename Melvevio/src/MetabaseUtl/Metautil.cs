using System;
using System.Collections.Generic;

using System.DirectoryServices;
using System.IO;
using System.Collections;
using IISOle;
using System.Diagnostics;
using Microsoft.Win32;
// Exception handling is mostly controlled

namespace Melvevio.MetabaseUtl
{
    /// <summary>
    /// Holds one binding that GetWebFolderInfo has split from IP:Port:HostHeader form; all three
    /// parts stay strings, so an unassigned IP or host header arrives as an empty string, not null.
    /// </summary>
    public class ServerBinding
    {
        public ServerBinding(string ip, string port, string hostHeader)
        {
            this.ip = ip;
            this.port = port;
            this.hostHeader = hostHeader;
        }

        private string ip;
        public string IP
        {
            get
            {
                return ip;
            }
        }

        private string port;
        public string Port
        {
            get
            {
                return port;
            }
        }

        private string hostHeader;
        public string HostHeader
        {
            get
            {
                return hostHeader;
            }
        }
    }

    /// <summary>
    /// Describes one web site found by GetWebFolderInfo. name is the metabase key under W3SVC and
    /// comment is the ServerComment. path is the Path of the site's Root node, left null when no
    /// Root exists. serverBindings holds only the bindings that split into exactly three parts.
    /// </summary>
    public class WebEntry
    {
        public string name;
        public string comment;
        public string path;
        public List<ServerBinding> serverBindings = new List<ServerBinding>();
        public string phys;

        /// <summary>
        /// IP, Port and HostHeader report only the first binding; a site with no parsed binding
        /// yields empty strings instead of throwing.
        /// </summary>
        public string IP
        {
            get
            {
                if (serverBindings.Count != 0)
                {
                    return serverBindings[0].IP;
                }
                else
                {
                    return "";
                }
            }
        }

        public string Port
        {
            get
            {
                if (serverBindings.Count != 0)
                {
                    return serverBindings[0].Port;
                }
                else
                {
                    return "";
                }
            }
        }

        public string HostHeader
        {
            get
            {
                if (serverBindings.Count != 0)
                {
                    return serverBindings[0].HostHeader;
                }
                else
                {
                    return "";
                }
            }
        }
    }


    public class MetaUtl
    {
        private const string RootPath = "IIS://localhost/";
        private const string WebServerSitesDir = "IIS://localhost/W3SVC";
        private const string FiltersDir = "IIS://localhost/W3SVC/Filters";
        private const string WebSiteClass = "IIsWebServer";
        private const string WebServerComment = "ServerComment";
        private const string FilterLO = "FilterLoadOrder";
        private const string IISFILTERS = "IIsFilters";
        private const string IISFILTER = "IIsFilter";
        private const string FilterState = "FilterState";
        private const string FilterDesc = "FilterDescription";
        private const string FilterPath = "FilterPath";
        private const string FilterEnableCache = "FilterEnableCache";

        /// <summary>
        /// AddFilter and RemoveFilter write to it on failure; GetWebFolderInfo makes it anew.
        /// </summary>
        public EventLog eLog = new EventLog { Source = "P80InstallUtil" };
        
        /// <summary>
        /// Filled with WebEntry objects by GetWebFolderInfo and never cleared here, so each call
        /// appends to the entries left by earlier calls on the same instance.
        /// </summary>
        public ArrayList webInfo = new ArrayList();

        /// <summary>
        /// Creates the node sFname under W3SVC/Filters with its path, its description and
        /// FilterEnableCache set to 1, then adds a web service extension entry and appends the name
        /// to the load order. Exceptions from creating the node are not caught here, so they reach
        /// the caller. Later steps log a warning tagged 001 to 004 by failure point and return
        /// false, and whatever was already committed stays in place.
        /// </summary>
        public bool AddFilter(string sFname, string sFpath, string sDescrip)
        {
            DirectoryEntry rootDir = new DirectoryEntry(FiltersDir);
            DirectoryEntries dirEntries = rootDir.Children;
            DirectoryEntry newEntry = dirEntries.Add(sFname, IISFILTER);
            newEntry.Properties[FilterPath][0] = sFpath;
            newEntry.Properties[FilterDesc][0] = sDescrip;
            newEntry.Properties[FilterEnableCache][0] = 1;
            newEntry.CommitChanges();
            rootDir.CommitChanges();
            
            try
            {
                #region Add Filter to Web Service Extensions                
                DirectoryEntry webSvcRootDir = new DirectoryEntry(WebServerSitesDir);
                DirectoryEntries webSvcDirEntries = webSvcRootDir.Children;
                // flag stays true until sFname is found in a load order; it is never reset, so
                // once the name is found no later IIsFilters node is changed.
                bool flag = true;
                try
                {
                    PropertyCollection webSvcDirPropCollection = webSvcRootDir.Properties;
                    // The extension list is only touched when the root reports that property;
                    // without it the filter still goes on to the load order step.
                    foreach (string webSvcPropertyName in webSvcDirPropCollection.PropertyNames)
                    {
                        if (webSvcPropertyName == "WebSvcExtRestrictionList")
                        {
                            // Builds a five-field comma-separated entry with the filter path in
                            // the second field, the field RemoveFilter later matches on; for path
                            // C:\f.dll and description F it reads 1,C:\f.dll,1,F,F.
                            string strSvcExtEntry = "1," + sFpath + ",1," + sDescrip + "," + sDescrip;
                            // Add appends one more value to the multi-valued list without checking
                            // for an existing entry, so repeated calls for the same path add
                            // repeated entries.
                            webSvcRootDir.Properties[webSvcPropertyName].Add(strSvcExtEntry);
                            webSvcRootDir.CommitChanges();
                            break;
                        }
                    }
                }
                catch(Exception ex) 
                {
                    eLog.WriteEntry(ex.Message + " Adding Filter Failed 002", EventLogEntryType.Warning);
                    return false;
                }
                try
                {
                    IEnumerator webSvcDirEnumerator = webSvcDirEntries.GetEnumerator();
                    while (webSvcDirEnumerator.MoveNext())
                    {
                        DirectoryEntry webSvcChildDirEntry = (DirectoryEntry)webSvcDirEnumerator.Current;
                        // Only children of class IIsFilters are read for FilterLoadOrder; other
                        // W3SVC children, such as sites, are passed over.
                        if (webSvcChildDirEntry.SchemaClassName.ToString() == IISFILTERS)
                        {
                            // Convert.ToString turns a missing value into an empty string, so a
                            // node without a load order splits into one empty name that never
                            // matches sFname.
                            foreach (string sval in Convert.ToString(webSvcChildDirEntry.Properties[FilterLO].Value).Split(','))
                            {
                                if (sval == sFname)
                                {
                                    flag = false;
                                    break;
                                }
                            }
                            try
                            {
                                if (flag)
                                {
                                    PropertyValueCollection fltrCol = webSvcChildDirEntry.Properties[FilterLO];
                                    // Appends the name at the end of the order, for example a,b
                                    // with sFname x becomes a,b,x; the break stops after the first
                                    // IIsFilters node that is changed.
                                    fltrCol.Value = fltrCol.Value + "," + sFname;
                                    webSvcChildDirEntry.CommitChanges();
                                    webSvcRootDir.CommitChanges();
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                eLog.WriteEntry(ex.Message + " Adding Filter Failed 003", EventLogEntryType.Warning);
                                return false;
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    eLog.WriteEntry(ex.Message + " Adding Filter Failed 004", EventLogEntryType.Warning);
                    return false;
                }
                #endregion        
            }
            catch(Exception ex)
            {
                eLog.WriteEntry(ex.Message + " Adding Filter Failed 001",EventLogEntryType.Warning );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Undoes AddFilter in three steps. It deletes the node named sFname under W3SVC/Filters,
        /// removes the first extension entry whose second field equals sFilterPath, and drops
        /// sFname from the first load order that holds it. A step that finds nothing just moves on,
        /// so removing an absent filter still returns true. Any exception logs a warning and
        /// returns false, leaving earlier steps committed.
        /// </summary>
        public bool RemoveFilter(string sFname, string sFilterPath)
        {
            DirectoryEntry rootDir = new DirectoryEntry(FiltersDir);
            DirectoryEntries dirEntries = rootDir.Children;

            try
            {
                foreach (DirectoryEntry child in dirEntries)
                {
                    if (child.Name == sFname)
                    {
                        // DeleteTree removes the node together with any children, and the loop
                        // stops at the first name match.
                        child.DeleteTree();
                        rootDir.CommitChanges();
                        break;
                    }
                }
                #region Remove Filter from Web Service Extensions                
                rootDir = new DirectoryEntry(WebServerSitesDir);
                dirEntries = rootDir.Children;
                PropertyCollection rootProps = rootDir.Properties;
                foreach (string propName in rootProps.PropertyNames)
                {
                    if (propName == "WebSvcExtRestrictionList")
                    {
                        // nCount follows the position of propVal so RemoveAt deletes that same
                        // value; the loop breaks right after, since the collection has then
                        // changed under the enumeration.
                        int nCount = 0;

                        foreach (string propVal in rootDir.Properties[propName])
                        {
                            string[] strarray = propVal.Split(',');
                            // The path must match with the same letter case, because
                            // string.Compare here is case-sensitive.
                            if (strarray[1] != null && string.Compare(strarray[1], sFilterPath) == 0)
                            {
                                rootDir.Properties[propName].RemoveAt(nCount);
                                rootDir.CommitChanges();
                                break;
                            }
                            nCount++;
                        }
                        // Only one property carries this name, so the scan of property names ends
                        // once it has been handled.
                        break;
                    }
                }
                #endregion

                #region Remove Filter from Load Order
                rootDir = new DirectoryEntry(WebServerSitesDir);
                dirEntries = rootDir.Children;
                bool flag = false;
                foreach (DirectoryEntry child in dirEntries)
                {
                    if (child.SchemaClassName.ToString() == IISFILTERS)
                    {
                        // sNewVal rebuilds the list without sFname, putting a comma only between
                        // kept names: a,b,c without b becomes a,c. Every occurrence of the name is
                        // dropped, and the value is written back only when at least one was found.
                        string sNewVal = "";
                        // The cast needs a string value; a node without FilterLoadOrder leaves
                        // sOldVal null, Split then throws, and the outer catch returns false.
                        string sOldVal = (string)child.Properties[FilterLO].Value;
                        string[] arrFnames = sOldVal.Split(',');
                        foreach (string sName in arrFnames)
                        {
                            if (sName == sFname)
                            {
                                flag = true;
                                continue;
                            }
                            else
                            {
                                sNewVal += sNewVal.Length == 0 ? sName : "," + sName;
                            }
                        }

                        if (flag == true)
                        {
                            child.Properties[FilterLO].Value = sNewVal;
                            child.CommitChanges();
                            rootDir.CommitChanges();
                            break;
                        }
                    }
                }
                #endregion
                
            }
            catch (Exception ex)
            {
                eLog.WriteEntry(ex.Message + " Removing Filter Failed", EventLogEntryType.Warning);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Walks the children of W3SVC and, for each IIsWebServer node that has a ServerComment,
        /// appends a WebEntry with its name, comment, bindings and Root path to webInfo. eLog is
        /// replaced with a new log for the same source. A failure on any site logs a warning and
        /// returns false at once, so webInfo then holds only the sites read before it.
        /// </summary>
        public bool GetWebFolderInfo()
        {
            string source = "P80InstallUtil";
            eLog = new EventLog();
            eLog.Source = source;
            try
            {
                DirectoryEntry rootNode = new DirectoryEntry();
                rootNode.Path = WebServerSitesDir;
                DirectoryEntries dirEntries = rootNode.Children;
                IEnumerator dirEnumerator = dirEntries.GetEnumerator();

                while (dirEnumerator.MoveNext())
                {
                    DirectoryEntry child = (DirectoryEntry)dirEnumerator.Current;
                    //Schema Name is IISWebServer for all the web sites
                    if (child.SchemaClassName.ToString() == WebSiteClass)
                    {
                        // Sites without a ServerComment property are skipped and never reach
                        // webInfo.
                        if (child.Properties.Contains(WebServerComment))
                        {
                            try
                            {
                                WebEntry webEntry = new WebEntry();
                                webEntry.name = child.Name;
                                webEntry.comment = child.InvokeGet(WebServerComment).ToString();
                                // only show sites which you have access to.
                                if (this.DirectoryExists("W3SVC/" + webEntry.name))
                                {
                                    if (this.IsWebSite("W3SVC/" + webEntry.name) == false)
                                        continue;
                                    // The helper returns null when ServerBindings is absent;
                                    // otherwise the value is a single object for one binding or an
                                    // array for several, which is why a lone value is wrapped
                                    // next.
                                    object val = this.GetPropertyValue("W3SVC/" + webEntry.name, "ServerBindings");
                                    if (val != null)
                                    {
                                        // if single string, assume multiple array of one item, convert into object
                                        // array
                                        if (!(val is System.Array))
                                            val = new object[] {val};
                                        foreach (object prop_val in val as System.Array)
                                        {
                                            // IIS6 format is IP:Port:HostHeader
                                            string line = (string)prop_val;
                                            if (line != "")
                                            {
                                                string[] parts = line.Split(':');
                                                // A binding such as :80: splits into an empty IP,
                                                // port 80 and an empty host header and is kept;
                                                // lines that do not split into exactly three parts
                                                // are dropped.
                                                if (parts.Length == 3)
                                                    webEntry.serverBindings.Add(new ServerBinding(parts[0], parts[1], parts[2]));
                                            }
                                        }

                                    }
                                }

                                // find the root to get the path info
                                if (this.DirectoryExists("W3SVC/" + webEntry.name + "/Root"))
                                    webEntry.path = (string)this.GetPropertyValue("W3SVC/" + webEntry.name + "/Root", "Path");
                                // The entry is added even when the site path check failed; it then
                                // has no bindings.
                                webInfo.Add(webEntry);
                            }
                            catch (Exception ex) 
                            {
                                eLog.WriteEntry(ex.Message + " catch 0", EventLogEntryType.Warning);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex) 
            {
                eLog.WriteEntry(ex.Message + " catch 1", EventLogEntryType.Warning);
                return false;
            }
        }

        /// <summary>
		/// Validate a specified DirEntry is a valid WebSite
		/// </summary>
		/// <param name="dirRoot">metabase path ex: w3svc\2</param>
		/// <returns>true if WebSite, else false</returns>
		public bool IsWebSite(string dirRoot)
		{
			// Reading SchemaClassName binds the entry, which throws for a path that does not
			// exist, so callers check DirectoryExists first as GetWebFolderInfo does.
			DirectoryEntry parentDirEntry = new DirectoryEntry(RootPath + dirRoot);
			if( parentDirEntry.SchemaClassName.ToString() != WebSiteClass)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Get the specified property value
		/// </summary>
		/// <param name="dirRoot">metabase path ex: w3svc\2</param>
		/// <param name="propertyName">Name of the property to get</param>
		/// <returns>value of the property found in metabase</returns>
		public object GetPropertyValue(string dirRoot, string propertyName)
		{
			DirectoryEntry entry = new DirectoryEntry(RootPath + dirRoot);
			return GetPropertyValue(entry, propertyName);
		}

		/// <summary>
		/// Get the specified property value
		/// </summary>
		/// <param name="entry">metabase entry </param>
		/// <param name="propertyName">Name of the property to get</param>
		/// <returns>value of the property found in metabase</returns>
		public object GetPropertyValue(DirectoryEntry entry, string propertyName)
		{
			// Test for presence of the property, since trying to get the value
			// of a non-existent property will result in an exception
			if (entry.Properties.Contains(propertyName))
				return entry.Properties[propertyName].Value;
			else
				return null;
		}

		/// <summary>
		/// Sets the specified metabase property
		/// </summary>
		/// <param name="dirRoot">metabase path ex: w3svc\2</param>
		/// <param name="propertyName">Name of the property to be set</param>
		/// <param name="val">value of the property to be set</param>
		public void SetPropertyValue(string dirRoot, string propertyName, object val)
		{
			DirectoryEntry entry = new DirectoryEntry(RootPath + dirRoot);
			SetPropertyValue(entry, propertyName, val);
		}

		/// <summary>
		/// Sets the specified metabase property
		/// </summary>
		/// <param name="entry">metabase directory entry</param>
		/// <param name="propertyName">Name of the property to be set</param>
		/// <param name="val">value of the property to be set</param>
		public void SetPropertyValue(DirectoryEntry entry, string propertyName, object val)
		{
			// Assigning Value replaces every existing value of the property, and nothing reaches
			// the metabase until CommitChanges.
			entry.Properties[propertyName].Value = val;
			entry.CommitChanges();
		}

		public void DeleteProperty(DirectoryEntry entry, string propertyName)
		{
			if (entry.Properties.Contains(propertyName))
			{
				// Clear empties the values and the commit writes the removal; an absent property
				// is left alone with no write at all.
				entry.Properties[propertyName].Clear();
				entry.CommitChanges();
			}
		}

		/// <summary>
		/// Returns null when the property is absent or when the attribute object cannot be fetched
		/// through the ADSI GetPropertyAttribObj call or cast; otherwise it returns the boxed
		/// Isinherit value. Callers must read null as unknown rather than as not inherited.
		/// </summary>
		public Object IsPropertyInherited(DirectoryEntry entry, string propertyName)
		{
			if (!entry.Properties.Contains(propertyName))
				return null;
			object propertyAttrb;
			IISPropertyAttribute prpAttrb;
            object retVal;
			try {
			 propertyAttrb = entry.Invoke("GetPropertyAttribObj", new String[] { propertyName });
			 prpAttrb = (IISPropertyAttribute)(propertyAttrb);
             retVal = prpAttrb.Isinherit;
        }
        catch (Exception )
		{
			return null;
		}
			return retVal;
		}


		/// <summary>
		/// Checks to see if a metabase entry exists
		/// </summary>
		/// <param name="dirRoot">metabase path ex: w3svc\2</param>
		/// <returns>true if exists else false</returns>
		public bool DirectoryExists(string dirRoot)
		{
			return DirectoryEntry.Exists(RootPath + dirRoot);
		}

		/// <summary>
		/// Returns a directory entry based on a metabase path
		/// </summary>
		/// <param name="dirRoot">metabase path ex: w3svc\2</param>
		/// <returns>DirectoryEntry object</returns>
		public DirectoryEntry GetDirectoryEntry(string dirRoot)
		{
			// DirectoryEntry binds lazily, so an invalid path only fails when the returned entry
			// is first used.
			return new DirectoryEntry(RootPath + dirRoot);
		}
    }
}

namespace Melvevio.IIS7ConifgUitlRegistry
{
    /// <summary>
    /// Copies and deletes keys under HKEY_LOCAL_MACHINE. Each method writes an exception's message
    /// to eLog as a warning and returns false instead of throwing.
    /// </summary>
    public class RegistryUtil
    {

        public EventLog eLog;
        public string m_sErrorStr;
        public RegistryUtil()
        {
            string source = "P80InstallUtil";
            eLog = new EventLog();
            eLog.Source = source;
        }
        /// <summary>
        /// Removes a key from registry based on the registry args a subkey might also be deleted
        /// </summary>
        /// <param name="sRootValue">The root(group) to delete the registry key from ex: system\current...</param>
        /// <param name="sDelSubkey">Sub-folder path to be checked and deleted if empty</param>
        /// <param name="sDelSub">Delete all the subkeys plus the folder</param>
        /// <returns>true if removed else false</returns>
        public bool RemoveRegKey(string sRootValue, string sDelSubkey, string sDelSub)
        {
            try
            {
                //Open a registry key for write premissions
                RegistryKey rKey = Registry.LocalMachine.OpenSubKey(sRootValue, true);
                if (rKey == null)
                    return false;

                // Any casing of true selects the whole-tree delete; any other value, null
                // included, selects the delete-if-empty branch.
                if (string.Compare(sDelSub, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // This read-only open only confirms that the subkey exists; it is closed
                    // before DeleteSubKeyTree removes it along with everything beneath it.
                    RegistryKey rKeyDel = rKey.OpenSubKey(sDelSubkey);
                    if (rKeyDel == null)
                        return false;
                    rKeyDel.Close();
                    rKey.DeleteSubKeyTree(sDelSubkey);
                }
                else
                {
                    //Open a sub key under the root
                    RegistryKey rKeyDel = rKey.OpenSubKey(sDelSubkey);
                    //Get all the subkeys under the key
                    string[] arrsubKeyNames = rKeyDel.GetSubKeyNames();
                    // Only child keys are counted, so a key that still holds values but no subkeys
                    // is deleted, while a key with subkeys is kept and the method still returns
                    // true; a missing sDelSubkey makes GetSubKeyNames throw, which ends in the
                    // catch.
                    rKeyDel.Close();
                    //If no subkeys under it then DELETE IT
                    if (arrsubKeyNames.Length == 0)
                        rKey.DeleteSubKey(sDelSubkey);
                }
                rKey.Close();
            }
            catch (Exception ex)
            {
                eLog.WriteEntry(ex.Message, EventLogEntryType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies every value and subkey of HKLM\sFromValue into HKLM\sToValue, creating the target
        /// if needed; same-named values at the target are overwritten and other existing ones are
        /// kept. A missing source leaves keyFr null, so RecurseCreate fails on its first read, logs
        /// and returns false.
        /// </summary>
        public bool CpyRegfolderFrmTo(string sFromValue, string sToValue)
        {
            try
            {
                RegistryKey keyFr = Registry.LocalMachine.OpenSubKey(sFromValue, true);
                RegistryKey keyTo = Registry.LocalMachine.CreateSubKey(sToValue);
                if (RecurseCreate(keyFr, keyTo) == false)
                    return false;
                keyFr.Close();
                keyTo.Close();
            }
            catch (Exception ex)
            {
                eLog.WriteEntry(ex.Message, EventLogEntryType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies depth-first: first the values of Frmkey, then each subkey, created under Tokey
        /// and filled by a recursive call. Values are read with DoNotExpandEnvironmentNames and
        /// written with their original kind, so an expandable string such as %SystemRoot%\x stays
        /// unexpanded. The first failure logs and returns false up the chain, leaving the copy
        /// partial.
        /// </summary>
        public bool RecurseCreate(RegistryKey Frmkey, RegistryKey Tokey)
        {
            try
            {
                string[] valueNames = Frmkey.GetValueNames();
                foreach (string name in valueNames)
                {
                    Tokey.SetValue(name, Frmkey.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames), Frmkey.GetValueKind(name));
                }
                string[] subKeyNames = Frmkey.GetSubKeyNames();

                foreach (string name in subKeyNames)
                {
                    RegistryKey Tosubkey = Tokey.CreateSubKey(name);
                    RegistryKey Frmsubkey = Frmkey.OpenSubKey(name);
                    if (RecurseCreate(Frmsubkey, Tosubkey) == false)
                        return false;
                    Tosubkey.Close();
                    Frmsubkey.Close();
                }
            }
            catch (Exception ex)
            {
                eLog.WriteEntry(ex.Message, EventLogEntryType.Warning);
                return false;
            }
            return true;
            
        }
    }
}

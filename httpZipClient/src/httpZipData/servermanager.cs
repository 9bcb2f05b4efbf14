/*
 * Reads the web server's site list from applicationHost configuration through
 * Microsoft.Web.Administration. Each site becomes a WebEntry with its id, name, root application
 * path, and its first binding's address, port and host name. The entries collect in webInfo, which
 * Profile's registry constructor takes to match stored site ids. Any exception is written to the
 * event log as a warning under the source set in the constructor, and GetWebFolderInfo then
 * returns false, keeping whatever entries were added before the failure.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Web.Administration;
using System.Diagnostics;


namespace httpZipData
{
    public class servermanager
    {
        /// <summary>
        /// Holds WebEntry objects in configuration order. GetWebFolderInfo only appends, so calling
        /// it twice lists each site twice.
        /// </summary>
        public ArrayList webInfo = new ArrayList();
        public System.Diagnostics.EventLog eLog;

        public servermanager()
        {
            // Every warning written by GetWebFolderInfo uses this event source.
            String sSource = "httpZipManager";
            eLog = new EventLog();
            eLog.Source = sSource;
            
        }

        /// <summary>
        /// Returns true only when every site was read. The first exception ends the whole walk, and
        /// the number in the logged message, (0), (1) or (2), tells which handler caught it.
        /// </summary>
        public bool GetWebFolderInfo()
        {
            try
            {
                ServerManager webServer = new ServerManager();
                Configuration rootWebConfig = webServer.GetApplicationHostConfiguration();
                ConfigurationSection sitesSection = rootWebConfig.GetSection("system.applicationHost/sites");

                ConfigurationElementCollection sitesCollection = sitesSection.GetCollection();
                {
                    foreach (ConfigurationElement webSite in (ConfigurationElementCollection)sitesCollection)
                    {
                        {
                            WebEntry weblog = new WebEntry();

                            try
                            {
                                // binding
                                ConfigurationElementCollection bindingCollection = webSite.GetCollection("bindings");

                                // Only the first binding element with a non-null
                                // bindingInformation is used; the site's later bindings are
                                // ignored.
                                foreach (ConfigurationElement bdingInfo in (ConfigurationElementCollection)bindingCollection)
                                {
                                    if (bdingInfo.Schema.Name != null && bdingInfo.Schema.Name == "binding" && bdingInfo.Attributes["bindingInformation"].Value != null)
                                    {
                                        String instr = bdingInfo.Attributes["bindingInformation"].Value.ToString();

                                        // bindingInformation has the form address:port:host; e.g.
                                        // "*:80:" gives an empty address for "*", port 80 and an
                                        // empty host name. A port that is not a number makes
                                        // int.Parse throw, which ends the walk through the (0)
                                        // handler.
                                        String[] biarray = instr.Split(':');

                                        if (biarray.Length > 0)
                                            weblog.binfo.ipaddress = (biarray[0] == "*" ? "" : biarray[0]);

                                        if (biarray.Length > 1)
                                            weblog.binfo.port = int.Parse(biarray[1]);

                                        if (biarray.Length > 2)
                                            weblog.binfo.hostname = biarray[2];

                                        break;
                                    }
                                }
                            }
                            catch (Exception excp)
                            {
                                eLog.WriteEntry(excp.Message + " GetWebFolderInfo (0)", EventLogEntryType.Warning);
                                return false;
                            }

                            // Site Path
                            try
                            {
                                ConfigurationElementCollection collCollection = webSite.GetCollection();
                                foreach (ConfigurationElement subCollection in (ConfigurationElementCollection)collCollection)
                                {
                                    // Looks for the first child that is an application element
                                    // whose first attribute is path. A null path value stops the
                                    // search and leaves path null.
                                    if (subCollection.Schema != null &&
                                        subCollection.Schema.Name != null &&
                                        subCollection.Schema.Name == "application" &&
                                        subCollection.Attributes.Count > 0 &&
                                        subCollection.Attributes[0].Name != null &&
                                        subCollection.Attributes[0].Name == "path")
                                    {
                                        if (subCollection.Attributes["path"].Value == null)
                                            break;
                                        weblog.path = subCollection.Attributes["path"].Value.ToString();
                                        break;
                                    }

                                }
                                // Site Name
                                if (webSite.Attributes["name"].Value != null)
                                {
                                    weblog.name = webSite.Attributes["name"].Value.ToString();
                                }
                                if (webSite.Attributes["id"].Value != null)
                                {
                                    weblog.id = webSite.Attributes["id"].Value.ToString();
                                }

                                // A site is added even when its name or id value is null; that
                                // field then stays null.
                                webInfo.Add(weblog);

                            }
                            catch (Exception excp)
                            {
                                this.eLog.WriteEntry(excp.Message + " GetWebFolderInfo (1)", EventLogEntryType.Warning);
                                return false;
                            }



                        }
                    }
                }
            }
            catch (Exception excp)
            {
                eLog.WriteEntry(excp.Message + " GetWebFolderInfo (2)", EventLogEntryType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// One site as read from configuration. id is the string form of the site's id attribute,
        /// which is what the Sites registry entries store.
        /// </summary>
        public class WebEntry
        {
            public string id;
            public string name;
            public string path;
            public binding_information binfo = new binding_information();

            /// <summary>
            /// The fields stay at null and 0 when a site has no usable binding.
            /// </summary>
            public class binding_information
            {
                public string ipaddress;
                public int port;
                public string hostname;
            }
        }
    }
}

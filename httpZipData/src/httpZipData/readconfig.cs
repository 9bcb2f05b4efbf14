/*
 * Builds the profile list in three stages. It reads the install folder and each profile subkey
 * from the registry, adds every website that no profile claims to the profile named Optimal, then
 * serializes each profile to a byte array with BinaryFormatter. Each stage runs in its own try
 * block; a failure in any stage logs a warning tagged (0), (1) or (2) and returns null rather than
 * a partial list. The servermanager is static, so its web folder data is shared by all instances.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace httpZipData
{
	public class readConfig
	{
        public EventLog eLog;

        // intialize httpZipManager(source) and Application(log)
        public readConfig()
        {
            String sSource = "httpZipManager";
            eLog = new EventLog();
            eLog.Source = sSource;
        }

        // static servermanager
        public static servermanager m_srvman = new servermanager();

        public ArrayList readconfiguration()
        {
            List<Profile> plistitems = new List<Profile>();
            Profile profile_optimal = null;
            ArrayList alist = new ArrayList();
            String sProgFiles;
            RegistryKey key = null;

            // Get all websites info.
            // get the program files folder
            try
            {
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value", true);
                // A missing Value key leaves key null, so this line throws and stage 0 returns
                // null.
                sProgFiles = (String)key.GetValue("ProgFiles");
                key.Close();
                // Refreshes webInfo first, because every Profile below is built from it.
                m_srvman.GetWebFolderInfo();

                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value\Profiles", true);

                foreach(String keyname in key.GetSubKeyNames())
                {
                   Profile profilelistitem = new Profile(@"SOFTWARE\Melvevio\httpZip\Value\Profiles\", keyname, m_srvman.webInfo); 
                   plistitems.Add(profilelistitem);
                   // The match ignores case, so "optimal" also qualifies; when several profiles
                   // match, the last one read wins.
                   if (String.Equals(profilelistitem.s_nameofprofile, "Optimal", StringComparison.OrdinalIgnoreCase))
                   {
                       profile_optimal = profilelistitem;
                   }
                }
                key.Close();
            }
            catch (Exception e)
            {
                if (key != null)
                    key.Close();
                eLog.WriteEntry(e.Message + " readconfiguration (0)", System.Diagnostics.EventLogEntryType.Warning);
                return null;
            }

            // add new sites
            try
            {
                foreach (servermanager.WebEntry item in m_srvman.webInfo)
                {
                    bool bfound = false;
                    foreach (Profile profile in plistitems)
                    {
                        // A site counts as covered once any profile holds its id; it is then not
                        // added again.
                        if (profile.FindSite(item.id) != null)
                        {
                            bfound = true;
                            break;
                        }
                    }
                    if (!bfound)
                    {
                        // The log folder is the install folder plus \logs\ and the id, so site 3
                        // gets ...\logs\3.
                        Profile.Site si = new Profile.Site(item.id, item.name, true, sProgFiles + @"\logs\" + item.id.ToString(), "", 0, null);
                        // With no Optimal profile, uncovered sites are added nowhere.
                        if (profile_optimal != null)
                        {
                            profile_optimal.AddSite(si);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                eLog.WriteEntry(e.Message + " readconfiguration (1)", System.Diagnostics.EventLogEntryType.Warning);
                return null;
            }

            try
            {
                // serialize all the profiles to byte arrays
                foreach (Profile lstitem in plistitems)
                {
                    MemoryStream stream = new MemoryStream();
                    BinaryFormatter bformatter = new BinaryFormatter();
                    bformatter.Serialize(stream, lstitem);
                    stream.Seek(0, SeekOrigin.Begin);
                    // GetBuffer returns the whole backing array, which can run past stream.Length
                    // with unused bytes; the clone keeps that full length.
                    byte[] buffer = (byte[])stream.GetBuffer().Clone();
                    alist.Add(buffer);
                }
            }
            catch (Exception e)
            {
                eLog.WriteEntry(e.Message + " readconfiguration (2)", System.Diagnostics.EventLogEntryType.Warning);
                return null;
            } 
            return alist;
        }
	}
}

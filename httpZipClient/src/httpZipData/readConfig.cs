/*
 * Loads httpZip profiles from the local-machine registry and adds web sites that no profile lists
 * to the profile named "Optimal". It then returns each profile serialized with BinaryFormatter as
 * a byte array in an ArrayList. The work runs in three stages: reading, merging sites and
 * serializing. Each stage has its own try block, so a failure writes a warning tagged (0), (1) or
 * (2) to the event log and returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using System.Diagnostics;
using Melvevio.IIS7ConifgUitlRegistry;

namespace httpZipData
{
    public class readConfig
    {

        /// <summary>
        /// Static, so every readConfig shares it; GetWebFolderInfo fills webInfo, which both the
        /// Profile constructor and the merge loop read.
        /// </summary>
        public static servermanager m_srvman = new servermanager();
        public readConfig()
        {
            String sSource = "httpZipManager";
            eLog = new System.Diagnostics.EventLog();
            eLog.Source = sSource;
        }

        public System.Diagnostics.EventLog eLog;

        public ArrayList readconfiguration() 
        {
            List<Profile> profiles = new List<Profile>();
            Profile optimalProfile = null;
            ArrayList profileList = new ArrayList();
            String progF;
            RegistryKey regKey = null;
            try
            {
                // ProgFiles becomes the base of log paths for added sites; a missing key leaves
                // regKey null, so GetValue throws and stage (0) catches it.
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Melvevio\\httpZip\\Value", true );
                progF = (string)regKey.GetValue("ProgFiles");
                regKey.Close();
                m_srvman.GetWebFolderInfo();
         
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Melvevio\\httpZip\\Value\\Profiles", true);
                foreach (String ivalue in regKey.GetSubKeyNames()  )
                {
                    Profile profile = new Profile("SOFTWARE\\Melvevio\\httpZip\\Value\\Profiles\\", ivalue,m_srvman.webInfo);
                    profiles.Add(profile);
                    
                    // If several subkeys produce the name "Optimal", the last one wins; if none
                    // does, unlisted sites are found but never added anywhere.
                    if (profile.s_nameofprofile == "Optimal")
                    {
                        optimalProfile = profile;
                    }
                }
                regKey.Close();
                
            }
            catch (Exception t )
            {
                if (regKey != null)
                    regKey.Close();
                eLog.WriteEntry(t.Message + " readconfiguration (0)", System.Diagnostics.EventLogEntryType.Warning);
                return null;
            }

       try
            {
            //Adding the Sites that are left out in any profile to Optimal profile
            foreach (servermanager.WebEntry entry in m_srvman.webInfo)
            {
                bool found = false ;
                foreach(Profile profile in profiles)
                {
                    // A site counts as listed if any profile returns a non-null match for its id.
                    if(profile.FindSite(entry.id)!=null)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // Log path example: progF "C:\App" and id 5 give "C:\App\logs\5".
                    Profile.Site site = new Profile.Site(entry.id, entry.name, true, progF + "\\logs\\" + entry.id.ToString(), "", 0, null);
                    if (optimalProfile != null)
                    {
                        optimalProfile.AddSite(site);
                    }
                }
            }
            }
            catch (Exception x)
            {
                eLog.WriteEntry(x.Message + " readconfiguration (1)", System.Diagnostics.EventLogEntryType.Warning);
                return null;
            }


          
            try
            {
            foreach (Profile profile in profiles)
            {

                //profileList has a list of byte[] where each array is a clone of the serialized Profile object
                MemoryStream m_stream = new MemoryStream();
                //Use the formater
                BinaryFormatter m_format = new BinaryFormatter();
                m_format.Serialize(m_stream, profile);
                m_stream.Seek(0, SeekOrigin.Begin);
                // GetBuffer returns the stream's whole internal buffer, whose length is its
                // capacity and can exceed the serialized Length.
                byte[] m_buffer = (Byte[])m_stream.GetBuffer().Clone();
                profileList.Add(m_buffer);


            }
            }
            catch (Exception y)
            {
                eLog.WriteEntry(y.Message + " readconfiguration (2)", System.Diagnostics.EventLogEntryType.Warning);
                return null;
            }
            
            // Entries follow the order of GetSubKeyNames, one per profile subkey.
            return profileList;
        }
    }

}

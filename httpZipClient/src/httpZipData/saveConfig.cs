/*
 * Writes profiles back to the registry, copies the httpZip Value key to its Wow6432Node
 * counterpart, then sends a single change event.
 */
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using Melvevio.IIS7ConifgUitlRegistry;



namespace httpZipData
{
    public class saveConfig
    {
        public void SignalChangeEvent(int ievent)
        {
            Global global = new Global();
            global.send_change_event(ievent, 0);
        }

        public void saveconfiguration(ArrayList alist)
        {

            

            bool bcache_ref = false;
            RegistryUtil regUtil = null;

            // The foreach casts each element to Profile, so a non-Profile entry throws
            // InvalidCastException.
            foreach (Profile profile in alist)
            {
                regUtil  = new RegistryUtil();


                profile.SaveProfile("SOFTWARE\\Melvevio\\httpZip\\Value\\Profiles\\");


                //Copy reg folder 

                regUtil.CpyRegfolderFrmTo("SOFTWARE\\Melvevio\\httpZip\\Value", "SOFTWARE\\Wow6432Node\\Melvevio\\httpZip\\Value");

                // Once any profile sets b_bcacheref the flag stays true, so the event below
                // becomes 3 instead of 1.
                bcache_ref = (profile.b_bcacheref) ? true : bcache_ref;

            }
            SignalChangeEvent((bcache_ref) ? 3 : 1);



        }



    }
}

/*
 * Writes every profile in the list to the registry, asking the registry helper after each save to
 * copy the Value key to its Wow6432Node counterpart, then sends one change event: a reload, with
 * the cache-clear flag ORed in if any profile set b_bcacheref.
 */
using Microsoft.Win32;
using System.Collections;

namespace httpZipData
{
	public class saveConfig
	{
        public void SignalChangeEvent(int ievent)
        {
            Global g_global = new Global();
            g_global.send_change_event(ievent, 0);
        }

        public void saveconfiguration(ArrayList alist)
        {
            bool bcache_ref = false;

	        foreach(Profile lstitem in alist)
	        {
                Melvevio.IIS7ConifgUitlRegistry.RegistryUtil regutil = new Melvevio.IIS7ConifgUitlRegistry.RegistryUtil();
		        lstitem.SaveProfile(@"SOFTWARE\Melvevio\httpZip\Value\Profiles\");
                regutil.CpyRegfolderFrmTo(@"SOFTWARE\Melvevio\httpZip\Value", @"SOFTWARE\Wow6432Node\Melvevio\httpZip\Value");
                // Once a profile sets it, later profiles with false cannot clear the flag.
                bcache_ref = (lstitem.b_bcacheref == true) ? true : bcache_ref;
	        }

            SignalChangeEvent(bcache_ref ? Global.EVENT_RELOAD | Global.EVENT_CLEARCHE : Global.EVENT_RELOAD);
        }
	}
}

/*
 * Removes or copies registry keys under HKEY_LOCAL_MACHINE and reports the outcome as a bool. Each
 * caught failure is written as a warning to the event log under the P80InstallUtil source and
 * returned as false instead of an exception. CpyRegfolderFrmTo opens both ends and hands them to
 * RecurseCreate, which walks the source tree depth-first.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;

namespace Melvevio.IIS7ConifgUitlRegistry
{
    public class RegistryUtil
	{
        public EventLog eLog; 

       public String m_sErrorStr;

        // intialize P80InstallUtil(source) and Application(log)
        public RegistryUtil()
        {
            String sSource = "P80InstallUtil";
            eLog = new EventLog();
            eLog.Source = sSource;
        }

        public bool RemoveRegKey (String sRootValue, String sDelSubkey, String sDelSub)
		{
			try
			{
				RegistryKey key;
				key = Registry.LocalMachine.OpenSubKey(sRootValue,true);

				if( key == null)
					return false;

				// Any casing of "true" removes the whole subtree; any other value removes the
				// subkey only when it has no subkeys of its own.
				if(String.Compare(sDelSub, "true", StringComparison.OrdinalIgnoreCase) == 0)
				{
					RegistryKey seckey = key.OpenSubKey(sDelSubkey);
					if( seckey == null)
						return false;

                    seckey.Close();

					key.DeleteSubKeyTree(sDelSubkey);
				}
				else
				{
					// A missing subkey leaves seckey null, so the next line throws and the catch
					// returns false.
					RegistryKey seckey = key.OpenSubKey(sDelSubkey);
					String []subkey = seckey.GetSubKeyNames();
					seckey.Close();
					// Values do not block deletion; a subkey with children is kept and the method
					// still returns true.
					if(subkey.Length == 0)
					{
						key.DeleteSubKey(sDelSubkey);
					}
				}
				key.Close();
			}
			catch(Exception e)
			{
                eLog.WriteEntry(e.Message, EventLogEntryType.Warning);
				return false;
			}

			return true;
		}

        public bool CpyRegfolderFrmTo(String sFromValue, String sToValue)
        {
            try
            {
                // CreateSubKey opens the target if it already exists, so same-named values are
                // overwritten and others kept; a missing source throws inside RecurseCreate and
                // yields false.
                using (RegistryKey fromkey = Registry.LocalMachine.OpenSubKey(sFromValue, true))
                using (RegistryKey tokey = Registry.LocalMachine.CreateSubKey(sToValue))
                    if (!RecurseCreate(fromkey, tokey))
                        return false;
            }
            catch (Exception e)
            {
                eLog.WriteEntry(e.Message, EventLogEntryType.Warning);
                return false;
            }
            return true;
        }

        public bool RecurseCreate(RegistryKey Frmkey, RegistryKey Tokey)
        {
            try
            {
                // Values are copied before subkeys; the first failure stops the walk without
                // undoing what was already written.
                string[] keys = Frmkey.GetValueNames();
                foreach (string key in keys)
                {
                    Tokey.SetValue(key, Frmkey.GetValue(key));
                }
                string[] subkeys = Frmkey.GetSubKeyNames();
                foreach (string subkey in subkeys)
                {
                    using (RegistryKey createkey = Tokey.CreateSubKey(subkey))
                    using (RegistryKey opnkey = Frmkey.OpenSubKey(subkey))
                        if (!RecurseCreate(opnkey, createkey))
                            return false;
                }
            }
            catch (Exception e)
            {
                eLog.WriteEntry(e.Message, EventLogEntryType.Warning);
                return false;
            }
            return true;
        }
    }
}

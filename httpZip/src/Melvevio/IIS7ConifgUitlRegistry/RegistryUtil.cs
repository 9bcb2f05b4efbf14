using System;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Diagnostics;

namespace Melvevio.IIS7ConifgUitlRegistry
{
    public class RegistryUtil
    {
        /*
         * EventLog sets the log name. The source name can be used by multiple logs,
         * but an event source can be registered with only one log.
         */
        public EventLog eLog;
        public string m_sErrorStr;
        /*
         * Constructor
         */
        public RegistryUtil()
        {
            string sSource = "P80InstallUtil";
            eLog = new EventLog();
            eLog.Source = sSource;
        }

        public bool RemoveRegKey(string sRootValue, string sDelSubkey, string sDelSub)
        {
            RegistryKey rkRoot;
          RegistryKey sWritableSubKey;
            try
            {
                rkRoot = Registry.LocalMachine.OpenSubKey(sRootValue, true);

                if (rkRoot == null)
                {
                    return false;
                }
                // Only the text "true", in any letter case, deletes the whole tree. Any other
                // value deletes the key only when it has no subkeys, and a missing key then throws
                // and is logged.
                if (string.Compare(sDelSub, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    sWritableSubKey = rkRoot.OpenSubKey(sDelSubkey);

                    if (sWritableSubKey == null)
                    {
                        rkRoot.Close();
                        return false;
                    }
                    // The handle only confirms that the key exists. It is closed so that the
                    // delete is not working against an open handle.
                    sWritableSubKey.Close();
                    rkRoot.DeleteSubKeyTree(sDelSubkey);
                }
                else
                {
                    RegistryKey rkDel;
                    rkDel = rkRoot.OpenSubKey(sDelSubkey);
                    string[] sSubkeys = rkDel.GetSubKeyNames();
                    rkDel.Close();
                    if (sSubkeys.Length == 0)
                    {
                        rkRoot.DeleteSubKey(sDelSubkey);
                    }
                }
                rkRoot.Close();
            }
            catch (Exception e)
            {
                eLog.WriteEntry(e.Message, EventLogEntryType.Warning);
                return false;
            }
            return true;
        }
        /*
         * Copying Registry with values and Sub Keys
         */
        public bool CpyRegfolderFrmTo(string sFromValue, string sToValue)
        {
            RegistryKey FrmRoot;
            RegistryKey ToRoot;
            try
            {
                // A missing source key yields null, and the recursion then fails on it. That
                // failure is logged inside RecurseCreate, and the copy reports false.
                using (FrmRoot = Registry.LocalMachine.OpenSubKey(sFromValue, true))
                using (ToRoot = Registry.LocalMachine.CreateSubKey(sToValue))
                    if (!RecurseCreate(FrmRoot, ToRoot))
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
            string[] sValueNames, sKeyNames;
            RegistryKey ToRegistryKey,FrmRegistryKey;
            bool copied = true;
            try
            {
                sValueNames = Frmkey.GetValueNames();
                
                foreach (string value in sValueNames)
                {
                    // Values are copied unexpanded and with their own registry value kind.
                    Tokey.SetValue(value, Frmkey.GetValue(value, null, RegistryValueOptions.DoNotExpandEnvironmentNames), Frmkey.GetValueKind(value));
                }
                sKeyNames = Frmkey.GetSubKeyNames();
                foreach (string subKey in sKeyNames)
                {
                    ToRegistryKey=Tokey.CreateSubKey(subKey);
                    FrmRegistryKey = Frmkey.OpenSubKey(subKey);
                    // A failure inside a subkey does not stop its siblings from being copied,
                    // but the whole copy then reports false.
                    copied &= RecurseCreate(FrmRegistryKey,ToRegistryKey);
                    ToRegistryKey.Close();
                    if (FrmRegistryKey != null) FrmRegistryKey.Close();
                }

            }
            catch (Exception e)
            {
                eLog.WriteEntry(e.Message, EventLogEntryType.Warning);
                return false;

            }
            return copied;
        }
    }
}

/*
 * Deletes and copies registry keys under HKEY_LOCAL_MACHINE. The two public entry points return
 * false instead of throwing and keep the exception message in m_sErrorStr. CpyRegfolderFrmTo opens
 * the source, creates the destination and hands both to RecurseCreate, which copies values and
 * then walks the subkeys depth-first.
 */
using System;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;

namespace Melvevio.IIS7ConifgUitlRegistry
{
    class RegistryUtil
    {
        /// <summary>
        /// Holds the message of the last exception caught here; success never clears it, so read it
        /// only after a false return.
        /// </summary>
        public String m_sErrorStr;

        /// <summary>
        /// For Removing the specified registry 
        /// </summary>
        public bool RemoveRegKey(String sRootValue,String sDelSubkey,String sDelSub)
        {
            try
            {
                // An absent sRootValue makes OpenSubKey return null, so the next call throws and
                // the catch returns false.
                RegistryKey delKey = Registry.LocalMachine.OpenSubKey(sRootValue, true);
                // Any casing of "true", such as "TRUE", removes the whole subtree; otherwise
                // DeleteSubKey throws when the key still has subkeys, which also ends in false.
                if (String.Compare(sDelSub,"true", StringComparison.OrdinalIgnoreCase)==0)
                    delKey.DeleteSubKeyTree(sDelSubkey);
                else
                    delKey.DeleteSubKey(sDelSubkey);
                delKey.Close();
            }
            catch(Exception e)
            {
                m_sErrorStr=e.Message;
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// for copy regfolder from the specified path to another path
        /// </summary>
        public bool  CpyRegfolderFrmTo(String sFromValue, String sToValue)
        {
            try
            { 
                

                // CreateSubKey also opens an existing destination, so the copy merges into it and
                // overwrites values with the same names.
                using (RegistryKey rkFromValue = Registry.LocalMachine.OpenSubKey(sFromValue,true))
                using (RegistryKey rkToValue = Registry.LocalMachine.CreateSubKey(sToValue))
                    RecurseCreate(rkFromValue, rkToValue);
            }
            catch (Exception e)
            {
                m_sErrorStr=e.Message;
                return(false);
            }
            return true;
        
        }

        /// <summary>
        /// used for recursive copying
        /// </summary>
        public bool RecurseCreate(RegistryKey Frmkey, RegistryKey Tokey)
        {
            // SetValue picks the value kind from the .NET type GetValue returns, so an expandable
            // string is written back already expanded.
            String[] rValues = Frmkey.GetValueNames();
            foreach (String rValue in rValues)
                Tokey.SetValue(rValue, Frmkey.GetValue(rValue));

            String[] nKeys = Frmkey.GetSubKeyNames();
            for (int i = 0; i < nKeys.Length; i++)
            {
                // Source subkeys are opened read-only; both keys are closed once their subtree is
                // copied.
                using (RegistryKey destinationNewKey = Tokey.CreateSubKey(nKeys[i]))
                using (RegistryKey sourceNewKey = Frmkey.OpenSubKey(nKeys[i]))
                    RecurseCreate(sourceNewKey, destinationNewKey);
            }
            // Reports failure only by throwing, which the caller turns into false.
            return true;
        }

    }
}

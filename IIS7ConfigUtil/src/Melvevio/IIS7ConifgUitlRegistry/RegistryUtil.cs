/*
 * Deletes and copies registry keys under HKEY_LOCAL_MACHINE. Failure comes back as false, with the
 * exception message left in m_sErrorStr. CpyRegfolderFrmTo opens the source key and creates or
 * opens the destination key. It then hands both to RecurseCreate, which copies the values first
 * and then walks the subkeys depth first.
 */
using System;
using Microsoft.Win32;
using System.Runtime;
namespace Melvevio.IIS7ConifgUitlRegistry
{
  class RegistryUtil
  {
    public string m_sErrorStr;
    public bool RemoveRegKey(string sRootValue, string sDelSubkey, string sDelSub)
    {
      try
      {
        RegistryKey key = Registry.LocalMachine.OpenSubKey(sRootValue, true);
        // Only the text "true", in any letter case, removes the whole tree. Anything else, null
        // included, uses DeleteSubKey, which throws if the key still has subkeys; the catch then
        // turns that into false.
        if (string.Compare(sDelSub, "true",StringComparison.OrdinalIgnoreCase) == 0)
        {
          key.DeleteSubKeyTree(sDelSubkey);
        }
        else
        {
          key.DeleteSubKey(sDelSubkey);
        }
        key.Close();
      } 
      catch (Exception e)
      {
        m_sErrorStr = e.Message;
        return false;
      }
      return true;
    }
    
		public bool CpyRegfolderFrmTo(string sFromValue, string sToValue)
		{		
			try 
			{
        RegistryKey key = Registry.LocalMachine.OpenSubKey(sFromValue, true);
        RegistryKey newkey = Registry.LocalMachine.CreateSubKey(sToValue);        
				RecurseCreate(key, newkey);        
				key.Close();
				newkey.Close();
			}
			catch (Exception e)
			{
				m_sErrorStr = e.Message;
				return false;
			}
			
			return true;
		}

    public bool RecurseCreate(RegistryKey Frmkey, RegistryKey Tokey)
    {
      //Get all value names in the key to be copied      
      string[] valueNames = Frmkey.GetValueNames();
      foreach (string s in valueNames)
      {
        // DoNotExpandEnvironmentNames keeps %VAR% text in expandable strings as written. Passing
        // the source's value kind gives the copy the same registry type.
        Tokey.SetValue(s, Frmkey.GetValue(s, null, RegistryValueOptions.DoNotExpandEnvironmentNames), Frmkey.GetValueKind(s));
      }

      // Retrieve a list of subkeys
      RegistryKey tk;
      RegistryKey sk1;
      string[] subKeyNames = Frmkey.GetSubKeyNames();
      foreach (string sk in subKeyNames)
      {
        tk = Tokey.CreateSubKey(sk);
        sk1 = Frmkey.OpenSubKey(sk);
        // The recursion goes as deep as the source tree. Both handles for each level are closed
        // after its children are copied.
        RecurseCreate(sk1, tk);
        tk.Close();
        sk1.Close();
      }
      return true;
    }
  }
}

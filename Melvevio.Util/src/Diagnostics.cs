/*
 * Turns page-heap diagnostics for the w3wp.exe process on and off by editing that image's entry
 * under Image File Execution Options in the local machine registry. Enabled reads the GlobalFlag
 * value and tests one bit. Toggle writes three values when enabling and deletes GlobalFlag when
 * disabling. A lazily created Diagnostics singleton holds the one FullPageHeaps object through
 * PageHeaps.
 */
using System;
using Microsoft.Win32;

namespace Melvevio.Util
{
   public class Diagnostics
   {
      public class FullPageHeaps
      {
         #region Constants

         private const string BaseKey =
            @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Image File Execution Options";
         private const string GlobalFlag = @"GlobalFlag";
         private const string PageHeapFlags = @"PageHeapFlags";
         private const string VerifierFlags = @"VerifierFlags";
         private const string ImageFile = @"w3wp.exe";
         private const int PageHeapFlagsDef = 0x00000003;
         private const int GlobalFlagDef = 0x02000000;

         #endregion

         #region Attributes

         #region Publics

         #region Enabled

         /// <summary>
         /// Reports true only when GlobalFlag exists and has every bit of GlobalFlagDef set. A
         /// missing key, a missing value, or any exception (a DWORD value fails the string cast, or
         /// the text is not hex) gives false. The key is opened with write access even though it is
         /// only read.
         /// </summary>
         public bool Enabled { get { try
         {
            var key = Registry.LocalMachine.OpenSubKey(BaseKey + "\\" + ImageFile, true);
            if (key == null)
               return false;

            object val = key.GetValue(GlobalFlag);
            key.Close();
            if (val != null)
            {
               // The value is stored as text such as "0x2000000": Substring(2) drops the "0x" and
               // the rest is parsed as hex, giving 0x02000000, which passes the mask test.
               int iFlag = Int32.Parse(((string)val).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
               return (iFlag & GlobalFlagDef) == GlobalFlagDef;
            }

            return false;
         }
         catch (Exception)
         {
            return false;
         } }}

         #endregion

         #region Methods

         /// <summary>
         /// Reports failure through errorMsg instead of throwing; an empty string means success.
         /// </summary>
         public void Toggle(bool enable, out string errorMsg)
         {
            errorMsg = "";
            if (enable)
            {
               // Add Entries
               try
               {
                  // The image's key is created if it is missing. A null from CreateSubKey is
                  // reported as an error.
                  var key = Registry.LocalMachine.OpenSubKey(BaseKey + "\\" + ImageFile, true);
                  if (key == null)
                  {
                     key = Registry.LocalMachine.CreateSubKey(BaseKey + "\\" + ImageFile);
                     if (key == null)
                     {
                        errorMsg = "Error enabling advanced diagnostics.";
                        return;
                     }
                  }

                  key.SetValue(VerifierFlags, 1, RegistryValueKind.DWord);
                  key.SetValue(PageHeapFlags, String.Format("0x{0:x}", PageHeapFlagsDef));

                  int iFlag = GlobalFlagDef;
                  object val;
                  // Existing GlobalFlag bits are kept and GlobalFlagDef is OR-ed in. For example,
                  // a stored "0x10" becomes 0x2000010 and is written back as "0x2000010"
                  // (lowercase hex, no padding).
                  if ((val = key.GetValue(GlobalFlag)) != null)
                  {
                     iFlag = Int32.Parse(((string)val).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                     iFlag |= GlobalFlagDef;
                  }

                  key.SetValue(GlobalFlag, String.Format("0x{0:x}", iFlag));
                  key.Close();
               }
               catch (Exception e)
               {
                  errorMsg = "Error enabling advanced diagnostics.\n\n" + e.Message + "\n\n" + e.StackTrace;
               }
            }
            else
            {
               // Remove Entries
               try
               {
                  // A missing key counts as already disabled and leaves errorMsg empty.
                  var key = Registry.LocalMachine.OpenSubKey(BaseKey + "\\" + ImageFile, true);
                  if (key == null)
                     return;

                  // Removes the whole GlobalFlag value, including bits that were there before
                  // enabling. VerifierFlags and PageHeapFlags are left in place. If GlobalFlag is
                  // absent, DeleteValue throws and the error text is returned.
                  key.DeleteValue(GlobalFlag);
                  key.Close();
               }
               catch (Exception e)
               {
                  errorMsg = "Error disabling advanced diagnostics.\n\n" + e.Message + "\n\n" + e.StackTrace;
               }
            }
         }

         #endregion
         #endregion
         #endregion
      }

      #region Attributes

      private static Diagnostics instance;
      private FullPageHeaps fullPageHeaps = new FullPageHeaps();

      #endregion

      #region Properties
      #region Publics
      /// <summary>
      /// Created on first access and reused after that.
      /// </summary>
      public static Diagnostics Instance { get { if (instance == null) instance = new Diagnostics(); return instance; } }
      /// <summary>
      /// Always returns the singleton's FullPageHeaps, whichever instance it is called on.
      /// </summary>
      public FullPageHeaps PageHeaps { get { return Instance.fullPageHeaps; } }
      #endregion      
      #endregion
   }
}

/*
 * Runs as a command-line tool whose first argument picks one setup task, such as adding or
 * removing an ISAPI filter with its CGI restriction, deleting or copying registry trees, renaming,
 * copying or deleting files, or reading and setting native compression. Main checks the argument
 * count for the chosen command, hands the remaining arguments to a helper object and turns the
 * outcome into the process exit code. For several commands the operating system's major version
 * chooses between the IIS 7 helper and the IIS 6 metabase helper. Both helpers are created at the
 * start of every run.
 */
using System;
using System.Linq;
using Melvevio.P80MetabaseUtility;
using Melvevio.IIS7GeneralUtil;
using Melvevio.IIS7ConifgUitlRegistry;
using System.ServiceProcess;

namespace IIS7ConfigUtil
{   
    /// <summary>
    /// Holds only static members; the runtime calls Main and uses its int result as the process
    /// exit code.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Writes the usage text to the console and does nothing else; Main calls it before every
        /// argument-count error return and for an unrecognised command.
        /// </summary>
        static void showparams()
        {
            Console.WriteLine("");
            Console.WriteLine("Add : Adds the filter to IIS7 configuration.");
            Console.WriteLine("-Add [filtername] [filter location] [filter description]");
            Console.WriteLine("[filtername] : The name of the filter to add");
            Console.WriteLine("[filter location]: The location of the filter");
            Console.WriteLine("[filter description]: The description of the filter");
            Console.WriteLine("");
            Console.WriteLine("Remove : Removes the filter to IIS7 configuration.");
            Console.WriteLine("-Remove [filtername] [filter description]");
            Console.WriteLine("[filtername] : The name of the filter to remove");
            Console.WriteLine("[filter description]: The description of the filter");
            Console.WriteLine("");
            Console.WriteLine("--------------------------------------------------------");
            // The registry path is taken relative to HKEY_LOCAL_MACHINE, because RemoveRegKey
            // opens it under Registry.LocalMachine with write access.
            Console.WriteLine("Deletereg : Deletes registry entries on the KEY_LOCAL_MACHINE.");
            Console.WriteLine("-Deletereg [registry path] [regisry key] [delete subkeys flag]");
            Console.WriteLine("[registry path]: The path of the registry location to open");
            Console.WriteLine("[regisry key]: The key to delete");
            Console.WriteLine("[delete subkeys flag]: true = delete all subkeys, false = only delete key if empty");
            Console.WriteLine("");
            Console.WriteLine("--------------------------------------------------------");
            Console.WriteLine("RenameFile : Renames a file.");
            Console.WriteLine("-RenameFile [Source file] [Destination file]");
            Console.WriteLine("[Source file]: Source file name");
            Console.WriteLine("[Destination file]: Destination file name");
            Console.WriteLine("");
            Console.WriteLine("--------------------------------------------------------");
            Console.WriteLine("CopyFile : Copies a file from source to destination.");
            Console.WriteLine("-CopyFile [Source file] [Destination file]");
            Console.WriteLine("[Source file]: Source file");
            Console.WriteLine("[Destination file]: Destination file");
            Console.WriteLine("");
            Console.WriteLine("RenameFile : renames a file.");
            Console.WriteLine("-RenameFile [From file] [To file]");
        
       }

        /// <summary>
        /// Returns 1 on success, a fixed negative code for each failing command, and minus 100
        /// times the argument count when that count is wrong, e.g. -200 for two arguments.
        /// </summary>
        static int Main(string[] args)
        {
            // Both helpers are built before any argument is checked, so their constructors run
            // even when only usage is printed; the IIS 7 one also serves StopIIS, StartIIS and the
            // commands that have no version check.
            p80IIS7configutil p80config7 = new p80IIS7configutil();
            P80IIS6configutil p80config6 = new P80IIS6configutil();
            
            // The major version decides between the IIS 7 path and the IIS 6 path: above 5 uses
            // p80config7, otherwise p80config6.
            OperatingSystem os = System.Environment.OSVersion;
            // The count includes the command switch itself, so "-Remove name desc" gives 3; every
            // count error below returns this count times minus 100.
            int iparam = args.Length;

            if (iparam < 1)
            {
                showparams();
                // With no arguments the count is 0, so this returns 0.
                iparam = iparam * -100;
                return iparam;
            }

            // Commands are matched with ==, an exact case-sensitive comparison, so "-add" is not
            // recognised and ends at the final -200 return.
            if (args[0] == "-Add")
            {

                // At least four arguments are needed; a fifth is read only when there are exactly
                // five.
                if (iparam < 4)
                {
                    // For example, -Add with only a name and a path is three arguments and returns
                    // -300.
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                if (os.Version.Major > 5)
                { // iis7 config
                   

                    // The literal 32bit forces mode 0; otherwise the mode follows the bitness of
                    // this process, 1 when pointers are 8 bytes.
                    if (iparam == 5 && args[4] == "32bit")
                    {
                        if (p80config7.AddFilterElement(args[1], args[2], GDefines.BIT_32) == false)
                        {
                            return -3;
                        }
                    }
                    else
                    {
                        if (p80config7.AddFilterElement(args[1], args[2], IntPtr.Size == 8 ? GDefines.BIT_64 : GDefines.BIT_32) == false)
                        {
                            return -3;
                        }
                    }

                    // The CGI restriction is keyed on the filter path, args[2], plus the
                    // description; its result is ignored, so a failure here still returns 1.
                    p80config7.AddCGIRestriction(args[2], args[3]);
                }
                else  //iiss 6 configuration
                {
                    // On the older path the helper's result is not checked and any fifth argument
                    // is ignored, so this branch reaches the return 1 unless the call throws.
                    p80config6.AddFilterElement(args[1], args[2],args[3] );                    
                }
                
                return 1;
            }

            if (args[0] == "-Remove")
            {

                // Exactly three arguments are needed: the filter name and the description. The
                // description keys the CGI restriction on the IIS 7 path and is the helper's
                // second argument on the older one.
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                // IIS is stopped before the change and started again afterwards, also before the
                // return -6 below.
                p80config7.StopIIS();
                 
                if (os.Version.Major > 5)
                { // iis7 config

                    // On failure the CGI restriction is left in place, since the return comes
                    // before RemoveCGIRestriction runs.
                    if (p80config7.RemoveFilterElement(args[1]) == false)
                    {
                        p80config7.StartIIS();
                        return -6;
                    }
                    // The result of removing the CGI restriction is not checked, so only a failed
                    // filter removal gives -6.
                    p80config7.RemoveCGIRestriction(args[2]);
                }
                else  //iiss 6 configuration
                {
                    p80config6.RemoveFilterElement(args[1], args[2]);                    
                }
                // The restart goes through the IIS 7 helper on both branches, matching the stop
                // made before them.
                p80config7.StartIIS();
                return 1;
            }
            if (args[0] == "-Deletereg")
            {

                if (iparam != 4)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                RegistryUtil registryc = new RegistryUtil();
               
                // RemoveRegKey opens HKEY_LOCAL_MACHINE\args[1] for writing and deletes args[2]
                // below it. On failure it stores the exception message in m_sErrorStr, which this
                // code does not print, and -8 is returned.
                if (registryc.RemoveRegKey(args[1], args[2], args[3]) == false)
                {
                    return -8;
                }
                return 1;
            }
            if (args[0] == "-RenameFile")
            {
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                
                GenFileUtility genfileutil = new GenFileUtility();
                // Any result of the rename is not checked, so a correct argument count alone
                // yields 1; the copy and delete commands below work the same way.
                genfileutil.RenameFile(args[1], args[2]);
                 
                return 1;
            }
            if (args[0] == "-CopyFile")
            {
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                
                GenFileUtility genfileutil = new GenFileUtility();
                genfileutil.CopyFile(args[1], args[2]);

                return 1;
            }
            if (args[0] == "-DeleteFile")
            {
                if (iparam != 2)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }

                GenFileUtility genfileutil = new GenFileUtility();
                genfileutil.DeleteFile(args[1]);
                
                return 1;
            }
            if (args[0] == "-AddManagerModule")
            {
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                // There is no version check here: the IIS 7 helper handles manager modules
                // whatever the operating system, and its result is not checked.
                p80config7.AddIISManModule(args[1], args[2]);  
                return 1;
            }
            if (args[0] == "-RemoveManagerModule")
            {
                if (iparam != 2)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                p80config7.RemoveIISManModule(args[1]);  
                return 1;
            }
            if (args[0] == "-InitializeDica")
            {
                if (iparam != 4)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }

                GenP80Utility p80gutility = new GenP80Utility();
                // The three arguments are passed through unchanged, and the exit code is 1
                // whatever the call returns.
                p80gutility.InitializeDica(args[1], args[2], args[3]);

                return 1;
            }

            if (args[0] == "-CheckPreReq")
            {
                // Takes no extra arguments; the prerequisite check's own result becomes the exit
                // code.
                if (iparam != 1)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }

                return p80config7.CheckforPreReq();
               
            }
            
            //Update settings
            if (args[0] == "-CopyRegFolder")
            {
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }

                if (os.Version.Major > 5)
                {
                    // Both helpers return false on the first failure, and either failure gives
                    // -10. On the older path that means the site list could not be read, or
                    // copying args[1] to args[2]\<site name> under HKEY_LOCAL_MACHINE failed for
                    // some site.
                    if (p80config7.UpdateRegistrySettings(args[1], args[2]) == false)
                    {
                        return -10;
                    }
                }
                else
                {
                    if (p80config6.UpdateRegistrySettings(args[1], args[2]) == false)
                    {
                        return -10;
                    }
                }
                return 1;
            }
            //create registry folder from src
            if (args[0] == "-CreateRegFolderFromSrc")
            {
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }

                RegistryUtil regest = new RegistryUtil();
                // Copies the tree at HKEY_LOCAL_MACHINE\args[1], with its values and all subkeys,
                // into args[2], creating the target if needed. Existing target values with the
                // same names are overwritten, and any exception, such as a missing source key,
                // becomes -12.
                if (regest.CpyRegfolderFrmTo(args[1], args[2]) == false)
                {
                    return -12;
                }
                return 1;
            }
            //Distribute the files to the web roots
            if (args[0] == "-DistributeFileToWeb")
            {
                // Takes one argument, the source file path, so the count with the switch is two.
                if (iparam != 2)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                if (os.Version.Major > 5)
                {
                    if (p80config7.DistributeFilesToWebRoots(args[1]) == false)
                    {
                        return -20;
                    }
                }
                else
                {
                    // On the older path false comes only from failing to read the site list; each
                    // site root then receives args[1] as rules.cr, and the copy results are not
                    // checked.
                    if (p80config6.DistributeFilesToWebRoots(args[1]) == false)
                    {
                        return -20;
                    }
                }
                return 1;
            }
            if (args[0] == "-CheckForNativeCompression")
            {
                if (iparam != 1)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                if (os.Version.Major > 5)
                {
                    if (p80config7.CheckForNativeCompression() == false)
                    {
                        // Here 0 means compression is off, not an error.
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    // On the older path compression counts as on when any single flag is true for
                    // deflate or gzip, so 1 does not mean every flag is set.
                    if (p80config6.CheckForNativeCompression() == false)
                    {
                        return 0;
                    }
                    return 1;
                }

            }
            if (args[0] == "-SetNativeCompression")
            {
                if (iparam != 3)
                {
                    showparams();
                    iparam = iparam * -100;
                    return iparam;
                }
                if (os.Version.Major > 5)
                {
                    
                    // The IIS 7 path gets both raw arguments, while the IIS 6 path turns args[1]
                    // into a bool.
                    string [] sarray = {args[1],args[2]};

                    p80config7.SetNativeCompression(sarray);
                }
               else
                {
                    // Only the exact lower-case string true counts as true; any other value gives
                    // false.
                    bool btf =  args[1] == "true" ? true : false;
                    // For example, an argument of True or 1 gives false, and that false is then
                    // written to every flag of each existing deflate or gzip key.
                    p80config6.SetNativeCompression(btf);
                }

                return 1;
            }

            // An unknown command prints usage and returns -200.
            showparams();
            // This equals the code of a two-argument count error, so the exit code alone does not
            // tell an unknown command from a wrong count of two.
            return -200;
        }
    }
}

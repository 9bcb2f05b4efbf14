/*
 * Thin wrappers over System.IO.File that move, copy and delete files; CopyFile returns quietly
 * when the target already exists, so it never overwrites.
 */
using System.IO;

namespace Melvevio.IIS7GeneralUtil
{
    class GenFileUtility
    {
        public void RenameFile(string sFromFile, string sToFile)
        {
         
            File.Move(sFromFile, sToFile );

        }
        public void CopyFile(string sFromFile, string sToFile)
        {
            if (File.Exists(sToFile))
            {
                return;
            }

            File.Copy(sFromFile, sToFile );
        }
        public void DeleteFile(string sFile)
        {
            File.Delete(sFile);

        }
    }
}

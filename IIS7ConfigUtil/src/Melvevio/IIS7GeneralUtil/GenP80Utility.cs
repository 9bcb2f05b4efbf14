/*
 * Converts a path, a version and a code string to ASCII, copies each into its own COM task memory
 * block followed by a zero byte, and passes the three pointers to the native PALIC_IntalizeDica
 * export in ProdActLic.dll. The private helpers copy bytes between managed arrays and
 * zero-terminated unmanaged buffers in either direction.
 */
namespace Melvevio.IIS7GeneralUtil
{
using System.Runtime.InteropServices;
using System.Text;

    /// <summary>
    /// Initializes the product activation through the native library.
    /// </summary>
    class GenP80Utility
    {
        const string ProdActLoc = "ProdActLic.dll";

        [DllImport(ProdActLoc)]
        unsafe static extern void PALIC_IntalizeDica(byte *cRegLoc, byte *sversion , byte* scode);

        public unsafe void InitializeDica(string spath,string sversion, string scode)
        {


            // Encoding.ASCII turns any character above 127 into '?', so the native side only sees
            // 7-bit text.
            byte[] cRegLocb = Encoding.ASCII.GetBytes(spath);
            byte[] cverLocb = Encoding.ASCII.GetBytes(sversion);
            byte[] cscodeb = Encoding.ASCII.GetBytes(scode);

            // The extra byte holds the terminator that CpyByteAToBytePtr writes; a 5-character
            // path takes 6 bytes.
            byte* yRegPath = (byte*)Marshal.AllocCoTaskMem(cRegLocb.Length + 1);
            CpyByteAToBytePtr(cRegLocb, ref yRegPath);

            byte* yverLoc = (byte*)Marshal.AllocCoTaskMem(cverLocb.Length + 1);
            CpyByteAToBytePtr(cverLocb, ref yverLoc);

            byte* yscode = (byte*)Marshal.AllocCoTaskMem(cscodeb.Length + 1);
            CpyByteAToBytePtr(cscodeb, ref yscode);

            
           PALIC_IntalizeDica(yRegPath, yverLoc, yscode);

        }

        /// <summary>
        /// Copies a unsafe byte pointer to a string. 
        /// </summary>
        /// <param name="bptr">bptr = Pointer to a byte</param>
        /// <param name="imaxlen">imaxlen</param>
        /// <returns></returns>
        private unsafe string CpyBytePtrToString(byte* bptr, int imaxlen)
        {
            string stg;
            byte[] arraytype = new byte[imaxlen];
            CpyBytePtrToByteA(bptr, ref arraytype);
            // Decodes all imaxlen bytes, so zero bytes after the copied text stay in the returned
            // string.
            stg = Encoding.ASCII.GetString(arraytype, 0, arraytype.Length);
            return stg;

        }

        private unsafe void CpyBytePtrToByteA(byte* bp, ref byte[] ba)
        {
            int i = 0;
            // Stops at the first zero byte and then writes a zero at that index, so ba needs room
            // for the text plus one byte.
            while (bp[i] != 0)
            {
                ba[i] = bp[i];
                i++;
            }
            ba[i] = 0;
        }

        private unsafe void CpyByteAToBytePtr(byte[] ba, ref byte* bp)
        {
            int i = 0;
            while (i < ba.Length)
            {
                bp[i] = ba[i];
                i++;
            }
            bp[i] = 0;

        }
    }
}

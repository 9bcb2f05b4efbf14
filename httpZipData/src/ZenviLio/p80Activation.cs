/*
 * Bridges managed code to the exports of ProdActLic.dll through P/Invoke. String inputs are
 * encoded as ASCII, copied into CoTaskMem buffers with a trailing NUL, and passed as byte
 * pointers. Native text outputs are read back from fixed 512- or 1024-byte buffers up to the first
 * NUL. Integer results become bool, with any nonzero value meaning true. ValidateInfo hands native
 * code a delegate to Callback, which gathers the response details and forwards them to the owning
 * service's actcallback.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ZenviLio
{
    sealed class p80Activation
    {
        private const string ProdActLoc = "ProdActLic.dll";

        /// <summary>
        /// Native code calls this with the validation error code in ival.
        /// </summary>
        public delegate void MyCallback(ref int ival);
        public P80ActManagerServerService m_AClassPtr = null;

        [DllImport(ProdActLoc)]
        unsafe private static extern void PALIC_Init(byte* cRegLoc, byte* cVersion, byte* cDKey, byte* prodname);

        [DllImport(ProdActLoc)]
        private static extern int PALIC_IsLicensed();

        [DllImport(ProdActLoc)]
        private static extern int PALIC_GetExpire(ref int iDaysLeft, ref int iExpireTime);

        [DllImport(ProdActLoc)]
        unsafe private static extern int PALIC_IsValidLic(byte *cLic, byte* cEmail);

        [DllImport(ProdActLoc)]
        public static extern void PALIC_ValidateInfo(MyCallback callback);

        [DllImport(ProdActLoc)]
        public static extern void PALIC_GetResponseInfo(ref int ierrorcode,ref int ihashvalue);

        [DllImport(ProdActLoc)]
        unsafe private static extern void PALIC_GetActCodes(ref byte *ActCodes, int iactocde);

        [DllImport(ProdActLoc)]
        private static extern void PALIC_SaveActInfo();

        [DllImport(ProdActLoc)]
        private static extern int PALIC_IsValidKey(int ivalue);
   
        [DllImport(ProdActLoc)]
        private static extern void PALIC_SetHash(int ivalue);

        [DllImport(ProdActLoc)]
        unsafe private static extern void PALIC_CollectInfo(ref byte *bData);

        [DllImport(ProdActLoc)]
        unsafe private static extern void PALIC_SetSystemInfo(byte* bData);

        [DllImport(ProdActLoc)]
        unsafe private static extern void PALIC_SetActData(int ierrorcode, int ihash, byte* bLic);

        public p80Activation(P80ActManagerServerService AClassPtr)
        {
            m_AClassPtr = AClassPtr;
        }
        /// <summary>
        /// The reason text is fixed. ival supplies the error code, and PALIC_GetResponseInfo
        /// supplies the response code and the hash.
        /// </summary>
        public void Callback(ref int ival)
        {
            int iresp=0, ihash = 0;

            PALIC_GetResponseInfo(ref iresp,ref ihash);
            m_AClassPtr.actcallback("no reason", ival,iresp,ihash);
        }

        /// <summary>
        /// Parameters arrive as (path, code, version, product), but PALIC_Init takes (location,
        /// version, key, product), so the version and code pointers are swapped when passed.
        /// </summary>
        unsafe public void Init(string spath, string scode, string sversion,string sprodname)
        {
            byte[] barr = System.Text.Encoding.ASCII.GetBytes(spath);
            byte[] barr1 = System.Text.Encoding.ASCII.GetBytes(sversion);
            byte[] barr2 = System.Text.Encoding.ASCII.GetBytes(scode);
            byte[] barr3 = System.Text.Encoding.ASCII.GetBytes(sprodname);

            // Each buffer is one byte longer than the text to hold the NUL. For example, "4" needs
            // 2 bytes.
            byte *bregkey = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr.Length+1);
            CpyByteAToBytePtr(barr, ref bregkey);

            byte *bversion = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr1.Length+1);
            CpyByteAToBytePtr(barr1, ref bversion);

            byte *bcode = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr2.Length+1);
            CpyByteAToBytePtr(barr2, ref bcode);

            byte* bprodName = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr3.Length+1);
            CpyByteAToBytePtr(barr3, ref bprodName);

            // All four pointers must already hold NUL-terminated text, because that is what
            // CpyByteAToBytePtr writes.
            PALIC_Init(bregkey, bversion, bcode, bprodName);
  
        }

        public bool IsLicense()
        {
            int ilicensed = PALIC_IsLicensed();
            if (ilicensed != 0)
                return true;
            return false;
        }

        public bool GetExpires(ref int iDays, ref int iExpire)
        {
            int iret;
            int iDayLeft=0,iExpireLeft=0;


            iret= PALIC_GetExpire(ref iDayLeft, ref iExpireLeft);

            // The out values are copied even when the native call reports failure, so the callers'
            // ints always hold the native values.
            iDays=iDayLeft;
            iExpire=iExpireLeft;

            if (iret != 0)
                return true;
            return false;

        }

        unsafe public bool IsValidLic(string slic, string sEmail)
        {
            int iret;
            
            byte[] barr = System.Text.Encoding.ASCII.GetBytes(slic);
            byte[] barr1 = System.Text.Encoding.ASCII.GetBytes(sEmail);

            byte* blic = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr.Length+1);
            CpyByteAToBytePtr(barr, ref blic);

            byte* bemail = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr1.Length+1);
            CpyByteAToBytePtr(barr1, ref bemail);

            iret = PALIC_IsValidLic(blic, bemail);
            if (iret != 0)
                return true;
            return false;
        }

        public bool ValidateInfo()
        {
            // The delegate object is created inline, and the native code reports back through
            // Callback.
            PALIC_ValidateInfo(new MyCallback(Callback));
            return true;
        }

        unsafe public void GetActCodes(ref string ActCodes, int icode)
        {
            // The buffer pointer is passed by ref, so the native code may replace it. The string
            // is read from wherever bptr points after the call.
            byte* bptr = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(512);
            PALIC_GetActCodes(ref bptr, icode);
            ActCodes = CpyBytePtrToString(bptr, 512);
        }
        
        public bool SaveActInfo()
        {
            PALIC_SaveActInfo();
            return true;
        }

        public bool IsValidKey(string skey)
        {
            // Empty input is rejected before parsing. Parse treats the text as unsigned hex bits,
            // so "1F" becomes 31 and "FFFFFFFF" becomes -1.
            if (skey.Length == 0) return false;

            int iRetKey;

            try
            {
                iRetKey=System.Int32.Parse(skey, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                // Any parse failure, such as non-hex characters or more than 8 hex digits, is
                // reported as an invalid key.
                return false;
            }

            int iret = PALIC_IsValidKey(iRetKey);
            if (iret != 0)
                return true;
            return false;
        }

        public void SetHash(string shash)
        {
            int ihash;

            // Same hex rules as IsValidKey, but there is no catch here, so bad input throws.
            ihash=System.Int32.Parse(shash, System.Globalization.NumberStyles.AllowHexSpecifier);

            PALIC_SetHash(ihash);
        }

        unsafe public void CollectInfo(ref string sSysinfo)
        {

            // The buffer is 1024 bytes. As in GetActCodes, the native side may repoint bptr.
            byte* bptr = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(1024);
            PALIC_CollectInfo(ref bptr);
            sSysinfo = CpyBytePtrToString(bptr, 1024);
        }

        unsafe public void SetSystemInfo(string sSysinfo)
        {
           byte[] barr = System.Text.Encoding.ASCII.GetBytes(sSysinfo);

           byte* bSysinfo = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr.Length + 1);
            CpyByteAToBytePtr(barr, ref bSysinfo);
            PALIC_SetSystemInfo(bSysinfo);

        }

        unsafe public void SetActData(int iError, int iHash, string sLic)
        {
            byte[] barr = System.Text.Encoding.ASCII.GetBytes(sLic);

            byte* bLic = (byte*)(void*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(barr.Length + 1);
            CpyByteAToBytePtr(barr, ref bLic);

            PALIC_SetActData(iHash, iError, bLic);
            // The activation data is persisted immediately after it is set.
            PALIC_SaveActInfo();
        }

        /// <summary>
        /// Decodes the whole imaxlen-byte array, not just the text before the NUL. For "AB" with
        /// imaxlen 512, the result is 'A', 'B' followed by 510 NUL characters.
        /// </summary>
        unsafe private string CpyBytePtrToString(byte *bptr, int imaxlen)
        {
            string smystr;

            byte[] barr = new byte[imaxlen];

            CpyBytePtrToByteA(bptr, ref barr);

            smystr = Encoding.ASCII.GetString(barr, 0, barr.Length);
            return smystr;

        }
        unsafe private void CpyBytePtrToByteA(byte* bp, ref byte[] ba)
        {
            int i=0;

            // There is no length check. The source must contain a NUL within the first ba.Length-1
            // bytes, or the write to ba throws IndexOutOfRangeException.
            while (bp[i] != '\0')
            {
                ba[i] = bp[i];
                i++;
            }
            ba[i] = (byte)'\0';

        }

        /// <summary>
        /// The destination must hold at least ba.Length+1 bytes. Every caller allocates exactly
        /// that.
        /// </summary>
        unsafe private void CpyByteAToBytePtr(byte [] ba, ref byte *bp)
        {
            int i;
            for (i = 0; i < ba.Length; i++)
                bp[i] = ba[i];
            bp[i] = (byte)'\0';
        }

    }
}

/*
 * Wraps the native ProdActLic.dll licensing library for ActivationClass. Strings go in as ASCII
 * bytes, copied into CoTaskMem buffers with a trailing zero byte. Strings come back by reading a
 * zero-terminated buffer of fixed size (512 or 1024 bytes). Hex text is parsed to int before the
 * key and hash calls. ValidateInfo passes Callback to the library, and Callback forwards the
 * response code and hash to the owning ActivationClass, which calls Init in its constructor before
 * any other method here.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Melvevio.ProductActivation
{
    public class ProdActInt
    {
        private const string ProdActLoc = "ProdActLic.dll";

        /// <summary>
        /// Callback ignores ival.
        /// </summary>
        public delegate void MyCallback(ref int ival);
        /// <summary>
        /// Owner that receives the validation result in Callback.
        /// </summary>
        public ActivationClass m_AClassPtr;
        /// <summary>
        /// Each byte pointer in these imports is a zero-terminated ASCII buffer built by
        /// CpyByteAToBytePtr.
        /// </summary>
        [DllImport("ProdActLic.dll")]
        unsafe private static extern void PALIC_Init(byte* cRegLoc, byte* cVersion, byte* cDKey, byte* prodname);

        [DllImport("ProdActLic.dll")]
        private static extern int PALIC_IsLicensed();

        [DllImport("ProdActLic.dll")]
        private static extern int PALIC_GetExpire(ref int iDaysLeft, ref int iExpireTime);

        [DllImport("ProdActLic.dll")]
        unsafe private static extern int PALIC_IsValidLic(byte* cLic, byte* cEmail);

        [DllImport("ProdActLic.dll")]
        public static extern void PALIC_ValidateInfo(MyCallback callback);

        [DllImport("ProdActLic.dll")]
        public static extern void PALIC_GetResponseInfo(ref int ierrorcode, ref int ihashvalue);

        /// <summary>
        /// Passed by reference, so the library may replace the pointer; the result is read from
        /// wherever it points afterwards.
        /// </summary>
        [DllImport("ProdActLic.dll")]
        unsafe private static extern void PALIC_GetActCodes(ref byte* ActCodes, int iactocde);

        [DllImport("ProdActLic.dll")]
        private static extern void PALIC_SaveActInfo();

        [DllImport("ProdActLic.dll")]
        private static extern int PALIC_IsValidKey(int ivalue);

        [DllImport("ProdActLic.dll")]
        private static extern void PALIC_SetHash(int ivalue);

        [DllImport("ProdActLic.dll")]
        unsafe private static extern void PALIC_CollectInfo(ref byte* bData);

        [DllImport("ProdActLic.dll")]
        unsafe private static extern void PALIC_SetSystemInfo(byte* bData);

        [DllImport("ProdActLic.dll")]
        unsafe private static extern void PALIC_SetActData(int ierrorcode, int ihash, byte* bLic);

        public ProdActInt(ActivationClass AClassPtr)
        {
            m_AClassPtr = AClassPtr;
        }

        /// <summary>
        /// Passed to the library by ValidateInfo. Each time it is called, it reads the response
        /// code and hash and hands them to ActivationClass.SendFinalUpdate.
        /// </summary>
        public void Callback(ref int ival)
        {
            int icode = 0; int ihasvalue = 0;
            PALIC_GetResponseInfo(ref icode, ref ihasvalue);
            m_AClassPtr.SendFinalUpdate(icode, ihasvalue);
        }

        /// <summary>
        /// Each string gets its own buffer of length + 1 bytes, so a 10-character path uses 11. The
        /// library receives them in the order path, version, code, name. Encoding.ASCII turns
        /// non-ASCII characters into '?'.
        /// </summary>
        unsafe public void Init(string spath, string scode, string sversion, string sprodname)
        {
            byte[] bc = Encoding.ASCII.GetBytes(spath);

            byte[] bv = Encoding.ASCII.GetBytes(sversion);

            byte[] bk = Encoding.ASCII.GetBytes(scode);

            byte[] bp = Encoding.ASCII.GetBytes(sprodname);
            byte* cptr = (byte*)Marshal.AllocCoTaskMem(bc.Length + 1);

            CpyByteAToBytePtr(bc, ref cptr);
            byte* vptr = (byte*)Marshal.AllocCoTaskMem(bv.Length + 1);

            CpyByteAToBytePtr(bv, ref vptr);
            byte* kptr = (byte*)Marshal.AllocCoTaskMem(bk.Length + 1);

            CpyByteAToBytePtr(bk, ref kptr);

            byte* pptr = (byte*)Marshal.AllocCoTaskMem(bp.Length + 1);

            CpyByteAToBytePtr(bp, ref pptr);

            PALIC_Init(cptr, vptr, kptr, pptr);
        }

        /// <summary>
        /// Any nonzero library result means licensed.
        /// </summary>
        public bool IsLicense()
        {
            int iret;

            iret = PALIC_IsLicensed();
            if (iret != 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// The day count and time are copied out even when the library returns zero.
        /// </summary>
        public bool GetExpires(ref int iDays, ref int iExpire)
        {
            int iret, iDaysleft=0, iExpiretime=0;
           
            iret = PALIC_GetExpire(ref iDaysleft, ref iExpiretime);
            iDays = iDaysleft;
            iExpire = iExpiretime;
            if(iret !=0)
                return true;
            else
                return false;
        }

        unsafe public bool IsValidLic(string slic, string sEmail)
        {
            int iret;

            byte[] bLic = Encoding.ASCII.GetBytes(slic);
            byte[] bEmail = Encoding.ASCII.GetBytes(sEmail);

            byte* licptr = (byte*)Marshal.AllocCoTaskMem(bLic.Length + 1);
            CpyByteAToBytePtr(bLic, ref licptr);
            byte* emailptr = (byte*)Marshal.AllocCoTaskMem(bEmail.Length + 1);
            CpyByteAToBytePtr(bEmail, ref emailptr);
            iret = PALIC_IsValidLic(licptr, emailptr);
            if (iret != 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Returns true whatever happens; the outcome reaches ActivationClass only through
        /// Callback.
        /// </summary>
        public bool ValidateInfo()
        {
            PALIC_ValidateInfo(Callback);
            return true;
        }

       /// <summary>
       /// The text is copied up to the first zero byte but returned as a 512-character string, with
       /// NUL characters after it rather than trimmed.
       /// </summary>
       unsafe public void GetActCodes(ref string ActCodes, int icode)
        {
            byte* bData = (byte*)Marshal.AllocCoTaskMem(512);
            PALIC_GetActCodes(ref bData, icode);
            ActCodes = CpyBytePtrToString(bData, 512);
        }
		   
        public void SaveActInfo()
        {
            PALIC_SaveActInfo();
        }

        /// <summary>
        /// Empty or non-hex text returns false before the library is called. "1F" is checked as 31,
        /// "FFFFFFFF" parses as -1, and more than eight hex digits overflow, which is caught and
        /// also returns false.
        /// </summary>
        public bool IsValidKey(string skey)
        {
            int ivalue;

            if (skey.Length == 0)
                return false;

            try
            {
                ivalue = int.Parse(skey, NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                return false;
            }
            int iret;

            iret = PALIC_IsValidKey(ivalue);
            if (iret != 0)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Same hex parsing, but without a guard: empty, non-hex or overlong text throws to the
        /// caller.
        /// </summary>
        public void SetHash(string shash)
        {
            int ivalue;

            ivalue = int.Parse(shash, NumberStyles.AllowHexSpecifier);
            PALIC_SetHash(ivalue);

        }
             
        /// <summary>
        /// Same fixed-buffer read as GetActCodes, with 1024 bytes.
        /// </summary>
        unsafe public void CollectInfo(ref string sSysinfo)
        {
            byte* bData = (byte*)Marshal.AllocCoTaskMem(1024);
            PALIC_CollectInfo(ref bData);
            sSysinfo = CpyBytePtrToString(bData, 1024);
        }

        unsafe public void SetSystemInfo(string sSysinfo)
        {
            byte[] bSysInfo = Encoding.ASCII.GetBytes(sSysinfo);

            byte* bsptr = (byte*)Marshal.AllocCoTaskMem(bSysInfo.Length + 1);

            CpyByteAToBytePtr(bSysInfo, ref bsptr);
            PALIC_SetSystemInfo(bsptr);
        }

        /// <summary>
        /// The license goes in as a zero-terminated ASCII buffer, and the info is saved right away,
        /// so callers need no separate SaveActInfo.
        /// </summary>
        unsafe public void SetActData(int iError, int iHash, string sLic)
        {
            byte[] bSysInfo = Encoding.ASCII.GetBytes(sLic);

            byte* bsptr = (byte*)Marshal.AllocCoTaskMem(bSysInfo.Length + 1);

            CpyByteAToBytePtr(bSysInfo, ref bsptr);
            PALIC_SetActData(iHash, iError, bsptr);
            PALIC_SaveActInfo();

        }

        /// <summary>
        /// The result is always imaxlen characters long: the bytes up to the first zero, then
        /// zeros, because the new array starts zeroed.
        /// </summary>
        unsafe private string CpyBytePtrToString(byte* bptr, int imaxlen)
        {
            string astr;
            byte[] ba = new byte[imaxlen];
            CpyBytePtrToByteA(bptr, ref ba);
            astr = Encoding.ASCII.GetString(ba, 0, ba.Length);
            return astr;
        }



        /// <summary>
        /// Copies up to the first zero byte and then writes that zero, so ba must be longer than
        /// the text.
        /// </summary>
        unsafe private void CpyBytePtrToByteA(byte* bp, ref byte[] ba)
        {
            int i;
            for (i = 0; bp[i] != 0; i++)
                ba[i] = bp[i];
            ba[i] = 0;
        }


        /// <summary>
        /// Writes ba and then a zero at bp[ba.Length], so bp needs ba.Length + 1 bytes, which every
        /// caller here allocates.
        /// </summary>
        unsafe private void CpyByteAToBytePtr(byte[] ba, ref byte* bp)
        {
            int i;
            for (i = 0; i < ba.Length; i++)
                bp[i] = ba[i];
            bp[i] = 0;
        }

    }
}

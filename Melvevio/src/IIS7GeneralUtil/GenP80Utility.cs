/*
 * Hands three strings to a native library as zero-terminated ASCII buffers, and posts form data to
 * a URL over HTTP. InitializeDica encodes each string and copies it into unmanaged COM task memory
 * through CpyByteAToBytePtr, which appends the terminator, then passes the three pointers to the
 * native entry point. TalkBackPost does not touch the native path and uses HttpWebRequest.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;

namespace Melvevio.IIS7GeneralUtil
{
    class GenP80Utility
    {
        /// <summary>
        /// The library is located by file name alone when the entry point is first called, so it
        /// must be loadable from the process's DLL search path.
        /// </summary>
        const string ProdActLoc = "ProdActLic.dll";
        [DllImport(ProdActLoc)]

        static unsafe extern void PALIC_IntalizeDica(byte* cRegLoc,
                                                       byte* sversion,
                                                        byte* scode
                                                        );
        public unsafe void InitializeDica(string spath, string sversion, 
                                                                        string scode
                                                                        )
        {
            byte[] bArray1;
            byte[] bArray2;
            byte[] bArray3;
            byte* bArray1Ptr;
            byte* bArray2Ptr;
            byte* bArray3Ptr;

            // Encoding.ASCII replaces any character outside 0 to 127 with '?', so the native side
            // receives only 7-bit bytes.
            bArray1 = System.Text.Encoding.ASCII.GetBytes(spath);
            bArray2 = System.Text.Encoding.ASCII.GetBytes(sversion);
            bArray3 = System.Text.Encoding.ASCII.GetBytes(scode);

            // One extra byte is allocated for the zero terminator that CpyByteAToBytePtr writes;
            // for "abc" that is 4 bytes, with the 0 at offset 3.
            bArray1Ptr = (byte*)(IntPtr)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(bArray1.Length + 1);
            this.CpyByteAToBytePtr(bArray1, ref bArray1Ptr);

            bArray2Ptr = (byte*)(IntPtr)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(bArray2.Length + 1);
            this.CpyByteAToBytePtr(bArray2, ref bArray2Ptr);
            bArray3Ptr = (byte*)(IntPtr)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(bArray3.Length + 1);
            this.CpyByteAToBytePtr(bArray3, ref bArray3Ptr);
			PALIC_IntalizeDica(bArray1Ptr,bArray2Ptr,bArray3Ptr);
        }

        private unsafe string CpyBytePtrToString(byte* bptr, int imaxlen)
        {
            string sresult;
            byte[] bData;

            bData = new byte[imaxlen];
            CpyBytePtrToByteA(bptr, ref bData);
            sresult = System.Text.Encoding.ASCII.GetString(bData, 0, bData.Length); ;

            return sresult;
        }

        private unsafe void CpyBytePtrToByteA(byte* bp, ref byte[] ba)
        {
            int i = 0;
            while (bp[i] != 0)
            {
                ba[i] = bp[i];
                i++;
            }
            ba[i] = 0;
        }

        /// <summary>
        /// Copies every byte of ba into bp and then writes a 0 at index ba.Length, so bp must hold
        /// at least ba.Length + 1 bytes.
        /// </summary>
        private unsafe void CpyByteAToBytePtr(byte[] ba, ref byte* bp)
        {
            int i = 0;
            while (i < (ba.Length))
            {
                bp[i] = ba[i];
                i++;
            }
            bp[i] = 0;
        }

        /// <summary>
        /// Sends sSendData as a form-encoded POST body in ASCII; the caller must already have
        /// URL-encoded it. The response is taken and closed, freeing the connection to the host.
        /// </summary>
        public void TalkBackPost(string sURL, string sSendData)
        {
            byte[] RequestData;
            HttpWebRequest wReq;
            System.IO.Stream PostData;

            RequestData = System.Text.Encoding.ASCII.GetBytes(sSendData);
            wReq = (HttpWebRequest)WebRequest.Create(sURL);
            wReq.Method = "POST";
            wReq.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must be set before GetRequestStream and must match the bytes written
            // below; with ASCII it equals the character count.
            wReq.ContentLength = RequestData.Length;


            PostData = wReq.GetRequestStream();
            PostData.Write(RequestData, 0, RequestData.Length);
            PostData.Close();
            // GetResponse throws a WebException for error status codes, so a rejected post reaches
            // the caller as an exception.
            wReq.GetResponse().Close();
        }
    }
}

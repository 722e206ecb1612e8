/*
 * Declares P/Invoke entry points into termb.dll. The CVR_ functions take a port number, an
 * activity flag or nothing, and the Get functions fill a caller's buffer. Each function returns an
 * int status that callers must check themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace IdCardReader
{
	class IdCardNative
	{
        /// <summary>
        /// The port number is passed as a 32-bit integer straight to the native call.
        /// </summary>
        [DllImport("termb.dll", CharSet = CharSet.Auto)]
        public static extern int CVR_InitComm(Int32 uiPort);

        [DllImport("termb.dll", CharSet = CharSet.Auto)]
        public static extern int CVR_Authenticate();

        [DllImport("termb.dll", CharSet = CharSet.Auto)]
        public static extern int CVR_Read_Content(Int32 iActive);

        [DllImport("termb.dll", CharSet = CharSet.Auto)]
        public static extern int CVR_CloseComm();
        /// <summary>
        /// Passing ref to the first element of a byte array gives the native code that array's
        /// address, and the ref int carries a length in both directions. These two use the default
        /// calling convention, Winapi, which is StdCall on Windows, so they match the explicit
        /// StdCall entries.
        /// </summary>
        [DllImport("termb.dll", CharSet = CharSet.Ansi)]
        public static extern int GetPeopleName(ref Byte pName, ref int uLength);
        [DllImport("termb.dll", CharSet = CharSet.Ansi)]
        public static extern int GetPeopleNation(ref Byte pName, ref int uLength);
        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleBirthday(ref Byte pName, ref int pLength); 
        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleAddress(ref Byte pName, ref int pLength); 

        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleIDCode(ref Byte pName, ref int uLength);

        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetDepartment(ref Byte pData, ref int uLength);

        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetStartDate(ref Byte pStart, ref int uLength);
        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetEndDate(ref Byte pData, ref int uLength);
        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPeopleSex(ref Byte pSex, ref int uLength);

        /// <summary>
        /// This call and GetManuID take a buffer but no length, so the caller's array must already
        /// be large enough for whatever the native code writes.
        /// </summary>
        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int CVR_GetSAMID(ref Byte pSAM);
        [DllImport("termb.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetManuID(ref Byte ManuID);

	}
}

/*
 * Reads the cookie string for a URI from WinINet in two InternetGetCookieExW calls. The first
 * passes no buffer to learn the size, and the second fills a StringBuilder of that capacity. A
 * null result means a call failed or no cookie text came back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;
using WebCookies;
namespace Zalsanor
{
    public class FullWebBrowserCookie
    {
        [SecurityCritical]
        public static string GetCookieInternal(Uri uri, bool throwIfNoCookie)
        {
            uint datasize = 0;
            if (InternetCookieNative.InternetGetCookieExW(uri.ToString(), null, null, ref datasize, 8192U, IntPtr.Zero))
            {
                if (datasize < 0)
                    return null;
                // The capacity is the size reported by the first call, which gives the second call
                // room for the cookie string.
                StringBuilder lpszCookieData = new StringBuilder((int)datasize);
                if (!InternetCookieNative.InternetGetCookieExW(uri.ToString(), null, lpszCookieData, ref datasize, 8192U, IntPtr.Zero))
                    return null;
                if (lpszCookieData.Length > 0)
                    return lpszCookieData.ToString();
            }
            return null;
        }
    }
}
namespace WebCookies
{
    /// <summary>
    /// SetLastError is true, so after a false return Marshal.GetLastWin32Error gives the failure
    /// code.
    /// </summary>
    internal sealed class InternetCookieNative
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetCookieExW", CharSet = CharSet.Unicode, SetLastError = true, ExactSpelling = true)]
        [SuppressUnmanagedCodeSecurity]
        [SecurityCritical]
        internal static extern bool InternetGetCookieExW([In] string url, [In] string cookieName, [Out] StringBuilder cookieData, [In, Out] ref uint pchCookieData, uint flags, IntPtr reserved);
    }
}

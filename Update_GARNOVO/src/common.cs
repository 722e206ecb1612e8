/*
 * Reads and writes keys in the "conf" section of version.ini and config.ini through the ini class,
 * and imports WinINet's InternetSetCookie. Each call builds a fresh ini object, so nothing is
 * cached between calls.
 */
using System.Runtime.InteropServices;

namespace Update_GARNOVO
{
    public class common
    {
        /// <summary>
        /// When this returns false, SetLastError lets callers read the Win32 error code with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);

        //获取version.ini配置
        public static string getValue_version(string key)
        {
            ini read_config = new ini("version.ini");
            return read_config.IniReadValue("conf", key);
        }

        //获取config.ini配置
        public static string getValue(string key)
        {
            ini read_config = new ini("config.ini");
            return read_config.IniReadValue("conf", key);
        }

        //设置config.ini配置
        public static void setValue(string key,string value) 
        {
            ini write_config = new ini("config.ini");
            write_config.IniWriteValue("conf", key, value);
        }
    }
}

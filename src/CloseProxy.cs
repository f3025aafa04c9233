/*
 * Turns off the current user's proxy by writing the Internet Settings registry values, then calls
 * InternetSetOption twice so that running programs pick up the change.
 */
using Microsoft.Win32;
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Web;

namespace CloseProxy
{
    class Program
    {
        [DllImport("wininet", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        static void Main(string[] args)
        {
            var keyCurrentUser = Microsoft.Win32.Registry.CurrentUser;
            string path = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
            // The key is opened writable because the second argument is true. If the key does not
            // exist, OpenSubKey returns null and the SetValue calls below throw.
            RegistryKey key = keyCurrentUser.OpenSubKey(path, true);
            
            //将注册表中代理服务器设为假
            key.SetValue("ProxyEnable", 0);
            //注册表中代理服务器地址设为空
            key.SetValue("ProxyServer", "");
            //更新注册表
            InternetSetOption(0, 39, System.IntPtr.Zero, 0);
            InternetSetOption(0, 37, System.IntPtr.Zero, 0);
        }
    }
}

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace PriveDor.Utils
{
    /// <summary>
    /// Windows CryptoAPI（advapi32）：打开 CSP，设置 PIN，释放
    /// </summary>
    public static class CSP
    {
        public const uint PROV_RSA_FULL = 1;
        public const uint CRYPT_VERIFYCONTEXT = 0xF0000000;
        public const uint PP_KEYEXCHANGE_PIN = 32;

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool CryptAcquireContext(ref IntPtr hProv, string pszContainer, string pszProvider, uint dwProvType, uint dwFlags);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool CryptSetProvParam(IntPtr hProv, uint dwParam, StringBuilder pbData, uint dwFlags);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool CryptReleaseContext(IntPtr hProv, uint dwFlags);

        /// <summary>最近一次系统调用的错误信息</summary>
        public static string GetSysErrMsg()
        {
            return new Win32Exception(Marshal.GetLastWin32Error()).Message;
        }
    }
}

namespace PriveDor
{
    /// <summary>证书的私钥所在（CERT_KEY_PROV_INFO_PROP_ID）</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CRYPT_KEY_PROV_INFO
    {
        public string pwszContainerName;
        public string pwszProvName;
        public uint dwProvType;
        public uint dwFlags;
        public uint cProvParam;
        public IntPtr rgProvParam;
        public uint dwKeySpec;
    }
}

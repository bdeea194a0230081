using System;
using System.IO;
using System.Text;

namespace TorbeRio
{
    /// <summary>
    /// 读取 ini 格式的配置文件（替代 kernel32 的 GetPrivateProfileString，Mono 下没有）。
    /// 配置文件（UTCEKACI、SYVIVO）在 Windows 系统目录下；没有系统目录时（非 Windows）在程序目录下。
    /// </summary>
    public static class IniFile
    {
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = Read(section, key, def, filePath);
            if (value.Length >= size)
            {
                value = value.Substring(0, Math.Max(0, size - 1));
            }
            retVal.Length = 0;
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>节 section 下键 key 的值（去掉首尾空白），没有时为 def</summary>
        public static string Read(string section, string key, string def, string filePath)
        {
            string path = Locate(filePath);
            if (path == null)
            {
                return def ?? string.Empty;
            }
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return def ?? string.Empty;
        }

        /// <summary>文件 filePath，没有时程序目录下的同名文件；都没有为 null</summary>
        internal static string Locate(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            if (File.Exists(filePath))
            {
                return filePath;
            }
            string name = filePath.Substring(filePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            return File.Exists(local) ? local : null;
        }
    }
}

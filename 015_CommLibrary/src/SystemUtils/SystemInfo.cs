using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;

namespace Comm.Library.SystemUtils
{
    /// <summary>
    /// 本机信息（网卡地址、硬盘、主板、设备类型），用于登录时标识终端。
    /// 读不到的项返回空串（例如没有WMI的系统上的硬盘和主板序列号）。
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>
        /// 第一块在用的非回环网卡的MAC地址，形如"00:1A:2B:3C:4D:5E"
        /// </summary>
        public static string GetMACId()
        {
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                        && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
                if (nic == null)
                    return "";
                return string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取MAC地址失败", ex);
                return "";
            }
        }

        /// <summary>
        /// 主硬盘序列号
        /// </summary>
        public static string GetMainHardDiskId()
        {
            return GetWmiValue("Win32_DiskDrive", "SerialNumber");
        }

        /// <summary>
        /// CPU序列号
        /// </summary>
        public static string GetCpuId()
        {
            return GetWmiValue("Win32_Processor", "ProcessorId");
        }

        /// <summary>
        /// 主板序列号
        /// </summary>
        public static string GetBaseBoardDiskId()
        {
            return GetWmiValue("Win32_BaseBoard", "SerialNumber");
        }

        /// <summary>
        /// 登录设备类型：电脑端
        /// </summary>
        public static string GetSystemType()
        {
            return "PC";
        }

        private static string GetWmiValue(string wmiClass, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        object value = mo[property];
                        if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
                            return value.ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("读取" + wmiClass + "." + property + "失败", ex);
            }
            return "";
        }
    }
}

using System;
using System.Collections.Generic;
using Net.Pkcs11Interop.Common;
using Pridevio.Entities;
using Pridevio.Utils;
using TorbeRio;

namespace TalreRex
{
    /// <summary>
    /// 电子钥匙的 USB 设备和驱动。钥匙类型见 UTCEKACI 的 [UTCAllEKey]（第 i 项：名称,厂商,接口,PKCS#11 驱动库,
    /// VID_xxxx,CSP 名称,PID_xxxx）
    /// </summary>
    internal class UTCDriver
    {
        /// <summary>
        /// 插着的电子钥匙：设备列表（WMI）中 [EKeyDriver] 所列的 USB 设备；没有设备列表时（非 Windows 没有 WMI）
        /// 为 [UTCAllEKey] 中驱动库里有钥匙（token）的那些
        /// </summary>
        public List<USPnDevice> GetUsbDevices()
        {
            try
            {
                List<USPnDevice> usbDevices = new UTCFn().GetUsbDevices();
                if (usbDevices != null)
                {
                    return usbDevices;
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("读取USB设备列表：" + ex.Message);
            }
            List<USPnDevice> devices = new List<USPnDevice>();
            foreach (string[] conf in ConfiguredKeys())
            {
                try
                {
                    using (Net.Pkcs11Interop.HighLevelAPI.Pkcs11 pkcs11 = new Net.Pkcs11Interop.HighLevelAPI.Pkcs11(conf[3], AppType.MultiThreaded))
                    {
                        if (pkcs11.GetSlotList(SlotsType.WithTokenPresent).Count > 0)
                        {
                            devices.Add(new USPnDevice { Name = conf[0], Vendor = conf[1], DriverDLL = conf[3], VID = conf[4].Substring(4), PID = conf[6].Substring(4) });
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.logger.Error("读取钥匙驱动" + conf[3] + "：" + ex.Message);
                }
            }
            return devices;
        }

        /// <summary>
        /// VID、PID 的钥匙的驱动库能否加载；能时 dllPath 为驱动库
        /// </summary>
        public bool CheckUKeyDriverIsAvailable(string vid, string pid, ref string dllPath)
        {
            foreach (string[] conf in ConfiguredKeys())
            {
                if (conf[4] == "VID_" + vid && conf[6] == "PID_" + pid)
                {
                    try
                    {
                        new Net.Pkcs11Interop.HighLevelAPI.Pkcs11(conf[3], AppType.MultiThreaded).Dispose();
                        dllPath = conf[3];
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error("加载钥匙驱动" + conf[3] + "：" + ex.Message);
                    }
                }
            }
            return false;
        }

        private static List<string[]> ConfiguredKeys()
        {
            List<string[]> keys = new List<string[]>();
            int cnt;
            string[] count = UTCEnDe.readProfile("UTCAllEKey", "cnt");
            if (count == null || count.Length == 0 || !int.TryParse(count[0], out cnt))
            {
                return keys;
            }
            for (int i = 1; i <= cnt; i++)
            {
                string[] conf = UTCEnDe.readProfile("UTCAllEKey", "" + i, false);
                if (conf != null && conf.Length == 7)
                {
                    keys.Add(conf);
                }
            }
            return keys;
        }
    }

    /// <summary>
    /// 系统盘的容量（GB）
    /// </summary>
    internal class WinHardWare
    {
        public double FreeSpace { get; set; }
        public double SumSpace { get; set; }
        public string PartitionName { get; set; }
    }
}

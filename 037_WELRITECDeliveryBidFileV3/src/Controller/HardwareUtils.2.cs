/*
 * Builds a machine identifier from the network adapters' MAC addresses and the physical disks'
 * serial numbers, hashed with MD5 and returned as a Base64 string that has been URL-encoded twice.
 * For each part, GetComputerID first tries a direct source: NetworkInterface for the MACs and
 * HardDiskInfoUtil for the disks. Only when that source yields an empty string does it fall back
 * to a WMI query run asynchronously through a delegate and abandoned after about 800 ms with
 * "UNKNOW". The class keeps no state besides the "UNKNOW" constant, so its static methods can be
 * called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Net.NetworkInformation;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 获取硬件参数
    /// </summary>
    class HardwareUtils
    {
        private static readonly string _hardUnknow = "UNKNOW";

        /// <summary>
        /// 根据网卡地址和硬盘序列号生成计算机标识
        /// </summary>
        /// <returns></returns>
        public static string GetComputerID()
        {
            string str8 = getMacByNetworkInterface();
            if (String.IsNullOrEmpty(str8))
            {
                str8 = GetMacAsyn();
            }
            string str3 = getHardDiskNumByAtapi();
            if (String.IsNullOrEmpty(str3))
            {
                str3 = getHarddiskIdAsyn();
            }
            // The two parts are joined with a comma, for example
            // "MAC0:00:1A:2B:3C:4D:5E;,Disk0Id:ABC123;". An empty or "UNKNOW" part still takes its
            // place, and the identifier changes whenever adapters or disks are added, removed or
            // reordered.
            string s = string.Format("{0},{1}", str8, str3);
            System.Security.Cryptography.MD5CryptoServiceProvider MD5  = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] pMDdata = Encoding.UTF8.GetBytes(s);
            String pMDvalue = "";
            try
            {
                // MD5 gives 16 bytes, which Base64 turns into 24 characters ending in "=". A
                // failure here is written to the console and the empty string is returned.
                Byte[] pMDresult = System.Security.Cryptography.MD5.Create().ComputeHash(pMDdata);
                pMDvalue = urlencode(Convert.ToBase64String(pMDresult));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return pMDvalue;
        }

        public delegate string HardInfoWMIDelegate();

        //URL编码两次(UTF8)
        public static string urlencode(String EncryptStr)
        {
            string encodeurl = string.Empty;

            // The second pass encodes the percent signs produced by the first, so "=" becomes
            // "%3d" and then "%253d", and "+" becomes "%2b" and then "%252b".
            encodeurl = System.Web.HttpUtility.UrlEncode(System.Web.HttpUtility.UrlEncode(EncryptStr, Encoding.UTF8), Encoding.UTF8);
            return encodeurl;
        }

        /// <summary>
        /// 获取网卡物理地址
        /// </summary>
        /// <returns></returns>
        private static string getMacByNetworkInterface()
        {
            string mac = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                int index = 0;
                foreach (NetworkInterface adapter in adapters)
                {
                    // Only adapters that are up and report a non-empty physical address are
                    // counted, and index numbers only those, so an adapter that is down shifts the
                    // numbering of the ones after it.
                    if (adapter.OperationalStatus == OperationalStatus.Up && !adapter.GetPhysicalAddress().ToString().Equals(""))
                    {
                        string pmactr = adapter.GetPhysicalAddress().ToString();
                        for (int i = 1; i < 6; i++)//MAC地址格式XX:XX:XX:XX:XX:XX
                        {
                            // Each insert lands after a pair of hex digits, at a position already
                            // shifted by the earlier colons: "001A2B3C4D5E" gets colons at 2, 5,
                            // 8, 11 and 14, giving "00:1A:2B:3C:4D:5E".
                            pmactr = pmactr.Insert(3 * i - 1, ":");
                        }
                        sb.Append("MAC" + index + ":" + pmactr + ";");
                        index++;
                    }
                }
                mac = sb.ToString();
                Console.WriteLine("mac 结果：" + mac);
            }
            catch (Exception ex)
            {
                Console.WriteLine("mac 异常：" + ex);
            }
            // Any exception leaves mac empty, which makes GetComputerID fall back to WMI.
            return mac;
        }

        /// <summary>
        /// 通过WMI获取网卡物理地址，超时返回UNKNOW
        /// </summary>
        /// <returns></returns>
        public static string GetMacAsyn()
        {
            string mac = String.Empty;
            HardInfoWMIDelegate hardInfoWMI = new HardInfoWMIDelegate(getMacByWMI);
            DateTime dt = DateTime.Now;
            // The WMI call runs asynchronously while this thread polls every 10 ms. After more
            // than 800 ms, "UNKNOW" is returned and the pending call is left to finish on its own.
            IAsyncResult result1 = hardInfoWMI.BeginInvoke(null, null);
            while (!result1.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                if ((DateTime.Now - dt).TotalMilliseconds > 800)
                {
                    Console.WriteLine("WMI获取mac出错");
                    mac = _hardUnknow;
                    return mac;
                }
            }
            mac = hardInfoWMI.EndInvoke(result1);
            return mac;
        }

        /// <summary>
        /// 获取网卡物理地址
        /// </summary>
        /// <returns></returns>
        private static string getMacByWMI()
        {
            String mac = String.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                using (ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration"))
                {
                    // Both the query and its scope get a timeout of about three seconds, which is
                    // longer than the 800 ms the caller waits.
                    query.Options.Timeout = DateTime.Now.AddSeconds(3) - DateTime.Now;
                    query.Scope.Options.Timeout = DateTime.Now.AddSeconds(3) - DateTime.Now;
                    using (ManagementObjectCollection moc = query.Get())
                    {
                        int index = 0;
                        foreach (ManagementObject mo in moc)
                        {
                            using (mo)
                            {
                                // Only IP-enabled adapter configurations are listed; if there are
                                // none, the result is an empty string rather than "UNKNOW".
                                if ((bool)mo["IPEnabled"] == true)
                                {
                                    sb.Append("MAC" + index + ":" + mo["MacAddress"].ToString().Trim() + ";");
                                    index++;
                                }
                            }
                        }
                    }
                }
                mac = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("mac 异常：" + ex);
                mac = _hardUnknow;
            }
            return mac;
        }

        /// <summary>
        /// 通过API获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        private static string getHardDiskNumByAtapi()
        {
            string hardDiskNum = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                // 显示所有可被访问的物理磁盘  
                bool found = true;
                int index = 0;
                // Disks are probed by number from 0 until the first one that throws, and a null
                // serial number throws too. So a gap in the numbering hides all later disks, and a
                // failing disk 0 yields an empty string that triggers the WMI fallback.
                while (found)
                {
                    try
                    {
                        HardDiskInfo smInfo = HardDiskInfoUtil.GetHddInfo((byte)index);
                        sb.Append("Disk" + index + "Id:" + smInfo.SerialNumber.Trim() + ";");
                    }
                    catch (Exception)
                    {
                        found = false;
                    }
                    index++;
                }
                hardDiskNum = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return hardDiskNum;
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        private static string getHarddiskIdAsyn()
        {
            String diskid = string.Empty;
            HardInfoWMIDelegate gardInfoWMI = new HardInfoWMIDelegate(getHardDiskID);
            DateTime dt = DateTime.Now;
            IAsyncResult result1 = gardInfoWMI.BeginInvoke(null, null);
            while (!result1.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                if ((DateTime.Now - dt).TotalMilliseconds > 800)
                {
                    Console.WriteLine("WMI获取硬盘出错");
                    diskid = _hardUnknow;
                    return diskid;
                }
            }
            diskid = gardInfoWMI.EndInvoke(result1);
            return diskid;
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        private static string getHardDiskID()
        {
            string diskid = "";
            try
            {
                StringBuilder sb = new StringBuilder();
                ManagementClass mClass = new ManagementClass("Win32_PhysicalMedia");
                ManagementObjectCollection moc = mClass.GetInstances();
                // Win32_PhysicalMedia is used unless it has no instances, in which case
                // Win32_DiskDrive is queried instead.
                if (moc.Count == 0)
                {
                    mClass = new ManagementClass("Win32_DiskDrive");
                    moc = mClass.GetInstances();
                }
                int index = 0;
                foreach (ManagementObject mo in moc)
                {
                    // SerialNumber is preferred and Model is used when it is missing; index still
                    // advances for a disk with neither, so that disk's number is skipped in the
                    // result.
                    if (mo.Properties["SerialNumber"] != null && mo.Properties["SerialNumber"].Value != null)
                    {
                        sb.Append("Disk" + index + "Id:" + mo.Properties["SerialNumber"].Value.ToString().Trim() + ";");
                    }
                    else if (mo.Properties["Model"] != null && mo.Properties["Model"].Value != null)
                    {
                        sb.Append("Disk" + index + "Id:" + mo.Properties["Model"].Value.ToString().Trim() + ";");
                    }
                    index++;
                }
                diskid = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Any WMI failure yields "UNKNOW", so the identifier still gets a disk part.
                diskid = _hardUnknow;
            }
            return diskid;
        }
    }
}

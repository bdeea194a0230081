/*
 * Builds a machine identifier from active network adapter MAC addresses and disk serial numbers.
 * For each part GetComputerID first tries a direct source (NetworkInterface, then an ATAPI query)
 * and falls back to a WMI query run on a delegate's worker thread, polled for about 800 ms, which
 * yields "UNKNOW" on timeout or error. The two strings are joined with a comma, MD5-hashed,
 * Base64-encoded and URL-encoded twice. Because only adapters that are up are counted, the
 * identifier changes when an adapter's state or the set of drives changes.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Management;
using System.Net.NetworkInformation;

namespace WELRITEC.BidResponseV2.Controller
{
    class HardwareUtils
    {
        /// <summary>
        /// Marker returned by the WMI paths on timeout or error; it still gets hashed, so an
        /// identifier is produced even when WMI fails.
        /// </summary>
        private static readonly string _hardUnknow = "UNKNOW";
        public delegate string HardInfoWMIDelegate();

        public static string GetComputerID()
        {
            string mac = getMacByNetworkInterface();
            // The fallback runs only on an empty string: no adapter that is up with an address, or
            // an exception in the direct path.
            if (string.IsNullOrEmpty(mac))
            {
                mac = GetMacAsyn();
            }
            string disk = getHardDiskNumByAtapi();
            if (string.IsNullOrEmpty(disk))
            {
                disk = getHarddiskIdAsyn();
            }
            string hardStr = string.Format("{0},{1}", mac, disk);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] sor = Encoding.UTF8.GetBytes(hardStr);
            string hardlyid = "";
            try
            {
                // Any exception here is printed and leaves the result as an empty string.
                byte[] md5Hashbytes = ((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(sor);
                // 16 hash bytes give 24 Base64 characters ending in "=". Double encoding turns "="
                // into "%3d" and then "%253d", and "+" and "/" become "%252b" and "%252f".
                hardlyid = urlencode(Convert.ToBase64String(md5Hashbytes));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return hardlyid;
        }

        public static string urlencode(string EncryptStr)
        {
            string results = string.Empty;
            results = System.Web.HttpUtility.UrlEncode(System.Web.HttpUtility.UrlEncode(EncryptStr, System.Text.Encoding.UTF8));
            return results;   
        }
        // <summary>  
        // 方法一 通过网络接口取MAC地址：  
        // 主要应用到 System.Net.NetworkInformation.NetworkInterface 类  
        // </summary>  
        // <returns></returns>  
        private static string getMacByNetworkInterface()
        {
            string macStr = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                NetworkInterface[] fNetcards = NetworkInterface.GetAllNetworkInterfaces();
                int i = 0;
                foreach (NetworkInterface ni in fNetcards)
                {
                    // Only interfaces that are up and report a non-empty physical address are
                    // counted.
                    if (ni.OperationalStatus == OperationalStatus.Up && !ni.GetPhysicalAddress().ToString().Equals(""))
                    {
                        string oldmac = ni.GetPhysicalAddress().ToString();
                        // PhysicalAddress.ToString gives hex digits without separators; inserting
                        // ":" at 2, 5, 8, 11 and 14 turns "001122334455" into "00:11:22:33:44:55".
                        // An address shorter than 14 characters makes Insert throw, the outer
                        // catch leaves the result empty, and GetComputerID then falls back to WMI.
                        for (int j = 1; j < 6; j++)
                        {
                            oldmac = oldmac.Insert(3 * j - 1, ":");
                        }
                        // Numbering counts only qualifying adapters, giving "MAC0:...;MAC1:...;".
                        sb.Append("MAC" + i.ToString() + ":" + oldmac + ";");
                        i++;
                    }
                }
                macStr = sb.ToString();
                Console.WriteLine("mac 结果：" + macStr);
            }
            catch (Exception ex)
            {
                Console.WriteLine("mac 异常：" + ex);
            }
            return macStr;
        }
        // <summary>  
        // 方法二 通过WMI取计算机MAC地址：  
        // 主要应用到 System.Management.ManagementObjectSearcher 类  
        // </summary>  
        // <returns></returns>  
        public static string GetMacAsyn()
        {
            string mac = string.Empty;
            HardInfoWMIDelegate hardInfoWMIDelegate = new HardInfoWMIDelegate(getMacByWMI);
            DateTime start = DateTime.Now;
            // BeginInvoke runs getMacByWMI on a pool thread while this thread polls every 10 ms.
            // After 800 ms it returns "UNKNOW" without calling EndInvoke, and the WMI query keeps
            // running in the background.
            IAsyncResult result = hardInfoWMIDelegate.BeginInvoke(null, null);
            while (!result.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                if ((DateTime.Now - start).TotalMilliseconds > 800)
                {
                    Console.WriteLine("WMI获取mac出错");
                    mac = _hardUnknow;
                    return mac;
                }
            }
            mac = hardInfoWMIDelegate.EndInvoke(result);
            return mac;
        }
        private static string getMacByWMI()
        {
            string macStr = "";
            try
            {
                StringBuilder sb = new StringBuilder();
                using (ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration"))
                {
                    // The 3-second WMI timeouts exceed the 800 ms polling limit, so a slow query
                    // is cut off by the caller first.
                    query.Options.Timeout = DateTime.Now.AddSeconds(3) - DateTime.Now;
                    query.Scope.Options.Timeout = DateTime.Now.AddSeconds(3) - DateTime.Now;
                    using (ManagementObjectCollection queryCollection = query.Get())
                    {
                        int i = 0;
                        foreach (ManagementObject mo in queryCollection)
                        {
                            using (mo)
                            {
                                // Only IP-enabled adapters are listed. Any exception, such as a
                                // null MacAddress, discards the partial list and returns "UNKNOW".
                                if ((bool)mo["IPEnabled"])
                                {
                                    sb.Append("MAC" + i.ToString() + ":" + mo["MacAddress"].ToString().Trim() + ";");
                                    i++;
                                }
                            }
                        }
                    }
                }
                macStr = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("mac 异常：" + ex);
                macStr = _hardUnknow;
            }
            return macStr;
        }

        // <summary>  
        // 方法一 通过ATAPI通过ATAPI取硬盘ID  
        // </summary>  
        // <returns></returns>  
        private static string getHardDiskNumByAtapi()
        {
            string hdNum = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                bool flag = true;
                int i = 0;
                // Probes drive indices 0, 1, 2 and so on until the first one throws, so a gap
                // stops the scan. If drive 0 fails the result is empty and GetComputerID falls
                // back to WMI.
                while (flag)
                {
                    try
                    {
                        HardDiskInfo hdInfo = HardDiskInfoUtil.GetHddInfo((byte)i);
                        sb.Append("Disk" + i.ToString() + "Id:" + hdInfo.SerialNumber.Trim() + ";");
                    }
                    catch (Exception ex)
                    {
                        flag = false;
                    }
                    i++;
                }

                hdNum = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return hdNum;
        }
        // <summary>  
        // 方法二 通过WMI通过WMI取硬盘ID  
        // </summary>  
        // <returns></returns>  
        private static string getHarddiskIdAsyn()
        {
            // Same timed polling as GetMacAsyn: "UNKNOW" after about 800 ms, otherwise the WMI
            // result.
            string harddiskID = string.Empty;
            HardInfoWMIDelegate hardInfoWMIDelegate = new HardInfoWMIDelegate(getHardDiskID);
            DateTime start = DateTime.Now;
            IAsyncResult result = hardInfoWMIDelegate.BeginInvoke(null, null);
            while (!result.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
                if ((DateTime.Now - start).TotalMilliseconds > 800)
                {
                    Console.WriteLine("WMI获取硬盘出错");
                    harddiskID = _hardUnknow;
                    return harddiskID;
                }
            }
            harddiskID = hardInfoWMIDelegate.EndInvoke(result);
            return harddiskID;
        }
        /// <summary>
        /// Reads Win32_PhysicalMedia and switches to Win32_DiskDrive only when the first class has
        /// no instances. Each disk contributes its SerialNumber, or its Model when there is no
        /// serial. The index advances even for disks with neither, so numbers keep each disk's
        /// position; any exception yields "UNKNOW".
        /// </summary>
        private static string getHardDiskID()
        {
            string hdID = "";
            try
            {
                StringBuilder sb = new StringBuilder();
                ManagementClass mcHD = new ManagementClass("Win32_PhysicalMedia");
                ManagementObjectCollection moHDC = mcHD.GetInstances();
                if (moHDC.Count == 0)
                {
                    mcHD = new ManagementClass("Win32_DiskDrive");
                    moHDC = mcHD.GetInstances();
                }
                int i = 0;
                foreach (ManagementObject mo in moHDC)
                {
                    if (mo.Properties["SerialNumber"] != null && mo.Properties["SerialNumber"].Value != null)
                    {
                        sb.Append("Disk" + i.ToString() + "Id:" + mo.Properties["SerialNumber"].Value.ToString().Trim() + ";");
                    }
                    else if (mo.Properties["Model"] != null && mo.Properties["Model"].Value != null)
                    {
                        sb.Append("Disk" + i.ToString() + "Id:" + mo.Properties["Model"].Value.ToString().Trim() + ";");
                    }
                    i++;
                }
                hdID = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                hdID = _hardUnknow;
            }
            return hdID;
        }
    }
}

/*
 * Builds a machine fingerprint from network adapter MAC addresses and disk serial numbers, hashed
 * into one short URL-safe string. GetComputerID first tries the direct sources, which are the
 * NetworkInterface list and the ATAPI disk query. Only when one of these returns an empty string
 * does it fall back to a WMI query started through a delegate's BeginInvoke. Each WMI fallback is
 * polled every 10 ms and abandoned after 800 ms, with the sentinel "UNKNOW" taking its place, so a
 * slow WMI still lets an ID be produced.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Net.NetworkInformation;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 获取计算机硬件信息。
    /// </summary>
    class HardwareUtils
    {
        /// <summary>
        /// Sentinel written when a WMI query fails or times out. It is hashed like any real value,
        /// so machines where both lookups fail on one part are told apart only by the other part.
        /// </summary>
        private static readonly string _hardUnknow = "UNKNOW";

        /// <summary>
        /// Parameterless signature shared by both WMI readers, so each can be started with
        /// BeginInvoke and collected with EndInvoke.
        /// </summary>
        public delegate string HardInfoWMIDelegate();

        /// <summary>
        /// 获取计算机MAC V3(参考XH)。
        /// </summary>
        /// <returns></returns>
        public static string GetComputerID()
        {
            // Only an empty result triggers the WMI fallback; a non-empty list, even a partial
            // one, is kept as is.
            string macAddress = getMacByNetworkInterface();
            if (string.IsNullOrEmpty(macAddress))
            {
                macAddress = GetMacAsyn();
            }

            string harddisk = getHardDiskNumByAtapi();

            if (string.IsNullOrEmpty(harddisk))
            {
                harddisk = getHarddiskIdAsyn();
            }

            // Example input: "MAC0:00:11:22:33:44:55;,Disk0Id:ABC123;". This string is MD5-hashed,
            // Base64-encoded and then URL-encoded twice.
            string connect = string.Format("{0},{1}", macAddress, harddisk);

            System.Security.Cryptography.MD5CryptoServiceProvider provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bs = Encoding.UTF8.GetBytes(connect);
            string retString = "";
            try
            {
                // MD5 gives 16 bytes, so the Base64 text is always 24 characters ending in "==";
                // any exception leaves the result empty.
                byte[] result = provider.ComputeHash(bs);
                // Base64 can contain '+', '/' and '='. Encoding twice turns '=' into "%3d" and
                // then into "%253d", so the two trailing pad characters become "%253d%253d".
                retString = urlencode(Convert.ToBase64String(result));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return retString;
        }

        /// <summary>
        /// 进行URLEncode 编码。
        /// </summary>
        /// <param name="EncryptStr"></param>
        /// <returns></returns>
        public static string urlencode(string EncryptStr)
        {
            string s = string.Empty;
            // The outer call encodes the '%' signs produced by the inner one, so each reserved
            // character ends up as "%25" followed by its two hex digits.
            s = HttpUtility.UrlEncode(HttpUtility.UrlEncode(EncryptStr, Encoding.UTF8), Encoding.UTF8);
            return s;
        }

        /// <summary>
        /// 获取主机的 物理地址。
        /// </summary>
        /// <returns></returns>
        private static string getMacByNetworkInterface()
        {
            string macAddress = string.Empty;
            try
            {
                StringBuilder phyAddrSb = new StringBuilder();
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                int adapterIndex = 0;
                foreach (NetworkInterface ni in interfaces)
                {

                    // Only adapters that are up and report a non-empty hardware address are
                    // listed, so a disconnected adapter drops out of the ID.
                    if (ni.OperationalStatus == OperationalStatus.Up)
                    {
                        if (!ni.GetPhysicalAddress().ToString().Equals(""))
                        {
                            string result = ni.GetPhysicalAddress().ToString();
                            // Inserts a colon after each byte of the 12-hex-digit string:
                            // insertions at positions 2, 5, 8, 11 and 14 turn "001122334455" into
                            // "00:11:22:33:44:55". An exception here is caught below and leaves
                            // the result empty.
                            for (int i = 1; i < 6; i++)
                            {
                                result = result.Insert(3 * i - 1, ":");
                            }
                            phyAddrSb.Append("MAC" + adapterIndex.ToString() + ":" + result + ";");
                            // Counts only listed adapters, so the numbering runs MAC0, MAC1, ...
                            // with no gaps.
                            adapterIndex++;
                        }
                    }
                }
                macAddress = phyAddrSb.ToString();

                Console.WriteLine("mac 结果：" + macAddress);
            }
            catch (Exception ex)
            {
                Console.WriteLine("mac 异常：" + ex);
            }

            return macAddress;
        }



        /// <summary>
        /// 使用异步方法 获取WMINTWMI。
        /// </summary>
        /// <returns></returns>
        public static string GetMacAsyn() // HardPC1基本参数
        {
            string macAddress = string.Empty;
            HardInfoWMIDelegate wmi = new HardInfoWMIDelegate(getMacByWMI);// 使用异步方法 获取WMINTWMI
            DateTime startTime = DateTime.Now;
            // Runs getMacByWMI on a thread-pool thread while this thread polls for completion.
            IAsyncResult iar = wmi.BeginInvoke(null, null);
            do
            {
                System.Threading.Thread.Sleep(10);
                // After 800 ms the caller gets "UNKNOW", and the background query is left running
                // without EndInvoke.
                if ((DateTime.Now - startTime).TotalMilliseconds > 800)
                {
                    Console.WriteLine("WMI获取mac出错");
                    macAddress = _hardUnknow;
                    return macAddress;
                }
            }
            while (iar.IsCompleted == false);
            // EndInvoke returns the WMI string, which can itself be "UNKNOW" if the query failed
            // inside.
            macAddress = wmi.EndInvoke(iar);
            return macAddress;
        }

        /// <summary>
        /// 获取WMINTWMI。
        /// </summary>
        /// <returns></returns>
        private static string getMacByWMI() // 使用异步方法 获取WMINTWMI
        {
            string macAddress = "";
            try
            {
                StringBuilder phyAddrSb3 = new StringBuilder();
                using (System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration"))
                {
                    // Both timeouts come to about 3 seconds, longer than the 800 ms the polling
                    // caller waits, so the caller has already given up before this timeout can
                    // fire.
                    query.Options.Timeout = DateTime.Now.AddSeconds(3) - DateTime.Now;//超时 3秒
                    query.Scope.Options.Timeout = DateTime.Now.AddSeconds(3) - DateTime.Now;
                    using (System.Management.ManagementObjectCollection queryCollection = query.Get())
                    {
                        int netAdapaterIndex = 0;
                        foreach (System.Management.ManagementObject mo in queryCollection)
                        {
                            try
                            {
                                // Only IP-enabled adapters are listed. WMI already gives the
                                // address colon-separated, so no formatting is added here.
                                if ((Boolean)mo["IPEnabled"] == true)
                                {
                                    phyAddrSb3.Append("MAC" + netAdapaterIndex.ToString() + ":" + mo["MacAddress"].ToString().Trim() + ";");
                                    netAdapaterIndex++;
                                }
                            }
                            finally
                            {
                                // Each result object is disposed even when a property read throws.
                                // That exception still reaches the outer catch, giving "UNKNOW".
                                mo.Dispose();
                            }
                        }
                    }
                }
                macAddress = phyAddrSb3.ToString();

            }
            catch (Exception ex)
            {
                Console.WriteLine("mac 异常：" + ex);
                macAddress = _hardUnknow;
            }

            return macAddress;
        }

        /// <summary>
        /// 获取 通过WTW 的 无中断端口输入输出硬盘编号。
        /// </summary>
        /// <returns></returns>
        private static string getHardDiskNumByAtapi()
        {
            string retString = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                bool isok = true;
                int driverIndex = 0;
                // Probes drive numbers 0, 1, 2, ... until the first lookup that throws, so drives
                // after a gap are never reached. A failure on drive 0 gives an empty string, which
                // triggers the WMI fallback.
                while (isok)
                {
                    try
                    {
                        HardDiskInfo owInfo = HardDiskInfoUtil.GetHddInfo((byte)driverIndex);
                        sb.Append("Disk" + (int)driverIndex + "Id:" + owInfo.SerialNumber.Trim() + ";");
                    }
                    catch (Exception)
                    {
                        isok = false;
                    }
                    driverIndex++;
                }
                retString = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return retString;
        }

        /// <summary>
        /// 使用异步方法 获取硬盘序列号。
        /// </summary>
        /// <returns></returns>
        private static string getHarddiskIdAsyn() // HardPC1基本参数2
        {
            string retString = string.Empty;
            HardInfoWMIDelegate wmi = new HardInfoWMIDelegate(getHardDiskID);
            DateTime startTime = DateTime.Now;
            IAsyncResult iar = wmi.BeginInvoke(null, null);
            do
            {
                System.Threading.Thread.Sleep(10);
                // Same 800 ms polling scheme as GetMacAsyn, giving "UNKNOW" for the disk part on
                // timeout.
                if ((DateTime.Now - startTime).TotalMilliseconds > 800)
                {
                    Console.WriteLine("WMI获取硬盘出错");
                    retString = _hardUnknow;
                    return retString;
                }
            }
            while (iar.IsCompleted == false);
            retString = wmi.EndInvoke(iar);
            return retString;
        }

        /// <summary>
        /// 获取 WMINTWMI的硬盘序列号。
        /// </summary>
        /// <returns></returns>
        private static string getHardDiskID()
        {
            string hardDiskSN = "";
            try
            {
                StringBuilder phyAddrSb = new StringBuilder();
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_PhysicalMedia");
                System.Management.ManagementObjectCollection moc2 = mc.GetInstances();
                // Falls back to Win32_DiskDrive only when Win32_PhysicalMedia returns no instances
                // at all.
                if (moc2.Count == 0)
                {
                    mc = new System.Management.ManagementClass("Win32_DiskDrive");
                    moc2 = mc.GetInstances();
                }
                int diskindex = 0;
                foreach (System.Management.ManagementObject mo in moc2)
                {
                    // Uses the serial number when present, otherwise the model name; a disk with
                    // neither adds nothing.
                    if (mo.Properties["SerialNumber"] != null && mo.Properties["SerialNumber"].Value != null)
                    {
                        phyAddrSb.Append("Disk" + diskindex.ToString() + "Id:" + mo.Properties["SerialNumber"].Value.ToString().Trim() + ";");
                    }
                    else if (mo.Properties["Model"] != null && mo.Properties["Model"].Value != null)
                    {
                        phyAddrSb.Append("Disk" + diskindex.ToString() + "Id:" + mo.Properties["Model"].Value.ToString().Trim() + ";");
                    }
                    // Increments for every object, listed or not, so skipped disks leave gaps such
                    // as Disk0 followed by Disk2.
                    diskindex++;
                }
                hardDiskSN = phyAddrSb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                hardDiskSN = _hardUnknow;
            }

            return hardDiskSN;
        }


    }
}

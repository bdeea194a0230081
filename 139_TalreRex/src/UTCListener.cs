using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Net;
using UTCCrypt;
using System.Security.Cryptography.X509Certificates;
using System.Management;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using privedor;
using PriveDor;
using Pridevio.Entities;
using TalreRex.service;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.AccessControl;
using static Pridevio.Entities.PridevioEUkey;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Windows.Forms;
using Pridevio.Utils;

namespace TalreRex
{
    class UTCListener
    {
        private static object objA = new object();//锁对象 https
        private static object o = new object();//监听http

        /// <summary>
        /// Default ports, used when the profile has no port number; the jsdlhttp/jsdlhttps pair is
        /// chosen when the configured HTTP port text contains "9090".
        /// </summary>
        private static string defaulthttp = "58902";

        private static string defaulthttps = "58912";
        private static string jsdlhttp = "9090";
        private static string jsdlhttps = "9191";

        /// <summary>
        /// Ports in use, shared by the listener setup and the netsh binding methods; comNetSh and
        /// comNetSh_2021 read portNOHttps, so it must be filled by ListenerHttp before they run.
        /// </summary>
        private static string portNOHttp = "";
        private static string portNOHttps = "";
        /// <summary>
        /// Gates the certificate install and binding in ListenerHttp; when false the HTTPS prefix
        /// is still added, but this class binds no certificate to it.
        /// </summary>
        private static bool SetSSLCert = true;
        [Obsolete]
        public static void Listener()
        {
            try
            {
                string number = UTCService.readProfile("portno", "No");
                if (number.Equals(""))
                {
                    portNOHttp = defaulthttp;
                }
                else
                {
                    portNOHttp = number;
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("portEx:" + ex.ToString());
                portNOHttp = defaulthttp;
            }

            try
            {

                HttpListener httpListener = new HttpListener();
                // If Start fails the loop breaks and the method returns without listening;
                // otherwise requests are served until GetContext throws, which leaves through the
                // outer catch.
                while (true)
                {
                    try
                    {
                        httpListener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
                        httpListener.Prefixes.Add("http://127.0.0.1:" + portNOHttp + "/TalreRex/");
                        httpListener.Start();
                        Globals.logger.Error("http://127.0.0.1:" + portNOHttp + "/TalreRex/监听已经启动");
                    }
                    catch (Exception e)
                    {
                        Globals.logger.Error(e);
                        break;
                    }
                    
                    // The I/O thread count is read once and never refreshed inside the loop below,
                    // so a positive count makes that loop accept requests indefinitely; a count of
                    // zero, including when GetAvailableThreads throws, sends control back to the
                    // top of the outer loop.
                    int available_io_thread = 0;//当前线程池中可用异步I/O线程的数目
                    int available_worker_thread = 0;//当前线程池中可用工作者线程的数目
                    try
                    {
                        ThreadPool.GetAvailableThreads(out available_worker_thread, out available_io_thread);
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error("获取线程数量的时候报错了" + ex.ToString());                        
                    }
               
                    while (available_io_thread > 0)
                    {
                        // GetContext blocks until a request arrives; the request is handled on a
                        // pool thread, so this thread can accept the next one at once.
                        HttpListenerContext httpListenerContext = httpListener.GetContext();
                        if (!ThreadPool.QueueUserWorkItem(new WaitCallback(TaskProc), httpListenerContext))
                        {
                            Globals.logger.Error("线程执行失败");
                        }
                    }
                }

            }
            catch (Exception ex)
            {                
                Globals.logger.Error(".net 2.0异常：" + ex.ToString());
            }

        }
        /// <summary>
        /// Example of the port pairing: a profile value of "9090" gives HTTP 9090 and HTTPS 9191,
        /// "19090" also contains "9090" and so gets 9191, and "8080" gives HTTP 8080 with HTTPS
        /// 58912; an empty value or a read error gives 58902 and 58912.
        /// </summary>
        public static void ListenerHttp()
        {
            try
            {
                string number = UTCService.readProfile("portno", "No");
                if (number.Equals(""))
                {
                    portNOHttp = defaulthttp;
                    portNOHttps = defaulthttps;
                }
                else
                {
                    portNOHttp = number;
                    if (number.Contains(jsdlhttp))
                    {
                        portNOHttps = jsdlhttps;
                    }
                    else
                    {
                        portNOHttps = defaulthttps;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("portEx:" + ex.ToString());
                portNOHttp = defaulthttp;
                portNOHttps = defaulthttps;
            }
            try
            {
                HttpListener httpListener = new HttpListener();
                    // There are two certificate sources: a certificate found by
                    // UTCFn.GetAvailableCertListIsInLine is bound directly, otherwise the bundled
                    // root, intermediate and server certificates are installed and the server one
                    // is bound. An exception from comNetSh_2021 in the first branch is caught only
                    // by the outermost catch, so no listener starts; in the second branch it is
                    // caught inside, and listening still goes ahead.
                    if (SetSSLCert)
                    {
                        X509Certificate2 availableOnlineCert = null;
                        if (UTCFn.GetAvailableCertListIsInLine(out availableOnlineCert))
                        {
                            Globals.logger.Error("证书hash：" + availableOnlineCert.Thumbprint);
                            comNetSh_2021(availableOnlineCert.Thumbprint);
                        }
                        else
                        {
                        try
                        {
                            #region 不区分根证书、中间证书以及应用证书到哪个证书链

                            try
                            {
                                // The root certificate goes to the Root store of both the local
                                // machine and the current user; a failure here is logged, and the
                                // intermediate and server steps still run.
                                X509Certificate2 ca = new X509Certificate2(Properties.Resources.NORLERIA_EV_ROOT, "", X509KeyStorageFlags.MachineKeySet
                               | X509KeyStorageFlags.Exportable
                               | X509KeyStorageFlags.PersistKeySet);
                                // MaxAllowed opens the store with the highest access the process
                                // has; if adding to the machine Root store throws, the
                                // current-user add below is skipped as well.
                                X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                                store.Open(OpenFlags.MaxAllowed);
                                store.Add(ca);
                                store.Close();
                                //用户证书根证书仓库

                                X509Store store2 = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                                store2.Open(OpenFlags.MaxAllowed);
                                store2.Add(ca);
                                store2.Close();
                                Globals.logger.Error("根证书安装成功");
                            }
                            catch (Exception e)
                            {
                                Globals.logger.Error("安装根证书失败：" + e.ToString());
                            }
                            try
                            {
                                // The intermediate certificate is placed only in the current
                                // user's intermediate authority store.
                                X509Certificate2 ic = new X509Certificate2(Properties.Resources.NORLERIA_OV_OCA, "", X509KeyStorageFlags.MachineKeySet
                                | X509KeyStorageFlags.Exportable
                                | X509KeyStorageFlags.PersistKeySet);
                                X509Store store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
                                store.Open(OpenFlags.MaxAllowed);
                                store.Add(ic);
                                store.Close();
                                Globals.logger.Error("中间证书安装成功");
                            }
                            catch (Exception e)
                            {
                                Globals.logger.Error("安装中间证书失败：" + e.ToString());
                            }
                            X509Certificate2 cert = null;
                            try
                            {
                                // MachineKeySet with PersistKeySet keeps the private key in a
                                // persisted machine-level container rather than in the user's
                                // profile.
                                cert = new X509Certificate2(Properties.Resources.talrerex, "PFX_PASSWORD_PLACEHOLDER", X509KeyStorageFlags.MachineKeySet
                             | X509KeyStorageFlags.Exportable
                             | X509KeyStorageFlags.PersistKeySet);
                                // When UTCFn.CheckCertDateTime returns 1, a certificate from
                                // UTCFn.GetOnlineCert replaces the bundled one; if that call
                                // throws, the bundled certificate is loaded again.
                                if (UTCFn.CheckCertDateTime(cert) == 1)
                                {
                                    try
                                    {
                                        cert = UTCFn.GetOnlineCert();

                                    }
                                    catch
                                    {
                                        cert = new X509Certificate2(Properties.Resources.talrerex, "PFX_PASSWORD_PLACEHOLDER", X509KeyStorageFlags.MachineKeySet
                                        | X509KeyStorageFlags.Exportable
                                        | X509KeyStorageFlags.PersistKeySet);
                                    }
                                }
                                // The server certificate goes to the local machine Personal store,
                                // which is where the netsh binding looks up certhash.
                                X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                                // The private key is cast to RSACryptoServiceProvider so that
                                // LocalSystem can be given full control over its key container; if
                                // the cast yields null, the call below throws, the certificate is
                                // not added to the store, and the catch logs the error.
                                RSACryptoServiceProvider r = cert.PrivateKey as RSACryptoServiceProvider;
                                CryptoKeyAccessRule newmyrule = new CryptoKeyAccessRule(new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null),
                       CryptoKeyRights.FullControl,
                       AccessControlType.Allow);
                                r.CspKeyContainerInfo.CryptoKeySecurity.AddAccessRule(newmyrule);
                                r.CspKeyContainerInfo.CryptoKeySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
                                store.Open(OpenFlags.MaxAllowed);
                                //打开后才能添加
                                store.Add(cert);
                                store.Close();
                                Globals.logger.Error("安装应用证书成功");
                            }
                            catch (Exception e)
                            {
                                Globals.logger.Error("安装应用证书失败：" + e.ToString());
                            }
                            // If the server certificate could not be loaded, cert is still null
                            // and reading Thumbprint throws into the catch below, so nothing is
                            // bound; if loading succeeded but a later install step failed, its
                            // thumbprint is still bound.
                            string printStr = cert.Thumbprint;
                            Globals.logger.Error("证书hash：" + printStr);
                            comNetSh_2021(printStr);
                            #endregion
                        }
                        catch (Exception e)
                        {
                            Globals.logger.Error("https监听进入catch：" + e.ToString());
                        }
                        }

                }
                    // Both prefixes share one listener; TLS on the HTTPS prefix works only if a
                    // certificate binding for portNOHttps exists, which the steps above try to
                    // create.
                    while (true)
                    {
                        try
                        {


                            httpListener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
                            httpListener.Prefixes.Add("http://127.0.0.1:" + portNOHttp + "/TalreRex/");
                            httpListener.Prefixes.Add("https://127.0.0.1:" + portNOHttps + "/TalreRex/");
                            httpListener.Start();
                            Globals.logger.Error("对象HttpListenerContext开始监听https" + portNOHttps);
                        }
                        catch (Exception e)
                        {
                            Globals.logger.Error("监听时进入catch：" + e.ToString());
                            break;
                        }

                        // As in Listener, the count is read once, so the inner loop keeps
                        // accepting until GetContext throws; the "left the loop" log line runs
                        // only when the count was zero.
                        int available_io_thread = 0;//当前线程池中可用异步I/O线程的数目
                        int available_worker_thread = 0;//当前线程池中可用工作者线程的数目
                        try
                        {
                            ThreadPool.GetAvailableThreads(out available_worker_thread, out available_io_thread);
                            Globals.logger.Error("空闲辅助线程数量" + available_worker_thread + "||"
                                 + "空闲I/O线程数量：" + available_io_thread);
                        }
                        catch (Exception ex)
                        {
                            Globals.logger.Error("获取线程数量的时候报错了" + ex.ToString());
                        }
                        while (available_io_thread > 0)
                        {
                            HttpListenerContext httpListenerContext = httpListener.GetContext();
                            if (ThreadPool.QueueUserWorkItem(new WaitCallback(TaskProc), httpListenerContext))
                            {
                                Globals.logger.Error("线程执行成功");
                            }
                            else
                            {
                                Globals.logger.Error("线程执行失败");
                            }
                        }
                        Globals.logger.Error("退出了while循环");
                    }




            }
            catch (Exception ex)
            {
                Globals.logger.Error(".net 2.0异常：" + ex.ToString());
            }
        }
        /// <summary>
        /// Returns the encrypted-profile value verInfo/devVer exactly as read; the comparison with
        /// "yes" does not change the result.
        /// </summary>
        public static string verInfo()
        {
            string devInfo = UTCService.readEncProfile("verInfo", "devVer");
            if (devInfo.Equals("yes")) { }
            return devInfo;
        }

        /// <summary>
        /// Reads the key ID once; if the JSON reply has a Result value, it records the key online
        /// through Recodonline with PIN "1234" and then polls the device status without pause. A
        /// missing Result field throws and ends the method through the catch, as does any exception
        /// inside the loop.
        /// </summary>
        public static void Listener2()
        {


            Service objDevice;
            objDevice = new Service();

            try
            {
                JObject jo;
                String devRet;
                String pout;

                devRet = objDevice.GetKeyID();
                jo = (JObject)JsonConvert.DeserializeObject(devRet);
                pout = jo["Result"].ToString();
                if (pout != null)
                {
                    Recodonline("1234");
                    
                }

                while (true)
                {
                    
                    // Each pass reads both the key ID and the status: "True|1" posts a record,
                    // "False|0" only prints an offline message, and any other status is ignored.
                    devRet = objDevice.GetKeyID();
                   
                    pout = objDevice.GetKeyStatus();
                    if (pout.Equals("False|0"))
                    {
                        System.Console.WriteLine("下线");
                    }
                    else if (pout.Equals("True|1"))
                    {
                        // devRet is the raw JSON reply from GetKeyID, not the parsed Result, and
                        // that whole text is sent as the key ID.
                        InsertInfo(devRet);
                       
                    }

                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
               
            }


        }
        /// <summary>
        /// Posts a form to insertDataToRedis on the configured host; every field is a fixed literal
        /// except the key ID and the local time, and both info objects are built as JSON by string
        /// concatenation, so keyID is inserted as is.
        /// </summary>
        private static void InsertInfo(String keyID)
        {
            Dictionary<String, String> dicInfo = new Dictionary<String, String>();
            string URLOnLine_L = PriveDor.PriveDor.Default.HostName + "/UTCDPC/talrerex/insertDataToRedis";
            dicInfo.Add("ip", "203.0.113.12");
            DateTime currentTime = DateTime.Now;
            // The format string ends with a space, so the date value carries a trailing blank;
            // Recodonline uses the same format.
            String date = currentTime.ToString("yyyy-MM-dd HH:mm:ss ");
            dicInfo.Add("date", date);
            

            String keyInfoStr = "{\"certDN\":\"" + "dn" + "\","
          + "\"keyDriver\":" + "\"dr1\","
          + "\"keyID\":" + "\"" + keyID + "\","
          + "\"keyState\":" + "\"" + "true" + "\","
          + "\"proID\":" + "\"" + "444444" + "\"}";


            String pcInfoStr = "{\"clientVersion\":" + "\"1.1.1.1.1\"" + ","
            + "\"macAddress\":" + "\"00-00-5E-00-53-01|203.0.113.10\"" + ","
            + "\"osPlatForm\":" + "\"wwww\","
            + "\"userName\":" + "\"hihiuahs\"" + ","
            + "\"talreRexVersion\":" + "\"ssss.ss\"" + "}";


            dicInfo.Add("keyInfoStr", keyInfoStr);
            dicInfo.Add("pcInfoStr", pcInfoStr);
            System.Console.WriteLine(UTCService.CreatePostHttpResponse(URLOnLine_L, dicInfo));
        }
        /// <summary>
        /// Gathers key and machine details and posts them as JSON strings to recordonline; each
        /// detail read is guarded, so a failure leaves an empty field instead of aborting.
        /// Exceptions from parsing the device replies' JSON are not caught here and reach the
        /// caller.
        /// </summary>
        private static void Recodonline(String keyPin)
        {
            Service objDevice;
            objDevice = new Service();


            Dictionary<String, String> dicInfo = new Dictionary<String, String>();
            string URLOnLine_L = PriveDor.PriveDor.Default.HostName + "/UTCDPC/talrerex/recordonline";
            keyInfo objKey = new keyInfo();
            objKey.keyState = "true";


            String certStr = String.Empty;
            try
            {
                // certDN holds the Base64 of the signer certificate's raw DER bytes, not a
                // distinguished name; it stays empty when the certificate cannot be read.
                certStr =  Convert.ToBase64String(Service.GetSignerCert().RawData);
                
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
            }
           
            objKey.certDN = certStr;
           
            String pin;
            String pout;
            String devRet = objDevice.GetKeyID();
            JObject jo = (JObject)JsonConvert.DeserializeObject(devRet);
            pout = jo["Result"].ToString();
            // A Code of "0" marks success; on any other code the Result text is logged as the
            // error and the key ID is left empty.
            if (jo["Code"].ToString().Equals("0"))
            {
                objKey.keyID = pout;
            }
            else
            {                
                Globals.logger.Error(pout);
                objKey.keyID = string.Empty;
            }

            pin = keyPin;
            String pinRet = objDevice.getKeyAuthorization(pin);
            JObject pinJo;

            pinJo = (JObject)JsonConvert.DeserializeObject(pinRet);
            pout = pinJo["Result"].ToString();
            String authName = String.Empty;
            // The authorization Result is itself a JSON string, so it is parsed a second time to
            // get authName; on a non-zero code proID ends up null, which the serializer writes as
            // null.
            if ((!pinJo["Code"].ToString().Equals("0")) || pinJo["Result"].ToString() == null)
            {
                Globals.logger.Error(pinRet);
                authName = null;
            }
            else
            {
                authName = ((JObject)JsonConvert.DeserializeObject(pout))["authName"].ToString();
            }

            objKey.proID = authName;

            String driverVer = String.Empty;
            try
            {
                driverVer = UTCStringOperator.getKeyDriverVer();
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
                driverVer = string.Empty;
            }
            objKey.keyDriver = driverVer;




            pcInfo objPcInfo = new pcInfo();
            String macStr = String.Empty;
            String ipStr = String.Empty;

            // If the IP lookup throws, both ipStr and macStr stay empty; if only the MAC lookup
            // throws, ipStr keeps its value and still goes into the ip form field. The combined
            // value has the form MAC|IP.
            try
            {                
                ipStr = UTCStringOperator.GetClientInternetIPAddress();
                macStr = UTCStringOperator.getMacAddr_Local() + "|" + ipStr;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
                macStr = string.Empty;
            }

            objPcInfo.macAddress = macStr;
            String osPStr = String.Empty;
            try
            {
               
                // Example: if Detect3264 returns "64", the value is "Win64|" followed by the OS
                // version string.
                osPStr = "Win" + UTCStringOperator.Detect3264() + "|" + System.Environment.OSVersion.VersionString;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
                osPStr = string.Empty;
            }
            objPcInfo.osPlatForm = osPStr;
            string userName = string.Empty;
            try
            {
                // The machine's host name, not the logged-on account, is what gets sent as
                // userName.
                userName = System.Net.Dns.GetHostName();
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
                userName = string.Empty;
            }

            string cliverr = string.Empty;
            try
            {
                cliverr = UTCStringOperator.GetCliVer();
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
                cliverr = string.Empty;
            }

            objPcInfo.userName = userName;
            objPcInfo.talreRexVersion = "1.0";
            objPcInfo.clientVersion = cliverr;
            dicInfo.Add("ip", ipStr);
            DateTime currentTime = DateTime.Now;
            String date = currentTime.ToString("yyyy-MM-dd HH:mm:ss ");
            dicInfo.Add("date", date);
            String keyInfoStr = JsonConvert.SerializeObject(objKey);
            String pcInfoStr = JsonConvert.SerializeObject(objPcInfo);


            dicInfo.Add("keyInfoStr", keyInfoStr);
            dicInfo.Add("pcInfoStr", pcInfoStr);
            // On a failed post retvalue is still empty, so the second log line and the console
            // output are blank.
            string retvalue = string.Empty;
            try
            { 
                retvalue = UTCService.CreatePostHttpResponse(URLOnLine_L, dicInfo);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
                Globals.logger.Error(retvalue);
            }
            System.Console.WriteLine(retvalue);
        }
        /// <summary>
        /// Runs the same netsh binding steps as comNetSh_2021, but through one cmd.exe session
        /// whose standard input receives each command followed by exit; WaitForExit then blocks
        /// until the session ends. Only failures in starting or driving the process are logged and
        /// rethrown; netsh's own results are not checked.
        /// </summary>
        private static void comNetSh(string printStr)
        {
            // Only hex digits are kept, so a thumbprint such as "AB CD 12" becomes "ABCD12" before
            // it reaches the command line.
            printStr = new string((printStr ?? string.Empty).Where(Uri.IsHexDigit).ToArray());

            try
            {
                Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = Environment.SystemDirectory + @"\cmd.exe";
                p.StartInfo.Arguments = Environment.SystemDirectory + @"\cmd.exe /k cd /d " + Environment.SystemDirectory;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.StandardInput.AutoFlush = true;
                try
                {
                    p.StandardInput.WriteLine("netsh http delete sslcert ipport=0.0.0.0:" + portNOHttps);
                    p.StandardInput.WriteLine("netsh http delete sslcert ipport=127.0.0.1:" + portNOHttps);
                }
                catch (Exception e)
                {
                    Globals.logger.Error("删除端口号与IP到证书的绑定：" + e);
                }
                try
                {
                    string cmdStr = "netsh http add sslcert ipport=0.0.0.0:" + portNOHttps + " appid={93e8cf42-c914-48cb-bd79-eaf676c3f5d9} certhash=" + printStr + " clientcertnegotiation=disable";
                    p.StandardInput.WriteLine(cmdStr);
                }
                catch (Exception ex)
                {
                    Globals.logger.Error(ex.ToString());
                }
                p.StandardInput.WriteLine("exit");
                p.WaitForExit();
                p.Close();
              
                Globals.logger.Error("证书绑定了端口号以及APPID");
            }
            catch (Exception e)
            {
                Globals.logger.Error("重新绑定" + e);
                throw e;

            }
        }
        /// <summary>
        /// Performs the delete, delete, add sequence by starting netsh directly three times,
        /// waiting for each run to finish so the add comes after both deletes. Exit codes are not
        /// read, so a failed netsh run goes unnoticed here, while a failure to start netsh is
        /// logged and rethrown to ListenerHttp.
        /// </summary>
        private static void comNetSh_2021(string printStr)
        {
            // Same hex-digit filter as in comNetSh; a null thumbprint becomes an empty certhash.
            printStr = new string((printStr ?? string.Empty).Where(Uri.IsHexDigit).ToArray());

            try
            { 
                var startInfo = new ProcessStartInfo();
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                startInfo.FileName = "netsh";
                startInfo.Arguments = "http delete sslcert ipport=0.0.0.0:" + portNOHttps ;
               
                using (Process p = Process.Start(startInfo)) { p.WaitForExit(); }
                startInfo.Arguments = "http delete sslcert ipport=127.0.0.1:" + portNOHttps ;
                using (Process p = Process.Start(startInfo)) { p.WaitForExit(); }
                

                string cmdStr = "http add sslcert ipport=0.0.0.0:" + portNOHttps + " appid={93e8cf42-c914-48cb-bd79-eaf676c3f5d9} certhash=" + printStr + " clientcertnegotiation=disable";
                startInfo.Arguments = cmdStr;
                using (Process p = Process.Start(startInfo)) { p.WaitForExit(); }

            }
            catch (Exception e)
            {
                Globals.logger.Error("重新绑定" + e);
                throw e;

            }
        }

        /// <summary>
        /// Matches the RemoteCertificateValidationCallback delegate: it shows the server
        /// certificate's subject and issuer in two modal message boxes, each blocking until
        /// dismissed, then accepts the certificate only when there were no policy errors.
        /// </summary>
        public static bool RemoteCertificateValidationCallback(object sender,
  X509Certificate certificate, X509Chain chain,
  System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            MessageBox.Show(String.Format("Subject: {0}", certificate.Subject));
            MessageBox.Show(String.Format("Issuer: {0}", certificate.Issuer));
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// Runs on its own thread started by TaskProc, so the expiry pop-up does not hold up the
        /// request worker; exceptions are logged instead of ending the thread as unhandled, which
        /// would end the process.
        /// </summary>
        private static void popTimeOut()
        {
            try
            {
               
                UTC_MainForm.PopOutTime();
            }
            catch (Exception e)
            {
                Globals.logger.Error("弹窗出现问题：" + e.ToString());
            }
        }
        /// <summary>
        /// Thread-pool callback for one request; o must be the HttpListenerContext queued by the
        /// listener. It forces a full garbage collection on every request, then takes the expiry
        /// path only when VInfo.IsRleaseVer is exactly "false", and the normal path otherwise.
        /// </summary>
        private static void TaskProc(object o)
        {
            try
            {                
                Globals.logger.Error("代码进入TaskProc");
                GC.Collect();

                string isRelease = VInfo.IsRleaseVer;
                string originStr = "";

                // The check is case-sensitive, so "False", null or an empty value take the normal
                // path.
                if (!string.IsNullOrEmpty(isRelease) && isRelease.Equals("false"))
                {
                    try
                    {
                        Globals.logger.Error("产品过期，请联系管理员");
                        HttpListenerContext context = (HttpListenerContext)o;

                        context.Response.StatusCode = 200;
                        // GetValues returns null when there is no Origin header, so indexing it
                        // throws, and the catch below logs the error without writing a response;
                        // the pop-up thread in finally starts either way.
                        string tmpOrigin = context.Request.Headers.GetValues("Origin")[0];
                        UTCService sss = new UTCService();
                        string retValue = sss.DealOutTimeLine();

                        // Example: the text {\"ok\":1}\r\n with literal backslashes becomes
                        // {"ok":1}; the second Replace removes the four-character sequence
                        // backslash r backslash n, not real line breaks.
                        retValue = retValue.Replace("\\\"", "\"");
                        retValue = retValue.Replace("\\r\\n", "");
                        context.Response.Headers.Add("Access-Control-Allow-Origin", "*");
                        context.Response.Headers.Add("Access-Control-Allow-Methods", "POST");
                        context.Response.Headers.Add("Access-Control-Allow-Headers", "content-Type, Access-Control-Allow-Headers, Authorization, x-Requested-With");
                        // Lets browsers that apply Private Network Access checks accept calls from
                        // web pages to this loopback address.
                        context.Response.Headers.Add("Access-Control-Allow-Private-Network", "true");
                        using (StreamWriter writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
                        {
                            if (writer.BaseStream != null)
                            {
                                System.Console.WriteLine("||" + writer.BaseStream.ToString());
                                try
                                {
                                    writer.Write(retValue);
                                    writer.Close();
                                    context.Response.Close();
                                }
                                catch (Exception e)
                                {
                                    Globals.logger.Error(e);
                                }
                            }
                            else
                            {
                                Globals.logger.Error("writer对象为空,没有响应");
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error("过期：" + ex.ToString());
                        System.Console.WriteLine("排队：" + ex.ToString());
                    }
                    finally
                    {

                        // A new pop-up thread starts for every request on this path, even when
                        // writing the reply failed.
                        Thread thread = new Thread(popTimeOut);
                        thread.Start();
                    }

                }
                else
                {
                    try
                    {
                        HttpListenerContext context = (HttpListenerContext)o;
                        try
                        {
                            context.Response.StatusCode = 200;
                        }
                        catch (Exception e)
                        {
                            Globals.logger.Error(e.ToString());
                        }
                        try
                        {
                            // As on the expiry path, a missing Origin header throws here; the
                            // catch logs it, and processing continues with originStr empty.
                            string tmpOrigin = context.Request.Headers.GetValues("Origin")[0];
                            if (!string.IsNullOrEmpty(tmpOrigin))
                            {
                                UTCORGN.OriginNameID = tmpOrigin;

                                // Browsers send the literal "null" for opaque origins; that value
                                // is still stored as OriginNameID and used for the call host, but
                                // it is not encrypted, so originStr stays empty.
                                if (!tmpOrigin.Equals("") && !tmpOrigin.ToLower().Equals("null") && tmpOrigin != null)
                                {
                                    originStr = UTCCrypt.UTCCrypt.RSAEncrypt(tmpOrigin, PriveDor.Properties.Resources.test1, false);
                                }
                                // The call host is derived from the same origin and stored in a
                                // static setting read elsewhere.
                                Pridevio.Entities.Tentity.EnvCfg.Host = ApiUtil.GetCallHost(tmpOrigin);
                            }

                        }
                        catch (Exception ex)

                        {

                            Globals.logger.Error("无法获取到域名：" + ex.ToString());
                        }


                        // originName and the fields set above are static and shared by all
                        // requests; a request without an Origin header overwrites originName with
                        // an empty string.
                        Pridevio.Entities.PRIDEVIOEntity.originName = originStr;

                        string sInputBuffer = "";
                        try
                        {
                            sInputBuffer = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        }
                        catch (Exception ex)
                        {
                            Globals.logger.Error(ex);
                        }

                        string testret = string.Empty;
                        // An empty body skips DealData, so the reply is an empty 200 response that
                        // still carries the CORS headers.
                        if (!string.IsNullOrEmpty(sInputBuffer))
                        {

                            UTCService sss = new UTCService();
                            // Only a Content-Type containing application/json sets the flag passed
                            // to DealData; a missing Content-Type counts as false.
                            bool ss = context.Request.ContentType != null && context.Request.ContentType.ToLower().Contains("application/json") ? true : false;
                            testret = sss.DealData(sInputBuffer, ss);
                            testret = testret.Replace("\\\"", "\"");
                            testret = testret.Replace("\\r\\n", "");

                        }
                        // Headers are added before the first write to OutputStream, because
                        // response headers can no longer change once the body has started.
                        context.Response.Headers.Add("Access-Control-Allow-Origin", "*");
                        context.Response.Headers.Add("Access-Control-Allow-Methods", "GET,POST");
                        context.Response.Headers.Add("Access-Control-Allow-Headers", "x-requested-with,content-type");
                        using (StreamWriter writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
                        {
                            if (writer.BaseStream != null)
                            {
                                try
                                {
                                    writer.Write(testret);
                                    // The writer is closed before the response so its buffered
                                    // text is flushed into the output stream before Close ends the
                                    // response; the later Dispose from using then has nothing left
                                    // to do.
                                    writer.Close();
                                    context.Response.Close();
                                }
                                catch (Exception e)
                                {
                                    Globals.logger.Error(e);
                                }
                            }
                            else
                            {
                                Globals.logger.Error("writer对象为空");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Globals.logger.Error("响应信息返回异常：" + ex.ToString());
                        System.Console.WriteLine("排队：" + ex.ToString());
                    }
                }


            }
            catch (Exception ex)
            {
                // This outer catch covers the garbage collection and the read of
                // VInfo.IsRleaseVer; errors inside either path are already logged by their own
                // catch blocks.
                Globals.logger.Error("同步锁发生异常：" + ex.ToString());
            }
        }
    }
}

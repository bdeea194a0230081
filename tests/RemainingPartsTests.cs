using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// TalreRex.exe (139) started as the installed client starts: its listener on 127.0.0.1 answers
    /// the key-info request (GetKeyHWInfos, 149's) in the seal mode the shipped UTCEKACI sets, which takes
    /// the key functions' white list before the project licence; a function off that list stays refused.
    /// </summary>
    public class RemainingPartsTests : IClassFixture<SoftKeyFixture>
    {
        private readonly SoftKeyFixture _key;

        public RemainingPartsTests(SoftKeyFixture key)
        {
            _key = key;
        }

        [Fact]
        public void TalreRexListenerTellsTheKeyInfoOrNoKey()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string profile = Path.Combine(bin, "UTCEKACI");
            byte[] shippedBytes = File.ReadAllBytes(profile);
            string shipped = File.ReadAllText(profile, Encoding.UTF8);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string registry = Path.Combine(Path.GetTempPath(), "talrerex-home-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(registry, ".mono", "registry", "CurrentUser", "software", "优泰科技发展有限公司");
            Directory.CreateDirectory(install);
            File.WriteAllText(Path.Combine(install, "values.xml"),
                "<values><value name=\"InstallPath\" type=\"string\">" + bin.TrimEnd('/') + "</value></values>");
            Process talrerex = null;
            _key.Unplug();
            try
            {
                File.WriteAllText(profile, shipped.Replace("No=58902", "No=" + port), Encoding.UTF8);
                ProcessStartInfo start = new ProcessStartInfo("mono", "TalreRex.exe") { WorkingDirectory = bin, UseShellExecute = false };
                start.EnvironmentVariables["HOME"] = registry; // Mono's registry of the current user
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                talrerex = Process.Start(start);

                JObject none = null;
                DateTime end = DateTime.Now.AddSeconds(90);
                while (none == null && DateTime.Now < end && !talrerex.HasExited)
                {
                    try { none = KeyInfo(port); }
                    catch (WebException) { Thread.Sleep(500); }
                }
                Assert.True(none != null, "TalreRex's listener on port " + port + " did not answer within 90 s" + (talrerex.HasExited ? " (the program ended)" : ""));
                Assert.Equal("0x03000034", (string)none["code"]);
                Assert.Equal(JTokenType.Null, none["result"].Type);

                _key.Plug(_key.BidderPfx);
                JObject info = KeyInfo(port);
                Assert.Equal("0", (string)info["code"]);
                string serial = new X509Certificate2(_key.BidderPfx, SoftKeyFixture.Password).SerialNumber.PadLeft(16, '0').Substring(0, 16);
                Assert.Equal(serial, (string)info["result"]["serialnumber"]);
                Assert.Equal("0x06000015", (string)KeyInfo(port, "SignData", "{\"isPop\":\"0\",\"pin\":\"" + SoftKeyFixture.Password + "\"}")["code"]);
            }
            finally
            {
                if (talrerex != null)
                {
                    if (!talrerex.HasExited) talrerex.Kill();
                    talrerex.WaitForExit(10000);
                }
                File.WriteAllBytes(profile, shippedBytes);
                _key.Unplug();
                Directory.Delete(registry, true);
            }
        }

        /// <summary>A profile that names no listener port ([portno] No): TalreRex listens on its default, 58902.</summary>
        [Fact]
        public void TalreRexListensOnTheDefaultPortWhenTheProfileNamesNone()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string profile = Path.Combine(bin, "UTCEKACI");
            byte[] shippedBytes = File.ReadAllBytes(profile);
            string home = Path.Combine(Path.GetTempPath(), "talrerex-home-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "优泰科技发展有限公司");
            Directory.CreateDirectory(install);
            File.WriteAllText(Path.Combine(install, "values.xml"),
                "<values><value name=\"InstallPath\" type=\"string\">" + bin.TrimEnd('/') + "</value></values>");
            Process talrerex = null;
            _key.Unplug();
            try
            {
                File.WriteAllText(profile, File.ReadAllText(profile, Encoding.UTF8).Replace("No=58902", ""), Encoding.UTF8);
                ProcessStartInfo start = new ProcessStartInfo("mono", "TalreRex.exe") { WorkingDirectory = bin, UseShellExecute = false };
                start.EnvironmentVariables["HOME"] = home;
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                talrerex = Process.Start(start);
                JObject none = null;
                DateTime end = DateTime.Now.AddSeconds(60);
                while (none == null && DateTime.Now < end && !talrerex.HasExited)
                {
                    try { none = KeyInfo(58902); }
                    catch (WebException) { Thread.Sleep(500); }
                }
                Assert.True(none != null, "TalreRex's listener on port 58902 did not answer within 60 s" + (talrerex.HasExited ? " (the program ended)" : ""));
                Assert.Equal("0x03000034", (string)none["code"]);
            }
            finally
            {
                if (talrerex != null)
                {
                    if (!talrerex.HasExited) talrerex.Kill();
                    talrerex.WaitForExit(10000);
                }
                File.WriteAllBytes(profile, shippedBytes);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }

        /// <summary>A request a web page sends (the key info unless named; no error popup: isPop "0")</summary>
        private static JObject KeyInfo(int port, string function = "GetKeyHWInfos", string value = "{\"isPop\":\"0\"}")
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string answer = client.UploadString("http://127.0.0.1:" + port + "/TalreRex/", "{\"function\":\"" + function + "\",\"value\":" + value + "}");
                return JObject.Parse(answer.TrimStart('\uFEFF'));
            }
        }
    }
}

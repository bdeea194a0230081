using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 149 (privedor)'s key-info request, GetKeyHWInfos, as TalreRex's listener dispatches it
    /// (PriveDor.BLL.UTC_InterFace): the key search takes the drivers of UTCEKACI, whose PKCS#11
    /// module is the software key's stand-in.
    /// </summary>
    public class PrivedorTests : IClassFixture<SoftKeyFixture>
    {
        private readonly SoftKeyFixture _key;

        public PrivedorTests(SoftKeyFixture key)
        {
            _key = key;
        }

        [Fact]
        public void KeyInfoTellsTheSoftKeyOrNoKey()
        {
            PriveDor.BLL.UTC_InterFace api = new PriveDor.BLL.UTC_InterFace();
            _key.Unplug();
            JObject none = JObject.Parse(api.GetKeyHWInfos("{}"));
            Assert.NotEqual("0", (string)none["Code"]);
            Assert.True(none["Result"] == null || none["Result"].Type == JTokenType.Null);

            _key.Plug(_key.BidderPfx);
            try
            {
                JObject info = JObject.Parse(api.GetKeyHWInfos("{}"));
                Assert.Equal("0", (string)info["Code"]);
                string serial = new X509Certificate2(_key.BidderPfx, SoftKeyFixture.Password).SerialNumber.PadLeft(16, '0').Substring(0, 16);
                Assert.Equal(serial, (string)info["Result"]["serialnumber"]);
                Assert.Equal("SoftKey CSP", (string)info["Result"]["cspname"]);
            }
            finally
            {
                _key.Unplug();
            }
        }

        /// <summary>
        /// Seals written to the key through the key front (PriveDor.Driver.UKEY.UTCAEKey.SetSealInfo, after the key info
        /// that loads the key's driver): each seal is a data object under its number, and its number, type and name are
        /// kept in the key's seal settings. A seal whose number is part of another's (12 in 112) is one more entry: the
        /// seal list still names both.
        /// </summary>
        [Fact]
        public void SealSettingsKeepASealWhoseNumberHoldsAnothers()
        {
            PriveDor.Driver.UKEY.UTCAEKey key = new PriveDor.Driver.UKEY.UTCAEKey();
            string objects = Path.Combine(CA.Interface.CommFunctions.GetCALibPath(), "SoftKey.objects");
            _key.Plug(_key.BidderPfx);
            string seal = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(CA.Interface.CommFunctions.GetCALibPath(), "SoftKeySeal.png")));
            try
            {
                Assert.Equal("0", (string)JObject.Parse(key.GetKeyHWInfos())["Code"]);
                Assert.Equal("0", (string)JObject.Parse(key.SetSealInfo(SoftKeyFixture.Password, "112", seal, "合同专用章", "seal"))["Code"]);
                Assert.Equal("0", (string)JObject.Parse(key.SetSealInfo(SoftKeyFixture.Password, "12", seal, "法人签字", "sign"))["Code"]);
                JObject all = JObject.Parse(key.GetAllSeal(SoftKeyFixture.Password));
                Assert.Equal("0", (string)all["Code"]);
                Assert.Equal("合同专用章", (string)all["Result"].First(s => (string)s["id"] == "112")["name"]);
                Assert.Equal("法人签字", (string)all["Result"].First(s => (string)s["id"] == "12")["name"]);
            }
            finally
            {
                _key.Unplug();
                File.Delete(objects);
            }
        }

        /// <summary>
        /// The same request as TalreRex's listener (139) hands it on (UTCService.DealData), in the seal mode 1
        /// (UTCEKACI [UserSet] SEALTYPE=1): before the function runs, the project licence is asked of the licence
        /// server (here the stand-in server's queryProjLic, which refuses), so the key-info request is refused with
        /// 0x06000020, key in.
        /// </summary>
        [Fact]
        public void TalreRexAsksTheProjectLicenceBeforeTheKeyInfo()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "talrerex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            PlatformServer.Server server = new PlatformServer.Server(port, data);
            server.Start();
            object host = PriveDor.PriveDor.Default["HostName"];
            PriveDor.PriveDor.Default["HostName"] = "http://127.0.0.1:" + port;
            string profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UTCEKACI");
            string shipped = File.ReadAllText(profile);
            File.WriteAllText(profile, shipped.Replace("SEALTYPE=0", "SEALTYPE=1"));
            _key.Plug(_key.BidderPfx);
            try
            {
                Type service = typeof(TalreRex.UTC_MainForm).Assembly.GetType("TalreRex.UTCService");
                string answer = (string)service.GetMethod("DealData").Invoke(Activator.CreateInstance(service, true),
                    new object[] { "{\"function\":\"GetKeyHWInfos\",\"value\":{}}", true });
                JObject json = JObject.Parse(answer);
                Assert.Equal("0x06000020", (string)json["code"]);
                Assert.Equal(JTokenType.Null, json["result"].Type);
            }
            finally
            {
                _key.Unplug();
                File.WriteAllText(profile, shipped);
                PriveDor.PriveDor.Default["HostName"] = host;
                server.Stop();
                Directory.Delete(data, true);
            }
        }
    }
}

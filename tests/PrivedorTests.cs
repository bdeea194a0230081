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
    }
}

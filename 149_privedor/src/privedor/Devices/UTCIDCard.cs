/*
 * Reads an ID card through ZKIDCardReader and returns the result, success or error, serialized as
 * JSON.
 */
using Newtonsoft.Json;
using Pridevio.Entities;
using Pridevio.Utils;

namespace PriveDor.Devices
{
    /// <summary>
    /// 身份证模块
    /// </summary>
    public class UTCIDCard
    {
        public string ReadIDCard()
        {
            ZKIDCardReader iDCardReader = new ZKIDCardReader();
            var res = iDCardReader.ZK_ReadCard();
            return UTCFn.SerializeToJson(res);
        }
    }
}

using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;

namespace CA.Helper.Model
{
    /// <summary>
    /// 投标文件解密信封（由投标信封生成，解密后填入各文件的解密密钥）
    /// </summary>
    [XmlType("DecEnvelop")]
    public class DecEnvelop
    {
        public DecEnvelop()
        {
            DecryptFileInfoList = new List<DecryptFileInfo>();
        }

        /// <summary>
        /// 解密文件列表
        /// </summary>
        [XmlArray("decryptFileInfoList")]
        public List<DecryptFileInfo> DecryptFileInfoList;

        /// <summary>
        /// 根据投标信封生成解密信封（每个加密文件一条）
        /// </summary>
        /// <param name="bidEnvelop">投标信封</param>
        /// <returns>解密信封</returns>
        public static DecEnvelop GetDecDevelop(BidEnvelop bidEnvelop)
        {
            DecEnvelop decEnvelop = new DecEnvelop();
            foreach (EncryptFileInfo item in bidEnvelop.EncryptFileInfoList)
            {
                decEnvelop.DecryptFileInfoList.Add(DecryptFileInfo.GetDecryptFileInfo(item));
            }
            return decEnvelop;
        }

        /// <summary>
        /// 获取解密信封内容
        /// </summary>
        /// <param name="decEnvelop">解密信封</param>
        /// <returns>解密信封XML</returns>
        public static string GetDecEvelopStr(DecEnvelop decEnvelop)
        {
            return XmlSerializerHelper.Serializer<DecEnvelop>(decEnvelop);
        }
    }
}

/*
 * Records the decryption result for one encrypted file. Only fileID, type, decryptKey, oriFileMd5
 * and oriFileSignValue reach the XML, while the XmlIgnore members stay in memory.
 */
using System;
using System.Xml.Serialization;

namespace CA.Helper.Model
{
    // 解密文件信息
    [XmlType("decryptFileInfo")]
    public class DecryptFileInfo
    {
        [XmlIgnore]
        public string DecryptTime { get; set; }

        [XmlElement("fileID")]
        public string FileID { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }

        [XmlIgnore]
        public string EncryptKey { get; set; }

        [XmlElement("decryptKey")]
        public string DecryptKey { get; set; }

        [XmlIgnore]
        public string EncFileMd5 { get; set; }

        [XmlElement("oriFileMd5")]
        public string OriFileMd5 { get; set; }

        [XmlIgnore]
        public string EncFileSignValue { get; set; }

        [XmlElement("oriFileSignValue")]
        public string OriFileSignValue { get; set; }

        [XmlIgnore]
        public string KeyMD5 { get; set; }

        /// <summary>
        /// Copies the key, hash, id and type fields from an EncryptFileInfo and stamps DecryptTime
        /// with the local time in the current culture's default format. Both signature values are
        /// blanked. DecryptKey stays null, so it is left out of the XML until a caller sets it.
        /// </summary>
        public static DecryptFileInfo GetDecryptFileInfo(EncryptFileInfo encFileInfo)
        {
            DecryptFileInfo ret = new DecryptFileInfo();
            ret.EncryptKey = encFileInfo.EncryptKey;
            ret.DecryptTime = DateTime.Now.ToString();
            ret.EncFileMd5 = encFileInfo.EncFileMd5;
            ret.EncFileSignValue = "";
            ret.FileID = encFileInfo.FileID;
            ret.Type = encFileInfo.Type;
            ret.KeyMD5 = encFileInfo.KeyMD5;
            ret.OriFileMd5 = encFileInfo.OriFileMd5;
            ret.OriFileSignValue = "";
            return ret;
        }
    }
}

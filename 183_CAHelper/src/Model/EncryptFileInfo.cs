/*
 * Describes one encrypted file inside a BidEnvelop: its id, type, time, keys, hashes, signature
 * values and the certificates its key was encrypted for.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CA.Helper.Model
{
    // 加密文件信息
    [XmlType("encryptFileInfo")]
    public class EncryptFileInfo
    {
        /// <summary>
        /// Initialized here so a new or deserialized instance starts with an empty list; the setter
        /// can still replace it with null.
        /// </summary>
        private List<EncCertInfo> _encCertInfoList = new List<EncCertInfo>();

        [XmlElement("encryptTime")]
        public string EncryptTime { get; set; }

        [XmlElement("fileID")]
        public string FileID { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }

        [XmlElement("encryptKey")]
        public string EncryptKey { get; set; }

        [XmlArray("encCertInfoList")]
        public List<EncCertInfo> EncCertInfoList { get { return this._encCertInfoList; } set { _encCertInfoList = value; } }

        [XmlElement("decryptEncryptKey")]
        public string DecryptEncryptKey { get; set; }


        /// <summary>
        /// Element names are matched case-sensitively, so this one must be read and written exactly
        /// as EncFileMd5.
        /// </summary>
        [XmlElement("EncFileMd5")]
        public string EncFileMd5 { get; set; }

        [XmlElement("oriFileMd5")]
        public string OriFileMd5 { get; set; }

        [XmlElement("encFileSignValue")]
        public string EncFileSignValue { get; set; }

        [XmlElement("oriFileSignValue")]
        public string OriFileSignValue { get; set; }

        [XmlElement("keyMd5")]
        public string KeyMD5 { get; set; }
    }
}

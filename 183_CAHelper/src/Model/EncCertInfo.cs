/*
 * Describes one entry of EncryptFileInfo's certificate list. It pairs a signing certificate id and
 * an encryption certificate id with a CA org type and an encrypted key.
 */
using System.Xml.Serialization;

namespace CA.Helper.Model
{
    // 加密信息
    [XmlType("encCertInfo")]
    public class EncCertInfo
    {
        private string _signCertId;

        [XmlElement("signCertId")]
        public string SignCertId
        {
            get { return _signCertId; }
            set { _signCertId = value; }
        }

        private string _encCertId;

        [XmlElement("encCertId")]
        public string EncCertId
        {
            get { return _encCertId; }
            set { _encCertId = value; }
        }

        private string _caOrgType;

        [XmlElement("caOrgType")]
        public string CaOrgType
        {
            get { return _caOrgType; }
            set { _caOrgType = value; }
        }

        private string _encryptKey;

        [XmlElement("encryptKey")]
        public string EncryptKey { get { return _encryptKey; } set { _encryptKey = value; } }

        /// <summary>
        /// Because of XmlIgnore, the public certificate is never written to XML, and a deserialized
        /// instance has PubCert null.
        /// </summary>
        private string _pubCert;

        // 加密证书的公钥
        [XmlIgnore]
        public string PubCert { get { return _pubCert; } set { _pubCert = value; } }
    }
}

/*
 * Models a bid envelope serialized to XML. It holds the project and package codes, the signer's
 * certificate and signature values, CA and user details, and a list of EncryptFileInfo entries.
 * Each entry carries its own per-certificate key data. XmlSerializer maps most public members to
 * the element name in their attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;

namespace CA.Helper.Model
{
    [XmlType("BidEnvelop")]
    // 投标信封加密类
    public class BidEnvelop
    {
        /// <summary>
        /// XmlSerializer calls this parameterless constructor before reading. If the XML has no
        /// version element, Version stays "1.0", and EncryptFileInfoList is an empty list rather
        /// than null.
        /// </summary>
        public BidEnvelop()
        {
            EncryptFileInfoList = new List<EncryptFileInfo>();
            Version = "1.0";
        }

        [XmlElement("version")]
        public string Version { get; set; }

        /// <summary>
        /// PrjCode, PackCode and BiderOrgCodeHash use the CData type from Comm.Library.XML instead
        /// of plain strings.
        /// </summary>
        [XmlElement("prjCode")]
        public CData PrjCode { get; set; }

        [XmlElement("packCode")]
        public CData PackCode { get; set; }

        /// <summary>
        /// No attribute is set here, so XmlSerializer uses the member name BiderOrgCodeHash as the
        /// element name.
        /// </summary>
        public CData BiderOrgCodeHash { get; set; }

        [XmlElement("caType")]
        public string CaType { get; set; }

        [XmlElement("certID")]
        public string CertID { get; set; }

        [XmlElement("signPubCert")]
        public string SignPubCert { get; set; }

        [XmlElement("encCertId")]
        public string EncCertId { get; set; }

        [XmlElement("signType")]
        public string SignType { get; set; }

        [XmlElement("signOriVal")]
        public string SignOriVal { get; set; }

        [XmlElement("signVal")]
        public string SignVal { get; set; }

        [XmlElement("caOrgType")]
        public string CaOrgType { get; set; }

        [XmlElement("serviceCertType")]
        public string ServiceCertType { get; set; }

        [XmlElement("serviceCertId")]
        public string ServiceCertId { get; set; }

        [XmlElement("encMethod")]
        public string EncMethod { get; set; }

        /// <summary>
        /// This is a public field rather than a property, but XmlSerializer still writes it, as the
        /// element encryptFileInfoList wrapping one encryptFileInfo element per entry.
        /// </summary>
        [XmlArray("encryptFileInfoList")]
        public List<EncryptFileInfo> EncryptFileInfoList;

        [XmlElement("caMobilePhone")]
        public string CaMobilePhone { get; set; }

        [XmlElement("caUserName")]
        public string CaUserName { get; set; }

        [XmlElement("bidType")]
        public string BidType { get; set; }

        [XmlElement("appUserId")]
        public string AppUserId { get; set; }

        [XmlElement("algorithmType")]
        public string AlgorithmType { get; set; }

        [XmlElement("encOrgName")]
        public string EncOrgName { get; set; }

        [XmlElement("encOrgCode")]
        public string EncOrgCode { get; set; }

        [XmlElement("certCode")]
        public string CertCode { get; set; }

        [XmlElement("idNumberMD5")]
        public string IdNumberMD5 { get; set; }

        [XmlElement("currentUserType")]
        public string CurrentUserType { get; set; }

        [XmlElement("loginUserType")]
        public string LoginUserType { get; set; }

        [XmlElement("idCardMD5")]
        public string IdCardMD5 { get; set; }
    }
}

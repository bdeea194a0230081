/*
 * Holds one certificate row: its id, name, number, level and scanned attachment files. Each text
 * field is stored as CData for XML and mirrored by a string Json* property for Newtonsoft.Json, so
 * either format sets the same value. SortNo carries no serializer attributes. TextView is excluded
 * from both formats and only supplies a label for table display.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;
using Newtonsoft.Json;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 证书
    /// </summary>
    [Serializable]
    [XmlType("projectLeaderCertificate")]
    public class ProjectLeaderCertificate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [XmlElement("id")]
        [JsonIgnore]
        public CData ID { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        [XmlIgnore]
        [JsonProperty("id")]
        public string JsonID
        {
            // Reads and writes ID itself, so an id loaded from JSON is what the XML serializer
            // later writes under "id".
            get { return ID; }
            set { ID = value; }
        }

        /// <summary>
        /// 证书名称
        /// </summary>
        [XmlElement("certificateName")]
        [JsonIgnore]
        public CData CertificateName { get; set; }

        /// <summary>
        /// 证书名称
        /// </summary>
        [XmlIgnore]
        [JsonProperty("certificateName")]
        public string JsonCertificateName
        {
            // Like every Json* mirror here, this is the only path through which JSON sets
            // CertificateName, because the CData property is marked JsonIgnore.
            get { return CertificateName; }
            set { CertificateName = value; }
        }

        /// <summary>
        /// 证书编号
        /// </summary>
        [XmlElement("certificateNo")]
        [JsonIgnore]
        public CData CertificateNo { get; set; }
        /// <summary>
        /// 证书编号
        /// </summary>
        [XmlIgnore]
        [JsonProperty("certificateNo")]
        public string JsonCertificateNo
        {
            get { return CertificateNo; }
            set { CertificateNo = value; }
        }

        /// <summary>
        /// 证书级别
        /// </summary>
        [XmlElement("certificateLevel")]
        [JsonIgnore]
        public CData CertificateLevel { get; set; }
        /// <summary>
        /// 证书级别
        /// </summary>
        [XmlIgnore]
        [JsonProperty("certificateLevel")]
        public string JsonCertificateLevel
        {
            get { return CertificateLevel; }
            set { CertificateLevel = value; }
        }

        /// <summary>
        /// 资格证书文件
        /// </summary>
        [XmlArray("scanCertificate")]
        [JsonProperty("scanCertificate")]
        public List<LinQManage.Models.TEQAttachment> ScanCertificate { get; set; }

        /// <summary>
        /// 排序用字段
        /// </summary>
        public int SortNo { get; set; }

        /// <summary>
        /// 表格显示文本
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string TextView
        {
            get
            {
                // Constant for every instance whatever the certificate holds. It is the text shown
                // in a table cell, not certificate data, and is never serialized.
                return "点击查看";
            }
           
            
        }
    }

}

/*
 * Root object for an XML bill export. XmlSerializer writes Version and Style as attributes of the
 * root element, and the tender, bid and project-body objects as its child elements, each under the
 * Chinese name given in its XML attribute. Values can be set through the properties or all at once
 * through the five-argument constructor.
 */
using WELRITEC.BillProject.ExcelModel;
using System;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.DataModel
{
    [Serializable]
    public class RALVOBEX_Bill_ExportXmlModel
    {
        string version;
        /// <summary>
        /// 清单版本
        /// </summary>
        [XmlAttribute("清单版本")]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        string style;
        /// <summary>
        /// 清单类别
        /// </summary>
        [XmlAttribute("清单类别")]
        public string Style
        {
            get { return style; }
            set { style = value; }
        }
        CallBidsInformation callBidsInfo;
        /// <summary>
        /// 招标方信息
        /// </summary>
        [XmlElement("招标信息")]
        public CallBidsInformation CallBidsInfo
        {
            get { return callBidsInfo; }
            set { callBidsInfo = value; }
        }
        BidInformation bidInfo;
        /// <summary>
        /// 投标人信息
        /// </summary>
        [XmlElement("投标信息")]
        public BidInformation BidInfo
        {
            get { return bidInfo; }
            set { bidInfo = value; }
        }
        ProjectAllInfomation pAInfo;
        /// <summary>
        /// 清单主体
        /// </summary>
        [XmlElement("总工程")]
        public ProjectAllInfomation PAInfo
        {
            get { return pAInfo; }
            set { pAInfo = value; }
        }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object when it reads
        /// XML back in.
        /// </summary>
        public RALVOBEX_Bill_ExportXmlModel() { }
        /// <summary>
        /// Each argument is stored through its setter, and null arguments are kept as null.
        /// XmlSerializer leaves a null attribute or element out of the output.
        /// </summary>
        public RALVOBEX_Bill_ExportXmlModel(string _version, string _style,CallBidsInformation _callBidInfo, BidInformation _bidInfo,ProjectAllInfomation _pAInfo)
        {
            Version = _version;
            Style = _style;
            CallBidsInfo = _callBidInfo;
            BidInfo = _bidInfo;
            PAInfo = _pAInfo;
        }
    }
}

using System;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 需加密的文件信息
    /// </summary>
    [Serializable]
    [XmlType("needEncryptFileInfo")]
    public class NeedEncryptFileInfo
    {
        /// <summary>
        /// 需加密的文件名称
        /// </summary>
        [XmlElement("encryptFileName")]
        public string EncryptFileName { get; set; }

        /// <summary>
        /// 需加密的文件类型
        /// </summary>
        [XmlElement("encryptFileType")]
        public string EncryptFileType { get; set; }
    }
}

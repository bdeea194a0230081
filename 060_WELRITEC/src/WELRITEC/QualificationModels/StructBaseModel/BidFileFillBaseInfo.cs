/*
 * Abstract base for bid-file record types that identifies and orders records by string keys each
 * subclass supplies. Subclasses provide FirstCompareStr and ChapTerType. CompareIsExists treats
 * records with equal first keys as one entry, and CompareSortResult orders by the first key, then
 * the second. The reference-text methods build display text from TitleName. The class also carries
 * the shared record fields: id, sort order, selection, version and attachments.
 */
using WELRITEC.QualificationModels.BidFileModel;
using LinQManage.Models;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    public abstract partial class BidFileFillBaseInfo : IStructModel, IBase
    {
        /// <summary>
        /// XML第一比较项目
        /// </summary>
        public abstract string FirstCompareStr { get; }

        /// <summary>
        /// 章节类型
        /// </summary>
        public abstract string ChapTerType { get; }

        /// <summary>
        /// XML第二比较项目
        /// </summary>
        public virtual string SecCompareStr { get { return ""; } }

        /// <summary>
        /// 库文件中列表节点名
        /// </summary>
        public virtual string XmlListName { get { return GetType().Name + "s"; } }

        /// <summary>
        /// 标题
        /// </summary>
        public virtual string TitleName { get { return FirstCompareStr; } }

        /// <summary>
        /// 第一比较项相同即为同一条
        /// </summary>
        public virtual bool CompareIsExists(IStructModel t1, IStructModel t2)
        {
            // String == is ordinal and case-sensitive, and two null keys count as equal.
            // SecCompareStr is ignored, so records differing only in their second key are treated
            // as duplicates.
            return t1.FirstCompareStr == t2.FirstCompareStr;
        }

        /// <summary>
        /// Ordinal ordering compares character codes, so "A" (0x41) sorts before "a" (0x61). A tie
        /// falls through to SecCompareStr, which defaults to "", so base records with equal first
        /// keys compare as 0. Null sorts before any non-null string.
        /// </summary>
        public virtual int CompareSortResult(IStructModel t1, IStructModel t2)
        {
            int result = string.Compare(t1.FirstCompareStr, t2.FirstCompareStr, System.StringComparison.Ordinal);
            return result == 0 ? string.Compare(t1.SecCompareStr, t2.SecCompareStr, System.StringComparison.Ordinal) : result;
        }

        public virtual string GetRefrenceText(IStructModel tModel)
        {
            // TitleName defaults to FirstCompareStr. The four spaces and newline let consecutive
            // entries stack one per line.
            return tModel.TitleName + "    \n";
        }

        public virtual string GetDownloadRefrenceText(IStructModel tModel)
        {
            // Builds on GetRefrenceText, so a subclass override of it also changes this download
            // message.
            return GetRefrenceText(tModel) + " 服务端附件可能丢失，请您核对后再试";
        }
        #region IStructModel成员
        [XmlElement("id")]
        public string Id { get; set; }

        /// <summary>
        /// 电子标书上传排序
        /// </summary>
        public int SortNo { get; set; }

        /// <summary>
        /// 本条记录是否被选中
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// 数据版本 DataVersion
        /// </summary>
        public string DataVersion { get; set; }

        /// <summary>
        /// With no XmlElement attribute, XmlSerializer writes this under its property name.
        /// </summary>
        public string UpdateTime{get;set;}

        /// <summary>
        ///  是否是默认项
        /// </summary>
        [XmlElement("isDefaultItem")]
        public string IsDefaultItem { get; set; }

        /// <summary>
        /// 认为项目类型
        /// </summary>
        [XmlElement("itemType")]
        public string ItemType
        {
            // The value is fixed for every instance and subclass, and with no setter nothing read
            // back can change it.
            get { return "投标信息"; }
        }

        /// <summary>
        /// 扫描件列表
        /// </summary>
        [XmlIgnore]
        public List<LinQManage.Models.TEQAttachment> ScanCertificateList { get; set; } = new List<LinQManage.Models.TEQAttachment>();

        /// <summary>
        /// 授权委托人信息
        /// </summary>
        [XmlIgnore]
        public List<TEqProjectLeaderList> ProjectLeaderList { get; set; }

        #endregion
    }
}

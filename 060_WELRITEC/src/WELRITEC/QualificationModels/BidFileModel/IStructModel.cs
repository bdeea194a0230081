using LinQManage.Models;
using System.Collections.Generic;

namespace WELRITEC.QualificationModels.BidFileModel
{
    /// <summary>
    /// 标段文件默认实现特征的接口
    /// </summary>
    public interface IStructModel
    {
        /// <summary>
        /// The first compare string is one of the two keys used to tell records apart.
        /// CompareIsExists can use it when matching a record against source material.
        /// </summary>
        string FirstCompareStr { get; }

        /// <summary>
        /// The second compare key can be read alongside FirstCompareStr when matching.
        /// </summary>
        string SecCompareStr { get;}

        /// <summary>
        /// This is the name of the list element that records are stored under in XML.
        /// </summary>
        string XmlListName { get; }

        /// <summary>
        /// This is the title shown for the record type.
        /// </summary>
        string TitleName { get; }

        /// <summary>
        /// 对比业绩是否存在
        /// </summary>
        /// <param name="t1">当前对象</param>
        /// <param name="t2">原材料业绩</param>
        /// <returns></returns>
        bool CompareIsExists(IStructModel t1, IStructModel t2);

        /// <summary>
        /// 主键
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        int SortNo { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        bool IsSelect { get; set; }

        /// <summary>
        /// 原始数据版本
        /// </summary>
        string DataVersion { get; set; }

        /// <summary>
        /// 业务数据更新时间--2019/8/29
        /// </summary>
        string UpdateTime { get; set; }

        /// <summary>
        /// 对比排序
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        int CompareSortResult(IStructModel t1, IStructModel t2);

        /// <summary>
        /// 关联文本
        /// </summary>
        /// <param name="tModel"></param>
        /// <returns></returns>
        string GetRefrenceText(IStructModel tModel);

        /// <summary>
        /// 下载文本
        /// </summary>
        /// <param name="tModel"></param>
        /// <returns></returns>
        string GetDownloadRefrenceText(IStructModel tModel);

        /// <summary>
        /// 证书扫描列表
        /// </summary>
        List<TEQAttachment> ScanCertificateList
        {
            // Implementers decide whether this list may be null, so callers should check before
            // enumerating it.
            get; set;
        }

        /// <summary>
        /// 项目主管列表
        /// </summary>
        List<TEqProjectLeaderList> ProjectLeaderList
        {
            // The same rule applies to this list: callers should not assume it is non-null or
            // non-empty.
            get; set;
        }
    }
}

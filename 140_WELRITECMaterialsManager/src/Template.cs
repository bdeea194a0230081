/*
 * Plain data objects describing a template on the platform and one recorded operation on it.
 * Template wraps each value in a private backing field with a matching public property and carries
 * exactly one OperationInfo. OperationInfo exposes four public string fields that start empty.
 */
using System;

using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 信息范本对象
    /// </summary>
    public class Template
    {
        /// <summary>
        /// Backing fields start as null, unlike OperationInfo's fields, which start as empty
        /// strings; code reading a fresh Template must handle null.
        /// </summary>
        private String _templateId;
        private String _templateName;
        private String _templateType;
        private String _industryType;
        private String _industryName;
        private String _versionNumber;
        private String _templateSubmitter;
        private String _auditState;
        private String _auditOpinion;
        private String _remark;
        private String _templateDownUrl;
        /// <summary>
        /// Holds a single OperationInfo object rather than a collection, and stays null until
        /// assigned.
        /// </summary>
        private OperationInfo _operationInfoList;
        /// <summary>
        /// 范本Id
        /// </summary>
        public string templateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }
        /// <summary>
        /// 范本名
        /// </summary>
        public string templateName
        {
            get { return _templateName; }
            set { _templateName = value; }
        }
        /// <summary>
        /// 范本类型
        /// </summary>
        public string templateType
        {
            get { return _templateType; }
            set { _templateType = value; }
        }





        /// <summary>
        /// 行业id
        /// </summary>
        public string industryType
        {
            // Holds the industry id; the name is kept separately in industryName, and nothing here
            // keeps the two consistent.
            get { return _industryType; }
            set { _industryType = value; }
        }



        public string industryName
        {
            get { return _industryName; }
            set { _industryName = value; }

        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string versionNumber
        {
            // Stored as given; OperationInfo also carries a versionNumber, and the two are not
            // linked.
            get { return _versionNumber; }
            set { _versionNumber = value; }
        }

        /// <summary>
        /// 范本提交者
        /// </summary>
        public string templateSubmitter
        {
            get { return _templateSubmitter; }
            set { _templateSubmitter = value; }
        }

        /// <summary>
        /// 范本审核状态
        /// </summary>
        public string auditState
        {
            // Free text with no set of allowed values defined here; the same holds for
            // auditOpinion.
            get { return _auditState; }
            set { _auditState = value; }
        }

        /// <summary>
        /// 审核意见
        /// </summary>
        public string auditOpinion
        {
            get { return _auditOpinion; }
            set { _auditOpinion = value; }
        }

        /// <summary>
        /// 备注说明属性
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 范本下载路径
        /// </summary>
        public string templateDownUrl
        {
            // Stored exactly as assigned, with no format check.
            get { return _templateDownUrl; }
            set { _templateDownUrl = value; }
        }

        /// <summary>
        /// 操作信息列表
        /// </summary>
        public OperationInfo operationInfoList
        {
            // The getter returns the stored reference itself, so changes made through it alter
            // this Template's OperationInfo.
            get { return _operationInfoList; }
            set { _operationInfoList = value; }
        }
    }
    /// <summary>
    /// 范本操作信息
    /// </summary>
    public class OperationInfo
    {
        /// <summary>
        /// 操作时间
        /// </summary>
        public string modificationTime = string.Empty;
        /// <summary>
        /// 操作人
        /// </summary>
        public string templateSubmitter = string.Empty;
        /// <summary>
        /// 操作内容
        /// </summary>
        public string modificationContent = string.Empty;
        /// <summary>
        /// 范本版本号
        /// </summary>
        public string versionNumber = string.Empty;
    }
}

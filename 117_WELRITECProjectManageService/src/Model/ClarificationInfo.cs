using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    #region ClarificationInfo
    /// <summary>
    /// 答疑实体
    /// </summary>
    public class ClarificationInfo
    {
        /// <summary>
        /// 获取/设置 答疑截止时间(yyyy-MM-dd HH:mm)
        /// </summary>
        [JsonProperty("clarificationEndTime")]
        public string ClarificationEndTime { get; set; }

        /// <summary>
        /// 获取/设置 答疑标题
        /// </summary>
        [JsonProperty("clarificationTitle")]
        public string ClarificationTitle { get; set; }

        /// <summary>
        /// 获取/设置 答疑类型
        /// </summary>
        [JsonProperty("clarificationType")]
        public string ClarificationType { get; set; }

        /// <summary>
        /// 获取/设置 内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 获取/设置 是否要求投标人提交资料
        /// </summary>
        [JsonProperty("isChangeDoc")]
        public string IsChangeDoc { get; set; }
        /// <summary>
        /// True only when IsChangeDoc is exactly "01". Null, empty or any other code reads as
        /// false. Despite the Desc suffix it returns a bool, which suits a check box rather than a
        /// text cell.
        /// </summary>
        public bool IsChangeDocDesc
        {
            get
            {
                if (IsChangeDoc == "01")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 获取/设置 是否变更时间
        /// </summary>
        [JsonProperty("isChangeTime")]
        public string IsChangeTime { get; set; }
        /// <summary>
        /// Same rule as IsChangeDocDesc: only the exact string "01" gives true, and every other
        /// value, including null, gives false.
        /// </summary>
        public bool IsChangeTimeDesc
        {
            get
            {
                if (IsChangeTime == "01")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 获取/设置 提交资料截至日期(yyyy-MM-dd HH:mm)
        /// </summary>
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 获取/设置 第几版
        /// </summary>
        [JsonProperty("versionNumber")]
        public Int32 VersionNumber { get; set; }

        /// <summary>
        /// 标段信息
        /// </summary>
        [JsonProperty("packInfoVoList")]
        public List<ClarificationPackInfoVo> PackInfoVoList { get; set; }

        /// <summary>
        /// 回复问题详情ID集合
        /// </summary>
        [JsonProperty("questionIdDetailList")]
        public List<string> QuestionIdDetailList { get; set; }

        /// <summary>
        /// 回复问题ID集合
        /// </summary>
        [JsonProperty("questionIdList")]
        public List<string> QuestionIdList { get; set; }

    }
    #endregion

    #region ClarificationPackInfoDto
    /// <summary>
    /// 标段信息参数
    /// </summary>
    public class ClarificationPackInfoDto
    {
        /// <summary>
        /// 获取/设置 标段ID集合
        /// </summary>
        [JsonProperty("packIdList")]
        public List<string> PackIdList { get; set; }

        /// <summary>
        /// 获取/设置 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 获取/设置 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 获取/设置 招标ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
    }
    #endregion

    #region ClarificationPackInfoVo
    /// <summary>
    /// 标段信息
    /// </summary>
    public class ClarificationPackInfoVo
    {
        /// <summary>
        /// 获取/设置 标段id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 获取/设置 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 获取/设置 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 获取/设置 标段阶段id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }
    }
    #endregion

    #region ListClarificationReplyVo
    /// <summary>
    /// 查询补疑/答疑回执
    /// </summary>
    public class ListClarificationReplyVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 获取/设置 投标人答疑ID
        /// </summary>
        [JsonProperty("bidClarificationSupplierRecordId")]
        public string BidClarificationSupplierRecordId { get; set; }

        /// <summary>
        /// 获取/设置 首次查看答疑时间--yyyy-MM-dd HH:mm
        /// </summary>
        [JsonProperty("firstCheckTime")]
        public string FirstCheckTime { get; set; }

        /// <summary>
        /// 获取/设置 是否查看
        /// </summary>
        [JsonProperty("isCheck")]
        public string IsCheck { get; set; }

        /// <summary>
        /// 获取/设置 是否回执
        /// </summary>
        [JsonProperty("receiptStatus")]
        public string ReceiptStatus { get; set; }
        /// <summary>
        /// Only "00" counts as not replied. Any other value, including null or empty, is shown as
        /// "已回复", so a missing status reads as replied.
        /// </summary>
        public string ReceiptStatusDesc
        {
            get
            {
                if (ReceiptStatus == "00")
                    return "未回复";
                else
                    return "已回复";
            }
        }

        /// <summary>
        /// 获取/设置 回执时间--yyyy-MM-dd HH:mm
        /// </summary>
        [JsonProperty("receiptTime")]
        public string ReceiptTime { get; set; }

        /// <summary>
        /// 获取/设置 投标人名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
    }
    #endregion

    #region ListClarificationPagesVo
    /// <summary>
    /// 查询所有补疑/投标返回实体
    /// </summary>
    public class ListClarificationPagesVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 获取/设置 补疑/答疑ID
        /// </summary>
        [JsonProperty("clarificationId")]
        public string ClarificationId { get; set; }

        /// <summary>
        /// 获取/设置 投标补疑ID
        /// </summary>
        [JsonProperty("bidClarificationId")]
        public string BidClarificationId { get; set; }

        /// <summary>
        /// 获取/设置 补疑/答疑截止时间---yyyy-MM-dd HH:mm
        /// </summary>
        [JsonProperty("clarificationEndTime")]
        public string ClarificationEndTime { get; set; }

        /// <summary>
        /// 获取/设置 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 获取/设置 补疑/答疑标题
        /// </summary>
        [JsonProperty("clarificationTitle")]
        public string ClarificationTitle { get; set; }

        /// <summary>
        /// 获取/设置 标段编号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 获取/设置 补疑/答疑发布时间---yyyy-MM-dd HH:mm
        /// </summary>
        [JsonProperty("clarificationSendTime")]
        public string ClarificationSendTime { get; set; }

        /// <summary>
        /// 获取/设置 投标单位数量
        /// </summary>
        [JsonProperty("bidderNumber")]
        public string BidderNumber { get; set; }

        /// <summary>
        /// 获取/设置 已回复单位数量
        /// </summary>
        [JsonProperty("replyDepartNumber")]
        public string ReplyDepartNumber { get; set; }

        /// <summary>
        /// 获取/设置 类型: 00:答疑 01:补疑
        /// </summary>
        [JsonProperty("clarificationType")]
        public string ClarificationType { get; set; }
        /// <summary>
        /// Only "00" is labelled "答疑". Every other value, including null or an unknown code, falls
        /// through to "补疑".
        /// </summary>
        public string ClarificationTypeDesc
        {
            get
            {
                if (ClarificationType == "00")
                    return "答疑";
                else
                    return "补疑";
            }
        }

        /// <summary>
        /// 获取/设置 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }
        /// <summary>
        /// Unlike GetExceptionListVo.AuditStatusDesc, an unknown or null code here gives an empty
        /// string, not "草稿".
        /// </summary>
        public string AuditStatusDesc
        {
            get
            {
                switch (AuditStatus)
                {
                    case "00":
                        return "待审核";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 获取/设置 使用状态
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 使用状态描述
        /// </summary>
        public string UseStatusDesc
        {
            // Codes outside "00", "01" and "02", including null, give an empty string.
            get
            {
                switch (UseStatus)
                {
                    case "00":
                        return "草稿";
                    case "01":
                        return "有效";
                    case "02":
                        return "作废";
                    default:
                        return "";

                }
            }
        }

        /// <summary>
        /// Combined status for one column, where UseStatus is checked first. "00" shows draft
        /// whatever the audit state. "01" shows the audit label. Any other value, including "02",
        /// null or an unknown code, shows "作废". For example, UseStatus "01" with AuditStatus "02"
        /// gives "审核不通过", while UseStatus "02" with AuditStatus "01" gives "作废".
        /// </summary>
        public string Status
        {
            get
            {
                if (UseStatus == "00")
                {
                    return "草稿";
                }
                else if (UseStatus == "01")
                {
                    // Same table as AuditStatusDesc; change both together. An unknown audit code
                    // on a valid record gives an empty string.
                    switch (AuditStatus)
                    {
                        case "00":
                            return "待审核";
                        case "01":
                            return "审核通过";
                        case "02":
                            return "审核不通过";
                        default:
                            return "";
                    }
                }
                else
                {
                    // Reached for "02" and also for null or unrecognised UseStatus values.
                    return "作废";
                }
            }
        }
    }
    #endregion

    #region ListClarificationQuestionPagesVo
    /// <summary>
    /// 查询所有疑问/问题列表
    /// </summary>
    public class ListClarificationQuestionPagesVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 获取/设置 问题描述
        /// </summary>
        [JsonProperty("questionDescribe")]
        public string QuestionDescribe { get; set; }

        /// <summary>
        /// 获取/设置 问题详情ID
        /// </summary>
        [JsonProperty("questionDetailId")]
        public string QuestionDetailId { get; set; }

        /// <summary>
        /// 获取/设置 问题ID
        /// </summary>
        [JsonProperty("questionId")]
        public string QuestionId { get; set; }

        /// <summary>
        /// 获取/设置 问题状态 00:未查看 01:已查看 02:已回复
        /// </summary>
        [JsonProperty("questionStatus")]
        public string QuestionStatus { get; set; }
        /// <summary>
        /// Codes outside "00", "01" and "02", including null, give an empty string.
        /// </summary>
        public string QuestionStatusDesc
        {
            get
            {
                switch (QuestionStatus)
                {
                    case "00":
                        return "未查看";
                    case "01":
                        return "已查看";
                    case "02":
                        return "已回复";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 获取/设置 回复次数
        /// </summary>
        [JsonProperty("replyNumber")]
        public string ReplyNumber { get; set; }

        /// <summary>
        /// 获取/设置 提交问题时间 yyyy-MM-dd HH:mm
        /// </summary>
        [JsonProperty("submitQuestionTime")]
        public string SubmitQuestionTime { get; set; }
        /// <summary>
        /// Parses with the current culture and cuts the value to minutes in 24-hour form, so
        /// seconds are dropped. A null SubmitQuestionTime gives DateTime.MinValue, shown as
        /// "0001-01-01 00:00". An empty or unparseable string throws FormatException when the
        /// property is read.
        /// </summary>
        public string SubmitQuestionTimeFormat
        {
            get { return Convert.ToDateTime(SubmitQuestionTime).ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// 获取/设置 投标人名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }
    }
    #endregion

    #region ListClarificationReceiptVo
    /// <summary>
    /// 发送补疑获取回执通知书信息集合
    /// </summary>
    public class ListClarificationReceiptVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 获取/设置 补疑供应商关系ID
        /// </summary>
        [JsonProperty("clarificationReceiptId")]
        public string ClarificationReceiptId { get; set; }

        /// <summary>
        /// 获取/设置 供应商联系人
        /// </summary>
        [JsonProperty("linkName")]
        public string LinkName { get; set; }

        /// <summary>
        /// 获取/设置 联系人电话
        /// </summary>
        [JsonProperty("linkPhone")]
        public string LinkPhone { get; set; }

        /// <summary>
        /// 获取/设置 回执状态
        /// </summary>
        [JsonProperty("receiptStatus")]
        public string ReceiptStatus { get; set; }
        /// <summary>
        /// Only "00" counts as not receipted, and everything else, including null, shows "已回执". The
        /// labels differ from ListClarificationReplyVo, which uses "未回复" and "已回复".
        /// </summary>
        public string ReceiptStatusDesc
        {
            get
            {
                if (ReceiptStatus == "00")
                    return "未回执";
                else
                    return "已回执";
            }
        }

        /// <summary>
        /// 获取/设置 回执时间 yyyy-MM-dd HH:mm
        /// </summary>
        [JsonProperty("receiptTime")]
        public string ReceiptTime { get; set; }

        /// <summary>
        /// 获取/设置 供应商ID
        /// </summary>
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 获取/设置 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
    }
    #endregion

    #region SaveClarificationInfoDto
    /// <summary>
    /// 保存补疑传参实体
    /// </summary>
    public class SaveClarificationInfoDto
    {
        /// <summary>
        /// 获取/设置 答疑截止时间
        /// </summary>
        [JsonProperty("clarificationEndTime")]
        public string ClarificationEndTime { get; set; }

        /// <summary>
        /// 获取/设置 答疑ID
        /// </summary>
        [JsonProperty("clarificationId")]
        public string ClarificationId { get; set; }

        /// <summary>
        /// 获取/设置 答疑标题
        /// </summary>
        [JsonProperty("clarificationTitle")]
        public string ClarificationTitle { get; set; }

        /// <summary>
        /// 获取/设置 类型
        /// </summary>
        [JsonProperty("clarificationType")]
        public string ClarificationType { get; set; }

        /// <summary>
        /// 获取/设置 是否修改文件
        /// </summary>
        [JsonProperty("isChangeDoc")]
        public string IsChangeDoc { get; set; }

        /// <summary>
        /// 获取/设置 是否变更时间
        /// </summary>
        [JsonProperty("isChangeTime")]
        public string IsChangeTime { get; set; }

        /// <summary>
        /// 获取/设置 请求来源 00:web 01:app
        /// </summary>
        [JsonProperty("requestSource")]
        public string RequestSource { get; set; }

        /// <summary>
        /// 获取/设置 提交资料截止时间
        /// </summary>
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 获取/设置 招标Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 获取/设置 版本号
        /// </summary>
        [JsonProperty("versionNumber")]
        public int VersionNumber { get; set; }

        /// <summary>
        /// 标段信息
        /// </summary>
        [JsonProperty("packInfoDtoList")]
        public List<ClarificationPackInfoVo> PackInfoVoList { get; set; }

    }
    #endregion

}

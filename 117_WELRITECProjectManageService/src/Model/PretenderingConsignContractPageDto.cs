/*
 * Holds the models for the consignor contract screens. PretenderingConsignContractPageDto carries
 * the query filters with the page number and size, and PretenderingConsignContractPageVo is one
 * result row. PretenderingConsignContractDto is the full contract used for saving and submitting,
 * ConsignoContract is a short entry of id, number and name, and
 * GetEntrustContractTenderProjectListVo is a row naming a construction project, a contract and a
 * tender. All of them map to JSON through Newtonsoft JsonProperty names. Every Desc and Format
 * property is read-only and is computed from string codes or date strings on each read.
 */
using System;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 查询委托合同交底工程分页传参
    /// </summary>
    public class GetEntrustContractTenderProjectListVo
    {
        /// <summary>
        /// Order has no JsonProperty attribute or summary, unlike the rest of this class, so
        /// Newtonsoft reads and writes it under the name Order.
        /// </summary>
        public int Order { get; set; }
        [JsonProperty("constructionProjectName")]
        public string ConstructionProjectName { get; set; }

        /// <summary>
        /// Contract and tender each appear as a name plus a number, the same contract pair that
        /// PretenderingConsignContractPageDto filters by.
        /// </summary>
        [JsonProperty("contractName")]
        public string ContractName { get; set; }

        [JsonProperty("contractNo")]
        public string ContractNo { get; set; }

        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
    }

    /// <summary>
    /// 委托方合同分页查询传参实体
    /// </summary>
    public class PretenderingConsignContractPageDto
    {
        /// <summary>
        /// 合同编号
        /// </summary>
        [JsonProperty("contractNo")]
        public string ContractNo { get; set; }

        /// <summary>
        /// 合同名称
        /// </summary>
        [JsonProperty("contractName")]
        public string ContractName { get; set; }

        /// <summary>
        /// 委托单位
        /// </summary>
        [JsonProperty("consignorName")]
        public string ConsignorName { get; set; }

        /// <summary>
        /// 合同状态 0:有效的 1:失效的
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// 签合同时间开始
        /// </summary>
        [JsonProperty("signStartDate")]
        public string SignStartDate { get; set; }

        /// <summary>
        /// 签合同时间结束
        /// </summary>
        [JsonProperty("signEndDate")]
        public string SignEndDate { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        [JsonProperty("pageNo")]
        public int PageNo { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
    }

    /// <summary>
    /// 委托方合同分页查询返回实体
    /// </summary>
    public class PretenderingConsignContractPageVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 合同Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        [JsonProperty("contractNo")]
        public string ContractNo { get; set; }

        /// <summary>
        /// 合同名称
        /// </summary>
        [JsonProperty("contractName")]
        public string ContractName { get; set; }

        /// <summary>
        /// 委托单位
        /// </summary>
        [JsonProperty("consignorName")]
        public string ConsignorName { get; set; }

        /// <summary>
        /// 签合同时间
        /// </summary>
        [JsonProperty("signDate")]
        public string SignDate { get; set; }
        /// <summary>
        /// Any SignDate that is not null or empty goes through Convert.ToDateTime and is rewritten
        /// as yyyy-MM-dd HH:mm, which drops the seconds. Convert.ToDateTime uses the current
        /// culture and throws FormatException from this getter on text it cannot read.
        /// </summary>
        public string SignDateFormat
        {
            // The guard matters for both cases: without it, a null SignDate would come out as
            // DateTime.MinValue formatted as a date, and an empty one would throw FormatException.
            get { return string.IsNullOrEmpty(SignDate) ? null : Convert.ToDateTime(SignDate).ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// 合同状态 00：正常（审批通过） 01：失效
        /// </summary>
        [JsonProperty("contractStatus")]
        public string ContractStatus { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createDate")]
        public string CreateDate { get; set; }
        /// <summary>
        /// Follows the same rules as SignDateFormat, applied to CreateDate: null or empty gives
        /// null, and anything else is parsed and shown as yyyy-MM-dd HH:mm.
        /// </summary>
        public string CreateDateFormat
        {
            get { return string.IsNullOrEmpty(CreateDate) ? null : Convert.ToDateTime(CreateDate).ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 使用状态
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 合同状态描述
        /// </summary>
        public string ContractStatusDesc
        {
            // Builds one label from three codes checked in a fixed order: UseStatus first, then
            // ContractStatus, then AuditStatus, so a later code only matters when the earlier ones
            // allow it. For example, UseStatus "00" gives "已保存" whatever the other two hold.
            // UseStatus "01" with ContractStatus "00" and AuditStatus "01" gives "已生效". UseStatus
            // "01" with ContractStatus "01" gives "已失效" whatever AuditStatus holds.
            get
            {
                if (UseStatus == "00")
                {
                    return "已保存";
                }
                else if (UseStatus == "01")
                {
                    // Only a contract with ContractStatus "00" looks at AuditStatus; AuditStatus
                    // "00" then shows as awaiting approval and "02" as rejected.
                    if (ContractStatus == "00")
                    {
                        // AuditStatus "01" is the only path to "已生效", so that label needs all
                        // three codes set: UseStatus "01", ContractStatus "00" and AuditStatus
                        // "01".
                        if (AuditStatus == "00")
                        {
                            return "待审批";
                        }
                        else if (AuditStatus == "01")
                        {
                            return "已生效";
                        }
                        else if (AuditStatus == "02")
                        {
                            return "审核驳回";
                        }
                        else
                        {
                            // With UseStatus "01" and ContractStatus "00", an AuditStatus outside
                            // "00" to "02", or null, gets an empty label rather than a fallback.
                            return string.Empty;
                        }
                    }
                    else if (ContractStatus == "01")
                    {
                        // ContractStatus "01" marks the contract as expired even when AuditStatus
                        // says it was approved.
                        return "已失效";
                    }
                    else
                    {
                        // Likewise, while UseStatus is "01", a ContractStatus other than "00" or
                        // "01", including null, gives an empty label.
                        return string.Empty;
                    }
                }
                else
                {
                    // Any UseStatus other than "00" and "01", including null, counts as expired,
                    // so a row with no use status shows "已失效" and not an empty string.
                    return "已失效";
                }
            }
        }
    }

    /// <summary>
    /// 委托方合同保存提交
    /// </summary>
    public class PretenderingConsignContractDto
    {
        /// <summary>
        /// 附件
        /// </summary>
        [JsonProperty("accessory")]
        public string Accessory { get; set; }

        /// <summary>
        /// 审核意见
        /// </summary>
        [JsonProperty("auditOpinion")]
        public string AuditOpinion { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 审批人员ID
        /// </summary>
        [JsonProperty("auditUserId")]
        public string AuditUserId { get; set; }

        /// <summary>
        /// 收费类型 00:差额定率累进制 01:固定金额 02:固定比例
        /// </summary>
        [JsonProperty("chargeType")]
        public string ChargeType { get; set; }

        /// <summary>
        /// 收费类型描述
        /// </summary>
        public string ChargeTypeDesc
        {
            // Maps the three charge type codes from the comment above to their labels. Any other
            // value and null both give an empty string, so the label alone cannot tell an unknown
            // code from a missing one.
            get
            {
                // The switch compares exact strings, so "0" or " 00" does not match "00".
                switch (ChargeType)
                {
                    case "00":
                        return "差额定率累进制";
                    case "01":
                        return "固定金额";
                    case "02":
                        return "固定比例";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 收费金额
        /// </summary>
        [JsonProperty("chargeValue")]
        public string ChargeValue { get; set; }

        /// <summary>
        /// 收费对象 01:招标人 02:中标人 03:招标代理机构
        /// </summary>
        [JsonProperty("chargedObject")]
        public string ChargedObject { get; set; }

        /// <summary>
        /// 收费对象描述
        /// </summary>
        public string ChargedObjectDesc
        {
            // Only "01", "02" and "03" get a label. Every other value, including null, gives an empty
            // string.
            get
            {
                // Codes here start at "01", unlike ChargeType and ContractType, which start at
                // "00", so "00" yields an empty label.
                switch (ChargedObject)
                {
                    case "01":
                        return "招标人";
                    case "02":
                        return "中标人";
                    case "03":
                        return "招标代理机构";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 委托单位部门名称
        /// </summary>
        [JsonProperty("consignorDepartment")]
        public string ConsignorDepartment { get; set; }

        /// <summary>
        /// 委托单位联系人
        /// </summary>
        [JsonProperty("consignorLinkman")]
        public string ConsignorLinkman { get; set; }

        /// <summary>
        /// 委托单位联系人手机号
        /// </summary>
        [JsonProperty("consignorMobile")]
        public string ConsignorMobile { get; set; }

        /// <summary>
        /// 委托单位名称
        /// </summary>
        [JsonProperty("consignorName")]
        public string ConsignorName { get; set; }

        /// <summary>
        /// 委托单位组织机构代码
        /// </summary>
        [JsonProperty("consignorNo")]
        public string ConsignorNo { get; set; }

        /// <summary>
        /// 委托单位联系人办公电话
        /// </summary>
        [JsonProperty("consignorPhone")]
        public string ConsignorPhone { get; set; }

        /// <summary>
        /// 委托单位用户ID
        /// </summary>
        [JsonProperty("consignorUserId")]
        public string ConsignorUserId { get; set; }

        /// <summary>
        /// 委托合同简要内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 合同附件对象
        /// </summary>
        [JsonProperty("contractAccseeoryFile")]
        public string ContractAccseeoryFile { get; set; }

        /// <summary>
        /// 合同名称
        /// </summary>
        [JsonProperty("contractName")]
        public string ContractName { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        [JsonProperty("contractNo")]
        public string ContractNo { get; set; }

        /// <summary>
        /// 合同状态00：正常（审批通过） 01：失效
        /// </summary>
        [JsonProperty("contractStatus")]
        public string ContractStatus { get; set; }

        /// <summary>
        /// 合同类型： 00：整体项目合同 01：年度合同 02：单项合同
        /// </summary>
        [JsonProperty("contractType")]
        public string ContractType { get; set; }

        /// <summary>
        /// 合同类型描述
        /// </summary>
        public string ContractTypeDesc
        {
            // Maps the contract type code to its label in the same way as ChargeTypeDesc; for
            // example, "01" gives "年度合同", while "03" or null gives an empty string.
            get
            {
                switch (ContractType)
                {
                    case "00":
                        return "整体项目合同";
                    case "01":
                        return "年度合同";
                    case "02":
                        return "单项合同";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 创建人员Id
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }

        /// <summary>
        /// 创建人员姓名
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 合同到期时间
        /// </summary>
        [JsonProperty("endDate")]
        public string EndDate { get; set; }

        /// <summary>
        /// 合同Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 是否运营
        /// </summary>
        [JsonProperty("isOperation")]
        public string IsOperation { get; set; }

        /// <summary>
        /// 最低收费
        /// </summary>
        [JsonProperty("minCharge")]
        public string MinCharge { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        [JsonProperty("orderBy")]
        public string OrderBy { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        [JsonProperty("pageNo")]
        public string PageNo { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        [JsonProperty("pageSize")]
        public string PageSize { get; set; }

        /// <summary>
        /// 签合同时间
        /// </summary>
        [JsonProperty("signDate")]
        public string SignDate { get; set; }

        /// <summary>
        /// 合同生效日期
        /// </summary>
        [JsonProperty("takeEffectDate")]
        public string TakeEffectDate { get; set; }

        /// <summary>
        /// 受托单位- 招标代理机构
        /// </summary>
        [JsonProperty("tenderAgent")]
        public string TenderAgent { get; set; }

        /// <summary>
        /// 受托单位部门名称
        /// </summary>
        [JsonProperty("tenderAgentDepartment")]
        public string TenderAgentDepartment { get; set; }

        /// <summary>
        /// 受托单位用户ID
        /// </summary>
        [JsonProperty("tenderAgentId")]
        public string TenderAgentId { get; set; }

        /// <summary>
        /// 受托单位联系人
        /// </summary>
        [JsonProperty("tenderAgentLinkeman")]
        public string TenderAgentLinkeman { get; set; }

        /// <summary>
        /// 受托单位联系人手机号
        /// </summary>
        [JsonProperty("tenderAgentMobile")]
        public string TenderAgentMobile { get; set; }

        /// <summary>
        /// 受托单位联系人办公电话
        /// </summary>
        [JsonProperty("tenderAgentPhone")]
        public string TenderAgentPhone { get; set; }

        /// <summary>
        /// 修改人员Id
        /// </summary>
        [JsonProperty("updateUser")]
        public string UpdateUser { get; set; }

        /// <summary>
        /// 提交审核时间
        /// </summary>
        [JsonProperty("submitAuditDate")]
        public string SubmitAuditDate { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty("updateDate")]
        public string UpdateDate { get; set; }

        /// <summary>
        /// 使用状态
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }

    /// <summary>
    /// 委托方合同查询
    /// </summary>
    public class ConsignoContract
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 合同Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        [JsonProperty("contractNo")]
        public string ContractNo { get; set; }

        /// <summary>
        /// 合同名称
        /// </summary>
        [JsonProperty("contractName")]
        public string ContractName { get; set; }
    }
}

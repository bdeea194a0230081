using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManage.Model;

namespace WELRITEC.ProjectManage
{
    /// <summary>
    /// Carries the details of a tender sent for approval: the tender itself, then the purchaser and
    /// the agent with their contacts. Every value except currentSelectLab is kept as a string,
    /// including the budget total, so any parsing or formatting is left to the code that reads it.
    /// There is no constructor or check: each field stays null until set, and callers may change
    /// any field at any time.
    /// </summary>
    public class ProjectApproveInfos
    {
        /// <summary>
        /// 检验类型
        /// </summary>
        public LabType currentSelectLab;
        /// <summary>
        /// 招标编号
        /// </summary>
        public string strTenderNo;
        /// <summary>
        /// 招标名称
        /// </summary>
        public string strTenderName;
        /// <summary>
        /// 类型
        /// </summary>
        public string strTenderingType;
        /// <summary>
        /// 组织形式
        /// </summary>
        public string strOrganizationForm;
        /// <summary>
        /// 资金审核方式
        /// </summary>
        public string strCapitalAuditMethod;
        /// <summary>
        /// 区域
        /// </summary>
        public string strProjectAreaName;
        /// <summary>
        /// 招标预算
        /// </summary>
        public string strTenderBudgetTotalMoney;
        /// <summary>
        /// 委托合同
        /// </summary>
        public string strEntrustmentContract;
        /// <summary>
        /// 地址
        /// </summary>
        public string strPalceAddress;
        /// <summary>
        /// 招标内容
        /// </summary>
        public string strTenderContent;
        /// <summary>
        /// 采购人
        /// </summary>
        public string strPurchaserName;
        /// <summary>
        /// 采购联系人
        /// </summary>
        public string strPurchaserLinkerName;
        /// <summary>
        /// 采购联系电话
        /// </summary>
        public string strPurchaserLinkerTel;
        /// <summary>
        /// 采购联系邮箱
        /// </summary>
        public string strPurchaserLinkerEmail;
        /// <summary>
        /// 采购联系地址
        /// </summary>
        public string strPurchaserLinkerAddress;
        /// <summary>
        /// 代理名称
        /// </summary>
        public string strAgentName;
        /// <summary>
        /// 代理联系人
        /// </summary>
        public string strAgentLinkerName;
        /// <summary>
        /// 代理联系电话
        /// </summary>
        public string strAgentLinkerTel;
        /// <summary>
        /// 代理联系邮箱
        /// </summary>
        public string strAgentLinkerEmail;
        /// <summary>
        /// 代理联系地址
        /// </summary>
        public string strAgentLinkerAddress;
    }
}

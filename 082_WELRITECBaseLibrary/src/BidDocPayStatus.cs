using WELRITEC.BaseLibrary;

namespace WELRITEC.BaseLibrary { 
        /// <summary>
        /// 投标文件费缴纳状态
        /// </summary>
public class BidDocPayStatus {
    /// <summary>
    /// 00没有缴费
    /// </summary>
    public const string NoPay = "00";

    /// <summary>
    /// 01已缴纳
    /// </summary>
    public const string FinishPay = "01";

    /// <summary>
    /// 02审核通过
    /// </summary>
    public const string AuditPass = "02";

    /// <summary>
    /// 03不通过
    /// </summary>
    public const string AuditNotPass = "03";

    /// <summary>
    /// 04等待审核
    /// </summary>
    public const string AuditWait = "04";

    /// <summary>
    /// 05已退费
    /// </summary>
    public const string Refunded = "05";
}

public class AuditStatus {
    public const string AuditPending = "00"; // 待处理
    public const string AuditPass = "01"; // 审核通过
    public const string AuditDismissed = "02"; // 审核不通过
    public const string AuditInfoSave = "03"; // 信息保存
    public const string AuditNone = "04";// 无需审核
}

public class BidStatus {
    public const string BidNone = "00";//无效报价(含废标)
    public const string BidOk = "01";//成功报价(标记为有效投标函)
    public const string BidWithdraw = "02";//(标记为无效投标函)
}
}

namespace WELRITEC.BidBond.View.Controls
{
    /// <summary>
    /// 保函（缴纳方式 01）：保函文件的选择、压缩与上传同缴款凭证（CtrlBidBondCertItem）
    /// </summary>
    public class CtrlGuaranteeCertItem : CtrlBidBondCertItem
    {
    }
}

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 申请（查看）白名单（中标服务费）：同保证金白名单，提交同一接口
    /// </summary>
    public class FrmWhiteServiceFee : FrmWhiteList
    {
        public FrmWhiteServiceFee()
        {
            Text = "白名单（中标服务费）";
        }
    }
}

using WELRITEC.BaseModel.User;
using WELRITEC.InvoiceManager.View;

namespace WELRITEC.Main
{
    /// <summary>
    /// 我的发票（主窗口用户菜单）：247 的发票列表，以登录账户打开
    /// </summary>
    public class FrmUserInvoice : FrmChoiceInvoice
    {
        public FrmUserInvoice(UserInfo userInfo) : base(userInfo)
        {
            InitUser();
        }
    }
}

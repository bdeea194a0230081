using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.ProcurementOrderManagement.Controls
{
    /// <summary>
    /// 首页订单列表的订单详情窗口（CtrlOrderDetail）：接收了订单时以 Yes 关闭（列表重新加载），
    /// “返回”以 Cancel 关闭。
    /// </summary>
    public class FrmOrderDetaiToHomePage : Form
    {
        /// <summary>
        /// 返回订单列表
        /// </summary>
        public event Action BackToOrder;

        public FrmOrderDetaiToHomePage(OrderInfo orderInfo)
        {
            this.Text = "订单详情";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Size = new Size(820, 540);
            CtrlOrderDetail detail = new CtrlOrderDetail(orderInfo);
            detail.Dock = DockStyle.Fill;
            detail.BackToOrder += () =>
            {
                BackToOrder?.Invoke();
                if (this.DialogResult != DialogResult.Yes)
                    this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            detail.OrderReceived += () => this.DialogResult = DialogResult.Yes;
            this.Controls.Add(detail);
        }
    }
}

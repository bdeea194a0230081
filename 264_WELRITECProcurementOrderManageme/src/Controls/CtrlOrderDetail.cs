using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ProcurementOrderManagement.Controller;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.ProcurementOrderManagement.Controls
{
    /// <summary>
    /// 订单详情（订单管理和首页订单列表的“查看”）：向平台取订单详情和订单商品，
    /// 待接单（04）的订单可“接收订单”；“返回”回到订单列表。
    /// </summary>
    public class CtrlOrderDetail : UserControl
    {
        /// <summary>
        /// 返回订单列表
        /// </summary>
        public event Action BackToOrder;

        /// <summary>
        /// 接收订单成功
        /// </summary>
        public event Action OrderReceived;

        private readonly OrderInfo _order;
        private Label lblDetail;
        private ListView lvProducts;
        private Button btnReceive;
        private LinkLabel lnkBack;

        public CtrlOrderDetail(OrderInfo orderInfo)
        {
            _order = orderInfo;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackColor = Color.White;
            this.Size = new Size(800, 500);
            this.lnkBack = new LinkLabel { Name = "lnkBack", Text = "返回订单列表", Dock = DockStyle.Top, Height = 28, Padding = new Padding(10, 6, 0, 0) };
            this.lblDetail = new Label { Name = "lblDetail", Dock = DockStyle.Top, Height = 120, Padding = new Padding(10, 4, 10, 0) };
            this.btnReceive = new Button { Name = "btnReceive", Text = "接收订单", Dock = DockStyle.Bottom, Height = 32, Visible = false };
            this.lvProducts = new ListView { Name = "lvProducts", Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            foreach (string column in new[] { "商品名称", "品牌", "型号", "数量", "单位", "单价" })
                this.lvProducts.Columns.Add(column, 120);
            this.Controls.Add(this.lvProducts);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.lnkBack);
            this.lnkBack.LinkClicked += (sender, e) => { this.Visible = false; BackToOrder?.Invoke(); };
            this.btnReceive.Click += new EventHandler(this.btnReceive_Click);
            LoadOrder();
        }

        private void LoadOrder()
        {
            if (_order == null)
                return;
            MessageInfo messageInfo = new MessageInfo();
            OrderInfo detail = OrderManagementController.Instance.GetOrderDetail(_order.Id, ref messageInfo) ?? _order;
            this.lblDetail.Text = string.Format("订单编号：{0}\r\n订单名称：{1}\r\n采购单位：{2}\r\n订单金额：{3}\r\n下单时间：{4}\r\n订单状态：{5}",
                detail.OrderCode, detail.OrderName, detail.PurchaseDepartName, detail.OrderTotalMoney, detail.CreateTime, detail.OrderStatusStr);
            this.btnReceive.Visible = detail.OrderStatus == "04";
            PageInfo pageInfo = new PageInfo();
            List<ProductInfo> products = OrderManagementController.Instance.GetOrderProductList(_order.Id, "100", "1", ref pageInfo, ref messageInfo);
            this.lvProducts.Items.Clear();
            if (products != null)
            {
                foreach (ProductInfo product in products)
                {
                    this.lvProducts.Items.Add(new ListViewItem(new[] { product.ProductName, product.ProductBrand, product.ProductModel, product.Quantity, product.Unit, product.UnitPrice }));
                }
            }
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            MessageInfo messageInfo = new MessageInfo();
            if (OrderManagementController.Instance.SupplierReceivingOrder(_order.Id, ref messageInfo))
            {
                LoadOrder();
                OrderReceived?.Invoke();
            }
            else
            {
                MessageBox.Show(this, string.IsNullOrEmpty(messageInfo.MessageDesc) ? "接收订单失败" : messageInfo.MessageDesc, "提示");
            }
        }
    }
}

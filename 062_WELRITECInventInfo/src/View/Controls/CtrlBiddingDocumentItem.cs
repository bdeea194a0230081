/*
 * Shows one bidding-document or pack row: a name, a price that stays right-aligned, an optional
 * selection checkbox on the left, and a status caption panel on the right. One Init overload takes
 * plain text, the other a PackInfo whose price and PayStatus pick the checkbox state, caption and
 * price colour. AddCartState and BuyOverState change that state later, and CheckedItem sets the
 * box from outside. Clicking the box raises checkedChanged, and clicking the name raises
 * EnterBiddingDocumentDetails. Both Init overloads subscribe to pnlMain resizing so the name width
 * keeps making room for the price.
 */
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.InventInfo.Common;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.InventInfo.View.Controls
{
    /// <summary>
    /// 标书信息
    /// </summary>
    public partial class CtrlBiddingDocumentItem : UserControl
    {
        public CtrlBiddingDocumentItem()
        {
            InitializeComponent();
        }

        public BiddingDocument _biddingDocument = null;
        public PackInfo _packInfo = null;

        /// <summary>
        /// 标书名称和价格初始化
        /// </summary>
        public void Init(string name, string price, bool isShowCheckBox)
        {
            lblName.Text = name;
            lblPrice.Text = "￥" + price + "元";
            cbSelect.Visible = isShowCheckBox;

            // Right-aligns the price inside pnlMain using the label's current width; with the
            // designer sizes, 165 - 61 puts it at x = 104.
            lblPrice.Location = new Point(pnlMain.Width-lblPrice.Width, lblPrice.Location.Y);

            // Removing the handler before adding it keeps a single subscription even when Init
            // runs more than once on the same control.
            pnlMain.SizeChanged -= new EventHandler(pnlMain_SizeChanged);
            pnlMain.SizeChanged += new EventHandler(pnlMain_SizeChanged);
        }

        /// <summary>
        /// 标书购物车信息初始化
        /// </summary>
        public void Init(PackInfo packInfo)
        {
            _packInfo = packInfo;
            lblName.Text = packInfo.PackName;
            // Null, empty or zero-valued prices are rewritten to "0" on the caller's PackInfo
            // itself, so "0.00" becomes "0" and reaches the last branch below. A non-numeric price
            // makes Convert.ToDecimal throw before any display is updated.
            if (packInfo.PackPrice == null || packInfo.PackPrice == "" || Convert.ToDecimal(packInfo.PackPrice) == decimal.Zero)
            {
                packInfo.PackPrice = "0";
            }
            lblPrice.Text = "￥" + packInfo.PackPrice + "元";

            lblPrice.Location = new Point(pnlMain.Width - lblPrice.Width, lblPrice.Location.Y);

            //如果为0 则隐藏复选框
            if (packInfo.PayStatus == "00" && packInfo.PackPrice != "0")
            {
                cbSelect.Checked = false;
                cbSelect.Enabled = true;
                pnlAddOver.Visible = false;
                cbSelect.Visible = true;
                pnlLeft.Visible = true;
                lblPrice.ForeColor = Color.FromArgb(18, 67, 133);
            }
            else if (packInfo.PayStatus == "01" && packInfo.PackPrice != "0")
            {
                cbSelect.Checked = true;
                cbSelect.Enabled = true;
                cbSelect.Visible = true;
                lblPayState.Text = Consts.GetLangHelperInstance().GetValueByKey("","已加入购物车");
                pnlAddOver.Visible = true;
                pnlLeft.Visible = true;
                lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
            }
            else if (packInfo.PayStatus == "02" && packInfo.PackPrice != "0")
            {
                // This branch and the "03" branch do not touch pnlLeft, so the left panel keeps
                // its earlier visibility while the box itself is hidden.
                cbSelect.Checked = true;
                cbSelect.Enabled = false;
                cbSelect.Visible = false;
                lblPayState.Text = Consts.GetLangHelperInstance().GetValueByKey("", "已生成订单");
                pnlAddOver.Visible = true;
                lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
            }
            else if (packInfo.PayStatus == "03" && packInfo.PackPrice != "0")
            {
                cbSelect.Checked = true;
                cbSelect.Enabled = false;
                cbSelect.Visible = false;
                lblPayState.Text = Consts.GetLangHelperInstance().GetValueByKey("", "已购买");
                pnlAddOver.Visible = true;
                lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
            }
            else if (packInfo.PackPrice == "0")
            {
                cbSelect.Checked = true;
                cbSelect.Enabled = false;
                cbSelect.Visible = false;
                lblPayState.Text = Consts.GetLangHelperInstance().GetValueByKey("", "免费");
                pnlAddOver.Visible = true;
                lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
            }
          
            pnlMain.SizeChanged -= new EventHandler(pnlMain_SizeChanged);
            pnlMain.SizeChanged += new EventHandler(pnlMain_SizeChanged);
        }

        /// <summary>
        /// 家加入购物车状态
        /// </summary>
        public void AddCartState()
        {
            // Leaves lblPayState's text unchanged, so the caption shown is whatever an earlier
            // Init or BuyOverState set, or the designer default.
            cbSelect.Checked = true;
            cbSelect.Enabled = true;
            pnlAddOver.Visible = true;
            lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }

        /// <summary>
        /// 加入购已购买状态
        /// </summary>
        public void BuyOverState()
        {
            cbSelect.Checked = true;
            cbSelect.Enabled = false;
            pnlAddOver.Visible = true;
            lblPayState.Text = Consts.GetLangHelperInstance().GetValueByKey("", "已购买");
            lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }

        /// <summary>
        /// Lets callers ask whether the status caption panel is currently shown.
        /// </summary>
        public bool PnlAddOverState()
        {
            return pnlAddOver.Visible;
        }

        public event EnterBiddingDocumentDetailsHandle EnterBiddingDocumentDetails;
        /// <summary>
        /// 进入标书详情
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            // The payload is this control's Name, not the label text, so the caller must give each
            // item a Name. Nothing is sent when the Name is empty, no member is logged in, or no
            // handler is attached.
            if (!string.IsNullOrEmpty(this.Name))
            {
                if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
                {
                    BroadcastMsgForPM m = new BroadcastMsgForPM();
                    m.AccepterName = "BiddingDocumentInfo";
                    m.Extras = this.Name;
                    m.Data = "enterbiddingdocumentdetails";
                    if (EnterBiddingDocumentDetails != null)
                    {
                        EnterBiddingDocumentDetails(m);
                    }
                }
            }
        }
        /// <summary>
        /// 设置标书名称大小
        /// </summary>
        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Name width is the panel width minus the price width minus a 6 px gap; with the
                // designer sizes, 165 - 61 - 6 = 98.
                lblName.Width = pnlMain.Width - lblPrice.Width-6;
            });
        }

        /// <summary>
        /// 标书选中事件
        /// </summary>
        public System.EventHandler checkedChanged;
        /// <summary>
        /// Click fires after the box has toggled itself, so handlers reading CheckedState see the
        /// new value. Setting Checked from code does not raise this.
        /// </summary>
        private void cbSelect_Click(object sender, EventArgs e)
        {
            if (checkedChanged != null)
            {
                checkedChanged(this, new EventArgs());
            }
        }

        internal void CheckedItem(bool isCheck)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // A disabled box keeps its state, so bulk check or uncheck calls cannot alter rows
                // that Init or BuyOverState locked.
                if (cbSelect.Enabled)
                {
                    cbSelect.Checked = isCheck;
                }
            });
        }
        public bool CheckedState()
        {
            return cbSelect.Checked;
        }
        public delegate void EnterBiddingDocumentDetailsHandle(BroadcastMsgForPM msg);
    }
}

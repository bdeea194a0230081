/*
 * Displays one pack as a row with a check box, a name, a price and a status label, and keeps the
 * pack object in Tag for the owner. Init picks the row's state from the pay status, the price and
 * whether the mode is "Add". In that mode, packs that are paid, ordered or already in the cart get
 * a checked box that is hidden and disabled. The owner reads the box through CheckdState,
 * CheckdEnabled and CheckdVisible, sets it with CheckedItem, and hears of user clicks through
 * checkedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BiddingDocumentsService.Common.Commodity;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;


namespace WELRITEC.CtrlForPackInfoAddCart
{
    public partial class CtrlPackItem : UserControl
    {
        /// <summary>
        /// A public delegate field. It is invoked with this control as sender when the user clicks
        /// the check box.
        /// </summary>
        public EventHandler checkedChanged;
        public CtrlPackItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any mode other than "Add" takes the second branch. The status checks run first and the
        /// free-price check runs after them, so a free pack hides the status label whatever its
        /// status. Exceptions, including one from a null packInfo, are logged and swallowed, which
        /// can leave the row only partly set.
        /// </summary>
        internal void Init(ProjectService.Model.PackInfo packInfo,string addOrBuy)
        {
            try
            {
                if (addOrBuy == "Add")
                {
                    if (packInfo.PayStatus == ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.CartNotOrder)
                    {
                        this.InitEnabledState();
                    }
                    if (packInfo.PayStatus == ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.PaySuccess)
                    {
                        this.InitEnabledState();
                        lblAddOver.Text = "已购买";
                    }
                    if (packInfo.PayStatus == ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.OrderNotPay)
                    {
                        this.InitEnabledState();
                        lblAddOver.Text ="已生成订单";
                    }
                    if (packInfo.PackPrice == null || packInfo.PackPrice == "" || packInfo.PackPrice == "0")
                    {
                        this.cbSelect.Checked = true;
                        this.cbSelect.Enabled = false;
                        this.cbSelect.Visible = false;
                        this.pnlAddOver.Visible = false;
                    }
                    lblName.Text = packInfo.PackName;
                    if (packInfo.PackPrice == null)
                    {
                        // This writes back to the caller's PackInfo, so a null price becomes "0"
                        // on the same object stored in Tag.
                        packInfo.PackPrice = "0";
                    }
                    if (packInfo.PackPrice == "" || packInfo.PackPrice == "0")
                    {
                        lblPrice.Text = "免费";
                    }
                    else
                    {
                        this.lblPrice.Text ="￥"+ packInfo.PackPrice + "元";
                    }
                    this.Tag = packInfo;
                }
                else
                {
                    // A pack already in the cart stays selectable in this mode: its box starts
                    // checked but the user can clear it.
                    if (packInfo.PayStatus == ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.CartNotOrder)
                    {
                        this.InitBuyState();
                    }
                    if (packInfo.PayStatus == ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.PaySuccess)
                    {
                        this.InitEnabledState();
                        lblAddOver.Text = "已购买";
                    }
                    if (packInfo.PayStatus == ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.OrderNotPay)
                    {
                        this.InitEnabledState();
                        lblAddOver.Text = "已生成订单";
                    }
                    if (packInfo.PackPrice == null || packInfo.PackPrice=="" ||packInfo.PackPrice=="0")
                    {
                        this.cbSelect.Checked = true;
                        this.cbSelect.Enabled = false;
                        this.cbSelect.Visible = false;
                        this.pnlAddOver.Visible = false;
                    }
                    lblName.Text = packInfo.PackName;
                    if (packInfo.PackPrice == null)
                    {
                        packInfo.PackPrice = "0";
                    }
                    // Unlike Add mode, there is no 免费 text here, so a price of "0" shows as "￥0元".
                    this.lblPrice.Text = "￥" + packInfo.PackPrice+"元";
                    this.Tag = packInfo;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// Setting Checked in code does not raise Click, so checkedChanged is not fired.
        /// </summary>
        internal void CheckedItem(bool isCheck)
        {
            this.cbSelect.Checked = isCheck;
        }

        /// <summary>
        /// Locked rows still report CheckdState as true. CheckdEnabled and CheckdVisible are what
        /// tell them apart from rows the user chose.
        /// </summary>
        internal void InitEnabledState()
        {
            this.cbSelect.Checked = true;
            this.cbSelect.Enabled =false;
            this.cbSelect.Visible = false;
            this.pnlAddOver.Visible = true;
            this.lblPrice.ForeColor = Color.FromArgb(153,153,153);
        }
        internal void InitBuyState()
        {
            this.cbSelect.Checked = true;
            this.cbSelect.Enabled = true;
            this.cbSelect.Visible=true;
            this.pnlAddOver.Visible = true;
        }

        public bool CheckdState()
        {
            return cbSelect.Checked;
        }
        public bool CheckdEnabled()
        {
            return cbSelect.Enabled;
        }
        public bool CheckdVisible()
        {
            return cbSelect.Visible;
        }

        /// <summary>
        /// This handler is wired to Click, not CheckedChanged, so only user clicks reach it. By the
        /// time it runs the box has already toggled, so handlers can read the new state through
        /// CheckdState.
        /// </summary>
        private void cbSelect_Click(object sender, EventArgs e)
        {
            if (null != checkedChanged)
            {
                checkedChanged(this,new EventArgs());    
            }
            
        }
    }
}

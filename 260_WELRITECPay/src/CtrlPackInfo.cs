/*
 * Shows a tender or package as a checkbox labelled "[code]name", with the entity in the checkbox's
 * Tag so callers can read back which items are checked. Each constructor estimates the label width
 * from the name and, when the estimate reaches the control's width, switches to a fixed-width
 * label ending in an ellipsis.
 */
using WELRITEC.BidPayService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.Pay
{
    public partial class CtrlPackInfo : UserControl
    {
        /// <summary>
        /// PackInfo 控件
        /// </summary>
        /// <param name="bidDocPayInfo">实体类</param>
        public CtrlPackInfo(BidPayBaseInfo bidDocPayInfo , bool isPack)
        {
            InitializeComponent();
            this._bidDocPayInfo = bidDocPayInfo;
            cbPackInfo.Tag = bidDocPayInfo;

            // The estimate uses the UTF-8 byte count of the name only, not the code: a Chinese
            // character is 3 bytes, so a 4-character name gives 12 × 7 + 28 = 112 px, while ASCII
            // text costs 7 px per character.
            byte[] _byte = System.Text.Encoding.UTF8.GetBytes(isPack ? _bidDocPayInfo.PackName : _bidDocPayInfo.TenderName);
            int length = _byte.Length;
            int Width = length * 7 + 28;

            //找专业标段
            if (isPack)
            {
                cbPackInfo.Text = "[ " + _bidDocPayInfo.PackCode + " ]" + _bidDocPayInfo.PackName;
            }
            else//找招标文件
            {
                cbPackInfo.Text = "[ " + _bidDocPayInfo.TenderNo + " ]" + _bidDocPayInfo.TenderName;
            }
            cbPackInfo.AutoSize = true;
            cbPackInfo.Width = Width;
            // With the designer width of 320, any estimate of 320 or more switches to a fixed 315
            // px label that ends in an ellipsis.
            if (!(cbPackInfo.Width < this.Width))
            {
                cbPackInfo.AutoEllipsis = true;
                cbPackInfo.AutoSize = false;
                cbPackInfo.Size = new System.Drawing.Size(this.Width - 5, cbPackInfo.Height);
            }
        }

        /// <summary>
        /// Here the package label uses the packCode and packName arguments, while the width
        /// estimate still measures the deposit entity's own PackName or TenderName.
        /// </summary>
        public CtrlPackInfo(BidCashDepositInfo bidCashDepositInfo, string packCode, string packName, bool isPack)
        {
            InitializeComponent();
            this._bidCashDepositInfo = bidCashDepositInfo;
            cbPackInfo.Tag = bidCashDepositInfo;

            byte[] _byte = System.Text.Encoding.UTF8.GetBytes(isPack ? _bidCashDepositInfo.PackName : _bidCashDepositInfo.TenderName);
            int length = _byte.Length;
            int Width = length * 7 + 28;

            //专业标段
            if (isPack)
            {
                cbPackInfo.Text = "[ " + packCode + " ]" + packName;
            }
            else//找招标文件
            {
                cbPackInfo.Text = "[ " + _bidCashDepositInfo.TenderNo + " ]" + _bidCashDepositInfo.TenderName;
            }
            cbPackInfo.AutoSize = true;
            cbPackInfo.Width = Width;
            if (!(cbPackInfo.Width < this.Width))
            {
                cbPackInfo.AutoEllipsis = true;
                cbPackInfo.AutoSize = false;
                cbPackInfo.Size = new System.Drawing.Size(this.Width - 5, cbPackInfo.Height);
            }
        }

        #region 【<<PrivateFields>>】：私有变量

        /// <summary>
        ///     实体类
        /// </summary>
        private BidPayBaseInfo _bidDocPayInfo = null;
        private BidCashDepositInfo _bidCashDepositInfo = null;
        /// <summary>
        ///是否显示可抵扣金额提示
        /// </summary>
        public bool isTipDeductibleAmount { get; set; }
        #endregion

        private void CtrlPackInfo_Load(object sender, EventArgs e)
        {
            
        }
    }
}

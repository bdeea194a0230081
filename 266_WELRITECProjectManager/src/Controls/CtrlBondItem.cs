/*
 * A user control that shows one bid deposit voucher row, built from a deposit record and its
 * tender project. The constructor runs InitializeComponent before Load, because Init writes
 * straight into the designer-created labels. Init turns the record's upload window and AuditStatus
 * into label texts. Clicking the action label either opens the details dialog or, after checking
 * the window against server time, opens the upload dialog. The upload dialog returning OK raises
 * OnPayCashDepositComplete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 保证金凭证上传项
    /// </summary>
    public class CtrlBondItem : System.Windows.Forms.UserControl
    {
        #region 属性成员
        /// <summary>
        /// The record this row displays, read by Init and by the click handler. It is not
        /// null-checked, so a null argument throws in Init.
        /// </summary>
        private WELRITEC.BidPayService.Model.BidCashDepositInfo _bidCashDepositInfo = null;
        private WELRITEC.ProjectService.Model.TenderProjectPacks _tenderProjectPacks = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Both arguments are kept and later passed unchanged to whichever dialog the click handler
        /// opens.
        /// </summary>
        public CtrlBondItem(WELRITEC.BidPayService.Model.BidCashDepositInfo bidCashDepositInfo, WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            InitializeComponent();
            _bidCashDepositInfo = bidCashDepositInfo;
            _tenderProjectPacks = tenderProjectPacks;
            Load();
        }
        #endregion

        #region 数据加载
        private void Load()
        {
            Init();
            // The Tag holds the same record the row was built from.
            lblPayBidCashDeposit.Tag = _bidCashDepositInfo;
        }

        private void Init()
        {
            // The label wording depends on which period bounds are present. If both are empty, the
            // label is cleared.
            if ((!(string.IsNullOrEmpty(_bidCashDepositInfo.PayStartTime))) && (!(string.IsNullOrEmpty(_bidCashDepositInfo.PayEndTime))))
            {
                lblPayTime.Text = "保证金凭证上传时间：" + _bidCashDepositInfo.PayStartTime + " 至 " + _bidCashDepositInfo.PayEndTime;
            }
            else if ((string.IsNullOrEmpty(_bidCashDepositInfo.PayStartTime)) && (!(string.IsNullOrEmpty(_bidCashDepositInfo.PayEndTime))))
            {
                lblPayTime.Text = "保证金凭证上传截止时间：" + _bidCashDepositInfo.PayEndTime;
            }
            else if ((!(string.IsNullOrEmpty(_bidCashDepositInfo.PayStartTime))) && (string.IsNullOrEmpty(_bidCashDepositInfo.PayEndTime)))
            {
                lblPayTime.Text = "保证金凭证上传开始时间：" + _bidCashDepositInfo.PayStartTime;
            }
            else
            {
                lblPayTime.Text = string.Empty;
            }

            // For example, "02" shows the rejected status with a re-upload action. Any value
            // outside the four cases, null included, falls to the default "not uploaded" texts.
            switch (_bidCashDepositInfo.AuditStatus)
            {
                case "00":
                    lblBidCashDepositStatus.Text = "待审核";
                    lblPayBidCashDeposit.Text = "上传详情";
                    break;
                case "01"://审批完成
                    lblBidCashDepositStatus.Text = "审核通过";
                    lblPayBidCashDeposit.Text = "上传详情";
                    break;
                case "02":
                    lblBidCashDepositStatus.Text = "审核不通过";
                    lblPayBidCashDeposit.Text = "重新上传";
                    break;
                case "03":
                    lblBidCashDepositStatus.Text = "审核信息暂存";
                    lblPayBidCashDeposit.Text = "立即上传";
                    break;
                default:
                    lblBidCashDepositStatus.Text = "未上传保证金凭证";
                    lblPayBidCashDeposit.Text = "立即上传";
                    break;
            }
        }

        #endregion

        #region 支付保证金
        private void lblPayBidCashDeposit_Click(object sender, EventArgs e)
        {
            // Statuses "00" and "01" only open the details dialog and never raise the completion
            // event. Every other status, including "02" and "03", goes through the time-window
            // checks and then to the upload dialog.
            switch (_bidCashDepositInfo.AuditStatus)
            {
                case "01":
                case "00":
                    using (WELRITEC.Pay.FrmPayBidBondInfo frmf = new WELRITEC.Pay.FrmPayBidBondInfo(_bidCashDepositInfo, _tenderProjectPacks, Consts.MeberShip.LoginAccount))
                    {
                        frmf.ShowDialog(this);
                    }
                    break;
                default:
                    // Compares against the shared server time rather than the local clock, so a
                    // wrong PC clock does not affect the window check.
                    DateTime serverTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                    if (!string.IsNullOrEmpty(_bidCashDepositInfo.PayStartTime))
                    {
                        DateTime startTime;
                        // An empty or unparseable start time skips this check and lets the upload
                        // go ahead. For example, a start of "2018-01-01 09:00" with a server time
                        // of 2017-12-31 shows the not-yet-open message and returns.
                        if (DateTime.TryParse(_bidCashDepositInfo.PayStartTime, out startTime))
                        {
                            if (serverTime < startTime)
                            {
                                FrmMessage.ShowModal("还未到交纳时间！");
                                return;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(_bidCashDepositInfo.PayEndTime))
                    {
                        DateTime endTime;
                        if (DateTime.TryParse(_bidCashDepositInfo.PayEndTime, out endTime))
                        {
                            // The comparison is strict, so a server time exactly equal to the end
                            // time is still allowed.
                            if (serverTime > endTime)
                            {
                                FrmMessage.ShowModal("交纳时间已过！");
                                return;
                            }
                        }
                    }

                    using (WELRITEC.Pay.FrmPayBidBond frm = new WELRITEC.Pay.FrmPayBidBond(_tenderProjectPacks, _bidCashDepositInfo, Consts.MeberShip.LoginAccount))
                    {
                        // Only an OK result raises the event. Cancelling or closing the dialog
                        // leaves listeners unaware.
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            if (OnPayCashDepositComplete != null)
                            {
                                // Sender and args are both null, so subscribers cannot tell which
                                // row completed.
                                OnPayCashDepositComplete(null, null);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised after a successful upload; CtrlBondItemContainer subscribes to it for each row it
        /// creates.
        /// </summary>
        public event EventHandler OnPayCashDepositComplete;
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBidServerFee = new System.Windows.Forms.Panel();
            this.lblPayBidCashDeposit = new System.Windows.Forms.Label();
            this.lblBidCashDepositStatus = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblPayTime = new System.Windows.Forms.Label();
            this.lblBidSubTitle = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBidServerFee.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            this.panelEx1.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = Color.LightGray, LineWidth = 1f, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.pnlTop);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(1378, 73);
            this.panelEx1.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pnlBidServerFee);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel1.Size = new System.Drawing.Size(1378, 40);
            this.panel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(10, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel2.Size = new System.Drawing.Size(1167, 40);
            this.panel2.TabIndex = 16;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(1161, 29);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "标题";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBidServerFee
            // 
            this.pnlBidServerFee.AutoSize = true;
            this.pnlBidServerFee.Controls.Add(this.lblPayBidCashDeposit);
            this.pnlBidServerFee.Controls.Add(this.lblBidCashDepositStatus);
            this.pnlBidServerFee.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBidServerFee.Location = new System.Drawing.Point(1177, 0);
            this.pnlBidServerFee.Name = "pnlBidServerFee";
            this.pnlBidServerFee.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlBidServerFee.Size = new System.Drawing.Size(191, 40);
            this.pnlBidServerFee.TabIndex = 15;
            // 
            // lblPayBidCashDeposit
            // 
            this.lblPayBidCashDeposit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPayBidCashDeposit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayBidCashDeposit.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPayBidCashDeposit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPayBidCashDeposit.Location = new System.Drawing.Point(116, 15);
            this.lblPayBidCashDeposit.Name = "lblPayBidCashDeposit";
            this.lblPayBidCashDeposit.Size = new System.Drawing.Size(62, 16);
            this.lblPayBidCashDeposit.TabIndex = 9;
            this.lblPayBidCashDeposit.Text = "立即支付";
            this.lblPayBidCashDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayBidCashDeposit.Click += new System.EventHandler(this.lblPayBidCashDeposit_Click);
            // 
            // lblBidCashDepositStatus
            // 
            this.lblBidCashDepositStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidCashDepositStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidCashDepositStatus.ForeColor = System.Drawing.Color.Red;
            this.lblBidCashDepositStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidCashDepositStatus.Location = new System.Drawing.Point(4, 14);
            this.lblBidCashDepositStatus.Name = "lblBidCashDepositStatus";
            this.lblBidCashDepositStatus.Size = new System.Drawing.Size(106, 19);
            this.lblBidCashDepositStatus.TabIndex = 8;
            this.lblBidCashDepositStatus.Text = "未支付保证金";
            this.lblBidCashDepositStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.White;
            this.pnlTop.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle() { LineColor = Color.LightGray, LineWidth = 1f, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
            this.pnlTop.Controls.Add(this.lblPayTime);
            this.pnlTop.Controls.Add(this.lblBidSubTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTop.Location = new System.Drawing.Point(0, 40);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTop.Size = new System.Drawing.Size(1378, 32);
            this.pnlTop.TabIndex = 16;
            // 
            // lblPayTime
            // 
            this.lblPayTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblPayTime.Location = new System.Drawing.Point(12, 7);
            this.lblPayTime.Name = "lblPayTime";
            this.lblPayTime.Size = new System.Drawing.Size(480, 20);
            this.lblPayTime.TabIndex = 10;
            this.lblPayTime.Text = "保证金交纳时间：2017-12-12 09:00 至 2018-02-02 09:00";
            // 
            // lblBidSubTitle
            // 
            this.lblBidSubTitle.AutoEllipsis = true;
            this.lblBidSubTitle.AutoSize = true;
            this.lblBidSubTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBidSubTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblBidSubTitle.Location = new System.Drawing.Point(1360, 0);
            this.lblBidSubTitle.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.lblBidSubTitle.Name = "lblBidSubTitle";
            this.lblBidSubTitle.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.lblBidSubTitle.Size = new System.Drawing.Size(18, 30);
            this.lblBidSubTitle.TabIndex = 0;
            this.lblBidSubTitle.Text = " ";
            this.lblBidSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBidSubTitle.Visible = false;
            // 
            // CtrlBondItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlBondItem";
            this.Size = new System.Drawing.Size(1378, 73);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlBidServerFee.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Panel pnlBidServerFee;
        public System.Windows.Forms.Label lblPayBidCashDeposit;
        public System.Windows.Forms.Label lblBidCashDepositStatus;
        public Comm.Controls.VCL.PanelEx pnlTop;
        public System.Windows.Forms.Label lblPayTime;
        public System.Windows.Forms.Label lblBidSubTitle;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel2;
        #endregion
    }
}

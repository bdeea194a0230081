/*
 * A list row for one tender pack in WinForms: it shows the title, the signup status badge, the
 * service-fee state and the action links. The constructor that takes a pack stores it, fills the
 * row through RefreshDate and then runs the language helper over the controls. Clicks open a
 * payment dialog, a file download dialog, or the main control's listing/auction view. Every
 * handler reads the stored pack rather than an argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm;
using Comm.Library;
using Comm.Controls;
using WELRITEC.ProjectService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 竞买人标的资格项
    /// </summary>
    public class CtrlBidAuctionListingItem : UserControl
    {
        /// <summary>
        /// 缴纳服务费完毕后事件
        /// </summary>
        public EventHandler OnPayBidServiceFeeComplete;

        /// <summary>
        /// 标包信息
        /// </summary>
        private TenderProjectPacks _tpp = null;
        public Label lblEnterPrjInfo;
        public Label lblPayBidServiceFee;
        /// <summary>
        /// Owns toolTip1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private ToolTip toolTip1;
        private FlowLayoutPanel pnlAction;
        private Panel pnlBidServerFee;

        /// <summary>
        /// 标的标题
        /// </summary>
        private Label lblTitle;

        /// <summary>
        /// 标的布局面板
        /// </summary>
        private PanelEx pnlTop;
        public Panel pnlBidStatus;
        public LabelRound lblBidTip;
        private Panel panelShow;
        public Label lblShowCRFile;
        public Label lblBidServiceFeeStatus;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlBidAuctionListingItem()
        {
            // Builds the layout only and leaves _tpp null, so RefreshDate and the click handlers
            // depend on the other constructor.
            InitializeComponent();
        }

        public CtrlBidAuctionListingItem(TenderProjectPacks tpp)
        {
            InitializeComponent();
            // Must come before RefreshDate, which reads _tpp and ignores its argument.
            this._tpp = tpp;
            RefreshDate(tpp);
            // Runs last, after RefreshDate has set the label texts.
            InitializeUIResContext();
        }

        private void InitializeUIResContext()
        {
            Consts.GetLangHelperInstance().GetControls(this);
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="tpp">标包号</param>
        public void RefreshDate(TenderProjectPacks tpp)
        {
            // Uses the stored field; the tpp parameter is not read.
            lblTitle.Text = _tpp.TenderName;

            // The entry link is shown for every status, but it can only be clicked when its parent
            // pnlAction is enabled.
            lblEnterPrjInfo.Visible = true;
            // Signup code "03" shows an orange badge and keeps the row inert. Codes other than
            // "03" and "01" match no branch, so the designer defaults stay: fee panel hidden and
            // actions disabled.
            if (_tpp.IsSignUp == "03")
            {
                string BidTip = "报名审核中";
                // The default text is passed by ref so the language helper can replace it with the
                // value stored under the key.
                Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_lblBidTip", ref BidTip);

                lblBidTip.Text = BidTip;
                lblBidTip.ForeColor = Color.Orange;
                lblBidTip.BorderColor = Color.Orange;

                pnlBidServerFee.Visible = false;
                // Disabling the panel also disables lblEnterPrjInfo inside it.
                pnlAction.Enabled = false;
            }
            else if (_tpp.IsSignUp == "01")
            {
                //已报名
                {

                    string BidTip ="已报名";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_applied", ref BidTip);

                    lblBidTip.Text = BidTip;
                    lblBidTip.ForeColor = Color.Green;
                    lblBidTip.BorderColor = Color.Green;



                    if (_tpp.IsSaleBidServicefee == "01")//需要缴纳服务费的标包
                    {
                        // The method text is put in front of each fee status, so a method text T
                        // with the paid key yields T followed by the paid phrase.
                        string typeStr = _tpp.TenderMethodStr;

                        pnlBidServerFee.Visible = true;
                        switch (_tpp.BidServicePayStatus)
                        {
                            // Both "01" and "02" count as paid. Only this case clears the
                            // designer's warning icon and enables the actions. The "04", "03" and
                            // "00" cases leave pnlAction as it already was.
                            case "01":
                            case "02":
                                {
                                    string strPayment = "缴费情况";
                                    string strAlreadyPaid ="服务费已缴纳";

                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_paymentConditions", ref strPayment);
                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_serviceFeePaid", ref strAlreadyPaid);

                                    lblPayBidServiceFee.Text = strPayment;
                                    lblBidServiceFeeStatus.Text = typeStr + strAlreadyPaid;                                   
                                    lblBidServiceFeeStatus.ForeColor = Color.Green;
                                    lblBidServiceFeeStatus.Image = null;
                                    pnlAction.Enabled = true;
                                    break;
                                }
                            case "04":
                                {
                                    string strPayment = "缴费情况";
                                    string strServiceFeeAudit ="服务费审核中";

                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_paymentConditions", ref strPayment);
                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_serviceFeeAudit", ref strServiceFeeAudit);

                                    lblPayBidServiceFee.Text = strPayment;
                                    lblBidServiceFeeStatus.Text = typeStr + strServiceFeeAudit;
                                    lblBidServiceFeeStatus.ForeColor = Color.Orange;
                                    lblBidServiceFeeStatus.Image = null;
                                    break;
                                }
                            // This status text is what the MouseEnter handler looks for before it
                            // shows the rejection memo.
                            case "03":
                                {
                                    string strPayImmediately = "重新支付";
                                    string strAudtiFailed ="服务费审核未通过";
                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_payAgain", ref strPayImmediately);
                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_auditFailed", ref strAudtiFailed);
                                    lblPayBidServiceFee.Text = strPayImmediately;

                                    lblBidServiceFeeStatus.Text = typeStr + strAudtiFailed;
                                    lblBidServiceFeeStatus.ForeColor = Color.Red;
                                    break;
                                }
                            // Any fee code other than 00-04 changes no label, so the designer
                            // texts stay in place.
                            case "00":
                                {
                                    string strPayImmediately = "立即支付";
                                    string strServiceFeeUnpaid ="服务费未支付";
                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_lblPayBidServiceFee", ref strPayImmediately);
                                    Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_lblBidServiceFeeStatus", ref strServiceFeeUnpaid);
                                    //显示显示立即支付服务费
                                    lblPayBidServiceFee.Text = strPayImmediately;
                                    //显示服务费未支付
                                    lblBidServiceFeeStatus.Text = typeStr + strServiceFeeUnpaid;
                                    lblBidServiceFeeStatus.ForeColor = Color.Red;
                                    break;
                                }

                        }

                    }
                    else//不需要缴纳服务费修改用户界面
                    {
                        // Packs without a fee enable the actions right away.
                        pnlBidServerFee.Visible = false;
                        pnlAction.Enabled = true;
                    }
                }
            }
        }

        private void CtrlBidEditorItem_SizeChanged(object sender, EventArgs e)
        {
            // The title fills what the right-docked panels leave. With the designer sizes, 1061 -
            // 111 - 81 - 232 - 121 = 516. The fee panel's width is subtracted even while it is
            // hidden.
            lblTitle.Width = this.Width - panelShow.Width - pnlBidStatus.Width - pnlBidServerFee.Width - pnlAction.Width;

        }

        /// <summary>
        /// 缴纳服务费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPayBidServiceFee_Click(object sender, EventArgs e)
        {
            string stageID = _tpp.StageId;
            // Tag values 01, 02 or 04 open the read-only payment info dialog. Any other Tag,
            // including null, opens the payment dialog.
            if (lblPayBidServiceFee.Tag as string == "01" || lblPayBidServiceFee.Tag as string == "02" ||lblPayBidServiceFee.Tag as string == "04" )
            {
                WELRITEC.Pay.FrmPayInfo frmPayInfo = new WELRITEC.Pay.FrmPayInfo(stageID, _tpp, Consts.MeberShip.LoginAccount, _tpp.StageType, "BidServiceFee");
                frmPayInfo.ShowDialog(this);
                frmPayInfo.Dispose();

            }
            else
            {
                var pay = new WELRITEC.Pay.FrmPayBidServiceFee(stageID, _tpp, Consts.MeberShip.LoginAccount, _tpp.StageType);
                // Only an OK result raises the completion event. Cancelling the dialog leaves the
                // subscribers unnotified.
                if (DialogResult.OK == pay.ShowDialog(this))
                {
                    if (null != OnPayBidServiceFeeComplete)
                    {
                        // Sender and args are passed as null, so subscribers can't tell which row
                        // finished paying.
                        OnPayBidServiceFeeComplete(null, null);
                    }
                }
                // The modal form is disposed explicitly, because a closed ShowDialog form is not
                // disposed automatically.
                pay.Dispose();
            }
        }

        private void CtrlBidEditorItem_Load(object sender, EventArgs e)
        {

        }

        private void lblBidServiceFeeStatus_MouseEnter(object sender, EventArgs e)
        {
            string strAudtiFailed = "审核未通过";
            // Uses the same key as the "03" status text. If the key is not replaced, the default
            // "审核未通过" is still a substring of "服务费审核未通过", so Contains matches either way.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlBidAuctionListingItem_auditFailed", ref strAudtiFailed);

            if (lblBidServiceFeeStatus.Text.Contains(strAudtiFailed))
            {
                string str = _tpp.BidServicePayStatusMemo;
                // No tooltip is shown when the memo is empty.
                if (!string.IsNullOrEmpty(str))
                {
                    toolTip1.IsBalloon = false;
                    toolTip1.UseFading = true;
                    // Shown explicitly on the label, so the MouseLeave handler has to hide it
                    // again.
                    toolTip1.Show(str, lblBidServiceFeeStatus);
                }
            }
        }

        private void lblBidServiceFeeStatus_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(lblBidServiceFeeStatus);
        }

        private void lblShowCRFile_Click(object sender, EventArgs e)
        {
            // The download dialog is keyed by the pack's tender number.
            FrmDownloadCRFile fdcf = new FrmDownloadCRFile(_tpp.TenderNo);
            fdcf.ShowDialog(this);
            fdcf.Dispose();
        }

        private void lblBid_Click(object sender, EventArgs e)
        {
            // Wraps the pack in a TenderProject for the main control's navigation call.
            TenderProject tp = new TenderProject(_tpp);

            FrmMainControl.FrmMainControlManager().GotoListingOrAcution(tp);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components, and through it the tooltip, before the base control disposes
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the row. Right-docked children are placed starting with the last one added, so
        /// pnlAction ends up rightmost, followed by the fee panel, the status panel and panelShow.
        /// lblTitle is anchored and not docked, so its width comes only from the SizeChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.panelShow = new System.Windows.Forms.Panel();
            this.lblShowCRFile = new System.Windows.Forms.Label();
            this.pnlBidStatus = new System.Windows.Forms.Panel();
            this.lblBidTip = new Comm.Controls.VCL.LabelRound();
            this.pnlBidServerFee = new System.Windows.Forms.Panel();
            this.lblPayBidServiceFee = new System.Windows.Forms.Label();
            this.lblBidServiceFeeStatus = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEnterPrjInfo = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            this.panelShow.SuspendLayout();
            this.pnlBidStatus.SuspendLayout();
            this.pnlBidServerFee.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.panelShow);
            this.pnlTop.Controls.Add(this.pnlBidStatus);
            this.pnlTop.Controls.Add(this.pnlBidServerFee);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.pnlAction);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTop.Size = new System.Drawing.Size(1061, 47);
            this.pnlTop.TabIndex = 2;
            // 
            // panelShow
            // 
            this.panelShow.AutoSize = true;
            this.panelShow.Controls.Add(this.lblShowCRFile);
            this.panelShow.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelShow.Location = new System.Drawing.Point(516, 0);
            this.panelShow.Name = "panelShow";
            this.panelShow.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.panelShow.Size = new System.Drawing.Size(111, 46);
            this.panelShow.TabIndex = 10;
            // 
            // lblShowCRFile
            // 
            this.lblShowCRFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowCRFile.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblShowCRFile.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblShowCRFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowCRFile.Location = new System.Drawing.Point(10, 10);
            this.lblShowCRFile.Name = "lblShowCRFile";
            this.lblShowCRFile.Size = new System.Drawing.Size(88, 24);
            this.lblShowCRFile.TabIndex = 9;
            this.lblShowCRFile.Text = "查看出让文件";
            this.lblShowCRFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowCRFile.Click += new System.EventHandler(this.lblShowCRFile_Click);
            // 
            // pnlBidStatus
            // 
            this.pnlBidStatus.AutoSize = true;
            this.pnlBidStatus.Controls.Add(this.lblBidTip);
            this.pnlBidStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBidStatus.Location = new System.Drawing.Point(627, 0);
            this.pnlBidStatus.Name = "pnlBidStatus";
            this.pnlBidStatus.Size = new System.Drawing.Size(81, 46);
            this.pnlBidStatus.TabIndex = 9;
            // 
            // lblBidTip
            // 
            this.lblBidTip.AutoSize = true;
            this.lblBidTip.BorderColor = System.Drawing.Color.Green;
            this.lblBidTip.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidTip.ForeColor = System.Drawing.Color.Green;
            this.lblBidTip.Location = new System.Drawing.Point(5, 12);
            this.lblBidTip.Name = "lblBidTip";
            this.lblBidTip.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblBidTip.Radius = 3;
            this.lblBidTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBidTip.Size = new System.Drawing.Size(73, 22);
            this.lblBidTip.TabIndex = 2;
            this.lblBidTip.Text = "报名审核中";
            this.lblBidTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBidServerFee
            // 
            this.pnlBidServerFee.AutoSize = true;
            this.pnlBidServerFee.Controls.Add(this.lblPayBidServiceFee);
            this.pnlBidServerFee.Controls.Add(this.lblBidServiceFeeStatus);
            this.pnlBidServerFee.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBidServerFee.Location = new System.Drawing.Point(708, 0);
            this.pnlBidServerFee.Name = "pnlBidServerFee";
            this.pnlBidServerFee.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pnlBidServerFee.Size = new System.Drawing.Size(232, 46);
            this.pnlBidServerFee.TabIndex = 8;
            this.pnlBidServerFee.Visible = false;
            // 
            // lblPayBidServiceFee
            // 
            this.lblPayBidServiceFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPayBidServiceFee.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayBidServiceFee.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPayBidServiceFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPayBidServiceFee.Location = new System.Drawing.Point(162, 10);
            this.lblPayBidServiceFee.Name = "lblPayBidServiceFee";
            this.lblPayBidServiceFee.Size = new System.Drawing.Size(57, 24);
            this.lblPayBidServiceFee.TabIndex = 9;
            this.lblPayBidServiceFee.Text = "立即支付";
            this.lblPayBidServiceFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayBidServiceFee.Click += new System.EventHandler(this.lblPayBidServiceFee_Click);
            // 
            // lblBidServiceFeeStatus
            // 
            this.lblBidServiceFeeStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBidServiceFeeStatus.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidServiceFeeStatus.ForeColor = System.Drawing.Color.Red;
            this.lblBidServiceFeeStatus.Image = global::WELRITEC.ProjectManager.Properties.Resources.warn16;
            this.lblBidServiceFeeStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidServiceFeeStatus.Location = new System.Drawing.Point(25, 10);
            this.lblBidServiceFeeStatus.Name = "lblBidServiceFeeStatus";
            this.lblBidServiceFeeStatus.Size = new System.Drawing.Size(119, 24);
            this.lblBidServiceFeeStatus.TabIndex = 8;
            this.lblBidServiceFeeStatus.Text = "挂牌服务费未支付";
            this.lblBidServiceFeeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBidServiceFeeStatus.MouseEnter += new System.EventHandler(this.lblBidServiceFeeStatus_MouseEnter);
            this.lblBidServiceFeeStatus.MouseLeave += new System.EventHandler(this.lblBidServiceFeeStatus_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(420, 44);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题";
            // 
            // pnlAction
            // 
            this.pnlAction.AutoSize = true;
            this.pnlAction.Controls.Add(this.lblEnterPrjInfo);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAction.Enabled = false;
            this.pnlAction.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlAction.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlAction.Location = new System.Drawing.Point(940, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Padding = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.pnlAction.Size = new System.Drawing.Size(121, 46);
            this.pnlAction.TabIndex = 1;
            // 
            // lblEnterPrjInfo
            // 
            this.lblEnterPrjInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnterPrjInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEnterPrjInfo.Image = global::WELRITEC.ProjectManager.Properties.Resources.bid;
            this.lblEnterPrjInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEnterPrjInfo.Location = new System.Drawing.Point(3, 10);
            this.lblEnterPrjInfo.Name = "lblEnterPrjInfo";
            this.lblEnterPrjInfo.Size = new System.Drawing.Size(100, 20);
            this.lblEnterPrjInfo.TabIndex = 3;
            this.lblEnterPrjInfo.Text = "进入竞价室";
            this.lblEnterPrjInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEnterPrjInfo.Visible = false;
            this.lblEnterPrjInfo.Click += new System.EventHandler(this.lblBid_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.BackColor = System.Drawing.Color.White;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // CtrlBidAuctionListingItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CtrlBidAuctionListingItem";
            this.Size = new System.Drawing.Size(1061, 47);
            this.Load += new System.EventHandler(this.CtrlBidEditorItem_Load);
            this.SizeChanged += new System.EventHandler(this.CtrlBidEditorItem_SizeChanged);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panelShow.ResumeLayout(false);
            this.pnlBidStatus.ResumeLayout(false);
            this.pnlBidStatus.PerformLayout();
            this.pnlBidServerFee.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

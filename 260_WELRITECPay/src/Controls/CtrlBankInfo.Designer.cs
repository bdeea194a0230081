namespace WELRITEC.Pay.Controls
{
    using Comm.Controls.VCL;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Resources;
    using global::System.Windows.Forms;
    using System.Drawing;
    using WELRITEC.BidPayService.Model;

    public class CtrlBankInfo : System.Windows.Forms.UserControl
    {
        public delegate void deleSelect(BankInfo bankCode, bool isSelect);

        /// <summary>
        /// 选中当前银行的委托
        /// </summary>
        public event deleSelect deleSelectEvent;

        /// <summary>
        /// 银行信息
        /// </summary>
        private BankInfo _bankInfo = null;

        /// <summary>
        /// 当前银行的编码
        /// </summary>
        public string _bankCode = null;

        /// <summary>
        /// 当前银行的图片
        /// </summary>
        public Image _img;

        public TBorderRenderStyle _borderRenderStyle;

        /// <summary>
        /// 银行控件
        /// </summary>
        public CtrlBankInfo(BankInfo bankBaseInfo, Image img)
        {
            InitializeComponent();
            _bankInfo = bankBaseInfo;
            _img = img;
            this.picBank.Image = img;
            this._bankCode = bankBaseInfo.BankCode;
        }

        private void CtrlBankInfo_Load(object sender, EventArgs e)
        {
        }

        private void panEBank_Click(object sender, EventArgs e)
        {
            // 选中后的背景色
            this.BackColor = Color.FromArgb(245, 146, 39);

            if (deleSelectEvent != null)
            {
                deleSelectEvent(_bankInfo, true);
            }
        }

        private void picBank_Click(object sender, EventArgs e)
        {
            // 选中后的背景色
            this.BackColor = Color.FromArgb(245, 146, 39);

            if (deleSelectEvent != null)
            {
                deleSelectEvent(_bankInfo, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.PictureBox picBank;
        private PanelEx panEBank;

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panEBank = new Comm.Controls.VCL.PanelEx();
            this.picBank = new System.Windows.Forms.PictureBox();
            this.panEBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBank)).BeginInit();
            this.SuspendLayout();
            // 
            // panEBank
            // 
            this.panEBank.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panEBank.BorderRenderStyle = tBorderRenderStyle1;
            this.panEBank.Controls.Add(this.picBank);
            this.panEBank.Location = new System.Drawing.Point(2, 1);
            this.panEBank.MaximumSize = new System.Drawing.Size(248, 36);
            this.panEBank.Name = "panEBank";
            this.panEBank.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panEBank.Size = new System.Drawing.Size(211, 36);
            this.panEBank.TabIndex = 1;
            this.panEBank.Click += new System.EventHandler(this.panEBank_Click);
            // 
            // picBank
            // 
            this.picBank.Image = global::WELRITEC.Pay.Properties.Resources._307;

            this.picBank.Location = new System.Drawing.Point(46, 3);
            this.picBank.MaximumSize = new System.Drawing.Size(140, 32);
            this.picBank.Name = "picBank";
            this.picBank.Size = new System.Drawing.Size(123, 29);
            this.picBank.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBank.TabIndex = 0;
            this.picBank.TabStop = false;
            this.picBank.Click += new System.EventHandler(this.picBank_Click);
            // 
            // CtrlBankInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(220, 234, 255);
            this.Controls.Add(this.panEBank);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.MaximumSize = new System.Drawing.Size(250, 38);
            this.Name = "CtrlBankInfo";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(215, 38);
            this.Load += new System.EventHandler(this.CtrlBankInfo_Load);
            this.panEBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBank)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

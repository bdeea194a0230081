using WELRITEC.BidFileDataCheckV2.InterfaceBase;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    partial class CtrlSAPCheck
    {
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnl_FactorInfoHeader = new WELRITEC.BidFileDataCheckV2.Controls.CtrlCheckHead();
            this.pnl_FactorInfo = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.btnBound = new System.Windows.Forms.Button();
            this.labUnFinishedCount = new System.Windows.Forms.Label();
            this.labMustBoundUnit = new System.Windows.Forms.Label();
            this.labFinishedCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labAllPriceCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lablabMustBoundmemo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_FactorInfo.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_FactorInfoHeader
            // 
            this.pnl_FactorInfoHeader.CheckItemName = "04SAP报价检测";
            this.pnl_FactorInfoHeader.CheckResult = "";
            this.pnl_FactorInfoHeader.CheckResultForceColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnl_FactorInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FactorInfoHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_FactorInfoHeader.IsResultWarning = false;
            this.pnl_FactorInfoHeader.Location = new System.Drawing.Point(0, 0);
            this.pnl_FactorInfoHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_FactorInfoHeader.Name = "pnl_FactorInfoHeader";
            this.pnl_FactorInfoHeader.Size = new System.Drawing.Size(768, 40);
            this.pnl_FactorInfoHeader.TabIndex = 0;
            this.pnl_FactorInfoHeader.EventShowOrHideDetails += new WELRITEC.BidFileDataCheckV2.Controls.CtrlCheckHead.ShowOrHideDetails(this.pnl_FactorInfoHeader_EventShowOrHideDetails);
            // 
            // pnl_FactorInfo
            // 
            this.pnl_FactorInfo.Controls.Add(this.panelEx1);
            this.pnl_FactorInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_FactorInfo.Location = new System.Drawing.Point(0, 40);
            this.pnl_FactorInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_FactorInfo.Name = "pnl_FactorInfo";
            this.pnl_FactorInfo.Size = new System.Drawing.Size(768, 73);
            this.pnl_FactorInfo.TabIndex = 120;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(236)))), ((int)(((byte)(251)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.btnBound);
            this.panelEx1.Controls.Add(this.labUnFinishedCount);
            this.panelEx1.Controls.Add(this.labMustBoundUnit);
            this.panelEx1.Controls.Add(this.labFinishedCount);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.labAllPriceCount);
            this.panelEx1.Controls.Add(this.label12);
            this.panelEx1.Controls.Add(this.lablabMustBoundmemo);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.Location = new System.Drawing.Point(24, 9);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(721, 48);
            this.panelEx1.TabIndex = 2;
            // 
            // btnBound
            // 
            this.btnBound.BackColor = System.Drawing.Color.White;
            this.btnBound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBound.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBound.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnBound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(102)))), ((int)(((byte)(240)))));
            this.btnBound.Location = new System.Drawing.Point(627, 12);
            this.btnBound.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBound.Name = "btnBound";
            this.btnBound.Size = new System.Drawing.Size(81, 27);
            this.btnBound.TabIndex = 38;
            this.btnBound.Text = "去填写";
            this.btnBound.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBound.UseVisualStyleBackColor = false;
            this.btnBound.Click += new System.EventHandler(this.btnBound_Click);
            // 
            // labUnFinishedCount
            // 
            this.labUnFinishedCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labUnFinishedCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.labUnFinishedCount.Location = new System.Drawing.Point(523, 15);
            this.labUnFinishedCount.Name = "labUnFinishedCount";
            this.labUnFinishedCount.Size = new System.Drawing.Size(36, 19);
            this.labUnFinishedCount.TabIndex = 4;
            this.labUnFinishedCount.Text = "0";
            this.labUnFinishedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labMustBoundUnit
            // 
            this.labMustBoundUnit.AutoSize = true;
            this.labMustBoundUnit.Location = new System.Drawing.Point(555, 17);
            this.labMustBoundUnit.Name = "labMustBoundUnit";
            this.labMustBoundUnit.Size = new System.Drawing.Size(20, 17);
            this.labMustBoundUnit.TabIndex = 3;
            this.labMustBoundUnit.Text = "行";
            // 
            // labFinishedCount
            // 
            this.labFinishedCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labFinishedCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(102)))), ((int)(((byte)(240)))));
            this.labFinishedCount.Location = new System.Drawing.Point(361, 15);
            this.labFinishedCount.Name = "labFinishedCount";
            this.labFinishedCount.Size = new System.Drawing.Size(36, 19);
            this.labFinishedCount.TabIndex = 4;
            this.labFinishedCount.Text = "0";
            this.labFinishedCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(398, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 17);
            this.label13.TabIndex = 3;
            this.label13.Text = "行";
            // 
            // labAllPriceCount
            // 
            this.labAllPriceCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labAllPriceCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(163)))), ((int)(((byte)(16)))));
            this.labAllPriceCount.Location = new System.Drawing.Point(186, 15);
            this.labAllPriceCount.Name = "labAllPriceCount";
            this.labAllPriceCount.Size = new System.Drawing.Size(36, 19);
            this.labAllPriceCount.TabIndex = 4;
            this.labAllPriceCount.Text = "0";
            this.labAllPriceCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Silver;
            this.label12.Location = new System.Drawing.Point(357, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1, 19);
            this.label12.TabIndex = 2;
            this.label12.Text = "label5";
            // 
            // lablabMustBoundmemo
            // 
            this.lablabMustBoundmemo.AutoSize = true;
            this.lablabMustBoundmemo.Location = new System.Drawing.Point(449, 17);
            this.lablabMustBoundmemo.Name = "lablabMustBoundmemo";
            this.lablabMustBoundmemo.Size = new System.Drawing.Size(68, 17);
            this.lablabMustBoundmemo.TabIndex = 1;
            this.lablabMustBoundmemo.Text = "未完成填写";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "行";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(178, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 19);
            this.label5.TabIndex = 2;
            this.label5.Text = "label5";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(283, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "已完整填写";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(104, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "总行数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(19, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "报价项";
            // 
            // CtrlSAPCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_FactorInfo);
            this.Controls.Add(this.pnl_FactorInfoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlSAPCheck";
            this.Size = new System.Drawing.Size(768, 119);
            this.pnl_FactorInfo.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 总行数
        /// </summary>
        public int AllPriceCount { get; set; }
        /// <summary>
        /// 未完成的行数量
        /// </summary>
        public int UnFinishedCount { get; set; }
        /// <summary>
        /// 已完成的行数量
        /// </summary>
        public int FinishedCount { get; set; }
        public string CheckItemName = "SAP报价检测";
        private string checkType = "SAPPrice";
        /// <summary>
        /// 检查名称
        /// </summary>
        public string CheckType { get { return checkType; } set { checkType = value; } }

        private int serialNumber = 4;
        /// <summary>
        /// 序列号
        /// </summary>
        public int SerialNumber
        {
            set
            {
                serialNumber = value;
                pnl_FactorInfoHeader.CheckItemName = string.Format("0{0}{1}", serialNumber, CheckItemName);
            }
            get
            {
                return serialNumber;
            }
        }
       /// <summary>
       /// 跳转事件
       /// </summary>
        public event FormFinishedActionHandle FormFinishedActionEvent;
        /// <summary>
        /// 界面高度
        /// </summary>
        public int ControlHeight { set; get; }

        private bool isVisible = !(Consts.IsIntelligent);
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsVisible { get { return isVisible; } set { isVisible = value; } }


        public bool IsVerifyPass()
        {
            if (this.UnFinishedCount > 0)
            {
                FrmMessageBox.FrmMessage.ShowModal("SAP报价有必填项需要完成！");
                return false;
            }
            return true;
        }

        private void pnl_FactorInfoHeader_EventShowOrHideDetails(bool isShow)
        {
            pnl_FactorInfo.Visible = isShow;
            if (isShow)
            {
                this.Height += pnl_FactorInfo.Height;
            }
            else
            { 
                this.Height -= pnl_FactorInfo.Height;
            }
        }
        private void btnBound_Click(object sender, System.EventArgs e)
        {
            if (FormFinishedActionEvent != null)
            {
                FormFinishedActionEvent("SAPPrice");
            }
        }
        #endregion

        private WELRITEC.BidFileDataCheckV2.Controls.CtrlCheckHead pnl_FactorInfoHeader;
        private System.Windows.Forms.Panel pnl_FactorInfo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Button btnBound;
        private System.Windows.Forms.Label labFinishedCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labAllPriceCount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labUnFinishedCount;
        private System.Windows.Forms.Label labMustBoundUnit;
        private System.Windows.Forms.Label lablabMustBoundmemo;
        private System.Windows.Forms.Label label2;
    }
}

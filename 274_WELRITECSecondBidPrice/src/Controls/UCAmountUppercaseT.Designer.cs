#pragma warning disable 1591

namespace WELRITEC.SecondBidPrice.Controls
{
    partial class UCAmountUppercaseT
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
            this.labDXJE = new System.Windows.Forms.Label();
            this.labXXJE = new System.Windows.Forms.Label();
            this.txtJ = new Comm.Controls.VCL.TextBoxEx();
            this.labJ = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtF = new Comm.Controls.VCL.TextBoxEx();
            this.txtY = new Comm.Controls.VCL.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txtQ = new Comm.Controls.VCL.TextBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.txtB = new Comm.Controls.VCL.TextBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtS = new Comm.Controls.VCL.TextBoxEx();
            this.txtSW = new Comm.Controls.VCL.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBW = new Comm.Controls.VCL.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQW = new Comm.Controls.VCL.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtGW = new Comm.Controls.VCL.TextBoxEx();
            this.txtSY = new Comm.Controls.VCL.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtQY = new Comm.Controls.VCL.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBY = new Comm.Controls.VCL.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.txtGY = new Comm.Controls.VCL.TextBoxEx();
            this.PanelAmount = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labUpper = new System.Windows.Forms.Label();
            this.labBZ = new System.Windows.Forms.Label();
            this.PanelAmount.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labDXJE
            // 
            this.labDXJE.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labDXJE.AutoSize = true;
            this.labDXJE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDXJE.Location = new System.Drawing.Point(6, 93);
            this.labDXJE.Name = "labDXJE";
            this.labDXJE.Size = new System.Drawing.Size(79, 20);
            this.labDXJE.TabIndex = 44;
            this.labDXJE.Text = "大写金额：";
            this.labDXJE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labXXJE
            // 
            this.labXXJE.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labXXJE.AutoSize = true;
            this.labXXJE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labXXJE.Location = new System.Drawing.Point(6, 52);
            this.labXXJE.Name = "labXXJE";
            this.labXXJE.Size = new System.Drawing.Size(79, 20);
            this.labXXJE.TabIndex = 43;
            this.labXXJE.Text = "小写金额：";
            this.labXXJE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJ
            // 
            this.txtJ.AllowReturn = false;
            this.txtJ.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtJ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJ.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJ.Location = new System.Drawing.Point(527, 48);
            this.txtJ.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtJ.MaxLength = 1;
            this.txtJ.Multiline = true;
            this.txtJ.Name = "txtJ";
            this.txtJ.Size = new System.Drawing.Size(24, 28);
            this.txtJ.TabIndex = 13;
            this.txtJ.Tag = "0.1";
            this.txtJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtJ.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtJ.WordWrap = false;
            this.txtJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtJ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // labJ
            // 
            this.labJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labJ.BackColor = System.Drawing.Color.Transparent;
            this.labJ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labJ.Location = new System.Drawing.Point(533, 6);
            this.labJ.Name = "labJ";
            this.labJ.Size = new System.Drawing.Size(16, 30);
            this.labJ.TabIndex = 29;
            this.labJ.Text = "角";
            this.labJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.Location = new System.Drawing.Point(572, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 30);
            this.label13.TabIndex = 31;
            this.label13.Text = "分";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtF
            // 
            this.txtF.AllowReturn = false;
            this.txtF.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtF.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtF.Location = new System.Drawing.Point(563, 48);
            this.txtF.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtF.MaxLength = 1;
            this.txtF.Multiline = true;
            this.txtF.Name = "txtF";
            this.txtF.Size = new System.Drawing.Size(22, 28);
            this.txtF.TabIndex = 14;
            this.txtF.Tag = "0.01";
            this.txtF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtF.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtF.WordWrap = false;
            this.txtF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtF.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // txtY
            // 
            this.txtY.AllowReturn = false;
            this.txtY.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.FromArgb(255, 128, 0), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtY.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtY.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.txtY.Location = new System.Drawing.Point(491, 48);
            this.txtY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtY.MaxLength = 1;
            this.txtY.Multiline = true;
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(24, 28);
            this.txtY.TabIndex = 12;
            this.txtY.Tag = "1";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtY.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtY.WordWrap = false;
            this.txtY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(389, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 30);
            this.label8.TabIndex = 19;
            this.label8.Text = "仟";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQ
            // 
            this.txtQ.AllowReturn = false;
            this.txtQ.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQ.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtQ.Location = new System.Drawing.Point(383, 48);
            this.txtQ.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtQ.MaxLength = 1;
            this.txtQ.Multiline = true;
            this.txtQ.Name = "txtQ";
            this.txtQ.Size = new System.Drawing.Size(24, 28);
            this.txtQ.TabIndex = 9;
            this.txtQ.Tag = "1000";
            this.txtQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQ.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtQ.WordWrap = false;
            this.txtQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtQ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.Location = new System.Drawing.Point(425, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 30);
            this.label12.TabIndex = 23;
            this.label12.Text = "佰";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtB
            // 
            this.txtB.AllowReturn = false;
            this.txtB.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtB.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtB.Location = new System.Drawing.Point(419, 48);
            this.txtB.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtB.MaxLength = 1;
            this.txtB.Multiline = true;
            this.txtB.Name = "txtB";
            this.txtB.Size = new System.Drawing.Size(24, 28);
            this.txtB.TabIndex = 10;
            this.txtB.Tag = "100";
            this.txtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtB.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtB.WordWrap = false;
            this.txtB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label11.Location = new System.Drawing.Point(497, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 30);
            this.label11.TabIndex = 25;
            this.label11.Text = "元";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.Location = new System.Drawing.Point(461, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 30);
            this.label10.TabIndex = 27;
            this.label10.Text = "拾";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtS
            // 
            this.txtS.AllowReturn = false;
            this.txtS.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtS.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtS.Location = new System.Drawing.Point(455, 48);
            this.txtS.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtS.MaxLength = 1;
            this.txtS.Multiline = true;
            this.txtS.Name = "txtS";
            this.txtS.Size = new System.Drawing.Size(24, 28);
            this.txtS.TabIndex = 11;
            this.txtS.Tag = "10";
            this.txtS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtS.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtS.WordWrap = false;
            this.txtS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // txtSW
            // 
            this.txtSW.AllowReturn = false;
            this.txtSW.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtSW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSW.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSW.Location = new System.Drawing.Point(311, 48);
            this.txtSW.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtSW.MaxLength = 1;
            this.txtSW.Multiline = true;
            this.txtSW.Name = "txtSW";
            this.txtSW.Size = new System.Drawing.Size(24, 28);
            this.txtSW.TabIndex = 7;
            this.txtSW.Tag = "100000";
            this.txtSW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSW.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtSW.WordWrap = false;
            this.txtSW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtSW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(281, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 30);
            this.label5.TabIndex = 13;
            this.label5.Text = "佰";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBW
            // 
            this.txtBW.AllowReturn = false;
            this.txtBW.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtBW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBW.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBW.Location = new System.Drawing.Point(275, 48);
            this.txtBW.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtBW.MaxLength = 1;
            this.txtBW.Multiline = true;
            this.txtBW.Name = "txtBW";
            this.txtBW.Size = new System.Drawing.Size(24, 28);
            this.txtBW.TabIndex = 6;
            this.txtBW.Tag = "1000000";
            this.txtBW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBW.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtBW.WordWrap = false;
            this.txtBW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtBW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(245, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 30);
            this.label4.TabIndex = 15;
            this.label4.Text = "仟";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQW
            // 
            this.txtQW.AllowReturn = false;
            this.txtQW.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtQW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQW.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtQW.Location = new System.Drawing.Point(239, 48);
            this.txtQW.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtQW.MaxLength = 1;
            this.txtQW.Multiline = true;
            this.txtQW.Name = "txtQW";
            this.txtQW.Size = new System.Drawing.Size(24, 28);
            this.txtQW.TabIndex = 5;
            this.txtQW.Tag = "10000000";
            this.txtQW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQW.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtQW.WordWrap = false;
            this.txtQW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtQW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Location = new System.Drawing.Point(317, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 30);
            this.label9.TabIndex = 17;
            this.label9.Text = "拾";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label7.Location = new System.Drawing.Point(353, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 30);
            this.label7.TabIndex = 21;
            this.label7.Text = "万";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGW
            // 
            this.txtGW.AllowReturn = false;
            this.txtGW.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.FromArgb(255, 128, 0), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtGW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGW.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGW.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.txtGW.Location = new System.Drawing.Point(347, 48);
            this.txtGW.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtGW.MaxLength = 1;
            this.txtGW.Multiline = true;
            this.txtGW.Name = "txtGW";
            this.txtGW.Size = new System.Drawing.Size(24, 28);
            this.txtGW.TabIndex = 8;
            this.txtGW.Tag = "10000";
            this.txtGW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGW.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtGW.WordWrap = false;
            this.txtGW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtGW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // txtSY
            // 
            this.txtSY.AllowReturn = false;
            this.txtSY.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtSY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSY.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSY.Location = new System.Drawing.Point(167, 48);
            this.txtSY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtSY.MaxLength = 1;
            this.txtSY.Multiline = true;
            this.txtSY.Name = "txtSY";
            this.txtSY.Size = new System.Drawing.Size(24, 28);
            this.txtSY.TabIndex = 3;
            this.txtSY.Tag = "1000000000";
            this.txtSY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSY.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtSY.WordWrap = false;
            this.txtSY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtSY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(101, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "仟";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQY
            // 
            this.txtQY.AllowReturn = false;
            this.txtQY.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtQY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQY.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtQY.Location = new System.Drawing.Point(95, 48);
            this.txtQY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtQY.MaxLength = 1;
            this.txtQY.Multiline = true;
            this.txtQY.Name = "txtQY";
            this.txtQY.Size = new System.Drawing.Size(24, 28);
            this.txtQY.TabIndex = 1;
            this.txtQY.Tag = "100000000000";
            this.txtQY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQY.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtQY.WordWrap = false;
            this.txtQY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtQY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(173, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 30);
            this.label2.TabIndex = 7;
            this.label2.Text = "拾";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(137, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 30);
            this.label3.TabIndex = 9;
            this.label3.Text = "佰";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBY
            // 
            this.txtBY.AllowReturn = false;
            this.txtBY.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.Black, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtBY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBY.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBY.Location = new System.Drawing.Point(131, 48);
            this.txtBY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtBY.MaxLength = 1;
            this.txtBY.Multiline = true;
            this.txtBY.Name = "txtBY";
            this.txtBY.Size = new System.Drawing.Size(24, 28);
            this.txtBY.TabIndex = 2;
            this.txtBY.Tag = "10000000000";
            this.txtBY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBY.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtBY.WordWrap = false;
            this.txtBY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtBY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label6.Location = new System.Drawing.Point(209, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 30);
            this.label6.TabIndex = 11;
            this.label6.Text = "亿";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGY
            // 
            this.txtGY.AllowReturn = false;
            this.txtGY.BorderRenderStyle = new Comm.Controls.VCL.TTextBoxBorderRenderStyle() {ActiveLineColor = System.Drawing.Color.Red, LineColor = System.Drawing.Color.FromArgb(255, 128, 0), LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false};
            this.txtGY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGY.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGY.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.txtGY.Location = new System.Drawing.Point(203, 48);
            this.txtGY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtGY.MaxLength = 1;
            this.txtGY.Multiline = true;
            this.txtGY.Name = "txtGY";
            this.txtGY.Size = new System.Drawing.Size(24, 28);
            this.txtGY.TabIndex = 4;
            this.txtGY.Tag = "100000000";
            this.txtGY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGY.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtGY.WordWrap = false;
            this.txtGY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtGY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            // 
            // PanelAmount
            // 
            this.PanelAmount.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.PanelAmount.ColumnCount = 15;
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.PanelAmount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.PanelAmount.Controls.Add(this.txtF, 14, 1);
            this.PanelAmount.Controls.Add(this.txtJ, 13, 1);
            this.PanelAmount.Controls.Add(this.txtB, 10, 1);
            this.PanelAmount.Controls.Add(this.txtQ, 9, 1);
            this.PanelAmount.Controls.Add(this.txtGY, 4, 1);
            this.PanelAmount.Controls.Add(this.txtQY, 1, 1);
            this.PanelAmount.Controls.Add(this.labDXJE, 0, 2);
            this.PanelAmount.Controls.Add(this.labXXJE, 0, 1);
            this.PanelAmount.Controls.Add(this.label1, 1, 0);
            this.PanelAmount.Controls.Add(this.label2, 3, 0);
            this.PanelAmount.Controls.Add(this.label3, 2, 0);
            this.PanelAmount.Controls.Add(this.label6, 4, 0);
            this.PanelAmount.Controls.Add(this.label5, 6, 0);
            this.PanelAmount.Controls.Add(this.label4, 5, 0);
            this.PanelAmount.Controls.Add(this.label7, 8, 0);
            this.PanelAmount.Controls.Add(this.label8, 9, 0);
            this.PanelAmount.Controls.Add(this.label12, 10, 0);
            this.PanelAmount.Controls.Add(this.label11, 12, 0);
            this.PanelAmount.Controls.Add(this.label10, 11, 0);
            this.PanelAmount.Controls.Add(this.labJ, 13, 0);
            this.PanelAmount.Controls.Add(this.label9, 7, 0);
            this.PanelAmount.Controls.Add(this.txtBY, 2, 1);
            this.PanelAmount.Controls.Add(this.txtSY, 3, 1);
            this.PanelAmount.Controls.Add(this.txtQW, 5, 1);
            this.PanelAmount.Controls.Add(this.txtBW, 6, 1);
            this.PanelAmount.Controls.Add(this.txtSW, 7, 1);
            this.PanelAmount.Controls.Add(this.txtGW, 8, 1);
            this.PanelAmount.Controls.Add(this.txtS, 11, 1);
            this.PanelAmount.Controls.Add(this.txtY, 12, 1);
            this.PanelAmount.Controls.Add(this.panel1, 1, 2);
            this.PanelAmount.Controls.Add(this.label13, 14, 0);
            this.PanelAmount.Controls.Add(this.labBZ, 0, 0);
            this.PanelAmount.Location = new System.Drawing.Point(0, 0);
            this.PanelAmount.Name = "PanelAmount";
            this.PanelAmount.RowCount = 3;
            this.PanelAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.PanelAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.PanelAmount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.PanelAmount.Size = new System.Drawing.Size(591, 123);
            this.PanelAmount.TabIndex = 46;
            // 
            // panel1
            // 
            this.PanelAmount.SetColumnSpan(this.panel1, 14);
            this.panel1.Controls.Add(this.labUpper);
            this.panel1.Location = new System.Drawing.Point(92, 83);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 39);
            this.panel1.TabIndex = 45;
            // 
            // labUpper
            // 
            this.labUpper.AutoSize = true;
            this.labUpper.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labUpper.ForeColor = System.Drawing.Color.Red;
            this.labUpper.Location = new System.Drawing.Point(5, 9);
            this.labUpper.Name = "labUpper";
            this.labUpper.Size = new System.Drawing.Size(0, 21);
            this.labUpper.TabIndex = 0;
            // 
            // labBZ
            // 
            this.labBZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labBZ.AutoSize = true;
            this.labBZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labBZ.Location = new System.Drawing.Point(27, 11);
            this.labBZ.Name = "labBZ";
            this.labBZ.Size = new System.Drawing.Size(37, 20);
            this.labBZ.TabIndex = 46;
            this.labBZ.Text = "币种";
            // 
            // UCAmountUppercaseT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.PanelAmount);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(591, 123);
            this.Name = "UCAmountUppercaseT";
            this.Size = new System.Drawing.Size(591, 123);
            this.Load += new System.EventHandler(this.UCAmountUppercaseT_Load);
            this.PanelAmount.ResumeLayout(false);
            this.PanelAmount.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labDXJE;
        private System.Windows.Forms.Label labXXJE;
        private System.Windows.Forms.Label labJ;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.TextBoxEx txtJ;
        private Comm.Controls.VCL.TextBoxEx txtF;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Comm.Controls.VCL.TextBoxEx txtY;
        private Comm.Controls.VCL.TextBoxEx txtQ;
        private Comm.Controls.VCL.TextBoxEx txtB;
        private Comm.Controls.VCL.TextBoxEx txtS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.TextBoxEx txtSW;
        private Comm.Controls.VCL.TextBoxEx txtBW;
        private Comm.Controls.VCL.TextBoxEx txtQW;
        private Comm.Controls.VCL.TextBoxEx txtGW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private Comm.Controls.VCL.TextBoxEx txtSY;
        private Comm.Controls.VCL.TextBoxEx txtQY;
        private Comm.Controls.VCL.TextBoxEx txtBY;
        private Comm.Controls.VCL.TextBoxEx txtGY;
        private System.Windows.Forms.TableLayoutPanel PanelAmount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labUpper;
        private System.Windows.Forms.Label labBZ;
    }
}

#pragma warning restore 1591

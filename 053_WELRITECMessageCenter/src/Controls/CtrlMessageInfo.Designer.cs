using System.ComponentModel;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.MessageCenter.Controls
{
    partial class CtrlMessageInfo
    {
        #region 组件设计生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
        public Label LblMessageTitle;
        public Label LblMessageSendTime;
        public PictureBox PbReadStatus;
        private Panel pnlContent;
        private Panel pnlTop;
        public Label LblContext;
        private Panel pnlRight;
        private Panel pnlLeft;
        private PanelEx PnlExMessage;
        private PictureBox PbRemove;
        private ToolTip tpStatus;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            TBorderRenderStyle renderStyle = new TBorderRenderStyle();
            this.PnlExMessage = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.LblContext = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.LblMessageTitle = new System.Windows.Forms.Label();
            this.PbRemove = new System.Windows.Forms.PictureBox();
            this.PbReadStatus = new System.Windows.Forms.PictureBox();
            this.LblMessageSendTime = new System.Windows.Forms.Label();
            this.tpStatus = new System.Windows.Forms.ToolTip(this.components);
            this.PnlExMessage.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbReadStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlExMessage
            // 
            this.PnlExMessage.BackColor = System.Drawing.Color.White;
            renderStyle.LineColor = System.Drawing.Color.FromArgb(229, 236, 238);
            renderStyle.LineWidth = 1F;
            renderStyle.ShowLeftLine = false;
            renderStyle.ShowRightLine = false;
            renderStyle.ShowTopLine = false;
            this.PnlExMessage.BorderRenderStyle = renderStyle;
            this.PnlExMessage.Controls.Add(this.pnlContent);
            this.PnlExMessage.Controls.Add(this.pnlTop);
            this.PnlExMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlExMessage.Location = new System.Drawing.Point(0, 0);
            this.PnlExMessage.Margin = new System.Windows.Forms.Padding(0);
            this.PnlExMessage.Name = "PnlExMessage";
            this.PnlExMessage.Padding = new System.Windows.Forms.Padding(1);
            this.PnlExMessage.Size = new System.Drawing.Size(900, 90);
            this.PnlExMessage.TabIndex = 5;
            this.PnlExMessage.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.PnlExMessage.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.LblContext);
            this.pnlContent.Controls.Add(this.pnlRight);
            this.pnlContent.Controls.Add(this.pnlLeft);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 45);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(898, 44);
            this.pnlContent.TabIndex = 10;
            this.pnlContent.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.pnlContent.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // LblContext
            // 
            this.LblContext.BackColor = System.Drawing.Color.Transparent;
            this.LblContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblContext.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblContext.Location = new System.Drawing.Point(24, 0);
            this.LblContext.Name = "LblContext";
            this.LblContext.Size = new System.Drawing.Size(854, 44);
            this.LblContext.TabIndex = 11;
            this.LblContext.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.LblContext.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(878, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(20, 44);
            this.pnlRight.TabIndex = 10;
            this.pnlRight.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.pnlRight.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(24, 44);
            this.pnlLeft.TabIndex = 9;
            this.pnlLeft.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.pnlLeft.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.PbReadStatus);
            this.pnlTop.Controls.Add(this.LblMessageTitle);
            this.pnlTop.Controls.Add(this.PbRemove);
            this.pnlTop.Controls.Add(this.LblMessageSendTime);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(898, 44);
            this.pnlTop.TabIndex = 9;
            this.pnlTop.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.pnlTop.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // LblMessageTitle
            // 
            this.LblMessageTitle.AutoEllipsis = true;
            this.LblMessageTitle.BackColor = System.Drawing.Color.Transparent;
            this.LblMessageTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblMessageTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LblMessageTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LblMessageTitle.Location = new System.Drawing.Point(24, 12);
            this.LblMessageTitle.Name = "LblMessageTitle";
            this.LblMessageTitle.Size = new System.Drawing.Size(667, 20);
            this.LblMessageTitle.TabIndex = 4;
            this.LblMessageTitle.Text = "示例项目招标问题说明";
            this.LblMessageTitle.Click += new System.EventHandler(this.ReadMessage_Click);
            this.LblMessageTitle.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.LblMessageTitle.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // PbRemove
            // 
            this.PbRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PbRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbRemove.Image = global::WELRITEC.MessageCenter.Properties.Resources.remove;
            this.PbRemove.Location = new System.Drawing.Point(857, 14);
            this.PbRemove.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbRemove.Name = "PbRemove";
            this.PbRemove.Size = new System.Drawing.Size(16, 16);
            this.PbRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbRemove.TabIndex = 7;
            this.PbRemove.TabStop = false;
            this.PbRemove.Visible = false;
            this.PbRemove.Click += new System.EventHandler(this.PbRemove_Click);
            this.PbRemove.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.PbRemove.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // PbReadStatus
            // 
            this.PbReadStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbReadStatus.Image = global::WELRITEC.MessageCenter.Properties.Resources.unread;
            this.PbReadStatus.Location = new System.Drawing.Point(2, 13);
            this.PbReadStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbReadStatus.Name = "PbReadStatus";
            this.PbReadStatus.Size = new System.Drawing.Size(16, 16);
            this.PbReadStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbReadStatus.TabIndex = 6;
            this.PbReadStatus.TabStop = false;
            this.PbReadStatus.Click += new System.EventHandler(this.PbReadStatus_Click);
            this.PbReadStatus.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.PbReadStatus.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // LblMessageSendTime
            // 
            this.LblMessageSendTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblMessageSendTime.AutoSize = true;
            this.LblMessageSendTime.BackColor = System.Drawing.Color.Transparent;
            this.LblMessageSendTime.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblMessageSendTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LblMessageSendTime.Location = new System.Drawing.Point(708, 11);
            this.LblMessageSendTime.Name = "LblMessageSendTime";
            this.LblMessageSendTime.Size = new System.Drawing.Size(124, 20);
            this.LblMessageSendTime.TabIndex = 5;
            this.LblMessageSendTime.Text = "2016-03-21 10:36";
            this.LblMessageSendTime.MouseEnter += new System.EventHandler(this.PnlExMessage_MouseEnter);
            this.LblMessageSendTime.MouseLeave += new System.EventHandler(this.PnlExMessage_MouseLeave);
            // 
            // CtrlMessageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlExMessage);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlMessageInfo";
            this.Size = new System.Drawing.Size(900, 90);
            this.Load += new System.EventHandler(this.CtrlMessageInfo_Load);
            this.PnlExMessage.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbReadStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

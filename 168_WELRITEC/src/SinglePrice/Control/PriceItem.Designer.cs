namespace WELRITEC.SinglePrice.Control
{
    partial class PriceItem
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceItem));
            this.lbl_ItemName = new System.Windows.Forms.Label();
            this.cbb_Value = new System.Windows.Forms.ComboBox();
            this.dtp_Value = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_TextLength = new System.Windows.Forms.Label();
            this.pcb_Tips = new System.Windows.Forms.PictureBox();
            this.ctrl_BillReminder = new Control_RichTextBox();
            this.control_ImaginaryLine1 = new Control_ImaginaryLine();
            this.ctrl_Amount = new WELRITEC.ShoppingCartAndOrder.Controls.Control_Amount();
            this.cwb_Value = new Control_WaterMarkTextBox();
            this.rtb_Remark = new Control_RichTextBox();
            this.lbl_Unit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Tips)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ItemName
            // 
            this.lbl_ItemName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ItemName.Location = new System.Drawing.Point(26, 18);
            this.lbl_ItemName.Name = "lbl_ItemName";
            this.lbl_ItemName.Size = new System.Drawing.Size(107, 83);
            this.lbl_ItemName.TabIndex = 0;
            this.lbl_ItemName.Text = "暂列金额（不包括计日工部分）";
            // 
            // cbb_Value
            // 
            this.cbb_Value.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbb_Value.FormattingEnabled = true;
            this.cbb_Value.Location = new System.Drawing.Point(139, 20);
            this.cbb_Value.Name = "cbb_Value";
            this.cbb_Value.Size = new System.Drawing.Size(217, 28);
            this.cbb_Value.TabIndex = 5;
            this.cbb_Value.SelectedIndexChanged += new System.EventHandler(this.cbb_Value_SelectedIndexChanged);
            // 
            // dtp_Value
            // 
            this.dtp_Value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dtp_Value.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtp_Value.Location = new System.Drawing.Point(140, 20);
            this.dtp_Value.Name = "dtp_Value";
            this.dtp_Value.Size = new System.Drawing.Size(216, 29);
            this.dtp_Value.TabIndex = 6;
            this.dtp_Value.ValueChanged += new System.EventHandler(this.dtp_Value_ValueChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // lbl_TextLength
            // 
            this.lbl_TextLength.AutoSize = true;
            this.lbl_TextLength.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_TextLength.Location = new System.Drawing.Point(758, 27);
            this.lbl_TextLength.Name = "lbl_TextLength";
            this.lbl_TextLength.Size = new System.Drawing.Size(41, 17);
            this.lbl_TextLength.TabIndex = 11;
            this.lbl_TextLength.Text = "0/500";
            this.lbl_TextLength.Visible = false;
            // 
            // pcb_Tips
            // 
            this.pcb_Tips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pcb_Tips.BackgroundImage = global::WELRITEC.BidPrice.Properties.Resources.warnYellow;
            this.pcb_Tips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pcb_Tips.Location = new System.Drawing.Point(114, 195);
            this.pcb_Tips.Name = "pcb_Tips";
            this.pcb_Tips.Size = new System.Drawing.Size(17, 17);
            this.pcb_Tips.TabIndex = 10;
            this.pcb_Tips.TabStop = false;
            this.pcb_Tips.Visible = false;
            // 
            // ctrl_BillReminder
            // 
            this.ctrl_BillReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrl_BillReminder.BackColor = System.Drawing.SystemColors.Control;
            this.ctrl_BillReminder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrl_BillReminder.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ctrl_BillReminder.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctrl_BillReminder.ForeColor = System.Drawing.Color.Red;
            this.ctrl_BillReminder.IsCanEdit = false;
            this.ctrl_BillReminder.Location = new System.Drawing.Point(131, 193);
            this.ctrl_BillReminder.Name = "ctrl_BillReminder";
            this.ctrl_BillReminder.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.ctrl_BillReminder.ShowSelectionMargin = true;
            this.ctrl_BillReminder.Size = new System.Drawing.Size(675, 20);
            this.ctrl_BillReminder.TabIndex = 13;
            this.ctrl_BillReminder.Text = "请注意：报价无需填写，工程量清单导入后自动合计。";
            this.ctrl_BillReminder.Visible = false;
            // 
            // control_ImaginaryLine1
            // 
            this.control_ImaginaryLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.control_ImaginaryLine1.LineSpace = 0;
            this.control_ImaginaryLine1.Location = new System.Drawing.Point(0, 0);
            this.control_ImaginaryLine1.Name = "control_ImaginaryLine1";
            this.control_ImaginaryLine1.Size = new System.Drawing.Size(860, 8);
            this.control_ImaginaryLine1.TabIndex = 12;
            // 
            // ctrl_Amount
            // 
            this.ctrl_Amount.BackColor = System.Drawing.Color.White;
            this.ctrl_Amount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrl_Amount.IsForbiddenEdit = false;
            this.ctrl_Amount.Location = new System.Drawing.Point(139, 54);
            this.ctrl_Amount.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ctrl_Amount.MinimumSize = new System.Drawing.Size(472, 52);
            this.ctrl_Amount.MoneyXx = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrl_Amount.Name = "ctrl_Amount";
            this.ctrl_Amount.Rate = 0;
            this.ctrl_Amount.Size = new System.Drawing.Size(637, 52);
            this.ctrl_Amount.TabIndex = 5;
            this.ctrl_Amount.Unit = "元";
            // 
            // cwb_Value
            // 
            this.cwb_Value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cwb_Value.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cwb_Value.Location = new System.Drawing.Point(139, 20);
            this.cwb_Value.MaxLength = 500;
            this.cwb_Value.Name = "cwb_Value";
            this.cwb_Value.Size = new System.Drawing.Size(592, 26);
            this.cwb_Value.TabIndex = 3;
            this.cwb_Value.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.cwb_Value.WaterMarkText = "请输入报价项";
            this.cwb_Value.WaterMarkTextMaxLength = 0;
            this.cwb_Value.TextChanged += new System.EventHandler(this.cwb_Value_TextChanged);
            // 
            // rtb_Remark
            // 
            this.rtb_Remark.BackColor = System.Drawing.SystemColors.Control;
            this.rtb_Remark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_Remark.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtb_Remark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtb_Remark.ForeColor = System.Drawing.Color.Black;
            this.rtb_Remark.IsCanEdit = false;
            this.rtb_Remark.Location = new System.Drawing.Point(139, 95);
            this.rtb_Remark.Name = "rtb_Remark";
            this.rtb_Remark.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtb_Remark.ShowSelectionMargin = true;
            this.rtb_Remark.Size = new System.Drawing.Size(675, 70);
            this.rtb_Remark.TabIndex = 2;
            this.rtb_Remark.Text = resources.GetString("rtb_Remark.Text");
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.AutoSize = true;
            this.lbl_Unit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Unit.Location = new System.Drawing.Point(758, 27);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(27, 17);
            this.lbl_Unit.TabIndex = 11;
            this.lbl_Unit.Text = "(%)";
            this.lbl_Unit.Visible = false;
            // 
            // PriceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ctrl_BillReminder);
            this.Controls.Add(this.control_ImaginaryLine1);
            this.Controls.Add(this.lbl_Unit);
            this.Controls.Add(this.lbl_TextLength);
            this.Controls.Add(this.pcb_Tips);
            this.Controls.Add(this.dtp_Value);
            this.Controls.Add(this.cbb_Value);
            this.Controls.Add(this.ctrl_Amount);
            this.Controls.Add(this.cwb_Value);
            this.Controls.Add(this.rtb_Remark);
            this.Controls.Add(this.lbl_ItemName);
            this.Name = "PriceItem";
            this.Size = new System.Drawing.Size(860, 218);
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Tips)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_ItemName;
        private Control_RichTextBox rtb_Remark;
        private Control_WaterMarkTextBox cwb_Value;
        private System.Windows.Forms.ComboBox cbb_Value;
        private WELRITEC.ShoppingCartAndOrder.Controls.Control_Amount ctrl_Amount;
        private System.Windows.Forms.DateTimePicker dtp_Value;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbl_TextLength;
        private System.Windows.Forms.PictureBox pcb_Tips;
        private Control_ImaginaryLine control_ImaginaryLine1;
        private Control_RichTextBox ctrl_BillReminder;
        private System.Windows.Forms.Label lbl_Unit;
    }
}

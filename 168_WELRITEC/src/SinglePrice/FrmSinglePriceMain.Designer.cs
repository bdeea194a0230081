namespace WELRITEC.SinglePrice
{
    partial class FrmSinglePriceMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.pnl_Header = new System.Windows.Forms.Panel();
            this.pnl_HeaderText = new System.Windows.Forms.Panel();
            this.pnl_HeaderLeft = new System.Windows.Forms.Panel();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.control_Line1 = new WELRITEC.SinglePrice.Control.Control_Line();
            this.pnl_Foot = new System.Windows.Forms.Panel();
            this.pnl_FootLeft = new System.Windows.Forms.Panel();
            this.pnl_FootRight = new System.Windows.Forms.Panel();
            this.rtb_Remark = new WELRITEC.SinglePrice.Control.Control_RichTextBox();
            this.control_Line2 = new WELRITEC.SinglePrice.Control.Control_Line();
            this.pnl_FootMid = new System.Windows.Forms.Panel();
            this.pnl_FormItem = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnl_Header.SuspendLayout();
            this.pnl_HeaderText.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.pnl_Foot.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(926, 35);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "标题";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pnl_Header
            // 
            this.pnl_Header.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_Header.Controls.Add(this.pnl_HeaderText);
            this.pnl_Header.Controls.Add(this.pnl_Top);
            this.pnl_Header.Controls.Add(this.control_Line1);
            this.pnl_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Header.Location = new System.Drawing.Point(15, 0);
            this.pnl_Header.Name = "pnl_Header";
            this.pnl_Header.Size = new System.Drawing.Size(926, 87);
            this.pnl_Header.TabIndex = 4;
            // 
            // pnl_HeaderText
            // 
            this.pnl_HeaderText.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_HeaderText.Controls.Add(this.pnl_HeaderLeft);
            this.pnl_HeaderText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_HeaderText.Location = new System.Drawing.Point(0, 35);
            this.pnl_HeaderText.Name = "pnl_HeaderText";
            this.pnl_HeaderText.Size = new System.Drawing.Size(926, 44);
            this.pnl_HeaderText.TabIndex = 7;
            // 
            // pnl_HeaderLeft
            // 
            this.pnl_HeaderLeft.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_HeaderLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_HeaderLeft.Location = new System.Drawing.Point(0, 0);
            this.pnl_HeaderLeft.Name = "pnl_HeaderLeft";
            this.pnl_HeaderLeft.Size = new System.Drawing.Size(926, 44);
            this.pnl_HeaderLeft.TabIndex = 0;
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_Top.Controls.Add(this.lbl_Title);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(926, 35);
            this.pnl_Top.TabIndex = 6;
            // 
            // control_Line1
            // 
            this.control_Line1.BackColor = System.Drawing.SystemColors.Control;
            this.control_Line1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.control_Line1.Location = new System.Drawing.Point(0, 79);
            this.control_Line1.Name = "control_Line1";
            this.control_Line1.Size = new System.Drawing.Size(926, 8);
            this.control_Line1.TabIndex = 0;
            this.control_Line1.Visible = false;
            // 
            // pnl_Foot
            // 
            this.pnl_Foot.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_Foot.Controls.Add(this.pnl_FootLeft);
            this.pnl_Foot.Controls.Add(this.pnl_FootRight);
            this.pnl_Foot.Controls.Add(this.rtb_Remark);
            this.pnl_Foot.Controls.Add(this.control_Line2);
            this.pnl_Foot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Foot.Location = new System.Drawing.Point(15, 426);
            this.pnl_Foot.Name = "pnl_Foot";
            this.pnl_Foot.Size = new System.Drawing.Size(926, 136);
            this.pnl_Foot.TabIndex = 6;
            // 
            // pnl_FootLeft
            // 
            this.pnl_FootLeft.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_FootLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_FootLeft.Location = new System.Drawing.Point(0, 10);
            this.pnl_FootLeft.Name = "pnl_FootLeft";
            this.pnl_FootLeft.Size = new System.Drawing.Size(620, 46);
            this.pnl_FootLeft.TabIndex = 0;
            // 
            // pnl_FootRight
            // 
            this.pnl_FootRight.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_FootRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_FootRight.Location = new System.Drawing.Point(620, 10);
            this.pnl_FootRight.Name = "pnl_FootRight";
            this.pnl_FootRight.Size = new System.Drawing.Size(306, 46);
            this.pnl_FootRight.TabIndex = 0;
            // 
            // rtb_Remark
            // 
            this.rtb_Remark.AutoSize = true;
            this.rtb_Remark.BackColor = System.Drawing.SystemColors.Control;
            this.rtb_Remark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_Remark.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtb_Remark.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtb_Remark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtb_Remark.IsCanEdit = false;
            this.rtb_Remark.Location = new System.Drawing.Point(0, 56);
            this.rtb_Remark.Name = "rtb_Remark";
            this.rtb_Remark.Size = new System.Drawing.Size(926, 80);
            this.rtb_Remark.TabIndex = 5;
            this.rtb_Remark.Text = "    备注：";
            // 
            // control_Line2
            // 
            this.control_Line2.BackColor = System.Drawing.SystemColors.Control;
            this.control_Line2.Dock = System.Windows.Forms.DockStyle.Top;
            this.control_Line2.Location = new System.Drawing.Point(0, 0);
            this.control_Line2.Name = "control_Line2";
            this.control_Line2.Size = new System.Drawing.Size(926, 10);
            this.control_Line2.TabIndex = 6;
            // 
            // pnl_FootMid
            // 
            this.pnl_FootMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_FootMid.Location = new System.Drawing.Point(380, 10);
            this.pnl_FootMid.MinimumSize = new System.Drawing.Size(240, 0);
            this.pnl_FootMid.Name = "pnl_FootMid";
            this.pnl_FootMid.Size = new System.Drawing.Size(240, 46);
            this.pnl_FootMid.TabIndex = 2;
            // 
            // pnl_FormItem
            // 
            this.pnl_FormItem.AutoScroll = true;
            this.pnl_FormItem.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_FormItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_FormItem.Location = new System.Drawing.Point(15, 87);
            this.pnl_FormItem.Name = "pnl_FormItem";
            this.pnl_FormItem.Size = new System.Drawing.Size(926, 339);
            this.pnl_FormItem.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(15, 562);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(941, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(15, 562);
            this.panel2.TabIndex = 1;
            // 
            // FrmSinglePriceMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(956, 562);
            this.Controls.Add(this.pnl_FormItem);
            this.Controls.Add(this.pnl_Foot);
            this.Controls.Add(this.pnl_Header);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmSinglePriceMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmPriceMain_Load);
            this.pnl_Header.ResumeLayout(false);
            this.pnl_HeaderText.ResumeLayout(false);
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Foot.ResumeLayout(false);
            this.pnl_Foot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Panel pnl_Header;
        private System.Windows.Forms.Panel pnl_Foot;
        private WELRITEC.SinglePrice.Control.Control_RichTextBox rtb_Remark;
        private System.Windows.Forms.Panel pnl_FormItem;
        private WELRITEC.SinglePrice.Control.Control_Line control_Line1;
        private WELRITEC.SinglePrice.Control.Control_Line control_Line2;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Panel pnl_HeaderText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnl_FootLeft;
        private System.Windows.Forms.Panel pnl_FootRight;
        private System.Windows.Forms.Panel pnl_HeaderLeft;
        private System.Windows.Forms.Panel pnl_FootMid;
    }
}

namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    partial class CtrlShoppingCartGoodsItem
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

        private void InitializeComponent()
        {
            this.cbGoodsItem = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.pnlGoodsType = new System.Windows.Forms.Panel();
            this.lblGoodsType = new Comm.Controls.VCL.LabelRound();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.label1 = new Comm.Controls.VCL.LabelRound();
            this.lblDel = new System.Windows.Forms.Label();
            this.pnlDel = new System.Windows.Forms.Panel();
            this.pnlPrice = new System.Windows.Forms.Panel();
            this.pnlEndTime = new System.Windows.Forms.Panel();
            this.pnlPayType = new System.Windows.Forms.Panel();
            this.lblLine = new Comm.Controls.VCL.LabelRound();
            this.pnlGoodsType.SuspendLayout();
            this.pnlSX.SuspendLayout();
            this.pnlDel.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.pnlEndTime.SuspendLayout();
            this.pnlPayType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbGoodsItem
            // 
            this.cbGoodsItem.BackColor = System.Drawing.Color.Transparent;
            this.cbGoodsItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbGoodsItem.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbGoodsItem.Location = new System.Drawing.Point(20, 0);
            this.cbGoodsItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbGoodsItem.Name = "cbGoodsItem";
            this.cbGoodsItem.Size = new System.Drawing.Size(13, 49);
            this.cbGoodsItem.TabIndex = 1;
            this.cbGoodsItem.UseVisualStyleBackColor = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(195, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(259, 49);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "[ WELRITEC-20200202 ] 第一包";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEndTime.Location = new System.Drawing.Point(3, 16);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(137, 17);
            this.lblEndTime.TabIndex = 4;
            this.lblEndTime.Text = "2020-02-02 12:00 截止";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblPrice.Location = new System.Drawing.Point(3, 17);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(53, 17);
            this.lblPrice.TabIndex = 5;
            this.lblPrice.Text = "￥300元";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlGoodsType
            // 
            this.pnlGoodsType.AutoSize = true;
            this.pnlGoodsType.Controls.Add(this.lblGoodsType);
            this.pnlGoodsType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGoodsType.Location = new System.Drawing.Point(72, 0);
            this.pnlGoodsType.Name = "pnlGoodsType";
            this.pnlGoodsType.Size = new System.Drawing.Size(63, 49);
            this.pnlGoodsType.TabIndex = 7;
            // 
            // lblGoodsType
            // 
            this.lblGoodsType.AutoSize = true;
            this.lblGoodsType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblGoodsType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblGoodsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblGoodsType.ForeColor = System.Drawing.Color.White;
            this.lblGoodsType.Location = new System.Drawing.Point(4, 16);
            this.lblGoodsType.Name = "lblGoodsType";
            this.lblGoodsType.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblGoodsType.Size = new System.Drawing.Size(56, 17);
            this.lblGoodsType.TabIndex = 5;
            this.lblGoodsType.Text = "招标文件";
            this.lblGoodsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(849, 1);
            this.panel2.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 49);
            this.panel3.TabIndex = 9;
            this.panel3.Visible = false;
            // 
            // pnlSX
            // 
            this.pnlSX.Controls.Add(this.label1);
            this.pnlSX.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSX.Location = new System.Drawing.Point(33, 0);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(39, 49);
            this.pnlSX.TabIndex = 10;
            this.pnlSX.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(2, 16);
            this.label1.Name = "label1";
            this.label1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "失效";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDel
            // 
            this.lblDel.BackColor = System.Drawing.Color.White;
            this.lblDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDel.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.del;
            this.lblDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDel.Location = new System.Drawing.Point(3, 9);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(50, 30);
            this.lblDel.TabIndex = 6;
            this.lblDel.Text = "删除";
            this.lblDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDel.Click += new System.EventHandler(this.lblDel_Click);
            // 
            // pnlDel
            // 
            this.pnlDel.Controls.Add(this.lblDel);
            this.pnlDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDel.Location = new System.Drawing.Point(774, 0);
            this.pnlDel.Name = "pnlDel";
            this.pnlDel.Size = new System.Drawing.Size(75, 49);
            this.pnlDel.TabIndex = 15;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.lblPrice);
            this.pnlPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPrice.Location = new System.Drawing.Point(649, 0);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(125, 49);
            this.pnlPrice.TabIndex = 16;
            // 
            // pnlEndTime
            // 
            this.pnlEndTime.Controls.Add(this.lblEndTime);
            this.pnlEndTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlEndTime.Location = new System.Drawing.Point(454, 0);
            this.pnlEndTime.Name = "pnlEndTime";
            this.pnlEndTime.Size = new System.Drawing.Size(195, 49);
            this.pnlEndTime.TabIndex = 17;
            // 
            // pnlPayType
            // 
            this.pnlPayType.Controls.Add(this.lblLine);
            this.pnlPayType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPayType.Location = new System.Drawing.Point(135, 0);
            this.pnlPayType.Name = "pnlPayType";
            this.pnlPayType.Size = new System.Drawing.Size(60, 49);
            this.pnlPayType.TabIndex = 18;
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblLine.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblLine.ForeColor = System.Drawing.Color.White;
            this.lblLine.Location = new System.Drawing.Point(2, 16);
            this.lblLine.Name = "lblLine";
            this.lblLine.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblLine.Size = new System.Drawing.Size(56, 17);
            this.lblLine.TabIndex = 5;
            this.lblLine.Text = "线上支付";
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlShoppingCartGoodsItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlPayType);
            this.Controls.Add(this.pnlEndTime);
            this.Controls.Add(this.pnlPrice);
            this.Controls.Add(this.pnlDel);
            this.Controls.Add(this.pnlGoodsType);
            this.Controls.Add(this.pnlSX);
            this.Controls.Add(this.cbGoodsItem);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlShoppingCartGoodsItem";
            this.Size = new System.Drawing.Size(849, 50);
            this.pnlGoodsType.ResumeLayout(false);
            this.pnlGoodsType.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            this.pnlSX.PerformLayout();
            this.pnlDel.ResumeLayout(false);
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.pnlEndTime.ResumeLayout(false);
            this.pnlEndTime.PerformLayout();
            this.pnlPayType.ResumeLayout(false);
            this.pnlPayType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.Panel pnlGoodsType;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.CheckBox cbGoodsItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlSX;
        private Comm.Controls.VCL.LabelRound lblGoodsType;
        private Comm.Controls.VCL.LabelRound label1;
        private System.Windows.Forms.Panel pnlDel;
        private System.Windows.Forms.Panel pnlPrice;
        private System.Windows.Forms.Panel pnlEndTime;
        private System.Windows.Forms.Panel pnlPayType;
        private Comm.Controls.VCL.LabelRound lblLine;
        public System.Windows.Forms.Label lblPrice;
    }
}

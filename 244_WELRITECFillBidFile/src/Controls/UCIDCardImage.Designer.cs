namespace WELRITEC.FillBidFile.Controls
{
    partial class UCIDCardImage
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ucImageEditObverse = new UCIDCardImageEdit();
            this.ucImageEditFornt = new UCIDCardImageEdit();
            this.SuspendLayout();
            // 
            // ucImageEditObverse
            // 
            this.ucImageEditObverse.AddLabText = "";
            this.ucImageEditObverse.BackColor = System.Drawing.Color.Transparent;
            this.ucImageEditObverse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImageEditObverse.EmptyBackGroundImage = global::WELRITEC.FillBidFile.Properties.Resources.IDCard2;
            this.ucImageEditObverse.FileName = null;
            this.ucImageEditObverse.FilePath = "";
            this.ucImageEditObverse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImageEditObverse.GuidPath = "";
            this.ucImageEditObverse.Location = new System.Drawing.Point(3, 120);
            this.ucImageEditObverse.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ucImageEditObverse.Name = "ucImageEditObverse";
            this.ucImageEditObverse.Size = new System.Drawing.Size(185, 115);
            this.ucImageEditObverse.TabIndex = 1;
            this.toolTip1.SetToolTip(this.ucImageEditObverse, "点击导入身份证背面");
            // 
            // ucImageEditFornt
            // 
            this.ucImageEditFornt.AddLabText = "";
            this.ucImageEditFornt.BackColor = System.Drawing.Color.Transparent;
            this.ucImageEditFornt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucImageEditFornt.EmptyBackGroundImage = global::WELRITEC.FillBidFile.Properties.Resources.IDCard1;
            this.ucImageEditFornt.FileName = null;
            this.ucImageEditFornt.FilePath = "";
            this.ucImageEditFornt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucImageEditFornt.GuidPath = "";
            this.ucImageEditFornt.Location = new System.Drawing.Point(2, 0);
            this.ucImageEditFornt.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ucImageEditFornt.Name = "ucImageEditFornt";
            this.ucImageEditFornt.Size = new System.Drawing.Size(185, 115);
            this.ucImageEditFornt.TabIndex = 0;
            this.toolTip1.SetToolTip(this.ucImageEditFornt, "点击导入身份证正面");
            // 
            // UCIDCardImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ucImageEditObverse);
            this.Controls.Add(this.ucImageEditFornt);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCIDCardImage";
            this.Size = new System.Drawing.Size(190, 240);
            this.ResumeLayout(false);
        }
    }
}

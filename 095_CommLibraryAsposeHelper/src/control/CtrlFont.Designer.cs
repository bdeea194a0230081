using Comm.Library.AsposeHelper.Properties;

namespace Comm.Library.AsposeHelper.control
{
    partial class CtrlFont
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
            this.components = new System.ComponentModel.Container();
            this.cmbFontSize1 = new System.Windows.Forms.ComboBox();
            this.cmbFontStyle1 = new System.Windows.Forms.ComboBox();
            this.labFontColor2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labFontColor = new System.Windows.Forms.Label();
            this.labBlod = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbFontSize1
            // 
            this.cmbFontSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontSize1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbFontSize1.FormattingEnabled = true;
            this.cmbFontSize1.Location = new System.Drawing.Point(148, 0);
            this.cmbFontSize1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFontSize1.Name = "cmbFontSize1";
            this.cmbFontSize1.Size = new System.Drawing.Size(82, 25);
            this.cmbFontSize1.TabIndex = 9;
            this.cmbFontSize1.Tag = "1";
            this.cmbFontSize1.SelectedIndexChanged += new System.EventHandler(this.cmbFontSize1_SelectedIndexChanged);
            // 
            // cmbFontStyle1
            // 
            this.cmbFontStyle1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbFontStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbFontStyle1.FormattingEnabled = true;
            this.cmbFontStyle1.Location = new System.Drawing.Point(3, 0);
            this.cmbFontStyle1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFontStyle1.Name = "cmbFontStyle1";
            this.cmbFontStyle1.Size = new System.Drawing.Size(140, 25);
            this.cmbFontStyle1.TabIndex = 10;
            this.cmbFontStyle1.Tag = "1";
            this.cmbFontStyle1.SelectedIndexChanged += new System.EventHandler(this.cmbFontStyle1_SelectedIndexChanged);
            // 
            // labFontColor2
            // 
            this.labFontColor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labFontColor2.Location = new System.Drawing.Point(267, 20);
            this.labFontColor2.Name = "labFontColor2";
            this.labFontColor2.Size = new System.Drawing.Size(20, 5);
            this.labFontColor2.TabIndex = 13;
            this.labFontColor2.Click += new System.EventHandler(this.labFontColor_Click);
            // 
            // labFontColor
            // 
            this.labFontColor.AutoEllipsis = true;
            this.labFontColor.BackColor = System.Drawing.Color.Transparent;
            this.labFontColor.Image = global::Comm.Library.AsposeHelper.Properties.Resources.font;
            this.labFontColor.Location = new System.Drawing.Point(266, 1);
            this.labFontColor.Name = "labFontColor";
            this.labFontColor.Size = new System.Drawing.Size(23, 20);
            this.labFontColor.TabIndex = 12;
            this.labFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labFontColor, "字体颜色");
            this.labFontColor.Click += new System.EventHandler(this.labFontColor_Click);
            // 
            // labBlod
            // 
            this.labBlod.AutoEllipsis = true;
            this.labBlod.BackColor = System.Drawing.Color.Transparent;
            this.labBlod.Image = global::Comm.Library.AsposeHelper.Properties.Resources.blod;
            this.labBlod.Location = new System.Drawing.Point(236, 1);
            this.labBlod.Name = "labBlod";
            this.labBlod.Size = new System.Drawing.Size(23, 25);
            this.labBlod.TabIndex = 11;
            this.labBlod.Tag = "00";
            this.labBlod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.labBlod, "字体加粗");
            this.labBlod.Click += new System.EventHandler(this.labBlod_Click);
            // 
            // CtrlFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labFontColor2);
            this.Controls.Add(this.labFontColor);
            this.Controls.Add(this.labBlod);
            this.Controls.Add(this.cmbFontSize1);
            this.Controls.Add(this.cmbFontStyle1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlFont";
            this.Size = new System.Drawing.Size(294, 28);
            this.Load += new System.EventHandler(this.CtrlFont_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbFontSize1;
        private System.Windows.Forms.ComboBox cmbFontStyle1;
        private System.Windows.Forms.Label labBlod;
        private System.Windows.Forms.Label labFontColor;
        private System.Windows.Forms.Label labFontColor2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

using System;
namespace TalreRex.Controls
{
    partial class UC_CHKeyInfos
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_CHKeyInfos));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.check = new System.Windows.Forms.TabPage();
            this.mykey = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.download = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.mykey.SuspendLayout();
            this.download.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.check);
            this.tabControl1.Controls.Add(this.mykey);
            this.tabControl1.Controls.Add(this.download);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new System.Drawing.Size(70, 70);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 570);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // check
            // 
            this.check.ImageIndex = 3;
            this.check.Location = new System.Drawing.Point(4, 74);
            this.check.Margin = new System.Windows.Forms.Padding(0);
            this.check.Name = "check";
            this.check.Size = new System.Drawing.Size(892, 492);
            this.check.TabIndex = 1;
            this.check.UseVisualStyleBackColor = true;
            // 
            // mykey
            // 
            this.mykey.Controls.Add(this.panel1);
            this.mykey.ImageIndex = 0;
            this.mykey.Location = new System.Drawing.Point(4, 74);
            this.mykey.Margin = new System.Windows.Forms.Padding(0);
            this.mykey.Name = "mykey";
            this.mykey.Size = new System.Drawing.Size(892, 492);
            this.mykey.TabIndex = 0;
            this.mykey.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 492);
            this.panel1.TabIndex = 0;
            // 
            // download
            // 
            this.download.Controls.Add(this.panel2);
            this.download.ImageIndex = 2;
            this.download.Location = new System.Drawing.Point(4, 74);
            this.download.Margin = new System.Windows.Forms.Padding(0);
            this.download.Name = "download";
            this.download.Size = new System.Drawing.Size(892, 492);
            this.download.TabIndex = 2;
            this.download.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(892, 492);
            this.panel2.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tab2.png");
            this.imageList1.Images.SetKeyName(1, "tab1.png");
            this.imageList1.Images.SetKeyName(2, "tab3.png");
            this.imageList1.Images.SetKeyName(3, "tab1_a.png");
            this.imageList1.Images.SetKeyName(4, "tab2_a.png");
            this.imageList1.Images.SetKeyName(5, "tab3_a.png");
            // 
            // UC_CHKeyInfos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_CHKeyInfos";
            this.Size = new System.Drawing.Size(900, 570);
            this.Load += new System.EventHandler(this.UC_CHKeyInfos_Load);
            this.tabControl1.ResumeLayout(false);
            this.mykey.ResumeLayout(false);
            this.download.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage mykey;
        private System.Windows.Forms.TabPage check;
        private System.Windows.Forms.TabPage download;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
     }
}

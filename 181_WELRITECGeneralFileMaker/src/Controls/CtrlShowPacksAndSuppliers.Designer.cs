using Comm.Controls.VCL;

namespace WELRITEC.GeneralFileMaker.Controls
{
    partial class CtrlShowPacksAndSuppliers
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelPack;
        private System.Windows.Forms.Panel panelSupplier;
        private System.Windows.Forms.Label lblEmpty;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblSupplierList;
        private PanelEx panelSupplierContent;
        private PanelEx panelPackContent;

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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelPack = new System.Windows.Forms.Panel();
            this.panelPackContent = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSupplier = new System.Windows.Forms.Panel();
            this.panelSupplierContent = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSupplierList = new System.Windows.Forms.Label();
            this.lblEmpty = new System.Windows.Forms.Label();
            this.panelPack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelSupplier.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPack
            // 
            this.panelPack.BackColor = System.Drawing.Color.White;
            this.panelPack.Controls.Add(this.panelPackContent);
            this.panelPack.Controls.Add(this.panel1);
            this.panelPack.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPack.Location = new System.Drawing.Point(0, 0);
            this.panelPack.Name = "panelPack";
            this.panelPack.Padding = new System.Windows.Forms.Padding(1);
            this.panelPack.Size = new System.Drawing.Size(808, 281);
            this.panelPack.TabIndex = 0;
            this.panelPack.Visible = false;
            // 
            // panelPackContent
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelPackContent.BorderRenderStyle = tBorderRenderStyle1;
            this.panelPackContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPackContent.Location = new System.Drawing.Point(1, 41);
            this.panelPackContent.Name = "panelPackContent";
            this.panelPackContent.Padding = new System.Windows.Forms.Padding(1);
            this.panelPackContent.Size = new System.Drawing.Size(806, 239);
            this.panelPackContent.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(806, 40);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.label1.Location = new System.Drawing.Point(13, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "包件列表";
            // 
            // panelSupplier
            // 
            this.panelSupplier.BackColor = System.Drawing.Color.White;
            this.panelSupplier.Controls.Add(this.panelSupplierContent);
            this.panelSupplier.Controls.Add(this.panel2);
            this.panelSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSupplier.Location = new System.Drawing.Point(0, 281);
            this.panelSupplier.Name = "panelSupplier";
            this.panelSupplier.Padding = new System.Windows.Forms.Padding(1);
            this.panelSupplier.Size = new System.Drawing.Size(808, 298);
            this.panelSupplier.TabIndex = 1;
            this.panelSupplier.Visible = false;
            // 
            // panelSupplierContent
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelSupplierContent.BorderRenderStyle = tBorderRenderStyle2;
            this.panelSupplierContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSupplierContent.Location = new System.Drawing.Point(1, 41);
            this.panelSupplierContent.Name = "panelSupplierContent";
            this.panelSupplierContent.Padding = new System.Windows.Forms.Padding(1);
            this.panelSupplierContent.Size = new System.Drawing.Size(806, 256);
            this.panelSupplierContent.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel2.Controls.Add(this.lblSupplierList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(806, 40);
            this.panel2.TabIndex = 1;
            // 
            // lblSupplierList
            // 
            this.lblSupplierList.AutoSize = true;
            this.lblSupplierList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSupplierList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSupplierList.Location = new System.Drawing.Point(13, 12);
            this.lblSupplierList.Name = "lblSupplierList";
            this.lblSupplierList.Size = new System.Drawing.Size(79, 19);
            this.lblSupplierList.TabIndex = 2;
            this.lblSupplierList.Text = "供应商列表";
            // 
            // lblEmpty
            // 
            this.lblEmpty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmpty.AutoSize = true;
            this.lblEmpty.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmpty.ForeColor = System.Drawing.Color.DarkGray;
            this.lblEmpty.Location = new System.Drawing.Point(346, 250);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(126, 25);
            this.lblEmpty.TabIndex = 0;
            this.lblEmpty.Text = "此项目未分包";
            // 
            // CtrlShowPacksAndSuppliers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEmpty);
            this.Controls.Add(this.panelSupplier);
            this.Controls.Add(this.panelPack);
            this.Name = "CtrlShowPacksAndSuppliers";
            this.Size = new System.Drawing.Size(808, 579);
            this.panelPack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelSupplier.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

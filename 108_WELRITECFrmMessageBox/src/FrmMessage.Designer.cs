using Comm.Controls.VCL;

namespace WELRITEC.FrmMessageBox
{
    partial class FrmMessage
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessage));
            this.btCancel = new System.Windows.Forms.Button();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.btOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDetailsInfo = new System.Windows.Forms.TextBox();
            this.richtextBoxMainInfo = new System.Windows.Forms.RichTextBox();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Enabled = false;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btCancel.Location = new System.Drawing.Point(301, 138);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(73, 27);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "否";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Visible = false;
            //
            // pnlMain
            //
            tBorderRenderStyle4.LineColor = System.Drawing.Color.DarkGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMain.Controls.Add(this.btOk);
            this.pnlMain.Controls.Add(this.btCancel);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.textBoxDetailsInfo);
            this.pnlMain.Controls.Add(this.richtextBoxMainInfo);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(1, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(392, 178);
            this.pnlMain.TabIndex = 8;
            //
            // btOk
            //
            this.btOk.Enabled = false;
            this.btOk.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btOk.Location = new System.Drawing.Point(219, 138);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(73, 27);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "是";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(2, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 24);
            this.label1.TabIndex = 2;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            this.label1.TextChanged += new System.EventHandler(this.label1_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(0, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 34);
            this.label2.TabIndex = 3;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            this.label2.TextChanged += new System.EventHandler(this.label2_TextChanged);
            // 
            // textBoxDetailsInfo
            // 
            this.textBoxDetailsInfo.BackColor = System.Drawing.Color.White;
            this.textBoxDetailsInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDetailsInfo.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.textBoxDetailsInfo.Location = new System.Drawing.Point(57, 85);
            this.textBoxDetailsInfo.Multiline = true;
            this.textBoxDetailsInfo.Name = "textBoxDetailsInfo";
            this.textBoxDetailsInfo.ReadOnly = true;
            this.textBoxDetailsInfo.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBoxDetailsInfo.Size = new System.Drawing.Size(302, 45);
            this.textBoxDetailsInfo.TabIndex = 5;
            // 
            // richtextBoxMainInfo
            // 
            this.richtextBoxMainInfo.BackColor = System.Drawing.Color.White;
            this.richtextBoxMainInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextBoxMainInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.richtextBoxMainInfo.ForeColor = System.Drawing.Color.Blue;
            this.richtextBoxMainInfo.Location = new System.Drawing.Point(23, 13);
            this.richtextBoxMainInfo.Name = "richtextBoxMainInfo";
            this.richtextBoxMainInfo.ReadOnly = true;
            this.richtextBoxMainInfo.Size = new System.Drawing.Size(336, 66);
            this.richtextBoxMainInfo.TabIndex = 7;
            this.richtextBoxMainInfo.Text = "";
            this.richtextBoxMainInfo.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
            this.richtextBoxMainInfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichtextBoxMainInfo_LinkClicked);
            //
            // FrmMessage
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(394, 210);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessage";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleTextAlign = System.Windows.Forms.TextFormatFlags.Default;
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDetailsInfo;
        private System.Windows.Forms.RichTextBox richtextBoxMainInfo;
        private PanelEx pnlMain;
    }
}

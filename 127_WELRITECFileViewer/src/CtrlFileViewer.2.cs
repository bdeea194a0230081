/*
 * A user control whose only content is one bordered panel at a fixed position and size, with no
 * behaviour beyond that layout and disposal.
 */
using System.Windows.Forms;

namespace WELRITEC.FileViewer
{
    public class CtrlFileViewer : UserControl
    {
 
        #region 窗体属性
        private Comm.Controls.VCL.PanelEx panelEx1;

        #endregion
        #region 构造函数
        public CtrlFileViewer()
        {
            InitializeComponent();  
        }
        #endregion

        #region 设置窗体属性
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is never assigned here, so only the base disposal runs.
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.SuspendLayout();
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(587, 517);
            this.panelEx1.TabIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlFileViewer";
            this.Size = new System.Drawing.Size(631, 566);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

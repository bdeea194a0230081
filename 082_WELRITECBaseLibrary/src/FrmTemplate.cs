/*
 * Base dialog that gives derived forms a skinned window with one white, fill-docked content panel,
 * panelEx1. Before loading it puts the panel back in its child order to force the stacking and
 * layout again, and DisposeControls lets derived forms empty a panel.
 */
using SkinForm.FormUI;

namespace WELRITEC.BaseLibrary
{
    public class FrmTemplate : FrmSkin
    {
        public Comm.Controls.VCL.PanelEx panelEx1;
        private System.ComponentModel.IContainer components = null;

        public FrmTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mono makes the window again when a derived form sets a property such as ShowInTaskbar
        /// after the caption made its handle, and then neither stacks the children in their order
        /// nor lays them out: moving panelEx1 away and back does both again.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // The panel is sent to the back and then returned to the index it had, so the child
            // order ends up the same.
            int index = Controls.GetChildIndex(panelEx1);
            panelEx1.SendToBack();
            Controls.SetChildIndex(panelEx1, index);
            base.OnLoad(e);
        }

        /// <summary>
        /// Disposes every control of the panel (which also removes it from the panel).
        /// </summary>
        protected static void DisposeControls(System.Windows.Forms.Control panel)
        {
            // Runs from the last index down, because disposing a control removes it and shifts the
            // ones after it.
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
            {
                panel.Controls[i].Dispose();
            }
        }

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
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.SuspendLayout();
            //
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.DarkGray;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(558, 358);
            this.panelEx1.TabIndex = 10;
            // 
            // FrmTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83))))
                        , ((int)(((byte)(133)))), ((int)(((byte)(188)))));
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ClientSize = new System.Drawing.Size(560, 390);
            this.Controls.Add(this.panelEx1);
            this.IconSize = new System.Drawing.Size(0, 0);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTemplate";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmTemplate";

            this.ResumeLayout(false);

        }
    }
}

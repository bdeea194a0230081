/*
 * Shows one chosen pack as a small tile with its number and name, a close label and an optional
 * checkbox. Init must run before StageId or SignId is read, since both read from the stored pack.
 * Closing the tile removes it from its parent and from the shared pack list, then raises events so
 * the container can drop the stage and reclaim the tile's height.
 */
namespace WELRITEC.Apply.View.Controls
{
    using Comm.Controls.VCL;
    using WELRITEC.FormBase.ChoosePack.Controls;
    using WELRITEC.ProjectService.Model;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CtrlPacksInfo : UserControl
    {
        private IContainer components = null;
        private PackInfo _packInfo;
        public event DelClosePackInfo DelClosePackInfoEvent;
        public event DelPackInfo DelPackInfoEvent;
        private LabelRound lblClose;
        private LabelRound lblPackName;
        private PanelEx pnlQuestionReturn;
        private CheckBox cbSelect;

        public CtrlPacksInfo()
        {
            this.InitializeComponent();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // The tile is hidden and detached first; subscribers are then told the stage id and
            // the height that was freed.
            base.Visible = false;
            base.Parent.Controls.Remove(this);
            this.DelPackInfoEvent(this._packInfo.StageId);
            if (this.DelClosePackInfoEvent != null)
            {
                this.DelClosePackInfoEvent(this.Height);
            }
            // Keeps the shared list in CtrlChoosePackInfo in step with the tiles on screen.
            CtrlChoosePackInfo.Instance.listPackInfo.Remove(this._packInfo);
            // Dispose is queued rather than called directly, so the control is not torn down while
            // its own Click handler is still running.
            base.BeginInvoke(new MethodInvoker(this.Dispose));
        }

        internal void Init(PackInfo packInfo)
        {
            this._packInfo = packInfo;
            this.lblPackName.Text = "[" + this._packInfo.PackNo + "] " + this._packInfo.PackName;
            // The width works out to lblClose's X position, so the auto-sized name stops where the
            // close button begins and longer names end in an ellipsis.
            this.lblPackName.MaximumSize = new Size(this.pnlQuestionReturn.Width - (this.pnlQuestionReturn.Width - this.lblClose.Location.X), this.lblPackName.Size.Height);
            this.lblPackName.AutoSize = true;
            // Tag holds the pack so code walking the parent's controls can recover it.
            base.Tag = this._packInfo;
        }

        public void Check()
        {
            // Only reveals the checkbox and does not tick it. The name label narrows by the box
            // width plus 12 pixels and moves to 6 pixels right of the box.
            this.cbSelect.Visible = true;
            this.lblPackName.Width = this.Width - this.cbSelect.Width - 12;
            this.lblPackName.Location = new Point(this.cbSelect.Location.X + this.cbSelect.Width + 6, lblPackName.Location.Y);
        }

        public bool HasCheck()
        {
            return this.cbSelect.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle style;
            this.lblPackName = new LabelRound();
            this.lblClose = new LabelRound();
            this.pnlQuestionReturn = new PanelEx();
            this.cbSelect = new CheckBox();
            this.pnlQuestionReturn.SuspendLayout();
            base.SuspendLayout();
            this.lblPackName.AutoEllipsis = true;
            this.lblPackName.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
            this.lblPackName.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPackName.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lblPackName.Location = new Point(3, 7);
            this.lblPackName.Name = "lblPackName";
            this.lblPackName.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblPackName.Size = new Size(0xa3, 0x11);
            this.lblPackName.TabIndex = 20;
            this.lblPackName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClose.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
            this.lblClose.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblClose.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lblClose.Image = Properties.Resources.close_02;
            this.lblClose.Location = new Point(0xac, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblClose.Size = new Size(15, 0x11);
            this.lblClose.TabIndex = 20;
            this.lblClose.TextAlign = ContentAlignment.MiddleCenter;
            this.lblClose.Click += new EventHandler(this.lblClose_Click);
            style = new TBorderRenderStyle
            {
                LineWidth = 1f,
                ShowBottomLine = false,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false
            };
            this.pnlQuestionReturn.BorderRenderStyle = style;
            this.pnlQuestionReturn.Controls.Add(this.cbSelect);
            this.pnlQuestionReturn.Controls.Add(this.lblClose);
            this.pnlQuestionReturn.Controls.Add(this.lblPackName);
            this.pnlQuestionReturn.Dock = DockStyle.Fill;
            this.pnlQuestionReturn.Location = new Point(0, 0);
            this.pnlQuestionReturn.Margin = new Padding(0x17, 4, 3, 4);
            this.pnlQuestionReturn.Name = "pnlQuestionReturn";
            this.pnlQuestionReturn.Size = new Size(190, 30);
            this.pnlQuestionReturn.TabIndex = 0x15;
            this.cbSelect.AutoSize = true;
            this.cbSelect.Location = new Point(3, 9);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new Size(15, 14);
            this.cbSelect.TabIndex = 0x15;
            this.cbSelect.UseVisualStyleBackColor = true;
            this.cbSelect.Visible = false;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
            base.Controls.Add(this.pnlQuestionReturn);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            base.Name = "CtrlPacksInfo";
            base.Size = new Size(190, 30);
            this.pnlQuestionReturn.ResumeLayout(false);
            this.pnlQuestionReturn.PerformLayout();
            base.ResumeLayout(false);
        }

        public string StageId
        {
            get
            {
                return this._packInfo.StageId;
            }
        }

        public string SignId
        {
            get
            {
                return this._packInfo.SignId;
            }
        }

        public delegate void DelClosePackInfo(int Height);

        public delegate void DelPackInfo(string stageid);
    }
}

/*
 * Modal skinned dialog that asks for a node name. The constructor fills the text box with the
 * existing name, or with a default for the project type, and sets the title to match. OK stores
 * the text box contents in NewName and closes the dialog with DialogResult.Yes. Cancel ends it
 * with DialogResult.No, so callers should read NewName only after Yes.
 */
namespace WELRITEC.StructuralIndicators
{
    using Comm.Controls.VCL;
    using WELRITEC.BaseLibrary;
    using WELRITEC.EngineeringBill.Common.Enums;
    using SkinForm.FormUI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmAddNewProjectOrUnit : FrmSkin
    {
        private Button btnCancel;
        private Button btnOK;
        private IContainer components = null;
        private Label lblInput;
        private string _newName = string.Empty;
        private string _oldName = string.Empty;
        private PanelEx panelEx2;
        private PanelEx pnlExBack;
        private PanelEx pnlExFill;
        private PanelEx pnlExOperator;
        private PanelEx pnlNameGround;
        private TextBox txtTreeNodeName;

        /// <summary>
        /// When oldName is empty and the type is neither singleProject nor unit, the text box stays
        /// empty and the designer title stays. A non-empty oldName also keeps the designer title.
        /// </summary>
        public FrmAddNewProjectOrUnit(string oldName, ProjectTypeEnum projectTypeEnum)
        {
            this.InitializeComponent();
            if (string.IsNullOrEmpty(oldName))
            {
                if (projectTypeEnum == ProjectTypeEnum.singleProject)
                {
                    base.Text = "新建单项工程";
                    this.txtTreeNodeName.Text = "新建单项工程";
                }
                else if (projectTypeEnum == ProjectTypeEnum.unit)
                {
                    base.Text = "新建单位工程";
                    this.txtTreeNodeName.Text = "新建单位工程";
                }
            }
            else
            {
                this.txtTreeNodeName.Text = oldName;
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, but this handler then sets No, so
        /// closing through the button reports No.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// NewName is captured only here, and the text is neither trimmed nor checked, so it may be
        /// empty. Its length is capped at 50 by the text box's MaxLength.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this._newName = this.txtTreeNodeName.Text;
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on Shown and replaces the button colours set in the designer with the skin colours.
        /// </summary>
        private void FrmPackSelect_Shown(object sender, EventArgs e)
        {
            this.btnOK.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            this.btnOK.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_FOREGROUND;
            this.btnCancel.BackColor = WELRITEC.BaseLibrary.Colors.CancelBackColor;
            this.btnCancel.ForeColor = WELRITEC.BaseLibrary.Colors.CancelForeColor;
        }

        /// <summary>
        /// AcceptButton is btnOK, so pressing Enter runs btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle style = new TBorderRenderStyle();
            TBorderRenderStyle style2 = new TBorderRenderStyle();
            TBorderRenderStyle style3 = new TBorderRenderStyle();
            TBorderRenderStyle style4 = new TBorderRenderStyle();
            TBorderRenderStyle style5 = new TBorderRenderStyle();
            this.pnlExBack = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.pnlExFill = new PanelEx();
            this.lblInput = new Label();
            this.pnlNameGround = new PanelEx();
            this.txtTreeNodeName = new TextBox();
            this.pnlExOperator = new PanelEx();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pnlExBack.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlExFill.SuspendLayout();
            this.pnlNameGround.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            base.SuspendLayout();
            style.LineColor = Color.LightGray;
            style.LineWidth = 1f;
            style.ShowBottomLine = false;
            style.ShowTopLine = false;
            this.pnlExBack.BorderRenderStyle = style;
            this.pnlExBack.Controls.Add(this.panelEx2);
            this.pnlExBack.Controls.Add(this.pnlExOperator);
            this.pnlExBack.Dock = DockStyle.Fill;
            this.pnlExBack.Location = new Point(1, 30);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new Size(0x17d, 0x9e);
            this.pnlExBack.TabIndex = 0;
            this.panelEx2.AutoScroll = true;
            this.panelEx2.BackColor = Color.White;
            style2.LineColor = Color.FromArgb(0xe4, 0xec, 0xf4);
            style2.LineWidth = 1f;
            style2.ShowBottomLine = false;
            style2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = style2;
            this.panelEx2.Controls.Add(this.pnlExFill);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new Padding(1, 0, 1, 0);
            this.panelEx2.Size = new Size(0x17d, 0x67);
            this.panelEx2.TabIndex = 4;
            this.pnlExFill.AutoScroll = true;
            this.pnlExFill.BackColor = Color.White;
            style3.LineWidth = 1f;
            style3.ShowBottomLine = false;
            style3.ShowLeftLine = false;
            style3.ShowRightLine = false;
            style3.ShowTopLine = false;
            this.pnlExFill.BorderRenderStyle = style3;
            this.pnlExFill.Controls.Add(this.lblInput);
            this.pnlExFill.Controls.Add(this.pnlNameGround);
            this.pnlExFill.Dock = DockStyle.Fill;
            this.pnlExFill.Location = new Point(1, 0);
            this.pnlExFill.Name = "pnlExFill";
            this.pnlExFill.Padding = new Padding(1, 0, 1, 0);
            this.pnlExFill.Size = new Size(0x17b, 0x67);
            this.pnlExFill.TabIndex = 3;
            this.lblInput.AutoSize = true;
            this.lblInput.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblInput.ForeColor = Color.DimGray;
            this.lblInput.Location = new Point(30, 0x1a);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new Size(80, 0x11);
            this.lblInput.TabIndex = 0x75;
            this.lblInput.Text = "请输入名称：";
            this.pnlNameGround.BackColor = Color.White;
            style4.LineColor = Color.LightGray;
            style4.LineWidth = 1f;
            this.pnlNameGround.BorderRenderStyle = style4;
            this.pnlNameGround.Controls.Add(this.txtTreeNodeName);
            this.pnlNameGround.Location = new Point(0x20, 0x2f);
            this.pnlNameGround.Margin = new Padding(3, 5, 3, 5);
            this.pnlNameGround.Name = "pnlNameGround";
            this.pnlNameGround.Size = new Size(300, 30);
            this.pnlNameGround.TabIndex = 0x74;
            this.txtTreeNodeName.BorderStyle = BorderStyle.None;
            this.txtTreeNodeName.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTreeNodeName.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.txtTreeNodeName.Location = new Point(3, 7);
            this.txtTreeNodeName.Margin = new Padding(3, 5, 3, 5);
            this.txtTreeNodeName.MaxLength = 50;
            this.txtTreeNodeName.Name = "txtTreeNodeName";
            this.txtTreeNodeName.Size = new Size(0x126, 0x10);
            this.txtTreeNodeName.TabIndex = 2;
            this.pnlExOperator.BackColor = Color.White;
            style5.LineWidth = 1f;
            style5.ShowBottomLine = false;
            style5.ShowLeftLine = false;
            style5.ShowRightLine = false;
            style5.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = style5;
            this.pnlExOperator.Controls.Add(this.btnCancel);
            this.pnlExOperator.Controls.Add(this.btnOK);
            this.pnlExOperator.Dock = DockStyle.Bottom;
            this.pnlExOperator.Location = new Point(0, 0x67);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Size = new Size(0x17d, 0x37);
            this.pnlExOperator.TabIndex = 2;
            this.btnCancel.Anchor = AnchorStyles.None;
            this.btnCancel.BackColor = Color.FromArgb(0xe1, 0xe1, 0xe1);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(0xc3, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x1b);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Anchor = AnchorStyles.None;
            this.btnOK.BackColor = Color.FromArgb(0x16, 0x9b, 0xd9);
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(0x16, 0x9b, 0xd9);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0x6f, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x1b);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOk_Click);
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(8f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x17f, 190);
            base.Controls.Add(this.pnlExBack);
            this.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.IsOpenEffect = false;
            base.IsShowSkinSelectBtn = false;
            base.IsShowToolsBtn = false;
            base.Location = new Point(0, 0);
            base.Margin = new Padding(3, 5, 3, 5);
            base.Name = "FrmAddNewProjectOrUnit";
            base.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "重命名";
            this.Shown += new EventHandler(this.FrmPackSelect_Shown);
            this.pnlExBack.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlExFill.ResumeLayout(false);
            this.pnlExFill.PerformLayout();
            this.pnlNameGround.ResumeLayout(false);
            this.pnlNameGround.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public string NewName
        {
            get
            {
                return this._newName;
            }
        }
    }
}

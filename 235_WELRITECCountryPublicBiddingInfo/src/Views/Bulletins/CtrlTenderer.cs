/*
 * Provides a WinForms panel for entering or showing a tenderer's name, credit code, address,
 * contact person, phone, email, optional fax and optional tenderer type, and converts between
 * those fields and a CountryTenderInfo. The host builds it with or without an existing record,
 * then calls ChangeToSelectionBulletin or ChangeNameCreateProject and one of the width methods to
 * fit the page, and later calls CheckData before GetCountryTenderInfo. The Visible flags of
 * pnlTenderType and panelEx5 act as shared mode state: they decide whether the type is validated
 * and read back, and whether fax counts as a change. SetIsEnabled and ClearTextBox walk the whole
 * child-control tree recursively.
 */
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public class CtrlTenderer : UserControl
    {
        /// <summary>
        /// Assigned only when the control is opened for an existing record (isNewCreate false).
        /// </summary>
        private CountryTenderInfo _countryTenderInfo;
        private bool _isNewCreate = false;//确认页面是否为新添加项目

        /// <summary>
        /// 初始化招标人基本信息界面,进来选择是否新添加
        /// </summary>
        /// <param name="isNewCreate"></param>
        public CtrlTenderer(bool isNewCreate,CountryTenderInfo countryTenderInfo=null)
        {
            // Must run first: every text box, label and radio button used by ShowViewData is
            // created here, so filling fields earlier would throw NullReferenceException.
            InitializeComponent();

            
            // With AutoSize on the body and the control, showing a hidden row such as
            // pnlTenderType makes the control grow instead of clipping.
            this.panelPartSevenBody.AutoSize = true;
            this.AutoSize = true;
            _isNewCreate = isNewCreate;
            // When isNewCreate is false, a non-null countryTenderInfo is required, because
            // ShowViewData dereferences it without a null check.
            if (!isNewCreate)
            {
                _countryTenderInfo = countryTenderInfo;
                this.ShowViewData(_countryTenderInfo);
            }
        }
        /// <summary>
        ///  非新建，界面赋值
        /// </summary>
        /// <param name="countryTenderInfo"></param>
        public void ShowViewData(CountryTenderInfo countryTenderInfo)
        {
            txtTenderName.Text = countryTenderInfo.TenderName;
            txtTenderCode.Text = countryTenderInfo.TenderCode;
            txtTenderAddress.Text = countryTenderInfo.TenderAddress;
            txtTenderLinker.Text = countryTenderInfo.TenderContactor;
            txtTenderPhoneNumber.Text = countryTenderInfo.TenderPhoneNumber;
            txtTenderEmail.Text = countryTenderInfo.TenderEmail;
            txtFax.Text = countryTenderInfo.Fax;

            // The stored type is matched against the radio buttons' display text. Any other
            // non-empty value leaves both buttons unchecked, which CheckData then rejects while
            // the type row is visible.
            if (!string.IsNullOrEmpty(countryTenderInfo.TenderType))
            {
                if (countryTenderInfo.TenderType == this.rbtnYeZhu.Text)
                {
                    this.rbtnYeZhu.Checked = true;
                }
                else if (countryTenderInfo.TenderType == this.rbtnMaiFang.Text)
                {
                    this.rbtnMaiFang.Checked = true;
                }
            }
        }
        /// <summary>
        /// 获取招标人基本信息
        /// </summary>
        /// <returns></returns>
        internal CountryTenderInfo GetCountryTenderInfo()
        {
            // Builds a fresh object from the current text on each call rather than updating
            // _countryTenderInfo.
            CountryTenderInfo countryTenderInfo = new CountryTenderInfo()
            {
                TenderName = this.txtTenderName.Text,
                TenderCode = this.txtTenderCode.Text,
                TenderAddress = this.txtTenderAddress.Text,
                TenderContactor = this.txtTenderLinker.Text,
                TenderPhoneNumber = this.txtTenderPhoneNumber.Text,
                TenderEmail = this.txtTenderEmail.Text,
                Fax = this.txtFax.Text,
            };

            // While the type row is hidden, TenderType is not assigned here at all.
            if(this.pnlTenderType.Visible)
            {
                if (this.rbtnYeZhu.Checked)
                {
                    countryTenderInfo.TenderType = this.rbtnYeZhu.Text;
                }
                else if (this.rbtnMaiFang.Checked)
                {
                    countryTenderInfo.TenderType = this.rbtnMaiFang.Text;
                }
            }
            return countryTenderInfo;
        }
        /// <summary>
        /// 判断数据填写完整性
        /// </summary>
        /// <returns></returns>
        internal bool CheckData()
        {
            // Checks run top to bottom and stop at the first failure, which shows one message,
            // focuses that field and returns false. Code and fax are never required. IsNullOrEmpty
            // lets whitespace-only text pass.
            if (this.pnlTenderType.Visible)
            {
                if (!this.rbtnYeZhu.Checked && !this.rbtnMaiFang.Checked)
                {
                    FrmMessage.ShowModal(string.Format("请选择招标人类型。"));
                    // Focuses the panel holding both radio buttons, since neither one is selected.
                    this.panelEx8.Focus();
                    return false;
                }
            }

            if(string.IsNullOrEmpty(txtTenderName.Text))
            {
                FrmMessage.ShowModal(string.Format("招标人名称内容不能为空，请填写。"));
                txtTenderName.Focus();
                return false;
            }

            if(string.IsNullOrEmpty(txtTenderAddress.Text))
            {
                FrmMessage.ShowModal(string.Format("招标人地址内容不能为空，请填写。"));
                txtTenderAddress.Focus();
                return false;
            }
            if(string.IsNullOrEmpty(txtTenderLinker.Text))
            {
                FrmMessage.ShowModal(string.Format("招标联系人内容不能为空，请填写。"));
                txtTenderLinker.Focus();
                return false;
            }
            if(string.IsNullOrEmpty(txtTenderPhoneNumber.Text))
            {
                FrmMessage.ShowModal(string.Format("招标联系人电话内容不能为空，请填写。"));
                txtTenderPhoneNumber.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtTenderEmail.Text))
            {
                FrmMessage.ShowModal(string.Format("招标联系人电子邮箱内容不能为空，请填写。"));
                txtTenderEmail.Focus();
                return false;
            }
            return true;
        }

        public void ChangeName()
        {
        }

        /// <summary>
        /// 选项为进场交易，名称改为项目实施机构
        /// </summary>
        public void ChangeToSelectionBulletin()
        {
            // Relabels the first two rows and shows both the fax label cell (panelEx4) and the fax
            // input cell (panelEx5). Showing panelEx5 also makes CheckIsChanged compare the fax.
            this.lblTenderName.Text = "项目实施机构名称";
            this.lblTenderAddress.Text = "项目实施机构地址";
            this.lblTenderCode.Text = "项目实施机构统一社会信用代码";
            this.panelEx5.Visible = true;
            this.panelEx4.Visible = true;
        }

        /// <summary>
        ///  项目创建界面，显示招标人类型
        /// </summary>
        public void ChangeNameCreateProject()
        {
            // Showing this row makes the type mandatory in CheckData and included in
            // GetCountryTenderInfo.
            this.pnlTenderType.Visible = true;

            this.lblTenderName.Text = "招标人名称";
            this.lblTenderCode.Text = "招标人统一社会信用代码";
            this.lblTenderAddress.Text = "招标人地址";
        }

        /// <summary>
        /// 查询业主、采购人、代理机构按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTender_Click(object sender, EventArgs e)
        {
            try
            {
                
                //1、弹出招标人选择窗口
                String purchaserType = "00";
                // The selector dialog always receives the same fixed type argument here.
                FrmSelectPurchaserOrAgent projectCreateQueryPurchaserOrAgent = new FrmSelectPurchaserOrAgent(purchaserType);
                DialogResult dialogResultQueryPurchaserOrAgent = projectCreateQueryPurchaserOrAgent.ShowDialog();
                // Only on OK are all seven text fields overwritten from the dialog, replacing
                // whatever the user had typed. The radio buttons are left unchanged.
                if (dialogResultQueryPurchaserOrAgent == DialogResult.OK)
                {
                    //赋值操作
                    this.txtTenderName.Text = projectCreateQueryPurchaserOrAgent.PurchaserOrOrgName;
                    this.txtFax.Text = projectCreateQueryPurchaserOrAgent.Fax;
                    this.txtTenderCode.Text = projectCreateQueryPurchaserOrAgent.PurchaserOrOrgCode;
                    this.txtTenderAddress.Text = projectCreateQueryPurchaserOrAgent.LinkerAddress;
                    this.txtTenderEmail.Text = projectCreateQueryPurchaserOrAgent.LinkerEmail;
                    this.txtTenderLinker.Text = projectCreateQueryPurchaserOrAgent.LinkerName;
                    this.txtTenderPhoneNumber.Text = projectCreateQueryPurchaserOrAgent.LinkerTel;
                }
            }
            catch (System.Exception ex)
            {
                // Failures are only logged by message. The user sees nothing, and fields assigned
                // before the exception keep their new values.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 投标邀请函界面，改变控件宽度
        /// </summary>
        public void ChangeBlocksWidthBidding()
        {
            // Bidding layout: label cells 202 wide, first-column input cells 269 wide, and
            // second-column inner boxes 256 wide, replacing the designer's 165, 328 and 199. The
            // second label column (panelEx97, panelEx94, panelEx4) keeps its size.
            Size Field = new Size(202, 36);
            Size core = new Size(269, 36);
            Size content = new Size(256, 30);

            this.panelEx37.Size = Field;
            this.panelEx88.Size = Field;
            this.panelEx89.Size = Field;
            this.panelEx90.Size = Field;

            this.panelEx23.Size = core;
            this.panelEx24.Size = core;
            this.panelEx3.Size = core;

            this.panelEx95.Size = content;
            this.panelEx98.Size = content;
            this.panelEx6.Size = content;
        }

        /// <summary>
        /// 结果通知书界面，改变控件宽度
        /// </summary>
        public void ChangeBlocksWidthResult()
        {
            // Result layout: label cells keep the designer width of 165, first-column input cells
            // become 271 and second-column inner boxes 251.
            Size Field = new Size(165, 36);

            Size core1 = new Size(271, 36);
            Size content = new Size(251, 30);

            this.panelEx37.Size = Field;
            this.panelEx88.Size = Field;
            this.panelEx89.Size = Field;
            this.panelEx90.Size = Field;

            this.panelEx23.Size = core1;
            this.panelEx24.Size = core1;
            this.panelEx3.Size = core1;

            this.panelEx95.Size = content;
            this.panelEx98.Size = content;
            this.panelEx6.Size = content;
        }

        /// <summary>
        /// 设置当前界面所有数据是否可点击
        /// </summary>
        /// <param name="isEnabled"></param>
        public void SetIsEnabled(bool isEnabled, Control control = null)
        {
            // The public call passes no control, so the walk starts at this control and recurses
            // through every nested panel.
            if (control == null)
            {
                control = this;
            }
            foreach (Control item in control.Controls)
            {
                // Text boxes are made read-only rather than disabled, and their bordered parent
                // panel is greyed (SystemColors.Control) or whitened to show the state.
                if (item is TextBox)
                {
                    if (isEnabled)
                    {
                        (item as TextBox).ReadOnly = false;
                        (item as TextBox).Parent.BackColor = Color.White;
                    }
                    else
                    {
                        (item as TextBox).ReadOnly = true;
                        (item as TextBox).Parent.BackColor = SystemColors.Control;
                    }
                }
                else
                {
                    // Buttons such as the query button are hidden, not disabled. Radio buttons are
                    // neither hidden nor made read-only by this walk.
                    if (item is Button)
                    {
                        item.Visible = isEnabled;
                    }
                    SetIsEnabled(isEnabled, item);
                }
            }
        }

        /// <summary>
        /// 清空一下三个界面中的textbox数据
        /// </summary>
        /// <param name="control"></param>
        public void ClearTextBox(Control control = null)
        {
            // Empties every TextBox at any depth. Radio button checks and labels are left as they
            // are.
            if (control == null)
                control = this;
            foreach (Control item in control.Controls)
            {
                if (item is TextBox)
                {
                    (item as TextBox).Text = "";
                }
                else
                {
                    ClearTextBox(item);
                }
            }
        }
        /// <summary>
        /// 检查传进来的数据是否和当前数据一样
        /// </summary>
        /// <param name="countryTenderInfo"></param>
        /// <returns></returns>
        public bool CheckIsChanged(CountryTenderInfo countryTenderInfo)
        {
            // A null argument counts as "not changed".
            if (countryTenderInfo == null)
                return false;
            
            // Comparisons are ordinal string inequality. Because TextBox.Text returns "" rather
            // than null, a record with a null TenderName compared with an empty box ("" != null)
            // reports a change.
            if (countryTenderInfo.TenderName != this.txtTenderName.Text)
            {
                return true;
            }
            if (countryTenderInfo.TenderCode != this.txtTenderCode.Text)
            {
                return true;
            }
            if (countryTenderInfo.TenderAddress != this.txtTenderAddress.Text)
            {
                return true;
            }
            if (countryTenderInfo.TenderContactor != this.txtTenderLinker.Text)
            {
                return true;
            }
            if (countryTenderInfo.TenderPhoneNumber != this.txtTenderPhoneNumber.Text)
            {
                return true;
            }
            if (countryTenderInfo.TenderEmail!=this.txtTenderEmail.Text)
            {
                return true;
            }
            // Fax is compared only while the fax cell is shown, i.e. after
            // ChangeToSelectionBulletin. TenderType is never compared.
            if(this.panelEx5.Visible && countryTenderInfo.Fax != this.txtFax.Text)
            {
                return true;
            }
            return false;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five rows, each 36 high, inside panelPartSevenBody, each docked to the top.
        /// Because the type row is added last, it docks first, which gives the offsets 0 (type), 36
        /// (name), 72 (code/address), 108 (contact/phone) and 144 (email/fax). Each row pairs a
        /// grey 165-wide label cell with white input cells, and red "* " labels mark required
        /// fields. The text boxes limit input to 18 characters for code, 20 for phone and fax, 50
        /// for contact, and 100 for name, address and email. SuspendLayout and ResumeLayout bracket
        /// the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle14 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle15 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle16 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle17 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle18 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle19 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle20 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle21 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle22 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle23 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle24 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle25 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle26 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle27 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle28 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle29 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle30 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle31 = new TBorderRenderStyle();
            this.panelPartSevenHeader = new PanelEx();
            this.label77 = new Label();
            this.button4 = new Button();
            this.panelPartSevenBody = new PanelEx();
            this.panelPartSevenBody4 = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.panelEx5 = new PanelEx();
            this.panelEx6 = new PanelEx();
            this.txtFax = new TextBox();
            this.panelEx4 = new PanelEx();
            this.label2 = new Label();
            this.panelEx3 = new PanelEx();
            this.panelEx91 = new PanelEx();
            this.txtTenderEmail = new TextBox();
            this.panelEx90 = new PanelEx();
            this.label71 = new Label();
            this.label72 = new Label();
            this.panelPartSevenBody3 = new PanelEx();
            this.panelEx25 = new PanelEx();
            this.panelEx95 = new PanelEx();
            this.txtTenderPhoneNumber = new TextBox();
            this.panelEx94 = new PanelEx();
            this.label56 = new Label();
            this.label45 = new Label();
            this.panelEx24 = new PanelEx();
            this.panelEx93 = new PanelEx();
            this.txtTenderLinker = new TextBox();
            this.panelEx89 = new PanelEx();
            this.label46 = new Label();
            this.label70 = new Label();
            this.panelPartSevenBody2 = new PanelEx();
            this.panelEx22 = new PanelEx();
            this.panelEx98 = new PanelEx();
            this.txtTenderAddress = new TextBox();
            this.panelEx97 = new PanelEx();
            this.label74 = new Label();
            this.lblTenderAddress = new Label();
            this.panelEx23 = new PanelEx();
            this.panelEx96 = new PanelEx();
            this.txtTenderCode = new TextBox();
            this.panelEx88 = new PanelEx();
            this.lblTenderCode = new Label();
            this.panelPartSevenBody1 = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.panelEx33 = new PanelEx();
            this.txtTenderName = new TextBox();
            this.btnTender = new Button();
            this.panelEx37 = new PanelEx();
            this.label51 = new Label();
            this.lblTenderName = new Label();
            this.pnlTenderType = new PanelEx();
            this.panelEx8 = new PanelEx();
            this.panelEx11 = new PanelEx();
            this.label3 = new Label();
            this.label4 = new Label();
            this.rbtnYeZhu = new RadioButton();
            this.rbtnMaiFang = new RadioButton();
            this.panelPartSevenHeader.SuspendLayout();
            this.panelPartSevenBody.SuspendLayout();
            this.panelPartSevenBody4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx91.SuspendLayout();
            this.panelEx90.SuspendLayout();
            this.panelPartSevenBody3.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx95.SuspendLayout();
            this.panelEx94.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx93.SuspendLayout();
            this.panelEx89.SuspendLayout();
            this.panelPartSevenBody2.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelEx98.SuspendLayout();
            this.panelEx97.SuspendLayout();
            this.panelEx23.SuspendLayout();
            this.panelEx96.SuspendLayout();
            this.panelEx88.SuspendLayout();
            this.panelPartSevenBody1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx33.SuspendLayout();
            this.panelEx37.SuspendLayout();
            this.pnlTenderType.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPartSevenHeader
            // 
            this.panelPartSevenHeader.BackColor = Color.FromArgb(228, 228, 228);
            tBorderRenderStyle1.LineColor = Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelPartSevenHeader.BorderRenderStyle = tBorderRenderStyle1;
            this.panelPartSevenHeader.Controls.Add(this.label77);
            this.panelPartSevenHeader.Controls.Add(this.button4);
            this.panelPartSevenHeader.Location = new Point(353, 8);
            this.panelPartSevenHeader.Margin = new Padding(4);
            this.panelPartSevenHeader.Name = "panelPartSevenHeader";
            this.panelPartSevenHeader.Size = new Size(460, 21);
            this.panelPartSevenHeader.TabIndex = 118;
            this.panelPartSevenHeader.TabStop = true;
            this.panelPartSevenHeader.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label77.ForeColor = Color.FromArgb(85, 85, 85);
            this.label77.Location = new Point(18, 11);
            this.label77.Margin = new Padding(4, 0, 4, 0);
            this.label77.Name = "label77";
            this.label77.Size = new Size(121, 20);
            this.label77.TabIndex = 117;
            this.label77.Text = "招标人基本信息：";
            // 
            // button4
            // 
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.button4.ImageAlign = ContentAlignment.BottomLeft;
            this.button4.Location = new Point(10, 7);
            this.button4.Margin = new Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new Size(144, 27);
            this.button4.TabIndex = 0;
            this.button4.TextAlign = ContentAlignment.MiddleLeft;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // panelPartSevenBody
            // 
            this.panelPartSevenBody.BackColor = Color.WhiteSmoke;
            tBorderRenderStyle2.LineColor = Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelPartSevenBody.BorderRenderStyle = tBorderRenderStyle2;
            this.panelPartSevenBody.Controls.Add(this.panelPartSevenBody4);
            this.panelPartSevenBody.Controls.Add(this.panelPartSevenBody3);
            this.panelPartSevenBody.Controls.Add(this.panelPartSevenBody2);
            this.panelPartSevenBody.Controls.Add(this.panelPartSevenBody1);
            this.panelPartSevenBody.Controls.Add(this.pnlTenderType);
            this.panelPartSevenBody.Dock = DockStyle.Top;
            this.panelPartSevenBody.Location = new Point(0, 0);
            this.panelPartSevenBody.Margin = new Padding(4);
            this.panelPartSevenBody.Name = "panelPartSevenBody";
            this.panelPartSevenBody.Size = new Size(992, 191);
            this.panelPartSevenBody.TabIndex = 119;
            this.panelPartSevenBody.TabStop = true;
            // 
            // panelPartSevenBody4
            // 
            this.panelPartSevenBody4.BackColor = Color.White;
            tBorderRenderStyle3.LineColor = Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelPartSevenBody4.BorderRenderStyle = tBorderRenderStyle3;
            this.panelPartSevenBody4.Controls.Add(this.panelEx1);
            this.panelPartSevenBody4.Controls.Add(this.panelEx90);
            this.panelPartSevenBody4.Dock = DockStyle.Top;
            this.panelPartSevenBody4.Location = new Point(0, 144);
            this.panelPartSevenBody4.Margin = new Padding(4);
            this.panelPartSevenBody4.Name = "panelPartSevenBody4";
            this.panelPartSevenBody4.Size = new Size(992, 36);
            this.panelPartSevenBody4.TabIndex = 3;
            this.panelPartSevenBody4.TabStop = true;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            tBorderRenderStyle4.LineColor = Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(165, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(827, 36);
            this.panelEx1.TabIndex = 125;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = Color.White;
            tBorderRenderStyle5.LineColor = Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = DockStyle.Fill;
            this.panelEx5.Location = new Point(499, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(328, 36);
            this.panelEx5.TabIndex = 126;
            this.panelEx5.Visible = false;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = Color.White;
            tBorderRenderStyle6.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0.5F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx6.Controls.Add(this.txtFax);
            this.panelEx6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx6.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx6.Location = new Point(3, 3);
            this.panelEx6.Margin = new Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(199, 30);
            this.panelEx6.TabIndex = 117;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFax.BorderStyle = BorderStyle.None;
            this.txtFax.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtFax.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtFax.Location = new Point(4, 7);
            this.txtFax.Margin = new Padding(4, 6, 4, 6);
            this.txtFax.MaxLength = 20;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(194, 16);
            this.txtFax.TabIndex = 0;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = SystemColors.Control;
            tBorderRenderStyle7.LineColor = Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx4.Controls.Add(this.label2);
            this.panelEx4.Dock = DockStyle.Left;
            this.panelEx4.Location = new Point(328, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(171, 36);
            this.panelEx4.TabIndex = 125;
            this.panelEx4.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(85, 85, 85);
            this.label2.Location = new Point(69, 10);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 17);
            this.label2.TabIndex = 117;
            this.label2.Text = "传真";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = Color.White;
            tBorderRenderStyle8.LineColor = Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Controls.Add(this.panelEx91);
            this.panelEx3.Dock = DockStyle.Left;
            this.panelEx3.Location = new Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(328, 36);
            this.panelEx3.TabIndex = 124;
            // 
            // panelEx91
            // 
            this.panelEx91.BackColor = Color.White;
            tBorderRenderStyle9.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 0.5F;
            this.panelEx91.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx91.Controls.Add(this.txtTenderEmail);
            this.panelEx91.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx91.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx91.Location = new Point(4, 3);
            this.panelEx91.Margin = new Padding(4, 6, 4, 6);
            this.panelEx91.Name = "panelEx91";
            this.panelEx91.Size = new Size(256, 30);
            this.panelEx91.TabIndex = 0;
            this.panelEx91.TabStop = true;
            // 
            // txtTenderEmail
            // 
            this.txtTenderEmail.BorderStyle = BorderStyle.None;
            this.txtTenderEmail.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderEmail.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtTenderEmail.Location = new Point(4, 7);
            this.txtTenderEmail.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderEmail.MaxLength = 100;
            this.txtTenderEmail.Name = "txtTenderEmail";
            this.txtTenderEmail.Size = new Size(249, 16);
            this.txtTenderEmail.TabIndex = 0;
            // 
            // panelEx90
            // 
            this.panelEx90.BackColor = SystemColors.Control;
            tBorderRenderStyle10.LineColor = Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx90.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx90.Controls.Add(this.label71);
            this.panelEx90.Controls.Add(this.label72);
            this.panelEx90.Dock = DockStyle.Left;
            this.panelEx90.Location = new Point(0, 0);
            this.panelEx90.Name = "panelEx90";
            this.panelEx90.Size = new Size(165, 36);
            this.panelEx90.TabIndex = 122;
            // 
            // label71
            // 
            this.label71.Anchor = AnchorStyles.Top;
            this.label71.AutoSize = true;
            this.label71.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label71.ForeColor = Color.FromArgb(85, 85, 85);
            this.label71.Location = new Point(54, 10);
            this.label71.Margin = new Padding(4, 0, 4, 0);
            this.label71.Name = "label71";
            this.label71.Size = new Size(56, 17);
            this.label71.TabIndex = 116;
            this.label71.Text = "电子邮箱";
            // 
            // label72
            // 
            this.label72.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label72.AutoSize = true;
            this.label72.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label72.ForeColor = Color.Red;
            this.label72.Location = new Point(144, 9);
            this.label72.Margin = new Padding(4, 0, 4, 0);
            this.label72.Name = "label72";
            this.label72.Size = new Size(17, 17);
            this.label72.TabIndex = 119;
            this.label72.Text = "* ";
            // 
            // panelPartSevenBody3
            // 
            this.panelPartSevenBody3.BackColor = Color.White;
            tBorderRenderStyle11.LineColor = Color.LightGray;
            tBorderRenderStyle11.LineWidth = 0.5F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            this.panelPartSevenBody3.BorderRenderStyle = tBorderRenderStyle11;
            this.panelPartSevenBody3.Controls.Add(this.panelEx25);
            this.panelPartSevenBody3.Controls.Add(this.panelEx94);
            this.panelPartSevenBody3.Controls.Add(this.panelEx24);
            this.panelPartSevenBody3.Controls.Add(this.panelEx89);
            this.panelPartSevenBody3.Dock = DockStyle.Top;
            this.panelPartSevenBody3.Location = new Point(0, 108);
            this.panelPartSevenBody3.Margin = new Padding(4);
            this.panelPartSevenBody3.Name = "panelPartSevenBody3";
            this.panelPartSevenBody3.Size = new Size(992, 36);
            this.panelPartSevenBody3.TabIndex = 2;
            this.panelPartSevenBody3.TabStop = true;
            // 
            // panelEx25
            // 
            this.panelEx25.BackColor = Color.White;
            tBorderRenderStyle12.LineColor = Color.LightGray;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx25.Controls.Add(this.panelEx95);
            this.panelEx25.Dock = DockStyle.Fill;
            this.panelEx25.Location = new Point(664, 0);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new Size(328, 36);
            this.panelEx25.TabIndex = 125;
            // 
            // panelEx95
            // 
            this.panelEx95.BackColor = Color.White;
            tBorderRenderStyle13.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 0.5F;
            this.panelEx95.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx95.Controls.Add(this.txtTenderPhoneNumber);
            this.panelEx95.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx95.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx95.Location = new Point(3, 3);
            this.panelEx95.Margin = new Padding(0);
            this.panelEx95.Name = "panelEx95";
            this.panelEx95.Size = new Size(199, 30);
            this.panelEx95.TabIndex = 117;
            // 
            // txtTenderPhoneNumber
            // 
            this.txtTenderPhoneNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenderPhoneNumber.BorderStyle = BorderStyle.None;
            this.txtTenderPhoneNumber.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderPhoneNumber.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtTenderPhoneNumber.Location = new Point(4, 7);
            this.txtTenderPhoneNumber.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderPhoneNumber.MaxLength = 20;
            this.txtTenderPhoneNumber.Name = "txtTenderPhoneNumber";
            this.txtTenderPhoneNumber.Size = new Size(194, 16);
            this.txtTenderPhoneNumber.TabIndex = 0;
            // 
            // panelEx94
            // 
            this.panelEx94.BackColor = SystemColors.Control;
            tBorderRenderStyle14.LineColor = Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx94.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx94.Controls.Add(this.label56);
            this.panelEx94.Controls.Add(this.label45);
            this.panelEx94.Dock = DockStyle.Left;
            this.panelEx94.Location = new Point(493, 0);
            this.panelEx94.Name = "panelEx94";
            this.panelEx94.Size = new Size(171, 36);
            this.panelEx94.TabIndex = 124;
            // 
            // label56
            // 
            this.label56.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label56.AutoSize = true;
            this.label56.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label56.ForeColor = Color.Red;
            this.label56.Location = new Point(150, 9);
            this.label56.Margin = new Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new Size(17, 17);
            this.label56.TabIndex = 120;
            this.label56.Text = "* ";
            // 
            // label45
            // 
            this.label45.Anchor = AnchorStyles.Top;
            this.label45.AutoSize = true;
            this.label45.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label45.ForeColor = Color.FromArgb(85, 85, 85);
            this.label45.Location = new Point(57, 10);
            this.label45.Margin = new Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new Size(56, 17);
            this.label45.TabIndex = 117;
            this.label45.Text = "联系电话";
            // 
            // panelEx24
            // 
            this.panelEx24.BackColor = Color.White;
            tBorderRenderStyle15.LineColor = Color.LightGray;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx24.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx24.Controls.Add(this.panelEx93);
            this.panelEx24.Dock = DockStyle.Left;
            this.panelEx24.Location = new Point(165, 0);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new Size(328, 36);
            this.panelEx24.TabIndex = 123;
            // 
            // panelEx93
            // 
            this.panelEx93.BackColor = Color.White;
            tBorderRenderStyle16.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 0.5F;
            this.panelEx93.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx93.Controls.Add(this.txtTenderLinker);
            this.panelEx93.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx93.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx93.Location = new Point(4, 3);
            this.panelEx93.Margin = new Padding(0);
            this.panelEx93.Name = "panelEx93";
            this.panelEx93.Size = new Size(256, 30);
            this.panelEx93.TabIndex = 119;
            // 
            // txtTenderLinker
            // 
            this.txtTenderLinker.BorderStyle = BorderStyle.None;
            this.txtTenderLinker.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderLinker.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtTenderLinker.Location = new Point(4, 7);
            this.txtTenderLinker.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderLinker.MaxLength = 50;
            this.txtTenderLinker.Name = "txtTenderLinker";
            this.txtTenderLinker.Size = new Size(247, 16);
            this.txtTenderLinker.TabIndex = 0;
            // 
            // panelEx89
            // 
            this.panelEx89.BackColor = SystemColors.Control;
            tBorderRenderStyle17.LineColor = Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx89.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx89.Controls.Add(this.label46);
            this.panelEx89.Controls.Add(this.label70);
            this.panelEx89.Dock = DockStyle.Left;
            this.panelEx89.Location = new Point(0, 0);
            this.panelEx89.Name = "panelEx89";
            this.panelEx89.Size = new Size(165, 36);
            this.panelEx89.TabIndex = 122;
            // 
            // label46
            // 
            this.label46.Anchor = AnchorStyles.Top;
            this.label46.AutoSize = true;
            this.label46.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label46.ForeColor = Color.FromArgb(85, 85, 85);
            this.label46.Location = new Point(60, 10);
            this.label46.Margin = new Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new Size(44, 17);
            this.label46.TabIndex = 116;
            this.label46.Text = "联系人";
            // 
            // label70
            // 
            this.label70.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label70.AutoSize = true;
            this.label70.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label70.ForeColor = Color.Red;
            this.label70.Location = new Point(144, 9);
            this.label70.Margin = new Padding(4, 0, 4, 0);
            this.label70.Name = "label70";
            this.label70.Size = new Size(17, 17);
            this.label70.TabIndex = 119;
            this.label70.Text = "* ";
            // 
            // panelPartSevenBody2
            // 
            this.panelPartSevenBody2.BackColor = Color.White;
            tBorderRenderStyle18.LineColor = Color.LightGray;
            tBorderRenderStyle18.LineWidth = 0.5F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            this.panelPartSevenBody2.BorderRenderStyle = tBorderRenderStyle18;
            this.panelPartSevenBody2.Controls.Add(this.panelEx22);
            this.panelPartSevenBody2.Controls.Add(this.panelEx97);
            this.panelPartSevenBody2.Controls.Add(this.panelEx23);
            this.panelPartSevenBody2.Controls.Add(this.panelEx88);
            this.panelPartSevenBody2.Dock = DockStyle.Top;
            this.panelPartSevenBody2.Location = new Point(0, 72);
            this.panelPartSevenBody2.Margin = new Padding(4);
            this.panelPartSevenBody2.Name = "panelPartSevenBody2";
            this.panelPartSevenBody2.Size = new Size(992, 36);
            this.panelPartSevenBody2.TabIndex = 1;
            this.panelPartSevenBody2.TabStop = true;
            // 
            // panelEx22
            // 
            this.panelEx22.BackColor = Color.White;
            tBorderRenderStyle19.LineColor = Color.LightGray;
            tBorderRenderStyle19.LineWidth = 0.5F;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx22.Controls.Add(this.panelEx98);
            this.panelEx22.Dock = DockStyle.Fill;
            this.panelEx22.Location = new Point(664, 0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new Size(328, 36);
            this.panelEx22.TabIndex = 126;
            // 
            // panelEx98
            // 
            this.panelEx98.BackColor = Color.White;
            tBorderRenderStyle20.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle20.LineWidth = 0.5F;
            this.panelEx98.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx98.Controls.Add(this.txtTenderAddress);
            this.panelEx98.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx98.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx98.Location = new Point(3, 3);
            this.panelEx98.Margin = new Padding(0);
            this.panelEx98.Name = "panelEx98";
            this.panelEx98.Size = new Size(199, 30);
            this.panelEx98.TabIndex = 117;
            // 
            // txtTenderAddress
            // 
            this.txtTenderAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenderAddress.BorderStyle = BorderStyle.None;
            this.txtTenderAddress.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderAddress.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtTenderAddress.Location = new Point(4, 7);
            this.txtTenderAddress.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderAddress.MaxLength = 100;
            this.txtTenderAddress.Name = "txtTenderAddress";
            this.txtTenderAddress.Size = new Size(194, 16);
            this.txtTenderAddress.TabIndex = 0;
            // 
            // panelEx97
            // 
            this.panelEx97.BackColor = SystemColors.Control;
            tBorderRenderStyle21.LineColor = Color.LightGray;
            tBorderRenderStyle21.LineWidth = 0.5F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx97.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx97.Controls.Add(this.label74);
            this.panelEx97.Controls.Add(this.lblTenderAddress);
            this.panelEx97.Dock = DockStyle.Left;
            this.panelEx97.Location = new Point(493, 0);
            this.panelEx97.Name = "panelEx97";
            this.panelEx97.Padding = new Padding(1);
            this.panelEx97.Size = new Size(171, 36);
            this.panelEx97.TabIndex = 125;
            // 
            // label74
            // 
            this.label74.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label74.AutoSize = true;
            this.label74.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label74.ForeColor = Color.Red;
            this.label74.Location = new Point(149, 11);
            this.label74.Margin = new Padding(4, 0, 4, 0);
            this.label74.Name = "label74";
            this.label74.Size = new Size(17, 17);
            this.label74.TabIndex = 120;
            this.label74.Text = "* ";
            // 
            // lblTenderAddress
            // 
            this.lblTenderAddress.Dock = DockStyle.Fill;
            this.lblTenderAddress.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTenderAddress.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblTenderAddress.Location = new Point(1, 1);
            this.lblTenderAddress.Margin = new Padding(4, 0, 4, 0);
            this.lblTenderAddress.Name = "lblTenderAddress";
            this.lblTenderAddress.Size = new Size(169, 34);
            this.lblTenderAddress.TabIndex = 117;
            this.lblTenderAddress.Text = "业主/买方地址";
            this.lblTenderAddress.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelEx23
            // 
            this.panelEx23.BackColor = Color.White;
            tBorderRenderStyle22.LineColor = Color.LightGray;
            tBorderRenderStyle22.LineWidth = 0.5F;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.panelEx23.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx23.Controls.Add(this.panelEx96);
            this.panelEx23.Dock = DockStyle.Left;
            this.panelEx23.Location = new Point(165, 0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Size = new Size(328, 36);
            this.panelEx23.TabIndex = 124;
            // 
            // panelEx96
            // 
            this.panelEx96.BackColor = Color.White;
            tBorderRenderStyle23.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle23.LineWidth = 0.5F;
            this.panelEx96.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx96.Controls.Add(this.txtTenderCode);
            this.panelEx96.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx96.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx96.Location = new Point(4, 3);
            this.panelEx96.Margin = new Padding(0);
            this.panelEx96.Name = "panelEx96";
            this.panelEx96.Size = new Size(256, 30);
            this.panelEx96.TabIndex = 119;
            // 
            // txtTenderCode
            // 
            this.txtTenderCode.BorderStyle = BorderStyle.None;
            this.txtTenderCode.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderCode.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtTenderCode.Location = new Point(4, 7);
            this.txtTenderCode.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderCode.MaxLength = 18;
            this.txtTenderCode.Name = "txtTenderCode";
            this.txtTenderCode.Size = new Size(247, 16);
            this.txtTenderCode.TabIndex = 0;
            // 
            // panelEx88
            // 
            this.panelEx88.BackColor = SystemColors.Control;
            tBorderRenderStyle24.LineColor = Color.LightGray;
            tBorderRenderStyle24.LineWidth = 0.5F;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx88.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx88.Controls.Add(this.lblTenderCode);
            this.panelEx88.Dock = DockStyle.Left;
            this.panelEx88.Location = new Point(0, 0);
            this.panelEx88.Name = "panelEx88";
            this.panelEx88.Padding = new Padding(1);
            this.panelEx88.Size = new Size(165, 36);
            this.panelEx88.TabIndex = 121;
            // 
            // lblTenderCode
            // 
            this.lblTenderCode.Dock = DockStyle.Fill;
            this.lblTenderCode.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTenderCode.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblTenderCode.Location = new Point(1, 1);
            this.lblTenderCode.Margin = new Padding(4, 0, 4, 0);
            this.lblTenderCode.Name = "lblTenderCode";
            this.lblTenderCode.Size = new Size(163, 34);
            this.lblTenderCode.TabIndex = 116;
            this.lblTenderCode.Text = "业主/买方统一社会信用代码";
            this.lblTenderCode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelPartSevenBody1
            // 
            this.panelPartSevenBody1.BackColor = Color.White;
            tBorderRenderStyle25.LineColor = Color.LightGray;
            tBorderRenderStyle25.LineWidth = 0.5F;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.panelPartSevenBody1.BorderRenderStyle = tBorderRenderStyle25;
            this.panelPartSevenBody1.Controls.Add(this.panelEx2);
            this.panelPartSevenBody1.Controls.Add(this.panelEx37);
            this.panelPartSevenBody1.Dock = DockStyle.Top;
            this.panelPartSevenBody1.Location = new Point(0, 36);
            this.panelPartSevenBody1.Margin = new Padding(4);
            this.panelPartSevenBody1.Name = "panelPartSevenBody1";
            this.panelPartSevenBody1.Size = new Size(992, 36);
            this.panelPartSevenBody1.TabIndex = 0;
            this.panelPartSevenBody1.TabStop = true;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.White;
            tBorderRenderStyle26.LineColor = Color.LightGray;
            tBorderRenderStyle26.LineWidth = 0.5F;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx2.Controls.Add(this.panelEx33);
            this.panelEx2.Controls.Add(this.panelPartSevenHeader);
            this.panelEx2.Controls.Add(this.btnTender);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(165, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(827, 36);
            this.panelEx2.TabIndex = 126;
            // 
            // panelEx33
            // 
            this.panelEx33.BackColor = Color.White;
            tBorderRenderStyle27.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle27.LineWidth = 0.5F;
            this.panelEx33.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx33.Controls.Add(this.txtTenderName);
            this.panelEx33.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx33.ForeColor = Color.FromArgb(85, 85, 85);
            this.panelEx33.Location = new Point(4, 3);
            this.panelEx33.Margin = new Padding(4, 6, 4, 6);
            this.panelEx33.Name = "panelEx33";
            this.panelEx33.Size = new Size(256, 30);
            this.panelEx33.TabIndex = 0;
            this.panelEx33.TabStop = true;
            // 
            // txtTenderName
            // 
            this.txtTenderName.BorderStyle = BorderStyle.None;
            this.txtTenderName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderName.ForeColor = Color.FromArgb(85, 85, 85);
            this.txtTenderName.Location = new Point(4, 7);
            this.txtTenderName.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderName.MaxLength = 100;
            this.txtTenderName.Name = "txtTenderName";
            this.txtTenderName.Size = new Size(248, 16);
            this.txtTenderName.TabIndex = 0;
            // 
            // btnTender
            // 
            this.btnTender.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnTender.Location = new Point(265, 5);
            this.btnTender.Margin = new Padding(4);
            this.btnTender.Name = "btnTender";
            this.btnTender.Size = new Size(45, 27);
            this.btnTender.TabIndex = 114;
            this.btnTender.Text = "查询";
            this.btnTender.UseVisualStyleBackColor = true;
            this.btnTender.Click += new EventHandler(this.btnTender_Click);
            // 
            // panelEx37
            // 
            this.panelEx37.BackColor = SystemColors.Control;
            tBorderRenderStyle28.LineColor = Color.LightGray;
            tBorderRenderStyle28.LineWidth = 0.5F;
            tBorderRenderStyle28.ShowTopLine = false;
            this.panelEx37.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx37.Controls.Add(this.label51);
            this.panelEx37.Controls.Add(this.lblTenderName);
            this.panelEx37.Dock = DockStyle.Left;
            this.panelEx37.Location = new Point(0, 0);
            this.panelEx37.Name = "panelEx37";
            this.panelEx37.Padding = new Padding(1);
            this.panelEx37.Size = new Size(165, 36);
            this.panelEx37.TabIndex = 120;
            // 
            // label51
            // 
            this.label51.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label51.AutoSize = true;
            this.label51.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label51.ForeColor = Color.Red;
            this.label51.Location = new Point(146, 11);
            this.label51.Margin = new Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new Size(17, 17);
            this.label51.TabIndex = 119;
            this.label51.Text = "* ";
            // 
            // lblTenderName
            // 
            this.lblTenderName.Dock = DockStyle.Fill;
            this.lblTenderName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTenderName.ForeColor = Color.FromArgb(85, 85, 85);
            this.lblTenderName.Location = new Point(1, 1);
            this.lblTenderName.Margin = new Padding(4, 0, 4, 0);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new Size(163, 34);
            this.lblTenderName.TabIndex = 116;
            this.lblTenderName.Text = "业主/买方名称";
            this.lblTenderName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlTenderType
            // 
            this.pnlTenderType.BackColor = Color.White;
            tBorderRenderStyle29.LineColor = Color.LightGray;
            tBorderRenderStyle29.LineWidth = 0.5F;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.pnlTenderType.BorderRenderStyle = tBorderRenderStyle29;
            this.pnlTenderType.Controls.Add(this.panelEx8);
            this.pnlTenderType.Controls.Add(this.panelEx11);
            this.pnlTenderType.Dock = DockStyle.Top;
            this.pnlTenderType.Location = new Point(0, 0);
            this.pnlTenderType.Margin = new Padding(4);
            this.pnlTenderType.Name = "pnlTenderType";
            this.pnlTenderType.Size = new Size(992, 36);
            this.pnlTenderType.TabIndex = 4;
            this.pnlTenderType.TabStop = true;
            this.pnlTenderType.Visible = false;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = Color.White;
            tBorderRenderStyle30.LineColor = Color.LightGray;
            tBorderRenderStyle30.LineWidth = 0.5F;
            tBorderRenderStyle30.ShowLeftLine = false;
            tBorderRenderStyle30.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle30;
            this.panelEx8.Controls.Add(this.rbtnMaiFang);
            this.panelEx8.Controls.Add(this.rbtnYeZhu);
            this.panelEx8.Dock = DockStyle.Fill;
            this.panelEx8.Location = new Point(165, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new Size(827, 36);
            this.panelEx8.TabIndex = 126;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = SystemColors.Control;
            tBorderRenderStyle31.LineColor = Color.LightGray;
            tBorderRenderStyle31.LineWidth = 0.5F;
            tBorderRenderStyle31.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle31;
            this.panelEx11.Controls.Add(this.label3);
            this.panelEx11.Controls.Add(this.label4);
            this.panelEx11.Dock = DockStyle.Left;
            this.panelEx11.Location = new Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Padding = new Padding(1);
            this.panelEx11.Size = new Size(165, 36);
            this.panelEx11.TabIndex = 120;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(146, 11);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 17);
            this.label3.TabIndex = 119;
            this.label3.Text = "* ";
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(85, 85, 85);
            this.label4.Location = new Point(1, 1);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(163, 34);
            this.label4.TabIndex = 116;
            this.label4.Text = "招标人类型";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rbtnYeZhu
            // 
            this.rbtnYeZhu.AutoSize = true;
            this.rbtnYeZhu.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbtnYeZhu.Location = new Point(13, 8);
            this.rbtnYeZhu.Name = "rbtnYeZhu";
            this.rbtnYeZhu.Size = new Size(50, 21);
            this.rbtnYeZhu.TabIndex = 0;
            this.rbtnYeZhu.TabStop = true;
            this.rbtnYeZhu.Text = "业主";
            this.rbtnYeZhu.UseVisualStyleBackColor = true;
            // 
            // rbtnMaiFang
            // 
            this.rbtnMaiFang.AutoSize = true;
            this.rbtnMaiFang.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbtnMaiFang.Location = new Point(69, 8);
            this.rbtnMaiFang.Name = "rbtnMaiFang";
            this.rbtnMaiFang.Size = new Size(50, 21);
            this.rbtnMaiFang.TabIndex = 1;
            this.rbtnMaiFang.TabStop = true;
            this.rbtnMaiFang.Text = "买方";
            this.rbtnMaiFang.UseVisualStyleBackColor = true;
            // 
            // CtrlTenderer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelPartSevenBody);
            this.Name = "CtrlTenderer";
            this.Size = new Size(992, 204);
            this.panelPartSevenHeader.ResumeLayout(false);
            this.panelPartSevenHeader.PerformLayout();
            this.panelPartSevenBody.ResumeLayout(false);
            this.panelPartSevenBody4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx91.ResumeLayout(false);
            this.panelEx91.PerformLayout();
            this.panelEx90.ResumeLayout(false);
            this.panelEx90.PerformLayout();
            this.panelPartSevenBody3.ResumeLayout(false);
            this.panelEx25.ResumeLayout(false);
            this.panelEx95.ResumeLayout(false);
            this.panelEx95.PerformLayout();
            this.panelEx94.ResumeLayout(false);
            this.panelEx94.PerformLayout();
            this.panelEx24.ResumeLayout(false);
            this.panelEx93.ResumeLayout(false);
            this.panelEx93.PerformLayout();
            this.panelEx89.ResumeLayout(false);
            this.panelEx89.PerformLayout();
            this.panelPartSevenBody2.ResumeLayout(false);
            this.panelEx22.ResumeLayout(false);
            this.panelEx98.ResumeLayout(false);
            this.panelEx98.PerformLayout();
            this.panelEx97.ResumeLayout(false);
            this.panelEx97.PerformLayout();
            this.panelEx23.ResumeLayout(false);
            this.panelEx96.ResumeLayout(false);
            this.panelEx96.PerformLayout();
            this.panelEx88.ResumeLayout(false);
            this.panelPartSevenBody1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx33.ResumeLayout(false);
            this.panelEx33.PerformLayout();
            this.panelEx37.ResumeLayout(false);
            this.panelEx37.PerformLayout();
            this.pnlTenderType.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.ResumeLayout(false);
        }

        private PanelEx panelPartSevenHeader;
        private Label label77;
        private Button button4;
        private PanelEx panelPartSevenBody;
        private PanelEx panelPartSevenBody4;
        private PanelEx panelEx90;
        private Label label71;
        private Label label72;
        private PanelEx panelEx91;
        private TextBox txtTenderEmail;
        private PanelEx panelPartSevenBody3;
        private PanelEx panelEx25;
        private PanelEx panelEx95;
        private TextBox txtTenderPhoneNumber;
        private PanelEx panelEx94;
        private Label label56;
        private Label label45;
        private PanelEx panelEx24;
        private PanelEx panelEx93;
        private TextBox txtTenderLinker;
        private PanelEx panelEx89;
        private Label label46;
        private Label label70;
        private PanelEx panelPartSevenBody2;
        private PanelEx panelEx22;
        private PanelEx panelEx98;
        private TextBox txtTenderAddress;
        private PanelEx panelEx97;
        private Label label74;
        private Label lblTenderAddress;
        private PanelEx panelEx23;
        private PanelEx panelEx96;
        private TextBox txtTenderCode;
        private PanelEx panelEx88;
        private Label lblTenderCode;
        private PanelEx panelPartSevenBody1;
        private PanelEx panelEx37;
        private Label lblTenderName;
        private Label label51;
        /// <summary>
        /// Its Click handler is the only event wired by this control, and it fills the fields from
        /// the selector dialog.
        /// </summary>
        private Button btnTender;
        private PanelEx panelEx33;
        private TextBox txtTenderName;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private PanelEx panelEx3;
        /// <summary>
        /// Hidden by default, and its Visible flag gates the fax comparison in CheckIsChanged.
        /// </summary>
        private PanelEx panelEx5;
        private PanelEx panelEx6;
        private TextBox txtFax;
        private PanelEx panelEx4;
        private Label label2;
        /// <summary>
        /// Hidden by default, and its Visible flag switches type validation in CheckData and type
        /// output in GetCountryTenderInfo.
        /// </summary>
        private PanelEx pnlTenderType;
        private PanelEx panelEx8;
        private PanelEx panelEx11;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Both radio buttons share the parent panelEx8, so checking one clears the other. Their
        /// Text values are what gets stored as TenderType.
        /// </summary>
        private RadioButton rbtnMaiFang;
        private RadioButton rbtnYeZhu;
    }
}

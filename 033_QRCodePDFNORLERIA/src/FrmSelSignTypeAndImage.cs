/*
 * Two modal dialogs let the user pick a signing mode and, in the first, one signature image, and a
 * static Exec method on each hands the result back to the caller. Each Exec method stores the PDF
 * viewer in a static field and shows the form. On OK it copies out the keyword, the keyword hit
 * count and the mode code from GetSignType (1 to 4); on any other result it returns -1. Confirm
 * closes with OK only when a non-keyword mode is checked, or when the trimmed keyword is non-empty
 * and the viewer's FindKeyword returns a nonzero count. FrmSelSignTypeAndImage fills a flow panel
 * with one CtrlSignImage per SignImage and makes their check boxes act as a single choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AxPDFViewerLib;
using WELRITEC.QRCodePDFService.Model;

namespace QRCodePDF.NORLERIA
{
    /// <summary>
    /// 加载印章图片
    /// </summary>
    public class FrmSelSignTypeAndImage : Form
    {
        /// <summary>
        /// Assigned only in btnConfirm_Click while keyword mode is checked, so after OK in another
        /// mode Exec passes out null here, not the empty string it set first.
        /// </summary>
        private string _keyword;
        /// <summary>
        /// 关键字定位次数
        /// </summary>
        private static int _keywordCount;

        /// <summary>
        /// Static and assigned by Exec before the form is built, because btnConfirm_Click searches
        /// through it.
        /// </summary>
        private static AxAxPDFViewer _axAxPDFViewer;

        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox signTypeGroupBox;
        private System.Windows.Forms.RadioButton rbQiFeng;
        private System.Windows.Forms.RadioButton rbAllPages;
        private System.Windows.Forms.RadioButton rbCurrPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rbKeyWord;
        private System.Windows.Forms.TextBox txtKeyWord;

        /// <summary>
        /// 选择签章类型
        /// </summary>
        /// <param name="axAxPDFViewer"></param>
        /// <param name="keyword"></param>
        /// <param name="keywordCount"></param>
        /// <returns></returns>
        public static int ExecSelSignTypeAndImage(List<SignImage> signImageList, AxAxPDFViewer axAxPDFViewer, out SignImage signImage, out string keyword, out int keywordCount)
        {
            _axAxPDFViewer = axAxPDFViewer;
            // The results are read inside the using block, before the form is disposed.
            using (FrmSelSignTypeAndImage frmExecSelSignType = new FrmSelSignTypeAndImage(signImageList))
            {
            // Out parameters must be assigned on every path, including cancel.
            signImage = null;
            keyword = "";
            keywordCount = 0;
            // The Cancel button, the Esc key (CancelButton) and closing the window all give a
            // result other than OK, which yields -1.
            if (frmExecSelSignType.ShowDialog() == DialogResult.OK)
            {
                signImage = frmExecSelSignType._selectedSignImage;
                keyword = frmExecSelSignType._keyword;
                keywordCount = _keywordCount;
                return frmExecSelSignType.GetSignType();
            }
            else
                return -1;
            }
        }

        /// <summary>
        /// Stays null when the list is null or empty, so Exec then passes out a null image even on
        /// OK.
        /// </summary>
        private SignImage _selectedSignImage = null;

        private System.ComponentModel.IContainer components = null;

        public FrmSelSignTypeAndImage(List<SignImage> signImageList)
        {
            InitializeComponent();
            // Focusing the text box selects keyword mode, and rbKeyWord_CheckedChanged then keeps
            // the box enabled.
            this.txtKeyWord.GotFocus += (x, y) =>
              {
                  this.rbKeyWord.Checked = true;
              };

            if (signImageList != null && signImageList.Count > 0)
            {
                foreach (SignImage signImage in signImageList)
                {
                    CtrlSignImage item = new CtrlSignImage(signImage);
                    this.flowLayoutPanel1.Controls.Add(item);
                    // With exactly one image, its check box is disabled and the image is taken
                    // straight from Tag; the handler is never attached, since there is nothing to
                    // choose between.
                    if (signImageList.Count == 1)
                    {
                        item.cbSignImage.Enabled = false;
                        _selectedSignImage = item.cbSignImage.Tag as SignImage;
                    }
                    else
                    {
                        item.cbSignImage.CheckedChanged += cbSignImage_CheckedChanged;
                    }
                }
                // Checks the first item. With several images this raises the handler, which
                // records that image and clears the others; with one image it only shows the box
                // as checked.
                if (this.flowLayoutPanel1.Controls.Count > 0 && this.flowLayoutPanel1.Controls[0] is CtrlSignImage)
                {
                    CtrlSignImage selItem = this.flowLayoutPanel1.Controls[0] as CtrlSignImage;
                    selItem.cbSignImage.Checked = true;
                }

            }
        }

        /// <summary>
        /// Makes the check boxes behave like radio buttons. Unchecking is ignored, so clearing the
        /// current box leaves _selectedSignImage on that image while no box is checked.
        /// </summary>
        void cbSignImage_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s.Checked)
            {
                _selectedSignImage = s.Tag as SignImage;
                foreach (var item in this.flowLayoutPanel1.Controls)
                {
                    if (item is CtrlSignImage)
                    {
                        CtrlSignImage _ctrl = item as CtrlSignImage;
                        if (_ctrl.cbSignImage == s)
                            continue;
                        // The handler is detached while a box is cleared so the programmatic
                        // uncheck does not re-enter it, then reattached.
                        _ctrl.cbSignImage.CheckedChanged -= cbSignImage_CheckedChanged;
                        _ctrl.cbSignImage.Checked = false;
                        _ctrl.cbSignImage.CheckedChanged += cbSignImage_CheckedChanged;
                    }
                }
            }
        }



        /// <summary>
        /// All four radio buttons share signTypeGroupBox, so at most one is checked; rbAllPages
        /// starts checked, so the default code is 2, and -1 appears only when none is checked.
        /// </summary>
        public int GetSignType()
        {
            if (this.rbCurrPage.Checked)
                return 1;
            else if (this.rbAllPages.Checked)
                return 2;
            else if (this.rbQiFeng.Checked)
                return 3;
            else if (this.rbKeyWord.Checked)
            {
                return 4;
            }
            return -1;
        }

        private void FrmSelSignTypeAndImage_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dialog stays open unless validation passes. Example: input "  abc " trims to "abc";
        /// if FindKeyword returns 3, the count becomes 3 and the form closes with OK.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (this.rbKeyWord.Checked)
            {
                _keyword = txtKeyWord.Text.Trim();
                if (string.IsNullOrEmpty(_keyword))
                {
                    MessageBox.Show("请输入关键字！");
                    txtKeyWord.Focus();
                }
                else
                {
                    int n = _axAxPDFViewer.FindKeyword(_keyword, false);
                    // A zero count shows a message and keeps the dialog open for another try.
                    if (n == 0)
                    {
                        MessageBox.Show("没有找到关键字！");
                    }
                    else
                    {
                        _keywordCount = n;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Runs on both check and uncheck, so the text box is enabled only while keyword mode is
        /// selected.
        /// </summary>
        private void rbKeyWord_CheckedChanged(object sender, EventArgs e)
        {
            this.txtKeyWord.Enabled = this.rbKeyWord.Checked;
        }

        /// <summary>
        /// 资源清理
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so in practice only
            // base.Dispose does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is btnConfirm, so Enter runs the same validation as a click, while
        /// btnCancel closes with Cancel through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.signTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.rbKeyWord = new System.Windows.Forms.RadioButton();
            this.rbQiFeng = new System.Windows.Forms.RadioButton();
            this.rbAllPages = new System.Windows.Forms.RadioButton();
            this.rbCurrPage = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.signTypeGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // btnConfirm
            this.btnConfirm.Location = new System.Drawing.Point(381, 314);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(88, 30);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);

            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(475, 314);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;

            // signTypeGroupBox
            this.signTypeGroupBox.Controls.Add(this.txtKeyWord);
            this.signTypeGroupBox.Controls.Add(this.rbKeyWord);
            this.signTypeGroupBox.Controls.Add(this.rbQiFeng);
            this.signTypeGroupBox.Controls.Add(this.rbAllPages);
            this.signTypeGroupBox.Controls.Add(this.rbCurrPage);
            this.signTypeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.signTypeGroupBox.Name = "signTypeGroupBox";
            this.signTypeGroupBox.Size = new System.Drawing.Size(548, 72);
            this.signTypeGroupBox.TabIndex = 3;
            this.signTypeGroupBox.TabStop = false;
            this.signTypeGroupBox.Text = "选择签章类型";

            // txtKeyWord
            this.txtKeyWord.Enabled = false;
            this.txtKeyWord.Location = new System.Drawing.Point(404, 33);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(138, 26);
            this.txtKeyWord.TabIndex = 4;

            // rbKeyWord
            this.rbKeyWord.AutoSize = true;
            this.rbKeyWord.Location = new System.Drawing.Point(302, 33);
            this.rbKeyWord.Name = "rbKeyWord";
            this.rbKeyWord.Size = new System.Drawing.Size(97, 24);
            this.rbKeyWord.TabIndex = 3;
            this.rbKeyWord.Text = "关键字盖章";
            this.rbKeyWord.UseVisualStyleBackColor = true;
            this.rbKeyWord.CheckedChanged += new System.EventHandler(this.rbKeyWord_CheckedChanged);

            // rbQiFeng
            this.rbQiFeng.AutoSize = true;
            this.rbQiFeng.Location = new System.Drawing.Point(228, 33);
            this.rbQiFeng.Name = "rbQiFeng";
            this.rbQiFeng.Size = new System.Drawing.Size(69, 24);
            this.rbQiFeng.TabIndex = 3;
            this.rbQiFeng.Text = "骑缝章";
            this.rbQiFeng.UseVisualStyleBackColor = true;

            // rbAllPages
            this.rbAllPages.AutoSize = true;
            this.rbAllPages.Checked = true;
            this.rbAllPages.Location = new System.Drawing.Point(112, 33);
            this.rbAllPages.Name = "rbAllPages";
            this.rbAllPages.Size = new System.Drawing.Size(111, 24);
            this.rbAllPages.TabIndex = 2;
            this.rbAllPages.TabStop = true;
            this.rbAllPages.Text = "全部页面签章";
            this.rbAllPages.UseVisualStyleBackColor = true;

            // rbCurrPage
            this.rbCurrPage.AutoSize = true;
            this.rbCurrPage.Location = new System.Drawing.Point(24, 33);
            this.rbCurrPage.Name = "rbCurrPage";
            this.rbCurrPage.Size = new System.Drawing.Size(83, 24);
            this.rbCurrPage.TabIndex = 1;
            this.rbCurrPage.Text = "单页签章";
            this.rbCurrPage.UseVisualStyleBackColor = true;

            // groupBox1
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(14, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(549, 218);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择签章图片";

            // flowLayoutPanel1
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 35);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(543, 180);
            this.flowLayoutPanel1.TabIndex = 2;

            // FrmSelSignTypeAndImage
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(575, 356);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.signTypeGroupBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelSignTypeAndImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择签章类型及图片";
            this.Load += new System.EventHandler(this.FrmSelSignTypeAndImage_Load);
            this.signTypeGroupBox.ResumeLayout(false);
            this.signTypeGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
    /// <summary>
    /// 选择签章类型
    /// </summary>
    public class FrmSelSignType : Form
    {
        /// <summary>
        /// Same rule as in FrmSelSignTypeAndImage: assigned only on a keyword confirm and null
        /// otherwise.
        /// </summary>
        private string _keyword;
        /// <summary>
        /// 关键字定位次数
        /// </summary>
        private static int _keywordCount;

        private static AxAxPDFViewer _axAxPDFViewer;

        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox signTypeGroupBox;
        private System.Windows.Forms.RadioButton rbQiFeng;
        private System.Windows.Forms.RadioButton rbAllPages;
        private System.Windows.Forms.RadioButton rbCurrPage;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.RadioButton rbKeyWord;

        /// <summary>
        /// 选择签章类型
        /// </summary>
        /// <param name="axAxPDFViewer"></param>
        /// <param name="keyword"></param>
        /// <param name="keywordCount"></param>
        /// <returns></returns>
        public static int ExecSelSignType(AxAxPDFViewer axAxPDFViewer, out string keyword, out int keywordCount)
        {
            // Stored statically before the form is created, because btnConfirm_Click uses it for
            // the search.
            _axAxPDFViewer = axAxPDFViewer;
            using (FrmSelSignType frmExecSelSignType = new FrmSelSignType())
            {
            // Assigned up front so both out parameters are set on the cancel path.
            keyword = "";
            keywordCount = 0;
            if (frmExecSelSignType.ShowDialog() == DialogResult.OK)
            {
                // After OK in a non-keyword mode this is null, and the count comes from the shared
                // static field.
                keyword = frmExecSelSignType._keyword;
                keywordCount = _keywordCount;
                return frmExecSelSignType.GetSignType();
            }
            else
                return -1;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public FrmSelSignType()
        {
            InitializeComponent();
            // Focusing the keyword box switches the mode to keyword.
            this.txtKeyWord.GotFocus += (x, y) =>
              {
                  this.rbKeyWord.Checked = true;
              };
        }



        /// <summary>
        /// Same mapping as the other form: 1 to 4 by checked button, and -1 only if none is
        /// checked.
        /// </summary>
        public int GetSignType()
        {
            if (this.rbCurrPage.Checked)
                return 1;
            else if (this.rbAllPages.Checked)
                return 2;
            else if (this.rbQiFeng.Checked)
                return 3;
            else if (this.rbKeyWord.Checked)
            {
                return 4;
            }
            return -1;
        }

        /// <summary>
        /// Keyword mode requires a non-empty trimmed keyword and a nonzero FindKeyword result
        /// before closing with OK; any other mode closes at once.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (this.rbKeyWord.Checked)
            {
                _keyword = txtKeyWord.Text.Trim();
                if (string.IsNullOrEmpty(_keyword))
                {
                    MessageBox.Show("请输入关键字！");
                    txtKeyWord.Focus();
                }
                else
                {
                    int n = _axAxPDFViewer.FindKeyword(_keyword, false);
                    if (n == 0)
                    {
                        MessageBox.Show("没有找到关键字！");
                    }
                    else
                    {
                        _keywordCount = n;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Keeps the text box enabled only while keyword mode is checked.
        /// </summary>
        private void rbKeyWord_CheckedChanged(object sender, EventArgs e)
        {
            this.txtKeyWord.Enabled = this.rbKeyWord.Checked;
        }

        /// <summary>
        /// 资源清理
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Here the radio buttons are stacked vertically, and both buttons are anchored to the
        /// bottom so they move with the group box if the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.signTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.rbQiFeng = new System.Windows.Forms.RadioButton();
            this.rbAllPages = new System.Windows.Forms.RadioButton();
            this.rbCurrPage = new System.Windows.Forms.RadioButton();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.rbKeyWord = new System.Windows.Forms.RadioButton();
            this.signTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnConfirm.Location = new System.Drawing.Point(59, 234);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(88, 30);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(153, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // signTypeGroupBox
            // 
            this.signTypeGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.signTypeGroupBox.Controls.Add(this.txtKeyWord);
            this.signTypeGroupBox.Controls.Add(this.rbKeyWord);
            this.signTypeGroupBox.Controls.Add(this.rbQiFeng);
            this.signTypeGroupBox.Controls.Add(this.rbAllPages);
            this.signTypeGroupBox.Controls.Add(this.rbCurrPage);
            this.signTypeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.signTypeGroupBox.Name = "signTypeGroupBox";
            this.signTypeGroupBox.Size = new System.Drawing.Size(283, 206);
            this.signTypeGroupBox.TabIndex = 3;
            this.signTypeGroupBox.TabStop = false;
            this.signTypeGroupBox.Text = "签章类型";
            // 
            // rbQiFeng
            // 
            this.rbQiFeng.AutoSize = true;
            this.rbQiFeng.Location = new System.Drawing.Point(24, 119);
            this.rbQiFeng.Name = "rbQiFeng";
            this.rbQiFeng.Size = new System.Drawing.Size(69, 24);
            this.rbQiFeng.TabIndex = 3;
            this.rbQiFeng.Text = "骑缝章";
            this.rbQiFeng.UseVisualStyleBackColor = true;
            // 
            // rbAllPages
            // 
            this.rbAllPages.AutoSize = true;
            this.rbAllPages.Checked = true;
            this.rbAllPages.Location = new System.Drawing.Point(24, 76);
            this.rbAllPages.Name = "rbAllPages";
            this.rbAllPages.Size = new System.Drawing.Size(111, 24);
            this.rbAllPages.TabIndex = 2;
            this.rbAllPages.TabStop = true;
            this.rbAllPages.Text = "全部页面签章";
            this.rbAllPages.UseVisualStyleBackColor = true;
            // 
            // rbCurrPage
            // 
            this.rbCurrPage.AutoSize = true;
            this.rbCurrPage.Location = new System.Drawing.Point(24, 33);
            this.rbCurrPage.Name = "rbCurrPage";
            this.rbCurrPage.Size = new System.Drawing.Size(83, 24);
            this.rbCurrPage.TabIndex = 1;
            this.rbCurrPage.Text = "单页签章";
            this.rbCurrPage.UseVisualStyleBackColor = true;
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Enabled = false;
            this.txtKeyWord.Location = new System.Drawing.Point(127, 161);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(138, 26);
            this.txtKeyWord.TabIndex = 6;
            // 
            // rbKeyWord
            // 
            this.rbKeyWord.AutoSize = true;
            this.rbKeyWord.Location = new System.Drawing.Point(24, 162);
            this.rbKeyWord.Name = "rbKeyWord";
            this.rbKeyWord.Size = new System.Drawing.Size(97, 24);
            this.rbKeyWord.TabIndex = 5;
            this.rbKeyWord.Text = "关键字盖章";
            this.rbKeyWord.UseVisualStyleBackColor = true;
            this.rbKeyWord.CheckedChanged += new System.EventHandler(this.rbKeyWord_CheckedChanged);
            // 
            // FrmSelSignType
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(307, 281);
            this.Controls.Add(this.signTypeGroupBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelSignType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择签章类型";
            this.signTypeGroupBox.ResumeLayout(false);
            this.signTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

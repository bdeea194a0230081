/*
 * A feedback dialog that collects contact details and feedback text, then submits them on a
 * background loader. The feedback box shows grey placeholder text, managed by two flags across the
 * Load, Enter, Leave and TextChanged handlers. On submit, VerifyInfo checks the text and the
 * fields are copied. StartAsynchFeedBack then queues a job whose work step (AsynchLoadData →
 * AsynchFeedBack) calls the membership provider. Its completion step (AsynchLoadDataComplete →
 * AsynchFeedBackComplete) either closes the form with Yes or shows the provider's message in red.
 * Mouse-down on the top panel or title label lets the user drag the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WELRITEC.BaseLibrary;

using Asynchronous = Comm.Library.Asynchronous;

using static WELRITEC.Membership.Membership;
namespace WELRITEC.Membership {
    /// <summary>
    /// 反馈内容窗体
    /// </summary>
    public class FrmFeedBackToRENTENO : FrmTemplate {

        #region 变量

        /// <summary>
        /// 用户账户
        /// </summary>
        private string _userAccount;
        /// <summary>
        /// 用户密码
        /// </summary>
        private string _userPassword;
        /// <summary>
        /// 联系方式
        /// </summary>
        private string _contactInformation;
        /// <summary>
        /// 反馈内容
        /// </summary>
        private string _content;
        /// <summary>
        /// 默认内容
        /// </summary>
        private string _defaultContent;

        /// <summary>
        /// _hasDefaultContent is true while the placeholder text is displayed; it is set before the
        /// placeholder is written so TextChanged ignores that write.
        /// </summary>
        private bool _hasDefaultContent;
        /// <summary>
        /// True once the user has typed non-blank text that does not contain the placeholder
        /// prefix; Enter and Leave only swap the placeholder in and out while this is false.
        /// </summary>
        private bool _hasContent;

        #region 异步加载数据

        /// <summary>
        /// 异步ID
        /// </summary>
        private int asynchId;

        /// <summary>
        /// 异步加载器
        /// </summary>
        private Asynchronous.AsynchLoader _asynchLoader;

        #endregion

        #region 窗体拖动

        /// <summary>
        /// WM_SYSCOMMAND with wParam SC_MOVE + HTCAPTION (0xF010 + 0x0002 = 0xF012) tells Windows
        /// to start moving the window as if its caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmFeedBackToRENTENO() {
            InitializeComponent();

            // Both constructors wire the loader the same way: AsynchLoadData does the work and
            // AsynchLoadDataComplete handles its result.
            _asynchLoader = new Asynchronous.AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new Asynchronous.AsynchLoader.ParameterizedThreadHandler(this.AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new Asynchronous.AsynchLoader.ParameterizedThreadHandler(this.AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;

            // Null credentials are later replaced by a single space in BtnSubmit_Click before
            // submission.
            _userAccount = null;
            _userPassword = null;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userAccount">用户账户</param>
        /// <param name="userPassword">用户密码</param>
        public FrmFeedBackToRENTENO(string userAccount, string userPassword) {
            InitializeComponent();

            _asynchLoader = new Asynchronous.AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new Asynchronous.AsynchLoader.ParameterizedThreadHandler(this.AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new Asynchronous.AsynchLoader.ParameterizedThreadHandler(this.AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;

            _userAccount = userAccount;
            _userPassword = userPassword;
        }

        #endregion

        #region 事件 - 自动生成

        /// <summary>
        /// Puts the box into placeholder state: no content, placeholder shown, grey text.
        /// </summary>
        private void FrmFeedBackToRENTENO_Load(object sender, EventArgs e) {
            _hasContent = false;
            _hasDefaultContent = true;
            _defaultContent = "内容限定200字以内";

            RtbContentFeedback.ForeColor = Color.Gray;
            RtbContentFeedback.Text = _defaultContent;
        }
        #endregion

        #region 子定义方法

        #region 异步提交反馈内容

        /// <summary>
        /// 开始异步提交反馈内容
        /// </summary>
        public void StartAsynchFeedBack() {
            // The Pool value is what AsynchLoadData and AsynchLoadDataComplete switch on; the
            // returned id is kept so StopThread can abort this run.
            Asynchronous.LoaderObject loaderObject = new Asynchronous.LoaderObject();
            loaderObject.Pool = Asynchronous.LoaderPool.AsynchFeedBack;
            asynchId = _asynchLoader.Start(loaderObject);
        }
        /// <summary>
        /// 异步提交反馈内容
        /// </summary>
        /// <returns>是否提交成功</returns>
        public bool AsynchFeedBack() {
            // Reads the fields filled by BtnSubmit_Click, so it must only run after that. _linfo
            // is passed by ref so the provider can leave a message that AsynchFeedBackComplete
            // shows on failure.
            return MembershipProvider.SubmitFeedbackToRENTENO(_userAccount, _userPassword, _content, _contactInformation, ref _linfo);
        }
        /// <summary>
        /// 异步提交反馈内容完成
        /// </summary>
        /// <param name="loaderObject">加载对象</param>
        public void AsynchFeedBackComplete(ref Asynchronous.LoaderObject loaderObject) {
            // Data holds the bool stored by AsynchLoadData; the unboxing cast throws if it is
            // anything else.
            bool isSuccess = (bool)loaderObject.Data;
            if (isSuccess) {
                LabCheckNote.Visible = false;

                DialogResult = DialogResult.Yes;
                this.Close();
            }
            else {
                // On failure this sets the public dialogResult field, not the Form.DialogResult
                // property, so the form stays open and the user can edit and resubmit.
                dialogResult = DialogResult.No;

                LabCheckNote.Visible = true;
                LabCheckNote.Text = _linfo;
            }
        }
        /// <summary>
        /// 异步数据加载 - 加载模式
        /// </summary>
        /// <param name="loaderObject">加载对象</param>
        private void AsynchLoadData(ref Asynchronous.LoaderObject loaderObject) {
            // Only the feedback pool is handled; any other pool leaves Data unchanged.
            switch (loaderObject.Pool) {
                case Asynchronous.LoaderPool.AsynchFeedBack:
                    loaderObject.Data = AsynchFeedBack();
                    break;
            }
        }
        /// <summary>
        /// 异步数据加载完成 - 加载模式
        /// </summary>
        /// <param name="loaderObject">加载对象</param>
        private void AsynchLoadDataComplete(ref Asynchronous.LoaderObject loaderObject) {
            switch (loaderObject.Pool) {
                case Asynchronous.LoaderPool.AsynchFeedBack:
                    AsynchFeedBackComplete(ref loaderObject);
                    break;
            }
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void StopThread() {
            // Aborts only the run whose id was stored by the most recent StartAsynchFeedBack.
            _asynchLoader.AbortThread(asynchId);
        }
        #endregion

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns>反馈内容是否有效</returns>
        private bool VerifyInfo() {

            LabCheckNote.Visible = false;

            // The placeholder "内容限定200字以内" is 11 characters, so the length test alone would accept
            // it. The Contains test is what rejects it, and it also rejects user text containing
            // that phrase anywhere.
            if (RtbContentFeedback.Text.Trim().Length < 10 || RtbContentFeedback.Text.Contains("内容限定")) {
                LabCheckNote.Visible = true;
                LabCheckNote.Text = "无效的反馈。(至少输入十个汉字，才为有效的反馈信息)";
                return false;
            }
            return true;
        }

        #region 以下代码可移动无标题栏窗体

        /// <summary>
        /// 释放当前线程中窗口的鼠标捕获。
        /// </summary>
        /// <returns>如果函数成功，则返回值为非零；如果函数失败，则返回值为零。</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 向指定的句柄发送一个Windows消息。
        /// </summary>
        /// <param name="hwnd">将接收消息的窗口的句柄。</param>
        /// <param name="wMsg">要发送的消息。</param>
        /// <param name="wParam">指定附加的消息特定信息。</param>
        /// <param name="lParam">指定附加的消息特定信息。</param>
        /// <returns>消息处理的结果。</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Releasing the mouse capture first lets the system move loop take over the drag.
        /// </summary>
        private void PanTop_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        private void LabFeedBack_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        /// <summary>
        /// Message filled by the provider through the ref argument; it is empty until a submission
        /// fails.
        /// </summary>
        private string _linfo = "";

        private void FrmFeedBackToRENTENO_Paint(object sender, PaintEventArgs e) {

            // 画窗体边框
            Point winLocation = base.PointToClient(base.Location);
            // Width - 1 and Height - 1 keep the right and bottom edges of the 1-pixel grey border
            // inside the drawable area.
            Rectangle rect = new Rectangle(winLocation.X, winLocation.Y, base.Width - 1, base.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        /// <summary>
        /// The flag is cleared before Text is emptied, so the TextChanged raised by the clear sees
        /// an empty box and leaves _hasContent false. The text stays grey until something is typed.
        /// </summary>
        private void RtbContentFeedback_Enter(object sender, EventArgs e) {
            if (_hasContent == false) {
                _hasDefaultContent = false;
                RtbContentFeedback.Text = string.Empty;
            }
        }

        /// <summary>
        /// The flag is set before the placeholder is written, so TextChanged skips it and
        /// _hasContent stays false.
        /// </summary>
        private void RtbContentFeedback_Leave(object sender, EventArgs e) {
            if (_hasContent == false) {
                _hasDefaultContent = true;

                RtbContentFeedback.ForeColor = Color.Gray;
                RtbContentFeedback.Text = _defaultContent;
            }
        }

        /// <summary>
        /// While the placeholder is not shown, real text turns the box black. Erasing back to blank
        /// clears _hasContent, so the next Leave restores the placeholder.
        /// </summary>
        private void RtbContentFeedback_TextChanged(object sender, EventArgs e) {
            if (_hasDefaultContent == false) {
                if (!RtbContentFeedback.Text.Trim().Equals(string.Empty) && !RtbContentFeedback.Text.Trim().Contains("内容限定")) {
                    RtbContentFeedback.ForeColor = Color.Black;
                    _hasContent = true;
                }
                else _hasContent = false;
            }
        }
        private void BtnSubmit_Click(object sender, EventArgs e) {
            if (VerifyInfo()) {
                // Empty credentials are sent as a single space rather than null or empty.
                if (string.IsNullOrEmpty(_userAccount)) _userAccount = " ";
                if (string.IsNullOrEmpty(_userPassword)) _userPassword = " ";

                _contactInformation = TbContactInformation.Text.Trim();
                _content = RtbContentFeedback.Text.Trim();

                // Each valid click starts a new run and overwrites asynchId.
                StartAsynchFeedBack();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            // Closes with No without contacting the provider.
            DialogResult = DialogResult.No;
            this.Close();
        }

        #endregion

        #region InitializeComponent()
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // components is never assigned in InitializeComponent, so only base.Dispose releases
            // anything here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.PanBack = new System.Windows.Forms.Panel();
            this.PanFill = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.LabCheckNote = new System.Windows.Forms.Label();
            this.RtbContentFeedback = new System.Windows.Forms.RichTextBox();
            this.LabContentFeedback = new System.Windows.Forms.Label();
            this.TbContactInformation = new System.Windows.Forms.TextBox();
            this.LabContactInformation = new System.Windows.Forms.Label();
            this.LabPrompt = new System.Windows.Forms.Label();
            this.PanBack.SuspendLayout();
            this.PanFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Size = new System.Drawing.Size(501, 298);
            // 
            // PanBack
            // 
            this.PanBack.Controls.Add(this.PanFill);
            this.PanBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanBack.Location = new System.Drawing.Point(1, 30);
            this.PanBack.Name = "PanBack";
            this.PanBack.Size = new System.Drawing.Size(501, 298);
            this.PanBack.TabIndex = 0;
            // 
            // PanFill
            // 
            this.PanFill.BackColor = System.Drawing.Color.White;
            this.PanFill.Controls.Add(this.btnCancel);
            this.PanFill.Controls.Add(this.btnOK);
            this.PanFill.Controls.Add(this.LabCheckNote);
            this.PanFill.Controls.Add(this.RtbContentFeedback);
            this.PanFill.Controls.Add(this.LabContentFeedback);
            this.PanFill.Controls.Add(this.TbContactInformation);
            this.PanFill.Controls.Add(this.LabContactInformation);
            this.PanFill.Controls.Add(this.LabPrompt);
            this.PanFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanFill.Location = new System.Drawing.Point(0, 0);
            this.PanFill.Name = "PanFill";
            this.PanFill.Size = new System.Drawing.Size(501, 298);
            this.PanFill.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(406, 256);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(322, 256);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 33;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnSubmit_Click);
            // 
            // LabCheckNote
            // 
            this.LabCheckNote.AutoSize = true;
            this.LabCheckNote.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabCheckNote.ForeColor = System.Drawing.Color.Red;
            this.LabCheckNote.Location = new System.Drawing.Point(92, 109);
            this.LabCheckNote.Name = "LabCheckNote";
            this.LabCheckNote.Size = new System.Drawing.Size(30, 16);
            this.LabCheckNote.TabIndex = 30;
            this.LabCheckNote.Text = "提示";
            this.LabCheckNote.Visible = false;
            // 
            // RtbContentFeedback
            // 
            this.RtbContentFeedback.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RtbContentFeedback.Location = new System.Drawing.Point(25, 146);
            this.RtbContentFeedback.Name = "RtbContentFeedback";
            this.RtbContentFeedback.Size = new System.Drawing.Size(451, 100);
            this.RtbContentFeedback.TabIndex = 5;
            this.RtbContentFeedback.Text = "";
            this.RtbContentFeedback.TextChanged += new System.EventHandler(this.RtbContentFeedback_TextChanged);
            this.RtbContentFeedback.Enter += new System.EventHandler(this.RtbContentFeedback_Enter);
            this.RtbContentFeedback.Leave += new System.EventHandler(this.RtbContentFeedback_Leave);
            // 
            // LabContentFeedback
            // 
            this.LabContentFeedback.AutoSize = true;
            this.LabContentFeedback.BackColor = System.Drawing.Color.Transparent;
            this.LabContentFeedback.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabContentFeedback.ForeColor = System.Drawing.Color.Black;
            this.LabContentFeedback.Location = new System.Drawing.Point(25, 106);
            this.LabContentFeedback.Name = "LabContentFeedback";
            this.LabContentFeedback.Size = new System.Drawing.Size(65, 20);
            this.LabContentFeedback.TabIndex = 4;
            this.LabContentFeedback.Text = "反馈内容";
            // 
            // TbContactInformation
            // 
            this.TbContactInformation.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TbContactInformation.Location = new System.Drawing.Point(92, 60);
            this.TbContactInformation.Name = "TbContactInformation";
            this.TbContactInformation.Size = new System.Drawing.Size(384, 26);
            this.TbContactInformation.TabIndex = 3;
            // 
            // LabContactInformation
            // 
            this.LabContactInformation.AutoSize = true;
            this.LabContactInformation.BackColor = System.Drawing.Color.Transparent;
            this.LabContactInformation.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabContactInformation.ForeColor = System.Drawing.Color.Black;
            this.LabContactInformation.Location = new System.Drawing.Point(25, 63);
            this.LabContactInformation.Name = "LabContactInformation";
            this.LabContactInformation.Size = new System.Drawing.Size(65, 20);
            this.LabContactInformation.TabIndex = 2;
            this.LabContactInformation.Text = "联系方式";
            // 
            // LabPrompt
            // 
            this.LabPrompt.AutoSize = true;
            this.LabPrompt.BackColor = System.Drawing.Color.Transparent;
            this.LabPrompt.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabPrompt.ForeColor = System.Drawing.Color.Black;
            this.LabPrompt.Location = new System.Drawing.Point(25, 20);
            this.LabPrompt.Name = "LabPrompt";
            this.LabPrompt.Size = new System.Drawing.Size(390, 20);
            this.LabPrompt.TabIndex = 1;
            this.LabPrompt.Text = "请输入email、QQ或您的手机号码，以方便我们响应您的反馈";
            // 
            // FrmFeedBackToRENTENO
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(503, 330);
            this.Controls.Add(this.PanBack);
            this.IsOpenEffect = false;
            this.Name = "FrmFeedBackToRENTENO";
            this.ShowInTaskbar = false;
            this.Text = "反馈";
            this.Load += new System.EventHandler(this.FrmFeedBackToRENTENO_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmFeedBackToRENTENO_Paint);
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.PanBack, 0);
            this.PanBack.ResumeLayout(false);
            this.PanFill.ResumeLayout(false);
            this.PanFill.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 内部变量

        /// <summary>
        /// Public field, separate from Form.DialogResult; it starts as Yes and is changed only by a
        /// failed submission.
        /// </summary>
        public DialogResult dialogResult = DialogResult.Yes;
        private IContainer components = null;
        private Panel PanBack;
        private Panel PanFill;
        private RichTextBox RtbContentFeedback;
        private Label LabContentFeedback;
        private TextBox TbContactInformation;
        private Label LabContactInformation;
        private Label LabPrompt;
        private Label LabCheckNote;
        private Button btnCancel;
        private Button btnOK;


        #endregion
    }

}

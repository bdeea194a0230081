using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls
{
    /// <summary>
    /// 提示框：一段提示文字、确定按钮和可选的取消按钮、可选的“不再提示”勾选框。
    /// 点确定时执行调用方给的动作（显示“不再提示”时，只在勾选后执行）；最后一次显示的提示框是 Instance。
    /// </summary>
    public class FrmMsgTip : Form
    {
        /// <summary>
        /// 最后一次显示的提示框
        /// </summary>
        public static FrmMsgTip Instance { get; private set; }

        private Action _okAction;
        private Label lblMessage;
        private CheckBox chkNoTip;
        private Button btnOK;
        private Button btnCancel;

        private FrmMsgTip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="owner">所属窗体</param>
        /// <param name="message">提示文字</param>
        /// <param name="okAction">点确定时执行的动作，可为 null</param>
        /// <param name="isShowNoTip">是否显示“不再提示”勾选框</param>
        /// <param name="isShowCancel">是否显示取消按钮</param>
        /// <param name="okText">确定按钮文字</param>
        /// <param name="cancelText">取消按钮文字</param>
        /// <param name="isModal">是否模式显示（等到关闭后返回，结果在 Instance.DialogResult）</param>
        public static void ShowTip(Form owner, string message, Action okAction, bool isShowNoTip, bool isShowCancel = false,
            string okText = "确定", string cancelText = "取消", bool isModal = false)
        {
            FrmMsgTip frm = new FrmMsgTip();
            frm._okAction = okAction;
            frm.lblMessage.Text = message;
            frm.chkNoTip.Visible = isShowNoTip;
            frm.btnCancel.Visible = isShowCancel;
            frm.btnOK.Text = okText;
            frm.btnCancel.Text = cancelText;
            Instance = frm;
            if (isModal)
            {
                frm.ShowDialog(owner);
            }
            else
            {
                frm.Show(owner);
            }
        }

        /// <summary>
        /// 显示提示；点确定时把动作码 "01"（确定）交给 okAction
        /// </summary>
        public static void ShowTip(Form owner, string message, Action<string> okAction, bool isShowNoTip, bool isShowCancel = false,
            string okText = "确定", string cancelText = "取消", bool isModal = false)
        {
            ShowTip(owner, message, okAction == null ? (Action)null : () => okAction("01"), isShowNoTip, isShowCancel, okText, cancelText, isModal);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_okAction != null && (!chkNoTip.Visible || chkNoTip.Checked))
            {
                _okAction();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.chkNoTip = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMessage.Location = new Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(380, 100);
            // 
            // chkNoTip
            // 
            this.chkNoTip.AutoSize = true;
            this.chkNoTip.Location = new Point(20, 134);
            this.chkNoTip.Name = "chkNoTip";
            this.chkNoTip.Text = "不再提示";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(234, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 27);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 27);
            // 
            // FrmMsgTip
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 172);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkNoTip);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMsgTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

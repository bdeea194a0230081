using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controls;

namespace WELRITEC.FormBase
{
    /// <summary>
    /// 网络异常提示框：显示错误描述和处理步骤
    /// </summary>
    public class FrmNetErrorHint : FrmTemplate
    {
        private Label lblTitle;
        private TextBox txtSolution;
        private Label lblMessage;
        private Button btnOK;

        private FrmNetErrorHint(string title, string errorCode, string message)
        {
            InitializeComponent();
            this.lblTitle.Text = title;
            this.lblMessage.Text = string.IsNullOrEmpty(errorCode) ? message : string.Format("[{0}] {1}", errorCode, message);
            this.txtSolution.Text = SettingConfig.SystemConfigManager().IsXPOS()
                ? string.Concat("1、", CtrlNetWarn.strChangeComputer, "\r\n2、", CtrlNetWarn.strCheckNet, "\r\n3、", CtrlNetWarn.strCloseFirewall, "\r\n4、", CtrlNetWarn.strChangNetWork)
                : string.Concat("1、", CtrlNetWarn.strRetry, "\r\n2、", CtrlNetWarn.strCloseFirewall, "\r\n3、", CtrlNetWarn.strChangNetWork);
        }

        /// <summary>
        /// 服务请求的网络错误
        /// </summary>
        public static DialogResult ShowErrorModal(Control owner, string errorCode, string message)
        {
            using (FrmNetErrorHint frm = new FrmNetErrorHint("网络连接异常", errorCode, message))
            {
                return owner == null ? frm.ShowDialog() : frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// 本机网络错误
        /// </summary>
        public static DialogResult ShowLocalNetErrorModal(string message)
        {
            using (FrmNetErrorHint frm = new FrmNetErrorHint("本地网络连接异常", "", message))
            {
                return frm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtSolution = new TextBox();
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(30, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(500, 26);
            // 
            // txtSolution
            // 
            this.txtSolution.BackColor = Color.White;
            this.txtSolution.BorderStyle = BorderStyle.None;
            this.txtSolution.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSolution.Location = new Point(30, 64);
            this.txtSolution.Multiline = true;
            this.txtSolution.Name = "txtSolution";
            this.txtSolution.ReadOnly = true;
            this.txtSolution.Size = new Size(500, 150);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.Gray;
            this.lblMessage.Location = new Point(30, 224);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(500, 60);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.Location = new Point(457, 306);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(73, 27);
            this.btnOK.Text = "确定";
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.Controls.Add(this.txtSolution);
            this.panelEx1.Controls.Add(this.lblMessage);
            this.panelEx1.Controls.Add(this.btnOK);
            // 
            // FrmNetErrorHint
            // 
            this.AcceptButton = this.btnOK;
            this.Name = "FrmNetErrorHint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

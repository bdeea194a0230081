/*
 * A modal, borderless PIN prompt used by the Ex methods of CEvtavelSecApp. Its OK handler logs in
 * through LoginApp with the caller-set devName and appName. The dialog hides itself on success, on
 * a locked PIN, or on cancel. bCheckPin turns true only on success, and the caller reads it after
 * ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WebSocketSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace daltalor
{
    public class PassDlg : Form
    {

        private Label label1;
        private TextBox passwdTextBox;
        private Button button1;
        private Button button2;
        public String devName;
        public String appName;
        /// <summary>
        /// Filled as text from each login reply and parsed as an int after a failed login.
        /// </summary>
        public String retry_count;
        /// <summary>
        /// Starts false and is set true only just before hiding on success, so cancel and lock both
        /// leave it false.
        /// </summary>
        public bool bCheckPin;  // 设置为True,表达成功检查证书密码，False表示取消认证或者证书认证不通过

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public PassDlg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.passwdTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "请输入证书密码：";
            // 
            // passwdTextBox
            // 
            this.passwdTextBox.Location = new System.Drawing.Point(33, 61);
            this.passwdTextBox.Name = "passwdTextBox";
            this.passwdTextBox.PasswordChar = '*';
            this.passwdTextBox.Size = new System.Drawing.Size(216, 21);
            this.passwdTextBox.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(33, 112);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(174, 112);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // PassDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 184);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.passwdTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PassDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PassDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private bool checkPasswd()
        {
            CEvtavelSecApp pEvtavelSecApp = new CEvtavelSecApp();
            // Each check opens its own connection through a new CEvtavelSecApp; the reply's
            // msg_body must contain errcode, result and retry_count.
            String strResult = pEvtavelSecApp.LoginApp(devName, appName, passwdTextBox.Text);
            String errcode = JObject.Parse(strResult)["msg_body"]["errcode"].ToString();
            String result = JObject.Parse(strResult)["msg_body"]["result"].ToString();
            retry_count = JObject.Parse(strResult)["msg_body"]["retry_count"].ToString();  // 剩余PIN码重试次数
            // Only errcode "0x0" counts as success.
            if (errcode == "0x0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty box is rejected without a login attempt, and the dialog stays open.
            if (passwdTextBox.Text == "")
                MessageBox.Show("请先输入证书密码！");
            else
            {
                if (checkPasswd())  // 检查口令是否成功
                {
                    // 检查口令成功，口令正确
                    bCheckPin = true;
                    // Hiding a form shown with ShowDialog ends the caller's modal call.
                    this.Hide();
                }
                else
                {   // 检查口令失败，口令错误，不允许进行签名操作
                    bCheckPin = false;
                    {   // 如果pin码剩余错误次数为0，则等同于认证失败，退出，如果pin码剩余错误次数大于0，则返回主函数继续认证
                        // 认证界面展示pin码剩余错误次数，pin码剩余错误次数小于等于3次，认证界面弹出消息框进行警告
                        if (int.Parse(retry_count) == 0) // pin码剩余错误次数为0
                        {
                            MessageBox.Show("介质已锁死，请联系管理员解锁！");
                            this.Hide();
                        }
                        else   // pin码剩余错误次数大于0，则返回主函数继续认证
                        {
                            String wrn = String.Format("校验证书密码失败,密码剩余重试次数{0}次，请重新输入密码。",retry_count);
                            MessageBox.Show(wrn);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides without touching bCheckPin, so it stays false and the caller returns the cancel
        /// reply.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // 签名验签使用的是数字证书，不进行证书认证，客户端也发出不了数字签名
            // 取消验证，不允许进行签名操作
            this.Hide();
        }
    }
}

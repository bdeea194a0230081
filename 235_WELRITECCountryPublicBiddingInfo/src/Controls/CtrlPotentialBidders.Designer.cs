using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Controls
{
    /// <summary>
    /// 潜在投标人
    /// </summary>
    public class CtrlPotentialBidders : ContextMenuStrip
    {
        private string _mode;

        private string _param;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mode">step/file</param>
        /// <param name="param">url参数拼接</param>
        public CtrlPotentialBidders(string mode,string param)
        {
            InitializeComponent();

            _mode = mode;
            _param = param;
            this.InitData();
        }

        private void InitData()
        {
            ToolStripTextBox item0 = new ToolStripTextBox();
            item0.Text = "请选择查询方式：";
            item0.Enabled = false;
            item0.BackColor = Color.White;
            item0.BorderStyle = BorderStyle.None;
            this.Items.Add(item0);

            ToolStripMenuItem item2 = new ToolStripMenuItem();
            item2.Text = "鲁班建业通";
            item2.Image = Properties.Resources.luban;
            item2.Tag = $"http://203.0.113.10:8080/partner/cebps/query/standard-{_mode}?cebpsClientCode={EncodeValue(Consts.MembershipApp.LoginAccount.ClientCode)}&cebpsUsername={EncodeValue(Consts.MembershipApp.LoginAccount.LoginAccount)}&phoneNumber={EncodeValue(Consts.MembershipApp.LoginAccount.PhoneNumber)}{_param}";
            this.Items.Add(item2);
            item2.Click += new EventHandler(ToolStripMenuItem_Click);
        }

        private static string EncodeValue(object value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value.ToString());
        }
        /// <summary>
        /// 菜单项单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = (sender as ToolStripMenuItem).Tag.ToString();
            Comm.Library.LogHelper.WriteLog("潜在投标人查询链接：" + url);
            Console.WriteLine("潜在投标人查询链接："+url);
            System.Diagnostics.Process.Start(url);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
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
            components = new System.ComponentModel.Container();
        }
    }
}

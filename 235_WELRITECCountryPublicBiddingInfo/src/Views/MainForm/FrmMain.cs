using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;

namespace WELRITEC.CountryPublicBiddingInfo.Views.MainForm
{
    /// <summary>
    /// 主窗体：登录后的首页，列出发布功能；每项功能在发布框架（FrmPublishBulletinFrame）中打开，
    /// 框架的“首页”回到这里，发布成功后转到公告公示信息列表。
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 双击系统文件启动时传入的文件（只记下，见 README）
        /// </summary>
        private readonly string _startFile;

        /// <summary>
        /// 当前打开的发布框架
        /// </summary>
        private FrmPublishBulletinFrame _frame;

        public FrmMain()
        {
            InitializeComponent();
            this.Text = WELRITEC.BaseLibrary.Application.GetApplicationTitle();
        }

        public FrmMain(string filePath) : this()
        {
            _startFile = filePath;
        }

        /// <summary>
        /// 先登录（取消登录即退出），再显示首页。
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_startFile))
            {
                LogHelper.WriteLog("启动文件：" + _startFile);
            }
            Consts.MembershipApp = WELRITEC.Membership.Membership.GetIMemberShip();
            if (Consts.MembershipApp.LoginAccount == null || Consts.MembershipApp.LoginAccount.IsGuest)
            {
                if (!Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Login))
                {
                    this.Close();
                    return;
                }
            }
            var account = Consts.MembershipApp.LoginAccount;
            lblUser.Text = string.IsNullOrEmpty(account.RealName) ? account.LoginAccount : account.RealName;
            lblOrg.Text = account.OrganizationName;
            ShowHome();
        }

        /// <summary>
        /// 显示首页的功能菜单
        /// </summary>
        private void ShowHome()
        {
            panelContent.Controls.Clear();
            if (_frame != null)
            {
                _frame.Dispose();
                _frame = null;
            }
            panelContent.Controls.Add(panelMenu);
            panelMenu.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 在内容区打开发布框架
        /// </summary>
        private void OpenFrame(FrmPublishBulletinFrame frame)
        {
            panelContent.Controls.Remove(panelMenu);
            if (_frame != null)
            {
                _frame.Dispose();
            }
            _frame = frame;
            frame.ReturnLastFrom += (s, e) => ShowHome();
            frame.CreateSuccess += (s, e) => BeginInvoke((MethodInvoker)(() => OpenFrame(new FrmPublishBulletinFrame(NoticeType.PublicNotice))));
            FrmMainControl.Manager.EmbedControl(frame, panelContent);
            frame.Show();
        }

        private void menuButton_Click(object sender, EventArgs e)
        {
            object tag = ((Control)sender).Tag;
            if (tag is NoticeType)
            {
                OpenFrame(new FrmPublishBulletinFrame((NoticeType)tag));
            }
            else
            {
                OpenFrame(new FrmPublishBulletinFrame((string)tag));
            }
        }

        private void lnkExit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }
    }
}

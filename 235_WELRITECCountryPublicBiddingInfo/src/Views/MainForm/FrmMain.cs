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
            ShowStatistics();
        }

        /// <summary>
        /// 首页的公告公示统计：每类公告的总数、待审核数和核验不通过数（平台统计，与公告公示信息列表同一时间段），
        /// 点数字打开公告公示信息中该类公告的对应状态。
        /// </summary>
        private void ShowStatistics()
        {
            while (tblStatistics.RowCount > 1)
            {
                for (int column = 0; column < tblStatistics.ColumnCount; column++)
                {
                    Control cell = tblStatistics.GetControlFromPosition(column, tblStatistics.RowCount - 1);
                    if (cell != null) cell.Dispose();
                }
                tblStatistics.RowCount--;
            }
            NoticeType[] types = { NoticeType.BiddingBulletin, NoticeType.PreQualificationBulletin, NoticeType.SelectionBulletin, NoticeType.CandidateBulletin, NoticeType.BiddingResult, NoticeType.ContractNotice, NoticeType.ChangeNoticeInfo };
            string[] names = { "招标投标邀请书", "资格预审公告", "咨询服务遴选公告", "中标候选人公示", "中标结果公示", "中标信息公示", "更正公告公示" };
            string startTime = new DateTime(2018, 1, 1).ToString("yyyy-MM-dd 00:00:00");
            string endTime = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00");
            for (int i = 0; i < types.Length; i++)
            {
                string info = string.Empty;
                var statistics = FrmMainControl.Manager.GetNoticeStatisticalInfo("", startTime, endTime, ((int)types[i]).ToString(), ref info);
                int row = tblStatistics.RowCount++;
                tblStatistics.Controls.Add(new Label { Text = names[i], AutoSize = true }, 0, row);
                tblStatistics.Controls.Add(StatisticsLink("lnkAll", types[i], BulletinCheckState.All, statistics == null ? null : statistics.NoticeNumber), 1, row);
                tblStatistics.Controls.Add(StatisticsLink("lnkUnaudited", types[i], BulletinCheckState.UnCheced, statistics == null ? null : statistics.UnauditedNumber), 2, row);
                tblStatistics.Controls.Add(StatisticsLink("lnkFail", types[i], BulletinCheckState.Failed, statistics == null ? null : statistics.FailNumber), 3, row);
            }
        }

        private LinkLabel StatisticsLink(string name, NoticeType type, BulletinCheckState state, string number)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Name = name + (int)type;
            link.Text = string.IsNullOrEmpty(number) ? "-" : number;
            link.LinkClicked += (sender, e) =>
            {
                FrmPublishBulletinFrame frame = new FrmPublishBulletinFrame(NoticeType.PublicNotice, true);
                OpenFrame(frame);
                frame._frmPublicNotice.ChangeNoticeType(type, state);
            };
            return link;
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

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingAndProcurementProject.Controller;
using WELRITEC.BiddingAndProcurementProject.Controller.Main;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BiddingAndProcurementProject
{
    /// <summary>
    /// 招采项目主界面：左侧导航（CtrlNavi，Config\ProjectManager\NonTenderMainFormNavi.xml），
    /// 右侧显示所选导航的 IMainNavigate 模块。
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 已创建的导航模块（按导航名称）
        /// </summary>
        private readonly Dictionary<string, IMainNavigate> dicNavigate = new Dictionary<string, IMainNavigate>();
        private IMainNavigate currentNavigate = null;
        private bool hasInit = false;

        public FrmMain()
        {
            Consts.StartupPath = Application.StartupPath;
            InitializeComponent();
            ctrlNavi.ShowNaviDetail += CtrlNavi_ShowNaviDetail;
        }

        /// <summary>
        /// 定位到插件（pluginName 为导航英文名）或 flags 所指的导航，否则打开默认导航
        /// </summary>
        public void Init(string pluginName, string flags)
        {
            hasInit = true;
            ctrlNavi.Init(pluginName, flags);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            if (!hasInit)
            {
                Init(null, null);
            }
        }

        private void CtrlNavi_ShowNaviDetail(object obj)
        {
            MainNavi mainNavi = obj as MainNavi;
            if (mainNavi == null)
                return;
            try
            {
                IMainNavigate navigate;
                if (dicNavigate.TryGetValue(mainNavi.NaviName, out navigate))
                {
                    ShowNavigate(navigate);
                    navigate.RefreshData();
                    return;
                }
                navigate = NonTenderMainNavigateController.GetCategory(mainNavi.NaviName, mainNavi.ClassType);
                if (navigate == null)
                    return;
                dicNavigate[mainNavi.NaviName] = navigate;
                navigate.ShowLoading += Navigate_ShowLoading;
                navigate.HideLoading += Navigate_HideLoading;
                Form form = navigate.MainControl as Form;
                if (form != null)
                {
                    form.TopLevel = false;
                    form.FormBorderStyle = FormBorderStyle.None;
                }
                navigate.MainControl.Dock = DockStyle.Fill;
                navigate.MainControl.Parent = pnlContent;
                ShowNavigate(navigate);
                BroadcastMsgForPM msg = new BroadcastMsgForPM();
                msg.Data = mainNavi.EnName;
                // 导航信息和启动消息在 Init 之前交给模块
                navigate.NaviInfo = mainNavi;
                navigate.SendMessage(msg);
                navigate.Init();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采项目-[" + mainNavi.NaviName + "]加载失败", ex);
            }
        }

        private void ShowNavigate(IMainNavigate navigate)
        {
            if (currentNavigate != null && currentNavigate != navigate)
                currentNavigate.MainControl.Visible = false;
            currentNavigate = navigate;
            navigate.MainControl.Visible = true;
            navigate.MainControl.BringToFront();
        }

        /// <summary>
        /// 模块加载数据时的等待提示（模块可在其线程上调用）
        /// </summary>
        private void Navigate_ShowLoading(string text)
        {
            FormController.ControlInvoke(this, () =>
            {
                lblLoading.Text = text;
                lblLoading.Visible = true;
                lblLoading.BringToFront();
            });
        }

        private void Navigate_HideLoading()
        {
            FormController.ControlInvoke(this, () => lblLoading.Visible = false);
        }
    }
}

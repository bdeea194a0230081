using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManager.NonTender.Context;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProjectManager.NonTender.View
{
    /// <summary>
    /// 非招标项目详情：项目标题和其采购方式的模块页（268 的 NonTenderPlugins 按
    /// Config\TenderMethods\*.xml 创建的 IProjectOperationNonTender）。
    /// </summary>
    public partial class FrmMain : Form
    {
        private readonly List<IProjectOperationNonTender> modules = new List<IProjectOperationNonTender>();

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进入项目（enterDetail）：当前项目为 TenderInfo.TenderProjectInfo，标题为消息的 ObjectData
        /// </summary>
        public void RefreshData(BroadcastMsg msg)
        {
            NonTenderTenderProjectPacks tenderProjectPacks = TenderInfo.TenderProjectInfo;
            if (tenderProjectPacks == null)
                return;
            lblTitle.Text = msg.ObjectData as string ?? ("[" + tenderProjectPacks.TenderNo + "]" + tenderProjectPacks.TenderName);
            foreach (IProjectOperationNonTender module in modules)
            {
                module.SendMessage(new BroadcastMsgForPM { Data = "Exit" });
            }
            modules.Clear();
            foreach (TabPage page in tabModules.TabPages)
            {
                foreach (Control c in page.Controls) c.Dispose();
            }
            tabModules.TabPages.Clear();
            NonTenderPlugins.Instance.InitPlugins(tenderProjectPacks.TenderMethod);
            foreach (ProjectDetailInfoNavi navi in NonTenderPlugins.NonTenderPluginList)
            {
                if (!string.IsNullOrEmpty(navi.TenderMethod) && navi.TenderMethod != tenderProjectPacks.TenderMethod)
                    continue;
                try
                {
                    IProjectOperationNonTender module = NonTenderPlugins.Instance.GetPlugin(navi.PluginName, tenderProjectPacks);
                    Control view = module as Control;
                    if (view == null)
                        continue;
                    Form form = view as Form;
                    if (form != null)
                    {
                        form.TopLevel = false;
                        form.FormBorderStyle = FormBorderStyle.None;
                    }
                    TabPage page = new TabPage(navi.ProjectDetailInfoNaviName);
                    view.Dock = DockStyle.Fill;
                    page.Controls.Add(view);
                    tabModules.TabPages.Add(page);
                    view.Visible = true;
                    module.NaviInfo = navi;
                    // A page not shown yet has no window, and the modules' loads invoke on theirs
                    // (254 drops its answers without one): its window is made now, from the tab control
                    // down (under Mono a window is made inside its parent's only when that one exists).
                    IntPtr handle = tabModules.Handle;
                    handle = page.Handle;
                    handle = view.Handle;
                    module.Init(tenderProjectPacks);
                    modules.Add(module);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("非招标项目-[" + navi.ProjectDetailInfoNaviName + "]加载失败", ex);
                }
            }
        }

        /// <summary>
        /// 投标（报价）或撤回成功后各模块重新加载
        /// </summary>
        public void RefreshBidStatus(bool isBid, string packId)
        {
            RefreshModules();
        }

        /// <summary>
        /// 投标文件加密完成后各模块重新加载
        /// </summary>
        public void RefreshBidEncryptStatus(bool isFinish, BroadcastMsg msg)
        {
            RefreshModules();
        }

        private void RefreshModules()
        {
            foreach (IProjectOperationNonTender module in modules)
            {
                module.RefreshData();
            }
        }
    }
}

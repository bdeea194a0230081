using Comm.Library.Log;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BiddingToNegotiation
{
    /// <summary>
    /// 项目详情中的招标方式变更模块（otherPluginsT.xml 的 BiddingToNegotiation）：项目有变更时以 FrmMain 为页签，没有时不显示
    /// </summary>
    public class BiddingToNegotiationPlugin : IProjectDetailsT
    {
        private FrmMain mainForm;

        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            get { return "BiddingToNegotiation"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }

        public Form MainForm
        {
            get { return mainForm; }
        }

        /// <summary>
        /// 每个项目一个新窗体（上个项目的窗体随其页签关闭）
        /// </summary>
        public void Init<T>(T t)
        {
            mainForm = null;
            try
            {
                // 模块中的各控制器读当前项目
                WELRITEC.ProjectService.Model.TenderProjectPacks packs = t as WELRITEC.ProjectService.Model.TenderProjectPacks;
                if (packs != null)
                    WELRITEC.ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks = packs;
                FrmMain form = new FrmMain();
                List<WELRITEC.ProjectService.Model.PackInfo> list = form.LoadChanges();
                if (list != null && list.Count > 0)
                {
                    form.ShowChanges();
                    mainForm = form;
                }
                else
                {
                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-初始化失败", ex);
            }
        }

        public void AsyncInit<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback) where TCallBackParam : class
        {
            Init(t);
        }

        public void RefreshData()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (ReceviceMessage != null) ReceviceMessage(msg);
        }
    }
}

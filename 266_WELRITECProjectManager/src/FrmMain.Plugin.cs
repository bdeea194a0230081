using System;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.View
{
    /// <summary>
    /// 项目管理插件的主控件（ISmartPluginProjectManager.MainControl）：主程序转来的广播。
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>
        /// 首次显示时读入登录用户的最近项目并选中第一个导航（最近项目）
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadCurrUserProject();
            LoadPrjTypeNavigationData();
        }

        /// <summary>
        /// 进入项目详情（enterDetail：msg.Data 为项目的 tenderNoNumber）：从平台取项目后同最近项目一样进入
        /// </summary>
        public void RefreshData(BroadcastMsg msg)
        {
            if (msg == null || string.IsNullOrEmpty(msg.Data))
                return;
            MessageInfo messageInfo = new MessageInfo();
            TenderProjectPacks project = Controller.TenderInfoController.Instance.GetProjectInfoByTenderNoNumber(msg.Data, "", ref messageInfo);
            if (project == null)
            {
                LogHelper.WriteLog("获取项目信息失败：" + messageInfo.MessageDesc);
                FrmMessage.Show("获取项目信息失败！\r\n" + messageInfo.MessageDesc);
                return;
            }
            _myRecentlyPrjControl.AsyncGetPrjData(new TenderProject { TenderNo = project.TenderNo, TenderNoNumber = project.TenderNoNumber, TenderMethod = project.TenderMethod });
        }

        /// <summary>
        /// 投标或撤回投标成功后刷新详情
        /// </summary>
        public void RefreshBidStatus(bool isBid, string stageId)
        {
            RefreshStatus();
        }

        /// <summary>
        /// 开标结束后刷新详情
        /// </summary>
        public void RefreshOpeningStatus(bool isOver)
        {
            RefreshStatus();
        }

        /// <summary>
        /// 投标文件加密完成后刷新详情
        /// </summary>
        public void RefreshBidEncryptStatus(BroadcastMsg msg)
        {
            RefreshStatus();
        }

        /// <summary>
        /// 传输完成：交给详情页的各模块（投标响应据此确认投标，ObjectData 为传输项），再刷新详情
        /// </summary>
        public void FinishTransfer(BroadcastMsg msg)
        {
            if (frmDetails != null)
                frmDetails.SendMessage(new WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM { Data = msg.Action, Extras = msg.Extras, ObjectData = msg.ObjectData });
            RefreshStatus();
        }

        /// <summary>
        /// 开标确认开始：刷新详情，开标项中出现确认入口
        /// </summary>
        public void StartBidOpeningConfirm(BroadcastMsg msg)
        {
            RefreshStatus();
        }
    }
}

/*
 * Adds upload jobs to the transfer-tool plugin by sending it broadcast messages. Both AddUpload
 * overloads find the plugin by PlatFormInfo.TransferToolAppId, mount it with Consts.Host and
 * Consts.MeberShip, and deliver an "adduploaditem" message. They return true only when delivery
 * does not throw. StartFileUpload stores the incoming message, runs
 * ApplyBidAndAddItemToTransferCenter through LoadHelper.ShowMsg to turn the message's Extras into
 * a transfer item, and then calls OnAddReady. OnAddReady either shows a failure message or
 * forwards the item. The singleton's msg, transferItem and messageInfo fields carry the state from
 * one step to the next, in that order.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.CommonMessage;
using WELRITEC.Bid.BLL.Controller;
using WELRITEC.FileTransferModels;
using WELRITEC.FormBase.Common;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.Res;
using WELRITEC.UserService;
using System;
using WELRITEC.ProjectManager.Common;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Controller
{
    using Consts = WELRITEC.ProjectManager.Common.Consts;
    /// <summary>
    /// Singleton created on first use. Its private constructor does nothing, and all state lives in
    /// the fields below.
    /// </summary>
    class FileTransferController
    {
        #region 单例
        private static readonly object _obj = new object();

        private static FileTransferController instance = null;
        public static FileTransferController Instance
        {
            get
            {
                if (instance == null)
                {
                    // The null check is repeated inside the lock so that racing callers get one
                    // shared controller.
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new FileTransferController();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region 字段


        /// <summary>
        /// 传输组件上传操作需要的项
        /// </summary>
        TransferItem transferItem = null;

        /// <summary>
        /// Holds the failure text for the latest attempt. ApplyBidAndAddItemToTransferCenter fills
        /// it and OnAddReady reads it.
        /// </summary>
        MessageInfo messageInfo = null;
        #endregion

        #region 构造

        private FileTransferController()
        {

        }

        #endregion
        /// <summary>
        /// Set by StartFileUpload and read by ApplyBidAndAddItemToTransferCenter, which parses its
        /// Extras.
        /// </summary>
        private WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg;

        /// <summary>
        /// Passes the Data and ObjectData of a project-manager message to the transfer plugin
        /// unchanged.
        /// </summary>
        internal bool AddUpload(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        {
            try
            {
                // Find returns null when no loaded plugin has the transfer tool's id. That case is
                // logged and gives false.
                var transferPlugin = AppFrame.SmartPluginLoader.PluginList.Find(x => x.AppId == PlatFormInfo.TransferToolAppId);
                if (transferPlugin != null)
                {
                    BroadcastMsg newMsg = new BroadcastMsg();
                    newMsg.AccepterName = transferPlugin.AppId;
                    newMsg.Action = "adduploaditem";
                    newMsg.Data = msg.Data;
                    newMsg.ObjectData = msg.ObjectData;
                    try
                    {
                        // The plugin is mounted again before every delivery so that it has the
                        // current host and login.
                        transferPlugin.Mount(Consts.Host, Consts.MeberShip);
                        transferPlugin.ReceiveBroadcast(newMsg);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("通过项目管理增加文件传输项目失败", ex);
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog("通过项目管理增加文件传输项目失败，未找到模块" + PlatFormInfo.TransferToolAppId);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("项目管理-添加任务到传输中心",ex);
            }
            return false;
        }

        /// <summary>
        /// Same as the other overload but takes the payload directly. OnAddReady uses it with Data
        /// "startupload" and the transfer item as ObjectData, while Action stays "adduploaditem".
        /// </summary>
        internal bool AddUpload(string data,object obj)
        {
            try
            {
                var transferPlugin = AppFrame.SmartPluginLoader.PluginList.Find(x => x.AppId == PlatFormInfo.TransferToolAppId);
                if (transferPlugin != null)
                {
                    BroadcastMsg newMsg = new BroadcastMsg();
                    newMsg.AccepterName = transferPlugin.AppId;
                    newMsg.Action = "adduploaditem";
                    newMsg.Data = data;
                    newMsg.ObjectData = obj;
                    try
                    {
                        transferPlugin.Mount(Consts.Host, Consts.MeberShip);
                        transferPlugin.ReceiveBroadcast(newMsg);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("通过项目管理增加文件传输项目失败", ex);
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog("通过项目管理增加文件传输项目失败，未找到模块" + PlatFormInfo.TransferToolAppId);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("项目管理-添加任务到传输中心",ex);
            }
            return false;
        }

        /// <summary>
        /// The order matters here. msg must be stored before the bid application runs, and
        /// OnAddReady checks the item that the application produced.
        /// </summary>
        internal void StartFileUpload(BroadcastMsgForPM msg,BroadcastMsg bm)
        {
            this.msg = msg;
            LoadHelper.ShowMsg(ApplyBidAndAddItemToTransferCenter);
            OnAddReady();
        }
        private void OnAddReady()
        {
            // A null item means the bid application failed or threw. The message box shows the
            // MessageDesc recorded by that step.
            if (transferItem == null)
            {//添加失败，发送消息弹框提示
                ApplicationConsts.SendMessageWithTitle("投标文件制作工具", "welritec", messageInfo.MessageDesc, "welritec_tbgj", "addItemToTransferCenterFail");
                return;
            }
            //添加成功之后，通知传输中心启动上传
            bool result = AddUpload("startupload", transferItem);
        }

        /// <summary>
        /// 申请投标和添加项目到文件传输中心
        /// </summary>
        void ApplyBidAndAddItemToTransferCenter(MsgStatus obj)
        {
            try
            {
                // Progress text shown through the MsgStatus passed in by LoadHelper.ShowMsg.
                obj.Message = "申请投标中...";
                // Both fields are reset first so that an item or message from an earlier upload is
                // never reused.
                transferItem = null;
                messageInfo = new MessageInfo();
                Comm.Library.Log.LogHelper.WriteLog("投标参数：" + msg.Extras);
                // Each value is the text between "&key=" and the next '&'. For example, Extras
                // "&stageId=7&tenderNoNumber=T1&..." gives stageId "7". Each key needs a leading
                // '&'. tenderNameAndCode keeps everything after it, including later '&' parts, so
                // it must come last. A missing key makes [1] throw, and the catch below handles
                // that.
                BidApplyController.Instance.GetTransferItem(
                        msg.Extras.Split(new string[] { "&stageId=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&tenderNoNumber=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&bidType=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&packNo=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&packName=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&chapterName=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&editPath=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&bidStage=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&chapterId=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&fileName=" }, StringSplitOptions.None)[1].Split(new char[] { '&' })[0]
                    , msg.Extras.Split(new string[] { "&tenderNameAndCode=" }, StringSplitOptions.None)[1]
                    , ref transferItem, ref messageInfo);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("生成传输项失败", ex);
                // Clears any partly filled item so that OnAddReady takes the failure path.
                transferItem = null;
                // messageInfo may have been replaced through the ref argument, so it is created
                // again if it is null before the text is set.
                if (messageInfo == null)
                {
                    messageInfo = new MessageInfo();
                }
                messageInfo.MessageDesc = "生成传输项失败";
            }
        }
    }
}

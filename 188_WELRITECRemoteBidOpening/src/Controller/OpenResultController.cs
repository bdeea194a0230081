/*
 * Opens the dialog for confirming the bid-opening result of a pack, and passes the plugin's
 * completion notice back to callers through the refreshFormData event. ConfirmOpenResult picks one
 * of two plugin routes from Consts.Instance.ApplyConfirmFormType(). When it is "01", a
 * chat-enabled form is loaded from an XML plugin description and sent a MessageTransferModel.
 * Otherwise the "OpeningResult" plugin assembly is loaded through CreateOperation and sent a
 * BroadcastMsgForPM. Both routes map the open type to the same code and attach a handler that
 * raises refreshFormData when the plugin reports "completesubmitbidresult". The singleton's
 * constructor sets up the static service client that GetOpeningFileByStageIdResult uses to query
 * the bid-opening service.
 */
using WELRITEC.CommonService;
using WELRITEC.ProjectService.Model;
using System;
using Comm.Library.Log;
using WELRITEC.RemoteBidOpening.Common;
using EnumOpenType = WELRITEC.RemoteBidOpening.Common.EnumOpenType;
using Application = System.Windows.Forms.Application;
using Consts = WELRITEC.RemoteBidOpening.Common.Consts;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.UnityIOC.Main;
using WELRITEC.ProjectManagerV2Models;
using System.IO;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.BaseLibrary;
using Comm.Net.Base;

namespace WELRITEC.RemoteBidOpening.Controller
{
    /// <summary>
    /// 确认开标结果界面
    /// </summary>
    internal class OpenResultController
    {
        #region 单例
        /// <summary>
        /// Lock object guarding the first creation of the singleton.
        /// </summary>
        private static readonly object obj = new object();
        private static OpenResultController instance = null;
        public static OpenResultController Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check inside
                // the lock stops two threads that both saw null from each creating an instance.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new OpenResultController();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 构建
        /// </summary>
        private OpenResultController()
        {
            // The service client is static but assigned here, so it is set the first time Instance
            // is read; GetOpeningFileByStageIdResult relies on that.
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }
        #endregion

        #region 收发消息
        /// <summary>
        /// 确认开标结果
        /// </summary>
        internal void ConfirmOpenResult(Control ctrl, PackInfo packInfo, EnumOpenType openType, string lookType)
        {
            try
            {
                // Only the exact value "01" selects the chat form route; null, empty or any other
                // value falls through to the "OpeningResult" plugin route.
                if (!string.IsNullOrEmpty(Consts.Instance.ApplyConfirmFormType()) && Consts.Instance.ApplyConfirmFormType() == "01")
                {
                    FormController.Instance.ControlInvoke(ctrl,
                        () => {
                            // The plugin folder is resolved under the application start-up
                            // directory, and the form class is created by its full type name
                            // through loadPattern.xml in that folder.
                            string pluginPath = Path.Combine(Application.StartupPath, "utils\\welritec_projectmanager\\Plugins\\yckb\\");
                            ILoadControl plugin = UtilizePluginOfLoadController<LoadType>.LoadXmlFileReflexPlugin<ILoadControl>(pluginPath, "loadPattern.xml", "WELRITEC.ConfirmBidOpenResult.Views.FrmBidResultComfirmWithChat");
                            MessageTransferModel transferModelMessage = new MessageTransferModel();
                            transferModelMessage.Sender = "WELRITEC.RemoteBidOpening";
                            transferModelMessage.Receiver = "FrmBidResultComfirmWithChat";
                            // Open type to message code: Price gives "02", All gives "00",
                            // Business and BusinessAndTech both give "01"; any other type leaves
                            // Message unset.
                            switch (openType)
                            {
                                case EnumOpenType.Price:
                                    transferModelMessage.Message = "02";
                                    break;
                                case EnumOpenType.All:
                                    transferModelMessage.Message = "00";
                                    break;
                                case EnumOpenType.Business:
                                case EnumOpenType.BusinessAndTech:
                                    transferModelMessage.Message = "01";
                                    break;
                                default:
                                    break;
                            }

                            transferModelMessage.ObjectMessage = packInfo;
                            Form form = plugin as Form;
                            // The block runs only when the loaded plugin is a Form; it sends the
                            // message first and then attaches ReceviceRefreshMessage, removing it
                            // before adding so the same plugin object never holds it twice.
                            if (plugin != null && form != null)
                            {
                                ((IProgramMessageTransfer)plugin).SendMessage(transferModelMessage);

                                ((IProgramMessageTransfer)plugin).ReceviceTransferModelMessage -= new ReceviceTransferModelMessage(this.ReceviceRefreshMessage);
                                ((IProgramMessageTransfer)plugin).ReceviceTransferModelMessage += new ReceviceTransferModelMessage(this.ReceviceRefreshMessage);
                                // After the message and handler are in place, the plugin is
                                // initialised with the current tender packs and then shown modally
                                // over ctrl.
                                plugin.Initialize(ProjectInfo.TenderProjectPacks);
                                form.ShowDialog(ctrl);
                            }
                        });
                }
                else
                {
                    // These two lines run before ControlInvoke, so any exception they raise is
                    // caught and logged by the handler below; the plugin's Path is taken as
                    // relative to the start-up directory.
                    var openingResultPlugin = PluginsController.Instance.GetPlugin("OpeningResult");
                    var path = Path.Combine(Application.StartupPath, openingResultPlugin.Path);
                    FormController.Instance.ControlInvoke(ctrl, () =>
                    {
                        // CreateOperation returns null when loading fails or the type is missing
                        // or not IProjectDetails, and in that case nothing is shown.
                        var pluginControl = CreateOperation(path, openingResultPlugin.ClassType);
                        if (pluginControl != null)
                        {
                            // MainReceviceMessage is attached before Init and SendMessage, so the
                            // plugin can report completion at any point afterwards.
                            pluginControl.ReceviceMessage += new ReceviceMessageHandle(this.MainReceviceMessage);
                            pluginControl.Init(ProjectInfo.TenderProjectPacks);
                            BroadcastMsgForPM message = new BroadcastMsgForPM();
                            // Same open-type-to-code mapping as the chat route, stored in Flags
                            // here.
                            switch (openType)
                            {
                                case EnumOpenType.Price:
                                    message.Flags = "02";
                                    break;
                                case EnumOpenType.All:
                                    message.Flags = "00";
                                    break;
                                case EnumOpenType.Business:
                                case EnumOpenType.BusinessAndTech:
                                    message.Flags = "01";
                                    break;
                                default:
                                    break;
                            }
                            // The message also carries the current stage type, the fixed command
                            // "confirmbidopenresult", sender code "00" and the selected pack as
                            // ObjectData.
                            message.Extras = ProjectContext.StageType;
                            message.Data = "confirmbidopenresult";
                            message.SenderName = "00";
                            message.ObjectData = packInfo;
                            pluginControl.SendMessage(message);
                            var frmOpenResult = pluginControl as Form;
                            if (frmOpenResult != null)
                            {
                                frmOpenResult.ShowDialog(ctrl);
                                // A form shown with ShowDialog is only hidden when it closes, so
                                // it is disposed here explicitly.
                                frmOpenResult.Dispose();
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures in either route that reach this handler are logged and not rethrown;
                // the caller gets no result or error.
                LogHelper.WriteLog("远程开标-初始化确认开标结果接口失败", ex);
            }
        }

        /// <summary>
        /// Handles messages from the "OpeningResult" plugin; the Data field is lowercased, so the
        /// command is matched regardless of case, and a null message or null Data is ignored.
        /// </summary>
        private void MainReceviceMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                switch (msg.Data?.ToLower())
                {
                    case "completesubmitbidresult":
                        refreshFormData?.Invoke();
                        break;
                }
            }
        }

        /// <summary>
        /// Handles messages from the chat form; here the match against "completesubmitbidresult" is
        /// exact and case-sensitive.
        /// </summary>
        private void ReceviceRefreshMessage(MessageTransferModel msgModel)
        {
            if (msgModel.Message == "completesubmitbidresult")
            {
                refreshFormData?.Invoke();
            }
        }

        public delegate void RefreshFormData();
        /// <summary>
        /// Raised when either plugin reports a completed result submission; the ?. invocations make
        /// it a no-op when nobody has subscribed.
        /// </summary>
        public event RefreshFormData refreshFormData;

        /// <summary>
        /// 创建类操作
        /// </summary>
        public IProjectDetails CreateOperation(string path, string className)
        {
            IProjectDetails obj = null;
            try
            {
                // CreateInstance returns null when the type name is not found in the assembly, and
                // the as cast gives null when the type does not implement IProjectDetails.
                obj = Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                // A failure to load is logged and null is returned.
                LogHelper.WriteLog("远程开标-初始化确认开标结果接口失败", ex);
            }
            return obj;
        }
        /// <summary>
        /// 获取解密结果
        /// </summary>
        /// <param name="openStageType">开标类型</param>
        public string GetOpeningFileByStageIdResult(string stageId, string openStageType, ref string lInfo, ref MessageInfo messageInfo)
        {
            // The endpoint is the bid-opening service base URL from the system config, with the
            // "getOpeningFileByStageId" method path appended.
            string strUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl(), "getOpeningFileByStageId");
            // Example: stageId "S1" and openStageType "02" give "&accessToken=<login
            // token>&stageId=S1&openStageType=02".
            string strContent = string.Format("&accessToken={0}&stageId={1}&openStageType={2}", Consts.MemerShip.LoginAccount.AccessToken, stageId, openStageType);
            // The "path" field is read from the service response; lInfo and messageInfo are passed
            // through by reference for the service to fill in.
            return commonServiceNormal.GetResultString(strUrl, strContent, "path", ref lInfo, ref messageInfo);
        }
        #endregion

        private static ICommonServiceNormal commonServiceNormal = null;
    }
}

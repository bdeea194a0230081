/*
 * A singleton controller that starts the bid file making tool by passing a broadcast message to a
 * callback the caller supplies. It also renames a bid edit directory before re-editing and reports
 * which of three external tools is still running. Process checks go through
 * BidController.HasProcessIsUse with process names from Consts, and a running tool's window is
 * brought to the front. Launch parameters are built from Consts.Instance.tenderProjectPacks, so
 * that must be set first.
 */
namespace WELRITEC.BidResponseV2.Controller.Operations
{
     using Comm.Library.Log;
    using WELRITEC.ProjectManagerV2Models;
    using WELRITEC.ProjectService.Model;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    public class MakeBidDocumentController
    {
        private static readonly object _obj = new object();
        private static MakeBidDocumentController instance = null;

        private MakeBidDocumentController()
        {
        }

        /// <summary>
        /// Does nothing if ReceviceMessage is null. The message is only handed to that callback,
        /// and this method does not start any process itself.
        /// </summary>
        public void StartBidDocumentMakeTool(System.Windows.Forms.Control c, string bidDocumentPath, WELRITEC.ProjectService.Model.PackInfo packInfo, WELRITEC.BidResponseV2.Model.Chapter chapter, WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem.ReceviceMessageHandle ReceviceMessage, string bidStage, string isViewBidFile)
        {
            if (ReceviceMessage != null)
            {
                try
                {
                    BroadcastMsgForPM msg = new BroadcastMsgForPM();
                    msg.AccepterName = "BiddingDocumentInfo";
                    msg.Data = "enterbidmaker";
                    // ObjectData is "BidPath=" followed by the path and the maker parameter
                    // string. StageId and ChapterType are also joined as one extra argument, so
                    // stage "S1" with type "T" passes "S1T".
                    string objectData = "BidPath=" + bidDocumentPath + EnterBidFileMakerController.Instance.GetEnterBidFileMakerParam(WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks, packInfo.StageId, chapter.ChapterType, bidStage, isViewBidFile, packInfo.StageId + chapter.ChapterType, chapter.Name);
                    msg.ObjectData = objectData;
                    string deliveryStartParam = BidController.Instance.GenerateDeliveryBidStartParaFile(packInfo.StageId, WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks, bidStage);

                    // Extras carries the maker parameters followed by the delivery start
                    // parameters, so the receiver gets both in one string.
                    msg.Extras = objectData + deliveryStartParam;
                    ReceviceMessage(msg);
                }
                catch (Exception ex)
                {
                    // A failure while building parameters or inside the callback shows a message
                    // owned by control c and is logged.
                    System.Windows.Forms.MessageBox.Show(c, "打开标书编制工具失败！");
                    Comm.Library.Log.LogHelper.WriteLog("投标响应-打开标书制作失败",ex);
                }
            }
        }

        /// <summary>
        /// The directory is renamed, not deleted, and nothing happens while the bid file maker
        /// process is running.
        /// </summary>
        public void BackUpEditBuffer(System.Windows.Forms.Control c, WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks, string stageId, string bidType, string editBuffer)
        {
            try
            {
                System.Diagnostics.Process currentProcess = null;
                if (WELRITEC.BidResponseV2.Controller.BidController.Instance.HasProcessIsUse(WELRITEC.BidResponseV2.Common.Consts.BidFileMakerName, ref currentProcess))
                {
                    MessageBox.Show("工具正在运行中,不能进行重新编辑");
                    WELRITEC.BidResponseV2.Controller.BidController.Instance.BringWindowToFront(currentProcess);

                    return;
                }
                // If the directory does not exist, there is nothing to back up and the method
                // returns quietly.
                if (Directory.Exists(editBuffer))
                {
                    try
                    {
                        //不进行删除操作改成备份操作
                        string newPath = editBuffer + DateTime.Now.ToString("yyyyMMddHHmmss");
                        // The 14-digit yyyyMMddHHmmss stamp is appended with no separator.
                        // Directory.Move throws if the target already exists or files are locked,
                        // and that case is handled below.
                        Directory.Move(editBuffer, newPath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("备份投标文件异常", ex);
                        // The user is asked to close the maker and its files, because open files
                        // stop the rename.
                        System.Windows.Forms.MessageBox.Show(c, "清除原投标文件数据失败！请确认投标文件制作工具以及相关文件已关闭。");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("备份编辑目录失败", ex);
            }
        }

        /// <summary>
        /// Checks the maker, then the opening tool, then the bid tool, and stops at the first one
        /// running: it fills info, brings that window forward and returns true. If none is running
        /// or the check throws, info is left unchanged and the result is false.
        /// </summary>
        internal bool HasToolInUse(ref string info)
        {
            try
            {
                System.Diagnostics.Process currentProcess = null;
                string toolVersion = "";
                //投标文件制作工具
                if (WELRITEC.BidResponseV2.Controller.BidController.Instance.HasProcessIsUse(WELRITEC.BidResponseV2.Common.Consts.BidFileMakerName, ref currentProcess))
                {
                    info = "招标文件已发生变更，请关闭" + WELRITEC.BidResponseV2.Common.Consts.BidFileMakerNameStr + "后重试！";
                    toolVersion += Common.Consts.BidFileMakerNameStr;
                    WELRITEC.BidResponseV2.Controller.BidController.Instance.BringWindowToFront(currentProcess);
                    return true;
                }
                //开标
                if (WELRITEC.BidResponseV2.Controller.BidController.Instance.HasProcessIsUse(WELRITEC.BidResponseV2.Common.Consts.BidOpeningToolName, ref currentProcess))
                {
                    info = "招标文件已发生变更，请关闭" + WELRITEC.BidResponseV2.Common.Consts.BidOpeningToolNameStr + "后重试！";
                    WELRITEC.BidResponseV2.Controller.BidController.Instance.BringWindowToFront(currentProcess);
                    return true;
                }
                //投标
                if (WELRITEC.BidResponseV2.Controller.BidController.Instance.HasProcessIsUse(WELRITEC.BidResponseV2.Common.Consts.BidToolName, ref currentProcess))
                {
                    info = "招标文件已发生变更，请关闭" + WELRITEC.BidResponseV2.Common.Consts.BidToolNameStr + "后重试！";
                    WELRITEC.BidResponseV2.Controller.BidController.Instance.BringWindowToFront(currentProcess);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("判断是否有工具在运行中失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 实例化制作标书类
        /// </summary>
        public static MakeBidDocumentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new MakeBidDocumentController();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Public fields that start as null; StartBidDocumentMakeTool uses its own parameters
        /// instead of these.
        /// </summary>
        public PackInfo packInfo = null;
        public WELRITEC.BidResponseV2.Model.Chapter chapter = null;
        public delegate void ReceviceMessageHandle(BroadcastMsgForPM msg);
        /// <summary>
        /// This event has the same name as StartBidDocumentMakeTool's parameter, but that method
        /// calls the parameter, whose type is CtrlChapterItem.ReceviceMessageHandle.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
    }
}

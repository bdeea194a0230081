/*
 * Starts the bid document maker tool by handing a launch message to a delegate the caller
 * supplies, and refuses to go on with edits while related tool processes are running.
 * StartBidDocumentMakeTool joins the bid path with the '&key=value' pairs from
 * EnterBidFileMakerController and a parameter file string from BidController, then passes the
 * message to that delegate. BackUpEditBuffer and HasToolInUse both ask BidController whether a
 * named process is running and, if one is, bring its window to the front and give up.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using WELRITEC.ProjectService.Model;
using WELRITEC.UserService.Client;
using WELRITEC.BaseModel.BidFile;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.BaseLibrary.Common;
using Comm.Library;
using Microsoft.Win32;
using WELRITEC.ProjectService;
using WELRITEC.CommonService;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BidResponseV2.View.Controls;

namespace WELRITEC.BidResponseV2.Controller.Operations
{
    /// <summary>
    /// 打开制标工具
    /// </summary>
    public class MakeBidDocumentController
    {
        #region 单例模式

        static readonly object _obj = new object();
        static MakeBidDocumentController instance = null;

        /// <summary>
        /// Built on first access under a lock on _obj; the private constructor leaves this property
        /// as the only way to get the instance.
        /// </summary>
        public static MakeBidDocumentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new MakeBidDocumentController();
                    }
                }
                return instance;
            }
        }
        #endregion

        private MakeBidDocumentController() { }

        #region 启动Word制作工具
        public delegate void ReceviceMessageHandle(BroadcastMsgForPM msg);
        public event ReceviceMessageHandle ReceviceMessage;
        public PackInfo packInfo = null;
        public Chapter chapter = null;
        /// <summary>
        /// 启动Word制作工具
        /// </summary>
        /// <param name="c"></param>
        /// <param name="bidDocumentPath"></param>
        /// <param name="packInfo"></param>
        /// <param name="chapter"></param>
        /// <param name="ReceviceMessage"></param>
        /// <param name="bidStage"></param>
        /// <param name="isViewBidFile"></param>
        public void StartBidDocumentMakeTool(Control c, string bidDocumentPath, PackInfo packInfo, Chapter chapter, CtrlChapterItem.ReceviceMessageHandle ReceviceMessage, string bidStage, string isViewBidFile)
        {
            // With no delegate nothing is built or sent, so the tool is not started and no error
            // is shown.
            if (ReceviceMessage != null)
            {
                try
                {
                    BroadcastMsgForPM receviceMessage1 = new BroadcastMsgForPM();
                    receviceMessage1.AccepterName = "BiddingDocumentInfo";
                    receviceMessage1.Data = "enterbidmaker";
                    // param is 'BidPath=' plus the path, followed by the pairs from
                    // GetEnterBidFileMakerParam. The chapter id argument is StageId followed by
                    // ChapterType, e.g. "S1" and "02" give "S102". When no pack matches, the pairs
                    // are empty and only BidPath is left.
                    string param = "BidPath=" + bidDocumentPath + EnterBidFileMakerController.Instance.GetEnterBidFileMakerParam(Consts.Instance.tenderProjectPacks, packInfo.StageId, chapter.ChapterType, bidStage, isViewBidFile, packInfo.StageId + chapter.ChapterType, chapter.Name);
                    receviceMessage1.ObjectData = param;

                    string paraFile = BidController.Instance.GenerateDeliveryBidStartParaFile(packInfo.StageId, Consts.Instance.tenderProjectPacks, bidStage);
                    // ObjectData holds param alone, while Extras holds param with the
                    // parameter-file string appended directly, with no separator.
                    receviceMessage1.Extras = param + paraFile;
                    ReceviceMessage(receviceMessage1);
                }
                catch (Exception e1)
                {
                    // Any exception while building the message, such as a null packInfo or
                    // chapter, is shown over control c and logged; nothing is sent.
                    MessageBox.Show(c, "打开标书编制工具失败！");
                    LogHelper.WriteLog("投标响应-打开标书制作失败", e1);
                }
            }
        }
        #endregion

        #region 保存到编辑目录

        /// <summary>
        /// 备份编辑目录
        /// </summary>
        public void BackUpEditBuffer(Control c, TenderProjectPacks tenderProjectPacks, string stageId, string bidType, string editBuffer)
        {
            try
            {
                #region 检测工具是否在使用中

                Process p = null;
                // The edit directory is left alone while the maker tool runs; its window is raised
                // so the user can close it first.
                if (BidController.Instance.HasProcessIsUse(Consts.BidFileMakerName, ref p))
                {
                    MessageBox.Show("工具正在运行中,不能进行重新编辑");
                    //将工具窗口置前
                    BidController.Instance.BringWindowToFront(p);
                    return;
                }

                #endregion

                #region 备份编辑目录

                if (Directory.Exists(editBuffer))
                {
                    try
                    {
                        //备份目录增加时间后缀
                        string backEditdir = editBuffer + DateTime.Now.ToString("yyyyMMddHHmmss");
                        // Move renames the directory, so afterward editBuffer no longer exists and
                        // its old contents sit only under the suffixed name.
                        Directory.Move(editBuffer, backEditdir);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("备份投标文件异常", ex);
                        MessageBox.Show(c, "清除原投标文件数据失败！请确认投标文件制作工具以及相关文件已关闭。");
                        return;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors outside the rename, such as from the process check, are only logged, with
                // no message to the user.
                LogHelper.WriteLog("备份编辑目录失败", ex);
            }
        }

        #endregion
        #region 判断是否有工具在非法使用
        /// <summary>
        /// Checks three tools in a fixed order: bid file maker, then bid opening tool, then bid
        /// tool. It stops at the first one running, sets info to a message naming it, raises its
        /// window and returns true. When none runs, or the check throws, the result is false and
        /// info keeps its old value.
        /// </summary>
        internal bool HasToolInUse(ref string info)
        {
            try
            {
                Process p = null;
                string toolnames = "";

                if (BidController.Instance.HasProcessIsUse(Consts.BidFileMakerName, ref p))
                {
                    info = "招标文件已发生变更，请关闭" + Consts.BidFileMakerNameStr + "后重试！";
                    toolnames += Consts.BidFileMakerNameStr;
                    BidController.Instance.BringWindowToFront(p);
                    return true;
                }
                if (BidController.Instance.HasProcessIsUse(Consts.BidOpeningToolName, ref p))
                {
                    info = "招标文件已发生变更，请关闭" + Consts.BidOpeningToolNameStr + "后重试！";
                    BidController.Instance.BringWindowToFront(p);
                    return true;
                }
                if (BidController.Instance.HasProcessIsUse(Consts.BidToolName, ref p))
                {
                    info = "招标文件已发生变更，请关闭" + Consts.BidToolNameStr + "后重试！";
                    BidController.Instance.BringWindowToFront(p);
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断是否有工具在运行中失败", ex);
            }
            return false;
        }
        #endregion
    }
}

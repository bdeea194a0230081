/*
 * Shows either the user's questions or clarification notices in one ObjectListView, depending on
 * _UsedListType. Init installs per-column getters for icon, text, time and status that match that
 * list type, then binds the list as the rows. FormatCell styles every cell and colours the status
 * cell green for replied or receipted rows. CellClick on the operation column opens a modal
 * dialog; for a notice still awaiting receipt, LookClarify first starts a background SendId call
 * and then refreshes the row from the dialog's callback. _UsedListType must be set before Init and
 * must not change afterwards, because FormatCell and CellClick cast each row model by it.
 */
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Views.Controls;
using WELRITEC.QueryClarifyService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    /// <summary>
    /// 我的提问列表显示控件
    /// </summary>
    public partial class CtrlQuestionView : UserControl
    {
        /// <summary>
        /// Holds the list given to Init in question mode; it becomes the ObjectListView's row
        /// source.
        /// </summary>
        List<Question> questionList = null;

        /// <summary>
        /// Holds the list given to Init in notice mode; it becomes the ObjectListView's row source.
        /// </summary>
        List<ClarifyAddendum> clarifyAddendumList = null;

        /// <summary>
        /// Last notice clicked in the operation column. LookClarify, its refresh callback and the
        /// SendId thread all read this field rather than a parameter, so CellClick sets it before
        /// calling LookClarify.
        /// </summary>
        ClarifyAddendum _clarifyAddendum = null;
        #region 属性


        /// <summary>
        /// Selects the branch taken by Init, FormatCell and CellClick. A value other than the two
        /// list types makes Init bind nothing.
        /// </summary>
        internal Consts.GetListType _UsedListType
        {
            get;
            set;
        }
        #endregion

        public CtrlQuestionView()
        {
            InitializeComponent();
            // Lets the keys returned by ImageGetter, such as "HuiFu", "chakan" and "send2x",
            // resolve to images in columnImageList.
            objectListView1.SmallImageList = columnImageList;
        }

        #region 事件

        public EventHandler BeginDownload;

        public EventHandler EndDownload;

        public EventHandler ReturnReceipt;
        #endregion

        #region 私有变量
        /// <summary>
        /// A single dialog instance is reused for every question click; its Init is called again
        /// before each ShowDialog.
        /// </summary>
        FrmLookQuestion frmLookQuestion = new FrmLookQuestion();
        #endregion

        #region 公共方法
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(object list)
        {
            //用来决定答疑列表是否显示回复、回执
            string strIsViewReply = Consts.Instance.GetIsViewReply();
            // The getters below are lambdas that capture strIsViewReply as it was read here. If
            // that setting changes, Init must run again before the columns reflect it.
            switch (_UsedListType)
            {
                //提问列表
                case Consts.GetListType.GetQuestionList:
                    {
                        this.olvStatus.Width = 70;
                        questionList = new List<Question>();
                        // The list must be a List<Question> or null; any other type throws
                        // InvalidCastException here.
                        questionList = (List<Question>)list;

                        // Icon key per row: ReplyStatus "01" gets "HuiFu", and every other value,
                        // including "00" and null, gets "chakan".
                        this.olvOperation.ImageGetter = (model) =>
                        {
                            Question question = (Question)model;
                            if (question.ReplyStatus == "01")
                            {
                                return "HuiFu";
                            }
                            else
                            {
                                return "chakan";
                            }
                        };

                        // Operation text: "00" shows the view-details label, and any other
                        // ReplyStatus shows the view-reply label.
                        this.olvOperation.AspectGetter = (model) =>
                        {
                            Question question = (Question)model;
                            if (question.ReplyStatus == "00")
                            {
                                return Consts.GetLangHelperInstance().GetValueByKey("chakanxiangqing", "查看详情");
                            }
                            else
                            {
                                return Consts.GetLangHelperInstance().GetValueByKey("chakanhuifu", "查看回复");
                            }
                        };

                        // Produces the localized publish-time label followed by
                        // CreateTimeToMinutes, for example the label and then "2-digit" minute
                        // precision text from the model.
                        this.olvCreateTime.AspectGetter = (model) =>
                        {
                            Question question = (Question)model;
                            string fabu = Consts.GetLangHelperInstance().GetValueByKey("fabushijian", "发布时间：");
                            return fabu + question.CreateTimeToMinutes;
                        };

                        // Status text is "not replied" only for ReplyStatus "00"; any other value
                        // reads as replied.
                        olvStatus.AspectGetter = (model) =>
                        {
                            Question question = (Question)model;
                            if (question.ReplyStatus == "00")
                            {
                                return Consts.GetLangHelperInstance().GetValueByKey("weihuifu", "未回复");
                            }
                            else
                            {
                                return Consts.GetLangHelperInstance().GetValueByKey("yihuifu", "已回复");
                            }
                        };
                    }

                    // Binding happens only after the getters are assigned, so the first render
                    // already uses them.
                    LoadQuestionsDataList();

                    break;
                //公告列表
                case Consts.GetListType.GetClarifyList:
                    {
                        clarifyAddendumList = new List<ClarifyAddendum>();
                        // The list must be a List<ClarifyAddendum> or null; any other type throws
                        // InvalidCastException.
                        clarifyAddendumList = (List<ClarifyAddendum>)list;

                        // When strIsViewReply is "00", every row shows the view icon. Otherwise
                        // ReceiptStatus "01" shows "chakan", and any other value shows "send2x" to
                        // invite a receipt.
                        this.olvOperation.ImageGetter = (model) =>
                        {
                            ClarifyAddendum clarifyAddendum = (ClarifyAddendum)model;
                            if (strIsViewReply == "00")
                            {
                                return "chakan";
                            }
                            else
                            {
                                if (clarifyAddendum.ReceiptStatus == "01")
                                {
                                    return "chakan";
                                }
                                else
                                {
                                    return "send2x";
                                }
                            }
                        };

                        // Text follows the same rules as the icon: view details, or send receipt
                        // when the setting is not "00" and ReceiptStatus is not "01".
                        this.olvOperation.AspectGetter = (model) =>
                        {
                            ClarifyAddendum clarifyAddendum = (ClarifyAddendum)model;
                            if (strIsViewReply == "00")
                            {
                                return Consts.GetLangHelperInstance().GetValueByKey("chakanxiangqing", "查看详情");
                            }
                            else
                            {
                                if (clarifyAddendum.ReceiptStatus == "01")
                                {
                                    return Consts.GetLangHelperInstance().GetValueByKey("chakanxiangqing", "查看详情");
                                }
                                else
                                {
                                    return Consts.GetLangHelperInstance().GetValueByKey("fasonghuizhi", "发送回执");
                                }
                            }
                        };

                        this.olvCreateTime.AspectGetter = (model) =>
                        {
                            ClarifyAddendum clarifyAddendum = (ClarifyAddendum)model;
                            string fabu = Consts.GetLangHelperInstance().GetValueByKey("fabushijian", "发布时间：");
                            return fabu + clarifyAddendum.CreateTimeToMinutes;
                        };


                        // Besides returning text, this getter resizes the status column as rows
                        // render. It sets the width to 0 to hide the column when strIsViewReply is
                        // "00", and to 70 otherwise.
                        olvStatus.AspectGetter = (model) =>
                        {
                            ClarifyAddendum clarifyAddendum = (ClarifyAddendum)model;
                            if (strIsViewReply == "00")
                            {
                                olvStatus.Width = 0;
                                return null;
                            }
                            else
                            {
                                olvStatus.Width = 70;
                                // For clarifyType Not00 the cell reports read status; for Yse01 it
                                // reports receipt status. For example, Yse01 with ReceiptStatus
                                // Not00 gives "未回执". Any unmatched combination falls through to
                                // the null at the end and leaves the cell blank.
                                if (clarifyAddendum.clarifyType == Consts.Not00)
                                {
                                    if (clarifyAddendum.ReadStatus == Consts.Not00)
                                    {
                                        return Consts.GetLangHelperInstance().GetValueByKey("weichakan", "未查看");
                                    }
                                    else if (clarifyAddendum.ReadStatus == Consts.Yse01)
                                    {
                                        return Consts.GetLangHelperInstance().GetValueByKey("yichakan", "已查看");
                                    }

                                }
                                if (clarifyAddendum.clarifyType == Consts.Yse01)
                                {
                                    if (clarifyAddendum.ReceiptStatus == Consts.Not00)
                                    {
                                        return Consts.GetLangHelperInstance().GetValueByKey("weihuizhi", "未回执");
                                    }
                                    else if (clarifyAddendum.ReceiptStatus == Consts.Yse01)
                                    {
                                        return Consts.GetLangHelperInstance().GetValueByKey("yihuizhi", "已回执");
                                    }

                                }

                                return null;
                            }
                        };
                        LoadClarifyDataList();
                    }
                    break;
            }

        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 加载提问列表
        /// </summary>
        private void LoadQuestionsDataList()
        {
            //绑定列表框数据源
            objectListView1.SetObjects(questionList);
        }

        /// <summary>
        /// 加载公告列表
        /// </summary>
        private void LoadClarifyDataList()
        {

            // SetObjects replaces all current rows with the new list.
            objectListView1.SetObjects(clarifyAddendumList);
        }

        /// <summary>
        /// 单项格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListView1_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Exceptions here, such as a model that does not match _UsedListType, are logged
            // instead of escaping the cell-formatting event.
            try
            {
                // Base style for each column: 12px regular for time, operation and status, and
                // 14px bold for the title. Pixel units match the control font set in the designer.
                if (e.ColumnIndex == olvCreateTime.Index)
                {
                    e.SubItem.Font = new Font(objectListView1.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                    e.SubItem.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
                }

                if (e.ColumnIndex == olvOperation.Index)
                {
                    e.SubItem.Font = new Font(objectListView1.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                    e.SubItem.ForeColor = Color.FromArgb(0x12, 0x43, 0x85);
                }

                if (e.ColumnIndex == olvStatus.Index)
                {
                    e.SubItem.Font = new Font(objectListView1.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                    e.SubItem.ForeColor = Color.FromArgb(0x99, 0x99, 0x99);
                }

                if (e.ColumnIndex == olvTitle.Index)
                {
                    e.SubItem.Font = new Font(objectListView1.Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
                    e.SubItem.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
                }

                // Runs after the base styles so that replied or receipted rows override the grey
                // status colour with green.
                switch (_UsedListType)
                {
                    //提问列表
                    case Consts.GetListType.GetQuestionList:
                        Question question = (Question)(e.Model);
                        if (question.ReplyStatus == "01" && e.ColumnIndex == olvStatus.Index)
                        {
                            e.SubItem.Font = new Font(objectListView1.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                            e.SubItem.ForeColor = Color.FromArgb(0x49, 0xAC, 0x1E);
                        }
                        break;
                    //    公告列表
                    case Consts.GetListType.GetClarifyList:
                        ClarifyAddendum clarifyAddendum = (ClarifyAddendum)(e.Model);
                        // In notice mode the green colour follows ReceiptStatus even for rows
                        // whose status text shows read status.
                        if (clarifyAddendum.ReceiptStatus == "01" && e.ColumnIndex == olvStatus.Index)
                        {
                            e.SubItem.Font = new Font(objectListView1.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                            e.SubItem.ForeColor = Color.FromArgb(0x49, 0xAC, 0x1E);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("澄清答疑异常", ex);
            }
        }
        #endregion
        /// <summary>
        /// 单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListView1_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on empty space below the rows has no item, so nothing happens.
            if (e.Item == null)
            {
                return;
            }
            // Only the operation column reacts to clicks; clicks on other columns are ignored.
            if (e.ColumnIndex == this.olvOperation.Index)
            {

                int index = e.RowIndex;
                switch (_UsedListType)
                {
                    //    提问
                    case Consts.GetListType.GetQuestionList:
                        Question question = e.Item.RowObject as Question;
                        if (question == null)
                        {
                            return;
                        }
                        else
                        {
                            // ReplyStatus "00" opens the dialog in mode "00", and every other
                            // status opens it in mode "01".
                            if (question.ReplyStatus == "00")
                            {
                                frmLookQuestion.Init(question, "00");
                                frmLookQuestion.ShowDialog(this);
                            }
                            else
                            {
                                frmLookQuestion.Init(question, "01");
                                frmLookQuestion.ShowDialog(this);
                            }
                        }
                        break;
                    //    回复
                    case Consts.GetListType.GetClarifyList:
                        ClarifyAddendum clarifyAddendumJson = e.Item.RowObject as ClarifyAddendum;
                        if (clarifyAddendumJson == null)
                        {
                            return;
                        }
                        else
                        {
                            // Stored in the field because LookClarify and SendId read
                            // _clarifyAddendum, not their argument.
                            _clarifyAddendum = clarifyAddendumJson;
                            // A notice with ReceiptStatus "00" goes through LookClarify, which
                            // notifies the server and allows sending a receipt. Any other status
                            // opens read-only in FinishedReceipt mode. A new dialog is created for
                            // each click and disposed once its modal loop ends.
                            if (_clarifyAddendum.ReceiptStatus == "00")
                            {
                                LookClarify(_clarifyAddendum);
                            }
                            else
                            {
                                FrmLookClarify _FrmLookClarify = new FrmLookClarify(_clarifyAddendum, Consts.ReceiptSendStatusEnum.FinishedReceipt);
                                _FrmLookClarify.ShowDialog();
                                _FrmLookClarify.Dispose();
                            }

                        }
                        break;
                }
            }
        }

        #region 查看详情
        /// <summary>
        /// Starts SendId on a background thread, so the server call does not block the dialog. The
        /// thread is marked IsBackground so it cannot keep the process alive on exit. It then shows
        /// the notice in NoFinishedReceipt mode, built from the _clarifyAddendum field.
        /// </summary>
        public void LookClarify(ClarifyAddendum clarifyAddendum)
        {
            Thread _Thread = new Thread(new ThreadStart(SendId));
            _Thread.IsBackground = true;
            _Thread.Start();
            if (_clarifyAddendum != null)
            {
                FrmLookClarify _FrmLookClarify = new FrmLookClarify(_clarifyAddendum, Consts.ReceiptSendStatusEnum.NoFinishedReceipt);
                //回执发送后刷新该行状态
                _FrmLookClarify.refreshCtrlClarifySuspectItemStatus += symbol => { _clarifyAddendum.ReceiptStatus = symbol; objectListView1.RefreshObject(_clarifyAddendum); };
                _FrmLookClarify.ShowDialog();
                _FrmLookClarify.Dispose();
            }
        }
        /// <summary>
        /// Runs on the worker thread that LookClarify starts. It sends the current notice's Id with
        /// "00" to the controller, and on failure logs the returned MessageDesc. strState is filled
        /// by the call but not read. Every exception is caught, because an unhandled exception on a
        /// thread would terminate the process.
        /// </summary>
        private void SendId()
        {
            try
            {
                //请求状态
                string strState = string.Empty;
                MessageInfo msgInfo = new MessageInfo();
                bool success = Controllers.ObjectionClarifyController.Instance.SendId(
                    _clarifyAddendum.Id, "00", ref strState, ref msgInfo);
                if (!success)
                {
                    LogHelper.WriteLog("调用记录用户操作时间接口失败：" + msgInfo.MessageDesc);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// 鼠标悬浮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListView1_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor over the operation column and the default cursor elsewhere. The
            // inner check avoids reassigning the same cursor on every mouse move.
            if (e.Column == olvOperation)
            {
                if (objectListView1.Cursor != Cursors.Hand)
                {
                    objectListView1.Cursor = Cursors.Hand;
                }
            }
            else
            {
                objectListView1.Cursor = Cursors.Default;
            }
        }
    }
}

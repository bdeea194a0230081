/*
 * Shows the current tender project's clarification questions one page at a time, tracks which rows
 * are checked, and opens a reply or preview control on top of the list. The constructor fills the
 * page-size combo and builds the columns. RefreshData, turning the page and changing the page size
 * all reload through InitializeClarificationQuestionListDisplay, which fetches on a background
 * thread and hands the result to the UI thread. ItemChecked keeps _selectedQuestionList in step
 * with the checkboxes, and each reload clears it. The reply button and the [回复] label both go
 * through ReplyBulletin, which reuses one CtrlReplyBulletin added to this control's parent.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 问题列表
    /// </summary>
    public partial class CtrlQuestionList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 选择的投标文件数据源
        /// </summary>
        private List<ListClarificationQuestionPagesVo> _selectedQuestionList = new List<ListClarificationQuestionPagesVo>();

        /// <summary>
        /// Created on the first reply and reused after that, so its ReturnEvent and
        /// SubmitSuccessEvent handlers are attached only once; it is added to this.Parent.Controls,
        /// so the list must already have a parent by then.
        /// </summary>
        private CtrlReplyBulletin _ctrlReplyBulletin;

        public CtrlQuestionList()
        {
            // Must run first, because btnReply, cbPageSize, ctrlPage and olvQuestionList are
            // created here and used by the calls below.
            InitializeComponent();
            btnReply.BackColor = Constants.Const_Color_Blue;

            // If filling the combo raises SelectedIndexChanged, the handler reloads only when the
            // chosen size differs from ctrlPage.PageSize, which the designer sets to 10.
            InitializePageingItem();
            InitializeQuestionListContainer();
        }

        /// <summary>
        /// 异步获取控件内容及数据
        /// </summary>
        public void RefreshData()
        {
            // Returns at once; rows appear later, when the background load finishes.
            InitializeClarificationQuestionListDisplay();
        }

        /// <summary>
        /// Columns are added in display order; the first is the checkbox column bound to
        /// IsSelected, and the last is the operation column.
        /// </summary>
        private void InitializeQuestionListContainer()
        {
            #region 选择

            ///选择
            var select = new OLVColumn
            {
                Text = "选择",
                AspectName = "IsSelected",
                FillsFreeSpace = false,
                Width = 50,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                CheckBoxes = true,
                HeaderFormatStyle = headerFormatStyle
            };
            // CheckBoxes on this column makes rows checkable, and each check change raises
            // ItemChecked, which maintains _selectedQuestionList.
            this.olvQuestionList.Columns.Add(select);

            #endregion

            #region 序号

            ///序号
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                "序号"
                , "Order"
                , false
                , 50
                , System.Windows.Forms.HorizontalAlignment.Center
                , headerFormatStyle));

            #endregion

            #region 标段编号

            ///标段编号
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                "标段编号"
                , "PackNos"
                , true
                , 150
                , System.Windows.Forms.HorizontalAlignment.Left
                , headerFormatStyle));

            #endregion

            #region 问题提交单位

            ///问题提交单位
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                 "问题提交单位"
                 , "SupplierName"
                 , true
                 , 100
                 , System.Windows.Forms.HorizontalAlignment.Left
                 , headerFormatStyle));

            #endregion

            #region 问题提出时间

            ///问题提出时间
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                  "问题提出时间"
                  , "SubmitQuestionTimeFormat"
                  , false
                  , 150
                  , System.Windows.Forms.HorizontalAlignment.Center
                  , headerFormatStyle));

            #endregion

            #region 问题描述

            ///问题描述
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                "问题描述"
                , "QuestionDescribe"
                , false
                , 200
                , System.Windows.Forms.HorizontalAlignment.Left
                , headerFormatStyle));

            #endregion

            #region 状态

            ///状态
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                "状态"
                , "QuestionStatusDesc"
                , false
                , 100
                , System.Windows.Forms.HorizontalAlignment.Center
                , headerFormatStyle));

            #endregion

            #region 回复数

            ///回复数
            this.olvQuestionList.Columns.Add(FrmMainControl.Manager.SetOlvColumn(
                "回复数"
                , "ReplyNumber"
                , false
                , 100
                , System.Windows.Forms.HorizontalAlignment.Center
                , headerFormatStyle));

            #endregion

            #region 操作

            /// 操作
            var operatorColumn = new OLVColumn
            {
                Text = "操作",
                Width = 100,
                MinimumWidth = 100,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            // Each label is registered with an OperateTypeEnum flag; olvQuestionList_CellClick
            // casts HitTest.UserData to that enum to tell which label was clicked.
            var renderer = new FlagRendererEx();
            renderer.Add(OperateTypeEnum.Edit, Properties.Resources.Transparent, "[回复]", Constants.Const_BackColor_StepSelected);
            renderer.Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            operatorColumn.Renderer = renderer;
            // Returns Edit and Preview together for every row, so every row shows both [回复] and
            // [查看] whatever its status.
            operatorColumn.AspectGetter = m => OperateTypeEnum.Edit | OperateTypeEnum.Preview;

            this.olvQuestionList.Columns.Add(operatorColumn);

            #endregion

            // Called after all nine columns are in place, so the shared styling applies to each of
            // them.
            FrmMainControl.Manager.SetOlvStyle(olvQuestionList);
        }

        /// <summary>
        /// 初始化分页控件
        /// </summary>
        private void InitializePageingItem()
        {
            // Items expose key and value; the key is what cbPageSize_SelectedIndexChanged parses
            // as the page size.
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }

        private void InitializeClarificationQuestionListDisplay()
        {
            // lInfo receives the service's error text through ref and totalNumber receives the
            // total row count through out; the lambdas below capture both.
            var lInfo = string.Empty;
            var totalNumber = string.Empty;

            ///打开“请耐心等待”
            picLoading.Visible = true;

            ///开启Invoke线程，表格加载
            new System.Threading.Thread(() =>
            {
                ///调用接口获取list
                var list = FrmMainControl.Manager.ListClarificationQuestionPages(
                        Constants.tenderProjectInfo.Id
                        , ctrlPage.CurrentPageNumber
                        , ctrlPage.PageSize
                        , out totalNumber
                        , ref lInfo);
                // Built on the worker thread but run on the UI thread, because it touches
                // controls.
                System.Windows.Forms.MethodInvoker mi =
                    () =>
                    {
                        // A null list means the query failed: the record count drops to 0 and the
                        // error is logged and shown, but the steps after the if/else still run.
                        if (list == null)
                        {
                            ///加载记录数
                            ctrlPage.RecordCount = 0;
                            LogHelper.WriteLog("查询投标文件问题列表异常，" + lInfo);
                            FrmMessage.Show("查询投标文件问题列表异常，" + lInfo);
                        }
                        else
                        {
                            ///加载记录数
                            ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                            ///设置序号
                            var index = 1;
                            // Order counts from 1 within the page only: page 2 at size 10 shows 1
                            // to 10 again, not 11 to 20.
                            foreach (var item in list)
                            {
                                item.Order = index++;
                            }
                        }

                        ///关闭“请耐心等待”
                        picLoading.Visible = false;
                        // The old row objects are replaced, so the selection is cleared to keep it
                        // matching the rows on screen.
                        _selectedQuestionList.Clear();
                        this.olvQuestionList.SetObjects(list);
                    };
                // Repeats the check until the control has a window handle; from this worker thread
                // InvokeRequired is then true, and Invoke runs mi on the UI thread and waits
                // before the thread ends.
                while (true)
                {
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(mi);
                        return;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        #region ... Events ...

        /// <summary>
        /// 菜单栏“答复”
        /// </summary>
        private void btnReply_Click_Event(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The button replies to every checked row at once, while the [回复] label in a row
            // replies to that row alone.
            if (_selectedQuestionList.Count == 0)
            {
                FrmMessage.Show("请选择投标人提出的问题", "提示", FrmMessageType.OKOnly);
            }
            else
                ReplyBulletin(_selectedQuestionList);
        }

        /// <summary>
        /// 页码事件
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // CtrlPage has already updated CurrentPageNumber when it raises this event, so the
            // reload fetches the new page.
            InitializeClarificationQuestionListDisplay();
        }

        /// <summary>
        /// 每页大小下拉选项
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            ///判断每页大小是否发生变化
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;

            // Goes back to page 1 so the page number stays in range; with 45 rows, page 5 at size
            // 10 exists but would not at size 50.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            InitializeClarificationQuestionListDisplay();
        }

        private void olvQuestionList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or on a row without data are ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;

            var questionInfo = e.Item.RowObject as ListClarificationQuestionPagesVo;

            // UserData is set only when the click lands on an operation label; clicks on other
            // cells do nothing.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Preview:
                        PreviewReplyBulletin(questionInfo.QuestionId);
                        break;
                    case OperateTypeEnum.Edit:
                        // The single row is wrapped in a list so it takes the same path as the
                        // reply button.
                        ReplyBulletin(new List<ListClarificationQuestionPagesVo>() { questionInfo});
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 预览(查看)
        /// </summary>
        /// <param name="questionId"></param>
        private void PreviewReplyBulletin(string questionId)
        {
            // A new preview control is built on every click, unlike the reply control; the last
            // two arguments name the content and attachment fields to load.
            var bulletinPreview = new CtrlPreviewBulletin("问题列表", questionId,
                "clarification_question_content", "clarification_question_attachment");
            // Returning brings this list back on top of the preview.
            bulletinPreview.OnReturnBulletinListMainForm += (s, e) =>
            {
                this.BringToFront();
            };
            // Adding it to this.Parent.Controls below moves it there, so it becomes a sibling that
            // fills the same area as this list.
            bulletinPreview.Parent = this;
            bulletinPreview.Dock = System.Windows.Forms.DockStyle.Fill;

            ///将预览控件添加进父容器
            this.Parent.Controls.Add(bulletinPreview);

            bulletinPreview.BringToFront();
            bulletinPreview.Show();
            // Loads the preview content only after the control is placed and shown.
            bulletinPreview.RefreshData();
        }

        /// <summary>
        /// 回复答疑
        /// </summary>
        /// <param name="infoList">问题集合包装类</param>
        private void ReplyBulletin(List<ListClarificationQuestionPagesVo> infoList)
        {
            // ids and questionIds are parallel lists: entry i of each comes from the same row.
            var ids = new List<string>();
            var questionIds = new List<string>();
            foreach (var item in infoList)
            {
                ids.Add(item.QuestionDetailId);
                questionIds.Add(item.QuestionId);
            }
            // The reply is built from a Word template under the shared template folder; if the
            // file is missing, a modal message appears and nothing opens.
            var filePath = Constants.GeneralFileTemplatePath + @"招标项目\答疑\答疑.doc";
            if (!System.IO.File.Exists(filePath))
            {
                FrmMessage.ShowModal("模板不存在：" + filePath);
                return;
            }

            // On later replies this block is skipped and the existing control is simply brought
            // forward.
            if (_ctrlReplyBulletin == null)
            {
                _ctrlReplyBulletin = new CtrlReplyBulletin();
                _ctrlReplyBulletin.ReturnEvent += (s, e) =>
                {
                    this.BringToFront();
                };
                _ctrlReplyBulletin.SubmitSuccessEvent += (s, e) =>
                {
                    this.BringToFront();
                    // After a successful submit the list reloads, which also refreshes reply
                    // counts and clears the selection.
                    this.RefreshData();
                };
                _ctrlReplyBulletin.Parent = this;
                _ctrlReplyBulletin.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Parent.Controls.Add(_ctrlReplyBulletin);
            }
            _ctrlReplyBulletin.BringToFront();
            _ctrlReplyBulletin.Show();
            _ctrlReplyBulletin.Refresh();
            // Called on every reply, so a reused control always opens with the rows just chosen.
            _ctrlReplyBulletin.OpenFile(filePath, ids, questionIds);
        }

        private void olvQuestionList_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor appears only over the clickable operation labels.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 勾选选择文件事件
        /// </summary>
        private void olvQuestionList_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Keeps the row object's IsSelected and the shared list in step with the checkbox.
            var currentObject = ((OLVListItem)e.Item).RowObject as ListClarificationQuestionPagesVo;
            if (e.Item.Checked)
            {
                _selectedQuestionList.Add(currentObject);
                currentObject.IsSelected = true;
            }
            else
            {
                _selectedQuestionList.Remove(currentObject);
                currentObject.IsSelected = false;
            }
        }

        #endregion
    }
}

/*
 * Lets the user search suppliers by unit name, page through the results, tick suppliers into a
 * joint-bidding selection and attach files to that bid. A search or page change stores the filter
 * and page number, then RefreshPacksData runs OnGetJointUserList under a loading overlay while
 * OnDataReady waits on a pool thread for AutoResetEvent before binding the rows and pre-ticking
 * any DepartId already chosen. Ticking in the left list adds or removes a supplier in
 * selectedJointUserList, which the right list shows and SelectedJointUser reports; the right
 * list's delete column removes it and unticks it. Attachments are copied into the apply attachment
 * folder, shown as tiles ahead of the add button, and reported through JointAttachment. InitForm
 * resets this state, and InitJointAttachment loads it from an ApplyModel.
 */
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using AttachmentFile = WELRITEC.AttachmentModels.AttachmentFile;
using WELRITEC.Apply.Common;
using WELRITEC.Apply.Controller;
using WELRITEC.ApplyModels;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controller;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.Attachment;

namespace WELRITEC.Apply.View.Controls
{
    public partial class CtrlJointBidding : UserControl
    {
        /// <summary>
        /// Raised with selectedJointUserList itself, not a copy, after each tick, untick, delete or
        /// load from an ApplyModel.
        /// </summary>
        public delegate void SelectedJointUserListEventHandler(List<JointUserListModel> selectedJointUserList);
        public event SelectedJointUserListEventHandler SelectedJointUser;
        /// <summary>
        /// Raised with the whole attachment list, which still holds loaded files whose removal only
        /// set their Status to "02".
        /// </summary>
        public delegate void JointAttachmentListEventHandler(List<AttachmentFile> jointAttachmentList);
        public event JointAttachmentListEventHandler JointAttachment;
        #region private field

        /// <summary>
        /// 单个实例
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// 单个实例对象
        /// </summary>
        private static CtrlJointBidding instance = null;

        /// <summary>
        /// 获取单个实例
        /// </summary>
        public static CtrlJointBidding Instance
        {
            // Creates the control on the first read; reads after that return the same object.
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlJointBidding();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 附件总大小
        /// </summary>
        private decimal totalSize = 0;

        /// <summary>
        /// 已选择用户
        /// </summary>
        private List<JointUserListModel> selectedJointUserList = new List<JointUserListModel>();

        /// <summary>
        /// 查询结果
        /// </summary>
        private PageInfo pageInfo = null;

        /// <summary>
        /// 每页查询条数
        /// </summary>
        int pageCount = 10;

        /// <summary>
        /// 当前查询页 私有字段记录
        /// </summary>
        static int currentPage = 1;

        /// <summary>
        /// 单位名称
        /// </summary>
        private string departName = null;


        /// <summary>
        /// Rows of the current result page; set to null when the query throws, which OnDataReady
        /// treats as no data.
        /// </summary>
        private List<JointUserListModel> jointUserList;

        private MessageInfo messageInfo = new MessageInfo();

        /// <summary>
        /// Carries the "query finished" signal from OnGetJointUserList to the waiting pool thread
        /// in OnDataReady.
        /// </summary>
        AutoResetEvent AutoResetEvent = new System.Threading.AutoResetEvent(false);
        #endregion
        /// <summary>
        /// Holds loaded files ("00"), newly added files ("01") and loaded files the user removed
        /// ("02").
        /// </summary>
        List<AttachmentFile> _jointAttachmentList = null;  //联合体申报附件列表
        /// <summary>
        /// 构造
        /// </summary>
        public CtrlJointBidding()
        {
            // Must run first, because the handlers bound below attach to controls created here.
            InitializeComponent();
            BindUserEvent();
            InitSearch();
            ShowFormNoData("请通过搜索供应商名称进行选择");
            _jointAttachmentList = new List<AttachmentFile>();
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public void InitForm()
        {
            // The list fields are replaced on the calling thread; the controls are reset inside
            // ControlInvoke, which hands the work to the UI thread.
            jointUserList = new List<JointUserListModel>();
            selectedJointUserList = new List<JointUserListModel>();
            _jointAttachmentList = new List<AttachmentFile>();
            totalSize = 0;
            FormController.Instance.ControlInvoke(this, () =>
            {
                pageInfo = new PageInfo();
                ctrlPaging.Init(pageInfo);
                olvListUser.ClearObjects();
                olvJointUser.ClearObjects();
                departName = null;
                ctlSDepartName.Init(200,departName);
                flpJointAttachmentList.Controls.Clear();
                // Re-added after Clear so the add-attachment button stays in the flow panel as its
                // only tile.
                flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
                ShowFormNoData("请通过搜索供应商名称进行选择");
            });
        }

        /// <summary>
        /// 初始化联合体附件列表
        /// </summary>
        /// <param name="applyModel"></param>
        public void InitJointAttachment(ApplyModel applyModel)
        {
            // A null model leaves the current state untouched.
            if (applyModel == null)
            {
                return;
            }
            if (applyModel.JointBiddingSuppliers != null && applyModel.JointBiddingSuppliers.Count > 0)
            {
                // Keeps the model's own list, so later ticks and deletes change
                // ApplyModel.JointBiddingSuppliers directly.
                selectedJointUserList = applyModel.JointBiddingSuppliers;
                olvJointUser.SetObjects(selectedJointUserList);
                olvJointUser.Refresh();
                SelectedJointUser(selectedJointUserList);
            }
            if (applyModel.JointBiddingAttachmentList != null && applyModel.JointBiddingAttachmentList.Count > 0)
            {
                flpJointAttachmentList.Controls.Clear();
                flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
                foreach (AttachmentFile att in applyModel.JointBiddingAttachmentList)
                {
                    CtrlAddAttachment ctrlAddJointAttachment = new CtrlAddAttachment();
                    ctrlAddJointAttachment.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(ctrlAddJointAttachment_DeldeleFileEventNormal);
                    // Loaded files get status "00" and the DeldeleFileEventNormal handler, so
                    // removing one marks it "02" instead of dropping it from the list.
                    att.Status = "00";
                    ctrlAddJointAttachment.Init(att, "00", "00");
                    // Removing and re-adding the add button keeps it after the newest tile.
                    this.flpJointAttachmentList.Controls.Remove(this.pnlAddJointAttachment);
                    this.flpJointAttachmentList.Controls.Add(ctrlAddJointAttachment);
                    this.flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
                    // Scrolls the flow panel to its far end so the newest tile is in view.
                    this.flpJointAttachmentList.VerticalScroll.Maximum = 0;
                    this.flpJointAttachmentList.AutoScrollPosition = new System.Drawing.Point(this.flpJointAttachmentList.HorizontalScroll.Maximum, this.flpJointAttachmentList.VerticalScroll.Maximum);
                    // Appended to whatever the list already holds; InitForm is where it gets
                    // emptied.
                    _jointAttachmentList.Add(att);
                }
                JointAttachment(_jointAttachmentList);
            }
        }

        /// <summary>
        /// 绑定用户事件
        /// </summary>
        private void BindUserEvent()
        {
            // Unsubscribing before subscribing keeps exactly one handler even if this runs twice.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += new Action<int>(ShowPrevList);
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += new Action<int>(ShowNextList);
        }

        /// <summary>
        /// 显示下一页
        /// </summary>
        /// <param name="obj">页码</param>
        private void ShowNextList(int obj)
        {
            // The page number chosen in the paging control becomes the page sent to the next
            // query.
            currentPage = obj;
            RefreshPacksData();
        }

        /// <summary>
        /// 显示上一页
        /// </summary>
        /// <param name="obj">页码</param>
        private void ShowPrevList(int obj)
        {
            currentPage = obj;
            RefreshPacksData();
        }


        /// <summary>
        /// 初始化分页条数据
        /// </summary>
        private void InitPage()
        {
            // Fresh paging state for a new search: page size 10 and page 1, both as strings.
            pageInfo = new PageInfo();
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        /// <summary>
        /// 初始化搜索框
        /// </summary>
        private void InitSearch()
        {
            ctlSDepartName.Init(200, departName);
            // Same unsubscribe-then-subscribe pattern as BindUserEvent, so a search fires the
            // handler only once.
            ctlSDepartName.SearchSomeThing -= ctlSDepartName_SearchSomeThing;
            ctlSDepartName.SearchSomeThing += new Action<string>(ctlSDepartName_SearchSomeThing);
        }

        /// <summary>
        /// 搜索单位名称事件
        /// </summary>
        /// <param name="obj"></param>
        private void ctlSDepartName_SearchSomeThing(string obj)
        {
            // A new search term always restarts at page 1.
            departName = obj;
            currentPage = 1;
            InitPage();
            RefreshPacksData();
        }

        /// <summary>
        /// ObjectListView Check事件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListUser_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the checkbox changes, so flipping IsCheck keeps the row model
            // in step with the box.
            JointUserListModel model = olvListUser.GetItem(e.Index).RowObject as JointUserListModel;
            model.IsCheck = !model.IsCheck;
        }

        /// <summary>
        /// ObjectListView Checked事件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvListUser_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Membership is toggled by DepartId, not by the new check state: a DepartId not yet
            // selected is added, one already selected is removed.
            OLVListItem olvItem = e.Item as OLVListItem;
            JointUserListModel jModel = olvItem.RowObject as JointUserListModel;
            if (selectedJointUserList.Find(c => c.DepartId.Equals(jModel.DepartId)) == null)
            {
                selectedJointUserList.Add(jModel);
                olvJointUser.SetObjects(selectedJointUserList);
                olvJointUser.Refresh();
                SelectedJointUser(selectedJointUserList);
            }
            else
            {
                // Looked up by DepartId because rows from a re-run query are new objects, not the
                // instances stored in the selection.
                JointUserListModel deleteModel = selectedJointUserList.FirstOrDefault(c => c.DepartId == jModel.DepartId);
                selectedJointUserList.Remove(deleteModel);
                olvJointUser.SetObjects(selectedJointUserList);
                olvJointUser.Refresh();
                SelectedJointUser(selectedJointUserList);
            }
        }
        /// <summary>
        /// 添加联合体附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddJointAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                // attCount skips the add-button tile. Example: limit 3 with tiles for three files
                // plus the button gives attCount 3, so the click is refused; a limit of 0 or less
                // means no limit.
                int attachmentFileCount = ApplyController.Instance.GetAttachmentFileCount();
                int attCount = this.flpJointAttachmentList.Controls.Count - 1;

                if (attachmentFileCount > 0 && attCount >= attachmentFileCount)
                {
                    // Default text; GetValueByKey can replace it through the ref parameter with
                    // the localized string for the key.
                    string MSG_CKBZ = "最多只可以上传";
                    ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg14", ref MSG_CKBZ);

                    string MSG_GFJ = "个附件！";
                    ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg15", ref MSG_GFJ);

                    MessageBox.Show(MSG_CKBZ + attachmentFileCount.ToString() + MSG_GFJ);
                    return;
                }
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                string exts = ApplyController.Instance.GetAttachmentType();
                // The same filter string is used both for the dialog and for the extension check
                // below.
                openFileDialog1.Filter = exts;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string localFileName = openFileDialog1.FileName;
                    FileInfo fileInfo = new FileInfo(localFileName);
                    if (!string.IsNullOrEmpty(exts))
                    {
                        // The check is a substring search for the lowercased extension in the
                        // filter text, skipped when the filter is empty or contains "*.*".
                        // Example: ".pdf" passes if the filter contains "*.pdf".
                        if (!exts.Contains("*.*") && !exts.Contains(fileInfo.Extension.ToLower()))
                        {
                            string MSG_ATTFORMATERROR = "附件格式不正确！";
                            ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", ref MSG_ATTFORMATERROR);
                            MessageBox.Show(MSG_ATTFORMATERROR);
                            return;
                        }
                    }
                    string ext = fileInfo.Extension.ToLower();

                    // Files with no extension are refused.
                    if (string.IsNullOrEmpty(ext))
                    {
                        string MSG_ATTFORNULLERROR = "不支持添加没有格式的文件！";
                        ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg17", ref MSG_ATTFORNULLERROR);
                        MessageBox.Show(MSG_ATTFORNULLERROR);
                        return;
                    }
                    
                    // The limit is in megabytes and applies to the running total of new files; 0
                    // or less disables it. Example: limit 10, 8 MB already counted, a 3 MB file
                    // gives 11 > 10, so it is refused and totalSize is not changed.
                    decimal attachmentFileSize = ApplyController.Instance.GetAttachmentFileSize();
                    if (attachmentFileSize > 0)
                    {
                        decimal curSize =  fileInfo.Length;
                        curSize += totalSize;
                        if (attachmentFileSize < curSize / 1024 / 1024)
                        {
                            string stillAtthSize = "报名附件大小不能超过";
                            ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg18", ref stillAtthSize);
                            MessageBox.Show(stillAtthSize + attachmentFileSize.ToString() + "M");
                            return;
                        }
                        totalSize = curSize;
                    }
                    string fileName = fileInfo.Name;
                    // Duplicates are judged by file name, ignoring entries already marked "02".
                    if (_jointAttachmentList.Find(x => x.Name == fileName && x.Status != "02") == null)
                    {
                        // The copy is named after a new 32-hex-digit Guid plus the original
                        // extension; File.Copy overwrites any file already at that path.
                        string attachventId = Guid.NewGuid().ToString("N");
                        string path = Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), attachventId + Path.GetExtension(localFileName));
                        File.Copy(localFileName, path, true);
                        CtrlAddAttachment ata = new CtrlAddAttachment();
                        // New files use the DelFileEventNormal handler, which drops them from the
                        // list and subtracts their size.
                        ata.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(ctrlAddJointAttachment_DelFileEventNormal);
                        AttachmentFile attachment = new AttachmentFile();
                        attachment.Id = attachventId;
                        // Status "01" marks a file added in this session, as opposed to "00" for
                        // loaded ones.
                        attachment.Status = "01";
                        attachment.FileSize = fileInfo.Length.ToString();
                        attachment.FullFileName = path;
                        attachment.Name = fileName;
                        attachment.Ext = Path.GetExtension(path);
                        ata.Init(attachment, "00", "00");
                        this.flpJointAttachmentList.Controls.Remove(this.pnlAddJointAttachment);
                        this.flpJointAttachmentList.Controls.Add(ata);
                        this.flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
                        this.flpJointAttachmentList.VerticalScroll.Maximum = 0;
                        this.flpJointAttachmentList.AutoScrollPosition = new System.Drawing.Point(this.flpJointAttachmentList.HorizontalScroll.Maximum, this.flpJointAttachmentList.VerticalScroll.Maximum);
                        _jointAttachmentList.Add(attachment);
                        JointAttachment(_jointAttachmentList);
                    }
                    else
                    {
                        string MSG_EXISTATTACHMEN = "该附件已添加！";
                        ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref MSG_EXISTATTACHMEN);
                        MessageBox.Show(MSG_EXISTATTACHMEN);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                LogHelper.WriteLog("报名-上传联合体附件失败", ex);
            }
        }
        /// <summary>
        /// 后台获取联合体供应商数据
        /// </summary>
        private void OnGetJointUserList()
        {
            // Fresh pageInfo and messageInfo are passed by ref so the query fills in new paging
            // and message data.
            try
            {
                messageInfo = new MessageInfo();
                pageInfo = new PageInfo();
                //获取联合体单位数据
                jointUserList = ApplyController.Instance.GetListUserByDepartRoleName(departName, "",pageCount.ToString(), currentPage.ToString(), ref pageInfo, ref messageInfo);
                // The paging control is rebuilt from the page data the query returned.
                ctrlPaging.Init(pageInfo);
            }
            catch (Exception ex)
            {
                // Nulling the list makes OnDataReady show the no-data panel.
                LogHelper.WriteLog("招标公告-获取联合体供应商信息失败", ex);
                jointUserList = null;
            }
            finally
            {
                // If the query left no description, a fallback text is stored.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "获取联合体供应商信息失败";
                }
                // Set in finally so the waiting pool thread is released even when the query
                // throws.
                AutoResetEvent.Set();
            }
        }

        /// <summary>
        /// 刷新联合体供应商信息列表
        /// </summary>
        private void RefreshPacksData()
        {
            // An empty filter clears the list and prompts for a search instead of querying.
            if (string.IsNullOrEmpty(departName))
            {
                olvListUser.ClearObjects();
                ShowFormNoData("请通过搜索供应商名称进行选择");
                return;
            }
            // Clearing any signal left over means the waiter only wakes for this query.
            AutoResetEvent.Reset();

            //加载数据模态
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetJointUserList, "加载联合体供应商信息中...");

            // The waiter blocks on AutoResetEvent, so the display waits for the data whether or
            // not ShowMsssage returns before loading ends.
            OnDataReady();
        }
        /// <summary>
        /// 等待数据过来 显示
        /// </summary>
        private void OnDataReady()
        {
            // Runs on a pool thread; each control change is passed to the UI thread through
            // ControlInvoke.
            ThreadPool.QueueUserWorkItem(x =>
            {
                AutoResetEvent.WaitOne();

                //判断是否有列表数据
                if (jointUserList == null || jointUserList.Count <= 0)
                {
                    // ShowFormNoData does its own ControlInvoke, so it can be called from this
                    // thread.
                    ShowFormNoData("没有此供应商数据！");
                    return;
                }

                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlNoData.Visible = false;
                });
                // Pre-ticks rows already selected. Example: if DepartId "A" was chosen on page 1,
                // revisiting that page sets IsCheck on row "A" again.
                if (selectedJointUserList != null && selectedJointUserList.Count!=0)
                {
                    foreach (JointUserListModel jModel in jointUserList)
                    {
                        foreach (JointUserListModel hModel in selectedJointUserList)
                        {
                            if (hModel.DepartId == jModel.DepartId)
                            {
                                jModel.IsCheck = true;
                            }
                        }
                    }
                }
                FormController.Instance.ControlInvoke(this, () =>
                {
                    olvListUser.SetObjects(jointUserList); 
                });
            });
        }


        /// <summary>
        /// 显示没有数据窗口
        /// </summary>
        /// <param name="msg"></param>
        private void ShowFormNoData(string msg)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Centres the panel in panelEx6; with the designer sizes (384 by 310 and 200 by
                // 117) it lands at (92, 96).
                pnlNoData.Location = new Point((panelEx6.Width - pnlNoData.Width) / 2, (panelEx6.Height - pnlNoData.Height) / 2);
                label5.Text = msg;
                pnlNoData.Visible = true;
                olvListUser.ClearObjects();
            });
        }
        /// <summary>
        /// 删除联合体附件
        /// </summary>
        /// <param name="_att"></param>
        private void ctrlAddJointAttachment_DeldeleFileEventNormal(AttachmentFile _att)
        {
            if (_jointAttachmentList.Contains(_att))
            {
                // Loaded files are not counted in totalSize, so it is left as it is.
                AttachmentFile attachment = _jointAttachmentList.Find(c => c.Id == _att.Id);
                // Kept in the list with status "02" so receivers of JointAttachment can see which
                // loaded file was removed.
                attachment.Status = "02";
                JointAttachment(_jointAttachmentList);
            }
        }
        /// <summary>
        /// 删除联合体附件
        /// </summary>
        /// <param name="_att"></param>
        private void ctrlAddJointAttachment_DelFileEventNormal(AttachmentFile _att)
        {
            if (_jointAttachmentList.Contains(_att))
            {
                // New files leave the list entirely, and their size, parsed from FileSize, is
                // taken off the running total.
                _jointAttachmentList.Remove(_att);
                long fileSize = 0;
                if (long.TryParse(_att.FileSize, out fileSize))
                {
                    totalSize -= fileSize;
                }
            }
        }

        private void olvJointUser_FormatCell(object sender, FormatCellEventArgs e)
        {
            try
            {
                // Colours the second sub-item of each row crimson (220, 20, 60); any exception is
                // swallowed so formatting never stops the row from drawing.
                e.Item.GetSubItem(1).ForeColor = System.Drawing.Color.FromArgb(220, 20, 60);
            }
            catch (Exception)
            { }
        }

        private void olvJointUser_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            else
            {
                JointUserListModel jModel = e.Item.RowObject as JointUserListModel;
                if (jModel == null)
                    return;
                // Only the delete column acts, and only after the user confirms.
                if (e.ColumnIndex == ocnDelete.Index)
                {
                    if (MessageBox.Show("是否删除此供应商？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Removes by reference; the clicked row object is the instance stored in
                        // selectedJointUserList, since this list is bound to it.
                        selectedJointUserList.Remove(jModel);
                        olvJointUser.SetObjects(selectedJointUserList);
                        olvJointUser.Refresh();
                        SelectedJointUser(selectedJointUserList);

                        // Unticks the matching row on the current result page, found by DepartId,
                        // if a page has been loaded.
                        JointUserListModel model = jointUserList == null ? null : jointUserList.Find(c => c.DepartId == jModel.DepartId);
                        if (model != null)
                        {
                            model.IsCheck = false;
                            olvListUser.SetObjects(jointUserList);
                            olvListUser.Refresh();
                        }

                    }
                }
            }
        }

        private void olvListUser_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
                return;
            JointUserListModel model = e.Model as JointUserListModel;
            if (model != null)
            {
                // Hand cursor over the checkbox column only; every other column resets to the
                // default cursor.
                if (e.Column == ocnCheck)
                {
                    if (olvListUser.Cursor != Cursors.Hand)
                    {
                        olvListUser.Cursor = Cursors.Hand;
                    }
                }
                else
                {
                    olvListUser.Cursor = Cursors.Default;
                }
            }
        }

        private void olvJointUser_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
                return;
            JointUserListModel model = e.Model as JointUserListModel;
            if (model != null)
            {
                // Hand cursor over the delete column, the only clickable cell here.
                if (e.Column == ocnDelete)
                {
                    if (olvJointUser.Cursor != Cursors.Hand)
                    {
                        olvJointUser.Cursor = Cursors.Hand;
                    }
                }
                else
                {
                    olvJointUser.Cursor = Cursors.Default;
                }
            }
        }

    }
}

/*
 * A dialog that creates a new objection or edits an existing one, then sends it through
 * ComplaintForFendeVanController.CreatComplain. The constructors fill the pack and question-type
 * lists and start a background load of the complaint-unit list for the selected pack. That list
 * comes back on the UI thread, where results for a pack that is no longer selected are dropped. In
 * edit mode the saved values, attachments and pending supplier selection are restored first.
 * Submitting validates the input and disables the form; new attachments are zipped and uploaded on
 * a worker thread, whose completion event starts SubmitInfo, otherwise SubmitInfo starts at once.
 * Results return to the UI through ControlInvoke.
 */
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    public partial class FrmAskComplaint : Form
    {
        string _filePath = string.Empty;

        /// <summary>
        /// Relation id of the uploaded attachment zip; UpAttachment sets it to a new GUID, and it
        /// stays empty when nothing new is uploaded, so CreatComplain then gets an empty file id.
        /// </summary>
        string fileId = string.Empty;
        /// <summary>
        /// Value of column 2 ("packCode") of the selected pack row; for real packs that column
        /// holds the PackId, and SubmitInfo uses it to look the pack up again.
        /// </summary>
        string _packCode = string.Empty;
        string _title = string.Empty;//澄清函标题
        string _reasonAndBasic = string.Empty;//质疑事项及依据
        string _appeal = string.Empty;//请求
        string _linker = string.Empty;//联系人
        string _linkerPhone = string.Empty;//联系电话
        string _remark = string.Empty;//备注
        /// <summary>
        /// Supplier ids and names saved in edit mode until the supplier list arrives;
        /// BindSupplierData applies them once and then sets them back to null.
        /// </summary>
        string _pendingRestoreSupplierIds = null;//待恢复的供应商ID
        string _pendingRestoreSupplierNames = null;//待恢复的供应商名称
        /// <summary>
        /// Captured on the UI thread in the constructor so the supplier-loading worker can post its
        /// result back to that thread.
        /// </summary>
        private SynchronizationContext _uiSyncContext;

        //发起异议计数器
        int questionsCount = 0;

        // 编辑模式相关字段
        private bool _isEditMode = false;
        private string _complainId = "";
        /// <summary>
        /// Copy of the attachments loaded for editing; entries are removed as the user deletes
        /// them, so at submit time it holds the attachments still kept.
        /// </summary>
        private List<AttachmentFile> _existingAttachmentList = new List<AttachmentFile>();//编辑时已有的附件
        /// <summary>
        /// Comma-separated ids of deleted original attachments, e.g. deleting ids a then b gives
        /// "a,b".
        /// </summary>
        private string _deleFileId = "";//要删除的附件ID
        private string _retainFileId = "";//要保留的附件ID
        /// <summary>
        /// Once true, BindSupplierData ignores every later list, so a restored edit selection is
        /// not wiped by a second load.
        /// </summary>
        private bool _hasRestoredSupplierSelection = false;//是否已完成投诉单位选择的恢复


        // 投诉单位相关变量
        string complainSupplierNames = "";//投诉单位名称
        /// <summary>
        /// Comma-style id and name strings are taken from the multi-select control's
        /// SelectedIds/SelectedNames and sent unchanged to CreatComplain.
        /// </summary>
        string complainSupplierIds = "";

        #region 不规则窗体拖动

        /// <summary>
        /// Native calls that let the borderless form be dragged by its title panel.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]

        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll")]

        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        /// <summary>
        /// SC_MOVE plus HTCAPTION gives 0xF012, which makes Windows run a move as if the caption
        /// bar had been grabbed.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;

        public const int SC_MOVE = 0xF010;

        public const int HTCAPTION = 0x0002;



        /// <summary>
        /// Wired to the title panel's MouseDown; releasing the mouse capture first lets the system
        /// move loop take over the drag.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)

        {

            ReleaseCapture();

            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);

        }

        #endregion 不规则窗体拖动
        /// <summary>
        /// New-objection mode: the sync context must be captured before InitData, because InitData
        /// starts the worker that posts back through it.
        /// </summary>
        public FrmAskComplaint()
        {
            InitializeComponent();
           _uiSyncContext = SynchronizationContext.Current;
            InitData();
            lblProjectName.Text = Consts._tenderProjectPacks.TenderName;
            labAskQuse.Text = "发起异议";
            lblSumit.Text = "提交";
        }

        /// <summary>
        /// Edit mode: _isEditMode and _complainId are set before InitData, and LoadComplainData
        /// runs after it because it selects from the combo items that InitData fills.
        /// </summary>
        public FrmAskComplaint(TenderComplainInfo complainInfo)
        {
            InitializeComponent();
            _uiSyncContext = SynchronizationContext.Current;
            _isEditMode = true;
            _complainId = complainInfo.Id;

            InitData();
            lblProjectName.Text = Consts._tenderProjectPacks.TenderName;
            labAskQuse.Text = "编辑异议";
            lblSumit.Text = "保存";

            // 加载现有数据
            LoadComplainData(complainInfo);
        }

        /// <summary>
        /// 加载投诉数据用于编辑
        /// </summary>
        /// <param name="complainInfo">投诉信息</param>
        private void LoadComplainData(TenderComplainInfo complainInfo)
        {
            // 1. 设置标段选择
            // 优先使用 PackId 匹配，如果没有则使用 PackCodes
            string matchPackCode = !string.IsNullOrEmpty(complainInfo.PackId) ? complainInfo.PackId : complainInfo.PackCodes;
            // Both combo columns are compared because real pack rows hold the PackId in both the
            // "PackId" and "packCode" columns; changing SelectedIndex here raises
            // SelectedIndexChanged, which starts a supplier load for that pack.
            if (!string.IsNullOrEmpty(matchPackCode))
            {
                for (int i = 0; i < packCodeCombox.Items.Count; i++)
                {
                    DataRowView drv = (DataRowView)packCodeCombox.Items[i];
                    string itemPackId = drv.Row["PackId"].ToString();
                    string itemPackCode = drv.Row["packCode"].ToString();

                    // 优先使用PackId匹配，如果PackId为空则使用PackCodes匹配
                    if (itemPackId == matchPackCode || itemPackCode == matchPackCode)
                    {
                        packCodeCombox.SelectedIndex = i;
                        break;
                    }
                }
            }

            // 2. 设置问题类型
            if (!string.IsNullOrEmpty(complainInfo.ObjectionQuestionOptions))
            {
                // Trimmed and compared ordinally against the "01"–"06" codes in the Value column;
                // with no match the current selection is left as it is.
                string objType = complainInfo.ObjectionQuestionOptions.Trim();
                for (int i = 0; i < cbxObjectionType.Items.Count; i++)
                {
                    DataRowView drv = cbxObjectionType.Items[i] as DataRowView;
                    if (drv != null && string.Equals(drv.Row["Value"].ToString(), objType, StringComparison.Ordinal))
                    {
                        cbxObjectionType.SelectedIndex = i;
                        break;
                    }
                }
            }

            // 3. 设置投诉标题
            txtTitle.Text = complainInfo.Title;

            // 4. 设置依据
            txtReasonAndBasic.Text = complainInfo.ReasonAndBasic;

            // 5. 设置请求
            txtAppeal.Text = complainInfo.Appeal;

            // 6. 设置联系人
            tbxContact.Text = complainInfo.Linker;

            // 7. 设置联系电话
            tbxPhone.Text = complainInfo.LinkerPhone;

            // 8. 设置备注
            txtRemark.Text = complainInfo.Remark;

            // 9. 更新字符计数
            txtClarificationTitle_TextChanged(null, null);
            // These handlers ignore sender and e, so passing null works; calling them directly
            // refreshes the counters even when assigning Text raised no TextChanged, for example
            // when the saved value is empty.
            txtReasonAndBasic_TextChanged(null, null);
            txtAppeal_TextChanged(null, null);
            tbxContact_TextChanged(null, null);
            tbxPhone_TextChanged(null, null);
            txtRemark_TextChanged(null, null);

            // 10. 加载原有附件
            LoadExistingAttachments(complainInfo);

            // 11. 设置投诉单位
            // 先设置变量为后续加载做准备，但不立即选中
            LoadSelectedSuppliers(complainInfo);

            // 12. 禁用不可编辑字段
            packCodeCombox.Enabled = false; // 标段不可修改
        }

        /// <summary>
        /// 加载已选择的供应商信息
        /// </summary>
        /// <param name="complainInfo">投诉信息</param>
        private void LoadSelectedSuppliers(TenderComplainInfo complainInfo)
        {
            // Only the pending fields drive the restore; the supplier list is loaded
            // asynchronously and has usually not arrived yet when this runs.
            if (complainInfo != null && !string.IsNullOrEmpty(complainInfo.ComplainSupplierIds))
            {
                // 保存供应商ID和名称，用于在供应商列表加载后设置选中状态
                complainSupplierIds = complainInfo.ComplainSupplierIds;
                complainSupplierNames = complainInfo.ComplainSupplierNames;
                _pendingRestoreSupplierIds = complainSupplierIds;
                _pendingRestoreSupplierNames = complainSupplierNames;
            }
        }



        /// <summary>
        /// 加载原有附件信息
        /// </summary>
        /// <param name="complainInfo">投诉信息</param>
        private void LoadExistingAttachments(TenderComplainInfo complainInfo)
        {
            // The list is copied, so later removals during editing do not change complainInfo's
            // own list.
            if (complainInfo.AttachmentFileList != null && complainInfo.AttachmentFileList.Count > 0)
            {
                // 保存原有附件列表，用于后续判断
                _existingAttachmentList = new List<AttachmentFile>(complainInfo.AttachmentFileList);

                // 为每个附件创建附件控件
                foreach (AttachmentFile attachment in _existingAttachmentList)
                {
                    // 获取附件的下载地址
                    string downloadUrl = attachment.DownloadUrl;

                    // 添加日志便于调试
                    LogHelper.WriteLog($"编辑异议 - 加载附件 - 名称: {attachment.Name}, ID: {attachment.Id}, 下载地址: {downloadUrl}");

                    // 创建带下载地址的附件控件
                    CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment(attachment, downloadUrl, _complainId);
                    // The "existing" tag is what the delete handler, the submit check and
                    // UpAttachment use to tell server-side attachments from new local copies.
                    ctrlAddAttachment.DeldeleFileEvent += CtrlAddAttachment_DeldeleFileEvent;
                    ctrlAddAttachment.Tag = "existing"; // 标记为已存在的附件
                    flowLayoutPanel1.Controls.Add(ctrlAddAttachment);
                }

                LogHelper.WriteLog($"编辑异议 - 加载原有附件数量: {_existingAttachmentList.Count}");
            }
        }

        #region 页面初始化

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // 初始化标段下拉列表
            LoadPackComboxData();

            // 初始化问题类型下拉列表
            LoadObjectionTypeData();

            // 初始化投诉单位下拉列表
            LoadComplainSupplierData();

            // 如果有选中的标段，加载对应的供应商名录
            if (packCodeCombox.SelectedItem != null)
            {
                // Loads suppliers for the row that data binding selected; the result is bound
                // later on the UI thread.
                DataRowView drv = (DataRowView)packCodeCombox.SelectedItem;
                string packId = drv.Row["PackId"].ToString();
                LoadSupplierListByPackId(packId);
            }
        }
        /// <summary>
        /// 加载标段下拉框数据
        /// </summary>
        private void LoadPackComboxData()
        {
            // Column order matters: rows are filled by index 0–3, and lblSumit_Click reads
            // ItemArray[2] as the pack code.
            DataTable dt = new DataTable();
            DataColumn packColumn = new DataColumn("PackName", typeof(string));
            DataColumn stageIdColumn = new DataColumn("StageId", typeof(string));
            DataColumn packCodeColumn = new DataColumn("packCode", typeof(string));
            DataColumn packIdColumn = new DataColumn("PackId", typeof(string)); // 新增：添加PackId列
            dt.Columns.Add(packColumn);
            dt.Columns.Add(stageIdColumn);
            dt.Columns.Add(packCodeColumn);
            dt.Columns.Add(packIdColumn); // 新增：添加到DataTable

            // 使用全局变量中的标段信息
            if (Consts._tenderProjectPacks.PackInfoList != null && Consts._tenderProjectPacks.PackInfoList.Count > 0)
            {
                foreach (var pack in Consts._tenderProjectPacks.PackInfoList)
                {
                    DataRow dataRow = dt.NewRow();
                    dataRow[0] = pack.PackName;
                    dataRow[1] = pack.StageId;
                    // The "packCode" column gets the PackId as well, so for real packs both
                    // columns hold the same value.
                    dataRow[2] = pack.PackId;
                    dataRow[3] = pack.PackId; // 新增：设置PackId值
                    dt.Rows.Add(dataRow);
                }
            }
            else
            {
                // 如果没有标段信息，添加默认项
                DataRow defaultRow = dt.NewRow();
                // Fallback row when there are no packs: packCode holds TenderNo and PackId is
                // empty, so no supplier request is made and SubmitInfo finds no matching pack
                // info.
                defaultRow[0] = Consts._tenderProjectPacks.TenderName;
                defaultRow[1] = Consts._tenderProjectPacks.StageId;
                defaultRow[2] = Consts._tenderProjectPacks.TenderNo;
                defaultRow[3] = ""; // 新增：无PackId时设为空
                dt.Rows.Add(defaultRow);
            }

            // DisplayMember and ValueMember are set before DataSource so the binding uses them
            // from the start.
            packCodeCombox.DisplayMember = "PackName";
            packCodeCombox.ValueMember = "StageId";
            packCodeCombox.DataSource = dt;
            packCodeCombox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 加载问题类型下拉框数据
        /// </summary>
        private void LoadObjectionTypeData()
        {
            // Value is the string code later read through SelectedValue and sent as
            // objectionQuestionOptions.
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(string)); // 使用字符串列

            // 添加问题类型选项
            dt.Rows.Add("报价问题", "01");
            dt.Rows.Add("中标候选人资质问题", "02");
            dt.Rows.Add("招标文件问题", "03");
            dt.Rows.Add("其他投标人串标问题", "04");
            dt.Rows.Add("评分标准问题", "05");
            dt.Rows.Add("其他问题", "06");

            cbxObjectionType.DisplayMember = "Text";
            cbxObjectionType.ValueMember = "Value";
            cbxObjectionType.DataSource = dt;
            cbxObjectionType.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 加载投诉单位下拉框数据
        /// </summary>
        private void LoadComplainSupplierData()
        {
            // Clears both the control's selection and the cached id/name strings, so nothing from
            // an earlier pack remains.
            cbxComplainSupplier.ClearSelection();
            complainSupplierIds = "";
            complainSupplierNames = "";
            
        }

        /// <summary>
        /// 根据标段ID异步加载供应商名录
        /// </summary>
        /// <param name="packId">标段ID</param>
        private void LoadSupplierListByPackId(string packId)
        {
            // An empty PackId (the fallback row) only clears the supplier selection and requests
            // nothing.
            if (string.IsNullOrEmpty(packId))
            {
                LoadComplainSupplierData();
                return;
            }

            // The id is captured so the UI-side bind can compare it with the pack selected when
            // the result arrives.
            string requestedPackId = packId;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string errorMsg = string.Empty;
                List<SupplierRegisterInfo> supplierList = ComplaintForFendeVanController.Instance.GetSupplierRegisterByPackId(requestedPackId, ref errorMsg);
                // The form may have closed during the blocking request; nothing is posted then.
                if (this.IsDisposed)
                {
                    return;
                }
                // Post queues the callback on the UI thread instead of running it inline, so in
                // edit mode it runs after the constructor has stored the pending supplier ids.
                if (_uiSyncContext != null)
                {
                    _uiSyncContext.Post(state => ApplySupplierListAfterHandleReady(requestedPackId, supplierList), null);
                }
                else if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(() => ApplySupplierListAfterHandleReady(requestedPackId, supplierList)));
                }
            });
        }

        /// <summary>
        /// 窗体句柄创建后绑定供应商名录
        /// </summary>
        /// <param name="requestedPackId">请求的标段ID</param>
        /// <param name="supplierList">供应商名录</param>
        private void ApplySupplierListAfterHandleReady(string requestedPackId, List<SupplierRegisterInfo> supplierList)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Runs on the UI thread, either at once or after the handle exists, and checks for
            // disposal again because time may have passed.
            Action bind = () =>
            {
                if (this.IsDisposed)
                {
                    return;
                }
                // 标段已切换，丢弃过期的结果
                if (packCodeCombox.SelectedItem != null)
                {
                    DataRowView drv = (DataRowView)packCodeCombox.SelectedItem;
                    string currentPackId = drv.Row["PackId"].ToString();
                    if (currentPackId != requestedPackId)
                    {
                        return;
                    }
                }
                BindSupplierData(supplierList);
            };

            // If the handle does not exist yet, a one-shot HandleCreated handler removes itself
            // and binds once.
            if (this.IsHandleCreated)
            {
                bind();
            }
            else
            {
                EventHandler handler = null;
                handler = (sender, e) =>
                {
                    this.HandleCreated -= handler;
                    if (!this.IsDisposed)
                    {
                        bind();
                    }
                };
                this.HandleCreated += handler;
            }
        }

        /// <summary>
        /// 绑定投诉单位数据，并恢复编辑时的已选项
        /// </summary>
        /// <param name="supplierList">供应商名录</param>
        private void BindSupplierData(List<SupplierRegisterInfo> supplierList)
        {
            // Skips binding after an edit selection has been restored; in edit mode the pack box
            // is disabled, so the pack cannot change afterwards.
            if (_hasRestoredSupplierSelection)
            {
                return;
            }

            // “无”选项排在首位
            List<SupplierRegisterInfo> orderedList = new List<SupplierRegisterInfo>();
            if (supplierList != null)
            {
                // The entry with id "1" and name "无" is moved to the front and the others keep
                // their order, e.g. [A, 无, B] becomes [无, A, B]. A null list binds as empty.
                SupplierRegisterInfo noneItem = supplierList.FirstOrDefault(s => s.SupplierId == "1" && s.SupplierName == "无");
                if (noneItem != null)
                {
                    orderedList.Add(noneItem);
                }
                foreach (SupplierRegisterInfo supplier in supplierList)
                {
                    if (!(supplier.SupplierId == "1" && supplier.SupplierName == "无"))
                    {
                        orderedList.Add(supplier);
                    }
                }
            }

            // The data source must be set before SetSelectedItems, because the selection is
            // matched against the bound items.
            cbxComplainSupplier.SetDataSource(orderedList);
            // The cached strings are read back from the control after restoring, so they hold what
            // it actually selected rather than the raw saved values.
            if (!string.IsNullOrEmpty(_pendingRestoreSupplierIds))
            {
                cbxComplainSupplier.SetSelectedItems(_pendingRestoreSupplierIds, _pendingRestoreSupplierNames ?? "");
                complainSupplierIds = cbxComplainSupplier.SelectedIds;
                complainSupplierNames = cbxComplainSupplier.SelectedNames;
                _hasRestoredSupplierSelection = true;
                _pendingRestoreSupplierIds = null;
                _pendingRestoreSupplierNames = null;
            }
            else
            {
                // With nothing to restore, the cached strings are synced to the control's current
                // selection.
                LogHelper.WriteLog("BindSupplierData - 没有待恢复的选择，调用UpdateSelectedSupplierInfo");
                UpdateSelectedSupplierInfo();
            }
            LogHelper.WriteLog("BindSupplierData - 完成");
        }


        /// <summary>
        /// 标段选择改变事件
        /// </summary>
        private void packCodeCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each pack change starts a new supplier load; older results are dropped by the
            // staleness check in ApplySupplierListAfterHandleReady.
            if (packCodeCombox.SelectedItem != null)
            {
                DataRowView drv = (DataRowView)packCodeCombox.SelectedItem;
                string packId = drv.Row["PackId"].ToString();

                // 根据PackId加载供应商名录
                LoadSupplierListByPackId(packId);
            }
        }
        
        /// <summary>
        /// 投诉单位选择改变事件
        /// </summary>
        private void cbxComplainSupplier_SelectionChanged(object sender, EventArgs e)
        {
            UpdateSelectedSupplierInfo();
        }

        /// <summary>
        /// 更新已选择的供应商信息
        /// </summary>
        private void UpdateSelectedSupplierInfo()
        {
            // Called on every selection change and again in lblSumit_Click, so the strings sent to
            // CreatComplain match the control at submit time.
            complainSupplierIds = cbxComplainSupplier.SelectedIds;
            complainSupplierNames = cbxComplainSupplier.SelectedNames;
        }

        #endregion 页面初始化

        #region 输入框验证和限制

        private void tbxContact_TextChanged(object sender, EventArgs e)
        {
            // Shows length/limit and turns red only at the limit, e.g. 50 of MaxLength 50 shows
            // "50/50" in red, and 49 shows "49/50" in grey. The other counter handlers below work
            // the same way for their own boxes.
            labContactSize.Text = tbxContact.Text.Length + "/" + tbxContact.MaxLength;
            if (tbxContact.Text.Length == tbxContact.MaxLength)
            {
                labContactSize.ForeColor = Color.Red;
            }
            else
            {
                labContactSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }
        private void tbxPhone_TextChanged(object sender, EventArgs e)
        {
            labPhoneSize.Text = tbxPhone.Text.Length + "/" + tbxPhone.MaxLength;
            if (tbxPhone.Text.Length == tbxPhone.MaxLength)
            {
                labPhoneSize.ForeColor = Color.Red;
            }
            else
            {
                labPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void txtAppeal_TextChanged(object sender, EventArgs e)
        {
            labAppealSize.Text = txtAppeal.Text.Length + "/" + txtAppeal.MaxLength;
            if (txtAppeal.Text.Length == txtAppeal.MaxLength)
            {
                labAppealSize.ForeColor = Color.Red;
            }
            else
            {
                labAppealSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void txtReasonAndBasic_TextChanged(object sender, EventArgs e)
        {
            labReasonAndBasicSize.Text = txtReasonAndBasic.Text.Length + "/" + txtReasonAndBasic.MaxLength;
            if (txtReasonAndBasic.Text.Length == txtReasonAndBasic.MaxLength)
            {
                labReasonAndBasicSize.ForeColor = Color.Red;
            }
            else
            {
                labReasonAndBasicSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            labRemarkSize.Text = txtRemark.Text.Length + "/" + txtRemark.MaxLength;
            if (txtRemark.Text.Length == txtRemark.MaxLength)
            {
                labRemarkSize.ForeColor = Color.Red;
            }
            else
            {
                labRemarkSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void txtClarificationTitle_TextChanged(object sender, EventArgs e)
        {
            labClarificationTitleSize.Text = txtTitle.Text.Length + "/" + txtTitle.MaxLength;
            if (txtTitle.Text.Length == txtTitle.MaxLength)
            {
                labClarificationTitleSize.ForeColor = Color.Red;
            }
            else
            {
                labClarificationTitleSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }


        #endregion

        /// <summary>
        /// 文本框回车事件，通过模拟键盘，发送Tab键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus with a simulated Tab; setting Handled stops the Enter from
            // reaching these multiline boxes as a line break.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// 添加附件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                // The same string acts as the dialog filter and as the list the extension is
                // checked against below.
                string fileFilter = "文件格式(*.pdf;*.xls;*.ppt;*.pptx;*.xlsx;*.zip;*.rar;*.png;*.jpg;*.doc;*.docx)|*.pdf;*.xls;*.ppt;*.pptx;*.xlsx;*.zip;*.rar;*.png;*.jpg;*.doc;*.docx";
                ofd.Filter = fileFilter;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string filePath = ofd.FileName;
                    FileInfo fileInfo = new FileInfo(filePath);
                    if (!string.IsNullOrEmpty(fileFilter))
                    {
                        if (!fileFilter.Contains("*.*"))
                        {
                            // This is a substring test on the filter text: ".pdf" passes because
                            // "*.pdf" contains it. An empty extension also passes, because every
                            // string contains "", so the separate empty-extension check below is
                            // what rejects such files.
                            if (!fileFilter.Contains(fileInfo.Extension.ToLower()))
                            {
                                FrmMessage.ShowModal("附件格式不正确！");
                                return;
                            }
                        }
                    }
                    string fileExt = fileInfo.Extension.ToLower();
                    if (string.IsNullOrEmpty(fileExt))
                    {
                        FrmMessage.ShowModal("不支持添加没有格式的文件！");
                        return;
                    }
                    if (flowLayoutPanel1.Controls.Count > 0)
                    {
                        // Every control in the panel is cast to CtrlAddAttachment, since only
                        // those are ever added; original and new attachments are both compared by
                        // bare file name.
                        foreach (CtrlAddAttachment attachment in flowLayoutPanel1.Controls)
                        {
                            if (fileInfo.Name == System.IO.Path.GetFileName(attachment._att.Name))
                            {
                                FrmMessage.ShowModal("已存同名的文件。");
                                return;
                            }
                        }
                    }

                    // The size is truncated to whole megabytes before comparing, e.g. a 100.9 MB
                    // file counts as 100 and is accepted, and a 101 MB file is rejected.
                    int fileMaxSize = 100;
                    if (fileMaxSize > 0)
                    {
                        long fileSize = fileInfo.Length;
                        fileSize = fileSize / 1024 / 1024;
                        if (fileMaxSize < fileSize)
                        {
                            string msg = "附件大小不能超过";
                            FrmMessage.ShowModal(msg + fileMaxSize + "M");
                            return;
                        }
                    }

                    // The file is copied into its own GUID-named temp folder, so the user's
                    // original is never touched and two copies cannot collide; the copy's name has
                    // its whitespace stripped by ReplaceStr.
                    string tempPath = System.IO.Path.GetTempPath();
                    //添加到附件列表
                    string newDir = System.IO.Path.Combine(tempPath, Guid.NewGuid().ToString("N"));
                    System.IO.Directory.CreateDirectory(newDir);
                    string newFile = System.IO.Path.Combine(newDir, ReplaceStr(fileInfo.Name));
                    System.IO.File.Copy(filePath, newFile, true);
                    // Name keeps the original file name for display and duplicate checks, and
                    // FullFileName points at the temp copy that UpAttachment zips; the control
                    // gets no Tag, so it counts as new.
                    AttachmentFile _att = new AttachmentFile();
                    _att.Name = fileInfo.Name;
                    _att.FullFileName = newFile;
                    CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment(_att, null, null);
                    ctrlAddAttachment.DeldeleFileEvent += CtrlAddAttachment_DeldeleFileEvent;
                    flowLayoutPanel1.Controls.Add(ctrlAddAttachment);
                }
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                LogHelper.WriteLog("发起投诉添加附件异常:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 附件列表删除附件
        /// </summary>
        /// <param name="_att"></param>
        /// <param name="ctrlAddAttachment"></param>
        private void CtrlAddAttachment_DeldeleFileEvent(AttachmentFile _att, CtrlAddAttachment ctrlAddAttachment)
        {
            // The control is removed first in both cases; the branch then decides between
            // recording a server-side deletion and deleting the local temp copy.
            flowLayoutPanel1.Controls.Remove(ctrlAddAttachment);

            // 判断是否为编辑模式下的原有附件
            if (_isEditMode && ctrlAddAttachment.Tag != null && ctrlAddAttachment.Tag.ToString() == "existing")
            {
                // 编辑模式下删除原有附件，将附件ID添加到删除列表
                if (!string.IsNullOrEmpty(_att.Id))
                {
                    // Builds the comma list without a leading comma: the first id is assigned and
                    // later ids are appended with ",".
                    if (string.IsNullOrEmpty(_deleFileId))
                    {
                        _deleFileId = _att.Id;
                    }
                    else
                    {
                        _deleFileId += "," + _att.Id;
                    }

                    LogHelper.WriteLog($"编辑异议 - 删除原有附件，ID: {_att.Id}, 当前删除列表: {_deleFileId}");
                }

                // 从原有附件列表中移除
                AttachmentFile originalAttachment = _existingAttachmentList.Find(a => a.Id == _att.Id);
                // Removing the entry here means SubmitInfo's retain list no longer contains it.
                if (originalAttachment != null)
                {
                    _existingAttachmentList.Remove(originalAttachment);
                }
            }
            else
            {
                // 新增附件或发起异议模式，删除临时文件
                if (File.Exists(_att.FullFileName))
                {
                    // New attachments exist only as temp copies, so deleting the row also deletes
                    // the copy.
                    File.Delete(_att.FullFileName);
                }
            }
        }

        /// <summary>
        /// Removes ASCII spaces, tabs and full-width (U+3000) spaces, e.g. "my file.pdf" becomes
        /// "myfile.pdf"; used only for the temp copy's name.
        /// </summary>
        public string ReplaceStr(string str)
        {
            str = str.Replace(" ", "");
            str = str.Replace("\t", "");
            str = str.Replace("　", "");
            return str;
        }

        #region 校验
        /// <summary>
        /// 验证输入内容是否有空
        /// </summary>
        /// <returns>bool true：通过验证  false：没通过验证</returns>
        private bool CheckData()
        {
            // Checks run in this order: pack, contact, phone, title; the first empty field shows a
            // message, gets focus and returns false. Question type, reason and appeal are not
            // checked here.
            try
            {
                if (string.IsNullOrEmpty(packCodeCombox.Text.Trim()))
                {
                    FrmMessage.ShowModal("标段(包)不能为空。");
                    this.ActiveControl = packCodeCombox;
                    return false;
                }
                if (string.IsNullOrEmpty(tbxContact.Text.Trim()))
                {
                    FrmMessage.ShowModal("联系人不能为空。");
                    this.ActiveControl = tbxContact;
                    return false;
                }
                if (string.IsNullOrEmpty(tbxPhone.Text.Trim()))
                {
                    FrmMessage.ShowModal("电话不能为空。");
                    this.ActiveControl = tbxPhone;
                    return false;
                }
                if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
                {
                    FrmMessage.ShowModal("投诉标题不能为空。");
                    this.ActiveControl = txtTitle;
                    return false;
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("验证输入内容失败！");
                LogHelper.WriteLog("投诉异议——验证输入内容失败！" + ex);
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Gathers the input on the UI thread, disables the form and hands off to a background
        /// thread; the form is enabled again only on failure paths.
        /// </summary>
        private void lblSumit_Click(object sender, System.EventArgs e)
        {
            if (CheckData())
            {
                DataRowView drv = (DataRowView)packCodeCombox.SelectedItem;
                // Index 2 is the "packCode" column: the PackId for real packs, or TenderNo for the
                // fallback row.
                if (drv != null && drv.Row != null && drv.Row.ItemArray != null && drv.Row.ItemArray.Length > 2)
                {
                    _packCode = drv.Row.ItemArray[2].ToString();
                }
                _title = txtTitle.Text;//异议标题
                _reasonAndBasic = txtReasonAndBasic.Text;//异议事项及依据
                _appeal = txtAppeal.Text;//异议诉求
                _linkerPhone = tbxPhone.Text;  //联系人电话
                _linker = tbxContact.Text; // 联系人  

                // 更新投诉单位信息
                UpdateSelectedSupplierInfo();
                // Cleared for each submit, so a save without new files sends no file id even after
                // an earlier upload.
                fileId = string.Empty;
                // Disabling the inputs and the submit label prevents a second submission while the
                // worker runs.
                SetEnabled(false);

                // 检查是否需要上传文件
                bool hasNewFiles = false;
                // Only an untagged attachment whose temp copy still exists counts; original
                // attachments never need uploading again.
                foreach (CtrlAddAttachment ctrl in flowLayoutPanel1.Controls)
                {
                    // 跳过原有附件（已经存在的附件）
                    if (ctrl.Tag != null && ctrl.Tag.ToString() == "existing")
                    {
                        continue;
                    }

                    // 检查是新增附件
                    if (!string.IsNullOrEmpty(ctrl._att.FullFileName) && File.Exists(ctrl._att.FullFileName))
                    {
                        hasNewFiles = true;
                        break;
                    }
                }

                // Only the upload path shows the progress overlay; the direct path submits without
                // it.
                if (hasNewFiles)
                {
                    // 有新附件需要上传
                    panelBidLoading.Visible = true;
                    Thread thread = new Thread(UpAttachment);
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    // 没有新附件，直接提交信息
                    Thread thread = new Thread(SubmitInfo);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// Only the two input panels and the submit label are toggled; the close button in the
        /// title bar stays active.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            pnlAddA.Enabled = enabled;
            panelEx5.Enabled = enabled;
            lblSumit.Enabled = enabled;
        }

        /// <summary>
        /// Runs on a background thread: zips the new attachments into one archive, starts the
        /// upload, and lets FileUpload_FileTranOver start SubmitInfo when it finishes.
        /// </summary>
        private void UpAttachment()
        {
            string tempPath = System.IO.Path.GetTempPath();
            // Uses a fixed archive name in the temp folder, and any archive left from an earlier
            // run is deleted first.
            string zipFile = System.IO.Path.Combine(tempPath, "complaintFile.zip");

            if (File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }

            // Uses the same selection rule as the hasNewFiles check in lblSumit_Click, this time
            // collecting every matching path rather than stopping at the first.
            List<string> files = new List<string>();
            foreach (CtrlAddAttachment ctrl in flowLayoutPanel1.Controls)
            {
                // 跳过原有附件（已经存在的附件）
                if (ctrl.Tag != null && ctrl.Tag.ToString() == "existing")
                {
                    LogHelper.WriteLog($"跳过原有附件不上传: {ctrl._att.Name}");
                    continue;
                }

                // 只处理新增的附件
                if (!string.IsNullOrEmpty(ctrl._att.FullFileName) && File.Exists(ctrl._att.FullFileName))
                {
                    files.Add(ctrl._att.FullFileName);
                    LogHelper.WriteLog($"添加新增附件到压缩列表: {ctrl._att.FullFileName}");
                }
                else
                {
                    LogHelper.WriteLog($"新增附件路径无效，跳过: {ctrl._att.Name}");
                }
            }

            // 如果没有新增附件需要上传
            if (files.Count == 0)
            {
                LogHelper.WriteLog("没有新增附件需要上传，直接提交信息");
                // Temp copies can disappear between the click and this point; with none left the
                // upload is skipped and the data is submitted directly.
                ControlInvoke(this, new MethodInvoker(() =>
                {
                    panelBidLoading.Visible = true;
                }));
                Thread thread = new Thread(SubmitInfo);
                thread.IsBackground = true;
                thread.Start();
                return;
            }

            LogHelper.WriteLog("上传文件路径：" + zipFile);
            // A failed zip re-enables the form through ControlInvoke, since this runs off the UI
            // thread.
            Comm.Library.Zip.ZipFile zip = new Comm.Library.Zip.ZipFile();
            bool result = zip.ZipFiles(files, zipFile);
            if (!result)
            {
                ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("上传文件失败，请稍后重试。");
                    LogHelper.WriteLog("上传文件失败，文件压缩失败");
                    panelBidLoading.Visible = false;
                    SetEnabled(true);
                }));
                return;
            }

            // The new instance is replaced at once by the shared Consts._UploadFileInfo, and the
            // fields below are set on that shared object.
            UploadFileInfo _UploadFileInfo = new UploadFileInfo();
            _UploadFileInfo = Consts._UploadFileInfo;
            _UploadFileInfo.TenderNo = Consts._tenderProjectPacks.TenderNo;
            _UploadFileInfo.TenderNoNumber = Consts._tenderProjectPacks.TenderNoNumber;
            // This GUID links the uploaded archive to the complaint and is passed to CreatComplain
            // as fileId.
            fileId = Guid.NewGuid().ToString("N");
            _UploadFileInfo.FileRelationId = fileId;
            // Gives "zip": the extension of the archive name without the dot.
            _UploadFileInfo.FileExt = System.IO.Path.GetExtension(zipFile).Replace(".", "");
            _UploadFileInfo.FileType = "new_complain_file";
            _UploadFileInfo.StageIds = Consts._tenderProjectPacks.StageId;
            _UploadFileInfo.FullFileName = zipFile;
            Comm.Library.FileTransferV3.IUploadFile uploadFile = null;
            uploadFile = UploadFileController.Instance.UploadClarifyFiles(_UploadFileInfo);
            
            // All handlers are attached before UploadFile() starts the transfer.
            uploadFile.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(FileUpload_FileTransferException);
            uploadFile.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(FileUpload_FileTranOver);
            uploadFile.OnTimeChanged += new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
            uploadFile.ProgressChanged += uploadFile_ProgressChanged;
            uploadFile.UploadFile();
        }

        /// <summary>
        /// Raised from the transfer thread; the percentage is rounded to an int, and a value
        /// outside the bar's range makes setting Value throw, which is caught and logged.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // 更新进度条
            ControlInvoke(this, new MethodInvoker(delegate ()
            {
                try
                {
                    this.progressBar.Visible = true;
                    this.progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }));
        }

        /// <summary>
        /// The upload has finished, so fileId is set and the complaint data can be submitted; it
        /// runs on its own background thread.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            Thread thread = new Thread(SubmitInfo);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Restores the form so the user can retry, then sets abort to true to stop the transfer.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            ControlInvoke(this, new MethodInvoker(() =>
            {
                SetEnabled(true);
                progressBar.Value = 0;
                panelBidLoading.Visible = false;
                FrmMessage.ShowModal("上传提问附件失败,请稍重试。");
                LogHelper.WriteLog("上传提问附件失败：" + exception.Message);
            }));
            abort = true;
        }

        /// <summary>
        /// Sizes are formatted before marshalling; only the label updates run on the UI thread.
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = Comm.Library.SystemUtils.FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = Comm.Library.SystemUtils.FileUtil.GetFileSizeString((long)speed);
            ControlInvoke(this, new MethodInvoker(() =>
            {
                string s2 = "文件大小：";
                lblFileSize.Text = s2 + size;

                s2 = "上传速度：{0}/S";
                lblSpeed.Text = string.Format(s2, speedStr);

                s2 = "剩余时间：";
                if (speed > 0)
                {
                    // Remaining time is the bytes left divided by speed, e.g. (10485760 − 5242880)
                    // / 1048576 = 5 seconds, shown as "5秒 "; it is clamped at 0, and with speed 0
                    // the label keeps its old text instead of dividing by zero.
                    double surplusTime = (totalBytes - transBytes) / speed;
                    if (surplusTime < 0)
                    {
                        surplusTime = 0;
                    }
                    lblRemainingTime.Text = s2 + ParseTimeSeconds(surplusTime);
                }
            }));
        }

        /// <summary>
        /// Whole days, hours and minutes are truncated; the seconds are rounded to the nearest
        /// whole number, ties to even. E.g. 3725 s gives "1小时 2分 5秒 ".
        /// </summary>
        public string ParseTimeSeconds(double t)
        {
            string res = "";
            if (t >= 86400)
            {
                int day = (int)(t / 86400);
                int hour = (int)((t % 86400) / 3600);
                int min = (int)(((t % 86400) % 3600) / 60);
                int sec = Convert.ToInt16(((t % 86400) % 3600) % 60);
                // The day branch puts no space after "分", unlike the other branches, e.g. 90061 s
                // gives "1天 1小时 1分1秒 ".
                res = day.ToString() + "天 " + hour.ToString() + "小时 " + min.ToString() + "分" + sec.ToString() + "秒 ";
            }
            else if (t >= 3600)
            {
                int hour = (int)(t / 3600);
                int min = (int)((t % 3600) / 60);
                int sec = Convert.ToInt16((t % 3600) % 60);
                res = hour.ToString() + "小时 " + min.ToString() + "分 " + sec.ToString() + "秒 ";
            }
            else if (t >= 60)
            {
                int min = (int)(t / 60);
                int sec = Convert.ToInt16(t % 60);
                res = min.ToString() + "分 " + sec.ToString() + "秒 ";
            }
            else
            {
                int sec = Convert.ToInt16(t);
                res = sec.ToString() + "秒 ";
            }
            return res;
        }

        /// <summary>
        /// Runs on a background thread after the upload finishes, or straight from the click; it
        /// reads the fields again and also picks up the remark, which the click handler does not
        /// read.
        /// </summary>
        private void SubmitInfo()
        {
            //提交投诉信息
            string linfo = "";
            _title = txtTitle.Text;
            _reasonAndBasic = txtReasonAndBasic.Text;
            _appeal = txtAppeal.Text;
            _linkerPhone = tbxPhone.Text;
            _linker = tbxContact.Text; 
            _remark = txtRemark.Text;

            // For the fallback row no pack matches, so packInfo is null and null pack id, name and
            // number are sent.
            var packInfo = Consts._tenderProjectPacks.PackInfoList?.Find(x => x.PackId == _packCode);

            // 编辑模式下使用原有的ID，否则为空
            string complainId = _isEditMode ? _complainId : "";

            // 编辑模式下计算要保留的附件ID
            string retainFileId = "";
            // Example: originals a, b, c with b deleted gives _deleFileId "b", the list already
            // reduced to a and c, and retainFileId "a,c"; the Split check filters out deleted ids
            // a second time.
            if (_isEditMode)
            {
                List<string> retainIds = new List<string>();
                foreach (var existingAttachment in _existingAttachmentList)
                {
                    // 如果这个附件不在删除列表中，则保留
                    if (string.IsNullOrEmpty(_deleFileId) ||
                        !_deleFileId.Split(',').Contains(existingAttachment.Id))
                    {
                        retainIds.Add(existingAttachment.Id);
                    }
                }
                retainFileId = string.Join(",", retainIds.ToArray());
                LogHelper.WriteLog($"编辑异议提交 - 删除文件ID: {_deleFileId}, 保留文件ID: {retainFileId}");
            }

            // 获取问题类型的选项值（字符串），发起异议时传空字符串
            string objectionQuestionOptions = "";
            // SelectedValue is the Value code ("01"–"06") of the chosen row, converted to a
            // string.
            if (cbxObjectionType.SelectedValue != null)
                objectionQuestionOptions = Convert.ToString(cbxObjectionType.SelectedValue);

            // Returns success as a bool; on failure linfo carries the message shown to the user.
            bool submitResult = ComplaintForFendeVanController.Instance.CreatComplain(
                _packCode,
                packInfo?.PackId,
                packInfo?.PackName,
                packInfo?.PackNo,
                _title, 
                _reasonAndBasic, 
                _linker, 
                _linkerPhone, 
                _appeal, 
                fileId,  
                complainId,  //编辑时传已有ID，发起时传空
                complainSupplierIds,  // 供应商ID列表
                complainSupplierNames,  // 供应商名称列表
                _deleFileId,  // 要删除的附件ID（仅编辑模式下有值）
                retainFileId,  // 要保留的附件ID（仅编辑模式下有值）
                objectionQuestionOptions,  // 问题类型选项
                _remark,  // 备注
                ref linfo
            );

            if (submitResult)
            {
                ControlInvoke(this, new MethodInvoker(() =>
                {
                    string message = _isEditMode ? "异议更新成功。" : "投诉提交成功。";
                    FrmMessage.ShowModal(message);
                    // When the form is shown with ShowDialog, setting DialogResult closes it; the
                    // form stays disabled until it closes.
                    this.DialogResult = DialogResult.OK;
                }));
            }
            else
            {
                ControlInvoke(this, new MethodInvoker(() =>
                {
                    // On failure the overlay is hidden and the form is enabled again, so the user
                    // can correct the input and resubmit.
                    panelBidLoading.Visible = false;
                    string errorPrefix = _isEditMode ? "异议更新失败：" : "投诉提交失败：";
                    FrmMessage.ShowModal(errorPrefix + linfo);
                    SetEnabled(true);
                }));
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes on close, so a closed instance cannot be shown again.
        /// </summary>
        private void FrmAskQuestions_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// 根据线程ID，判断是否进行控件操作
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mi"></param>
        public void ControlInvoke(Control c, MethodInvoker mi)
        {
            // Does nothing once the form is disposed; otherwise it runs mi on the UI thread with a
            // blocking Invoke when called from another thread, or directly when no marshalling is
            // needed.
            if (c == null || c.IsDisposed)
                return;
            if (c.InvokeRequired && c.IsHandleCreated)
            {
                c.Invoke(mi);
            }
            else
                mi();
        }
    }
}

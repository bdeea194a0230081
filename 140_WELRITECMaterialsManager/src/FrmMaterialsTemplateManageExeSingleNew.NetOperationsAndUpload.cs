/*
 * Runs the actions on the selected platform row and uploads the selected local item. Platform
 * actions (Delete, Abolish, Effect, Examine) take the row from olvNetWordList and check its
 * auditState. They then ask for confirmation, call MaterialsTemplateController.Manager and call
 * BtQueryClickMessageShow with the current page. Export and copy store the row and an operation
 * name in form fields, then hand a download URL and a target path to NetFileDownFunc. Upload packs
 * the local item's files into a timestamped .ezb archive and passes it to
 * TemplateUploadBiddingFile. Progress and button changes go through BeginInvoke, so the helpers
 * post their work to the UI thread.
 */
using Comm.Controls;
using Comm.Library;
using Comm.Library.Zip;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Views;
using WELRITEC.MaterialsManagerService;
using WELRITEC.TableLibManager;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsTemplateManageExeSingleNew : Form
    {
        /// <summary>
        /// 平台文件删除和废止方法
        /// </summary>
        /// <param name="_NetType"></param>
        public void NetFileDeleteOrAbolish(FileManage_NetType _NetType)
        {
            // Runs one platform action on the selected row. Delete, Abolish and Effect are first
            // checked against auditState, and Examine opens its own review dialog. Every confirmed
            // action goes through DeleteNetTemplateById with _NetType and an approveInfo. Any
            // exception is only logged. The finally block hides the progress panel on every exit,
            // including the early returns.
            try
            {
                string funcName = string.Empty;
                // Null when nothing is selected in olvNetWordList; that case falls through to the
                // message in the else branch at the end.
                NetTemplateTempClass netCurrentSelectedRow = GetNetCurrentSelectedRow();
                if (netCurrentSelectedRow != null)
                {
                    string strVal = string.Empty;
                    bool funcNotExit = false;
                    string fileType = string.Empty;
                    if (!string.IsNullOrEmpty(ExeStartType))
                    {
                        switch (ExeStartType.ToLower())
                        {
                            case "multi":
                                fileType = "范本";
                                break;
                            case "single":
                                fileType = "素材";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        fileType = "素材";
                    }

                    // Each guard sets funcNotExit instead of returning, so the single return below
                    // is the only exit before the confirmation. A null or empty auditState passes
                    // every guard. Example: Delete with auditState '01' shows its message and
                    // stops. Abolish goes on only with '01', and Effect only with '02'.
                    switch (_NetType)
                    {
                        case FileManage_NetType.Delete:
                            funcName = "删除";
                            // '01' is the state the message calls approved, so an approved
                            // template is refused for deletion.
                            if (!string.IsNullOrEmpty(netCurrentSelectedRow.auditState) && netCurrentSelectedRow.auditState.Equals("01"))
                            {
                                string msg = "审核通过的范本不能删除";
                                FrmMessage.Show(msg);
                                funcNotExit = true;
                            }
                            break;
                        case FileManage_NetType.Abolish:
                            funcName = "废止";
                            if (!string.IsNullOrEmpty(netCurrentSelectedRow.auditState) && !netCurrentSelectedRow.auditState.Equals("01"))
                            {
                                string msg = "范本文件不是审核通过状态，不能进行废止操作";
                                FrmMessage.Show(msg);
                                funcNotExit = true;
                            }
                            break;
                        case FileManage_NetType.Effect:
                            funcName = "生效";
                            // Effect is allowed only from '02', which the message treats as the
                            // abolished state.
                            if (!string.IsNullOrEmpty(netCurrentSelectedRow.auditState) && !netCurrentSelectedRow.auditState.Equals("02"))
                            {
                                string msg = "范本文件不是废止状态，不能进行生效操作";
                                FrmMessage.Show(msg);
                                funcNotExit = true;
                            }
                            break;
                    }

                    // Returning here skips the confirmation box entirely; the finally block still
                    // hides the progress panel.
                    if (funcNotExit)
                    {//需要操作的方法不执行的情况下，不显示操作选择框，直接返回
                        return;
                    }


                    string templateName = netCurrentSelectedRow.templateName.ToString();

                    string showMessage = "是否" + funcName + "《" + templateName + "》?";

                    // isExec starts true and is changed only by the dialogs below; it gates the
                    // controller call and the list query.
                    bool isExec = true;

                    #region 审核类型的处理

                    // Stays empty for Delete and Abolish. Examine fills it from the review dialog
                    // and Effect fills it by hand. It is passed to the controller in every case.
                    approvelResultInfo approveInfo = new approvelResultInfo();

                    // Examine is not in the switch above, so funcName is still empty here and only
                    // gets text when the reviewer returns '03'.
                    if (_NetType == FileManage_NetType.Examine)
                    {
                        //判断该文件是否已经审核过
                        if (netCurrentSelectedRow.auditState.Equals("00"))
                        {
                            string templateCode = netCurrentSelectedRow.templateType;
                            // The category is stored in the DownTemplateType field before the
                            // dialog is built, because the dialog constructor receives it.
                            DownTemplateType = getCurrentTC(templateCode, "", "");

                            FrmExamineTemplate frmExamine = new FrmExamineTemplate(netCurrentSelectedRow, DownTemplateType);
                            // Read right after construction and before ShowDialog, so the
                            // controller already holds the dialog's unzipped path when the dialog
                            // is shown.
                            MaterialsTemplateController.Manager._unzippedFilePath = frmExamine._unzippedFilePath;
                            //发起预览事件
                            frmExamine.OnPreviewTemplateContent += OnPreviewTemplateContent;

                            if (frmExamine.ShowDialog() == DialogResult.OK)
                            {
                                approveInfo = frmExamine._appResult;
                                // '03' is the only result that renames the action for the messages
                                // that follow; any other OK result keeps funcName as it was.
                                if (approveInfo.approvalResult == "03")
                                {
                                    funcName = "审核不通过";
                                }
                            }
                            else
                            {
                                // Cancelling the review dialog stops the action, and nothing is
                                // sent to the platform.
                                isExec = false;
                            }
                        }
                    }

                    else if (_NetType == FileManage_NetType.Effect)
                    {
                        //目前没有生效的接口，无需反序列化
                        string showMsg = "是否" + funcName + templateName + "?";

                        // Effect builds its own prompt without the book-title brackets. On OK it
                        // fills approveInfo by hand with result '01' and a remark, because no
                        // review dialog runs for this action.
                        isExec = FrmMessage.Show(showMsg, "提示", FrmMessageType.OKCancel) == DialogResult.OK ? true : false;
                        if (isExec)
                        {
                            approveInfo.approvalResult = "01";
                            approveInfo.approvalRemark = "生效";
                        }
                    }

                        #endregion

                    else if (_NetType == FileManage_NetType.Abolish || _NetType == FileManage_NetType.Delete)
                    {
                        // Delete and Abolish only need the plain OK/Cancel confirmation built
                        // earlier in showMessage.
                        isExec = FrmMessage.Show(showMessage, "提示", FrmMessageType.OKCancel) == DialogResult.OK ? true : false;
                    }


                    if (isExec)
                    {
                        string strInfo = string.Format("文件{0}中...", funcName);
                        // Progress runs in steps: 20 before the call, 40 after success and 50
                        // before the list query. A failure hides the panel together with a
                        // message.
                        UpdateProgressBarInfo(true, 20, strInfo);
                        string templateFileId = netCurrentSelectedRow.templateId.ToString();
                        string templateFileType = netCurrentSelectedRow.templateType.ToString();

                        // Every action type goes through this call: _NetType selects the action
                        // and approveInfo carries any review result. A false return stops here,
                        // and the finally block hides the panel again.
                        if (!MaterialsTemplateController.Manager.DeleteNetTemplateById(netCurrentSelectedRow, _NetType, approveInfo))
                        {
                            string msg = "网络文件" + funcName + "失败";
                            UpdateProgressBarInfo(false, 5, msg);
                            return;
                        }

                        UpdateProgressBarInfo(true, 40, "调用网络接口成功...");
                        // Default page for the query. If reading the pager throws, the catch below
                        // logs it and the query still runs at page 1. If the page is out of range,
                        // the method returns with no query. Example: CurrentPageNumber 3 with
                        // PageCount 2 logs both numbers and stops.
                        int chkNowPage = 1;
                        try
                        {
                            int nowPage = ctrlPage1.CurrentPageNumber;//当前页码
                            int nowAllPage = ctrlPage1.PageCount;//当前页的总页数
                            if (nowPage < 0 || nowPage > nowAllPage)
                            {
                                LogHelper.WriteLog(string.Format("获取平台范本的当前页码异常,nowPage={0};nowAllPage={1}", nowPage, nowAllPage));
                                UpdateProgressBarInfo(false, 5, "...");

                                FrmMessage.Show("获取平台范本的当前页码异常");
                                return;
                            }
                            chkNowPage = nowPage;
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("获取网络当前页码异常，异常：" + ex.Message, ex);
                            UpdateProgressBarInfo(false, 5, "...");
                        }

                        UpdateProgressBarInfo(true, 50, "查询范本信息...");
                        // Called with the page captured above, after the platform change, under
                        // the 'querying template info' progress text; the panel is hidden right
                        // after it returns.
                        BtQueryClickMessageShow(false, chkNowPage, 1, 50);
                        UpdateProgressBarInfo(false, 5, "...");

                        FrmMessage.Show("范本文件" + funcName + "完成");

                    }
                }
                else
                {
                    // No row selected: the message names the item kind from ExeStartType, and an
                    // unmatched value leaves the kind empty.
                    string type = string.Empty;
                    switch (ExeStartType.ToLower())
                    {
                        case "multi":
                            type = "文件";
                            break;
                        case "single":
                            type = "素材";
                            break;
                        default:
                            break;
                    }

                    string msg = string.Format("没有选中的{0}文件", type);
                    FrmMessage.Show(msg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged and the user gets no message; the finally block hides
                // the progress panel again.
                string strMsg = ex.Message;
                UpdateProgressBarInfo(false, 5, "...");
                LogHelper.WriteLog("功能异常:" + strMsg, ex);
            }
            finally
            {
                UpdateProgressBarInfo(false, 5, "...");
            }
        }

        /// <summary>
        /// 获取平台tree列表中当前用户所选择的范本的对象
        /// </summary>
        private NetTemplateTempClass GetNetCurrentSelectedRow()
        {
            // Returns null when the list has no selection, because dereferencing a null
            // SelectedItem throws, or when the row object is not a NetTemplateTempClass. The
            // exception is logged and swallowed, so callers only test for null.
            NetTemplateTempClass getCurrentSelectedRow = null;
            try
            {
                getCurrentSelectedRow = (NetTemplateTempClass)olvNetWordList.SelectedItem.RowObject;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: ", ex.Message), ex);
                string stringMessage = ex.Message;
            }
            return getCurrentSelectedRow;
        }

        /// <summary>
        /// Exports the selected platform item. It asks for a target file and builds a timestamped
        /// temporary .ezb path under the category's instance directory. It then starts
        /// NetFileDownFunc. The chosen target name is kept in DownLeadOutFullName.
        /// </summary>
        private void btNetLeadOut_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached and then attached again on both the non-left-click path
                // and the normal path, so afterwards it has one subscription, as before the click.
                btNetLeadOut.Click -= btNetLeadOut_Click;

                //只有左键单击才能执行方法
                if (!btClickIsLeft(e))
                {
                    this.btNetLeadOut.Click += new System.EventHandler(this.btNetLeadOut_Click);
                    return;
                }
                this.btNetLeadOut.Click += new System.EventHandler(this.btNetLeadOut_Click);

                NetTemplateTempClass currentSelectedRow = GetNetCurrentSelectedRow();
                if (currentSelectedRow != null)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    //文件类型
                    if (!string.IsNullOrEmpty(ExeStartType))
                    {
                        string fileType = string.Empty;
                        // 'multi' offers the .efl filter, while 'single' or an empty start type
                        // offers the .esl filter; any other value leaves the dialog without a
                        // filter.
                        switch (ExeStartType.ToLower())
                        {
                            case "multi":
                                saveFileDialog.Filter = string.Format("范本文件(*.{0})|*.{1}", "EFL".ToUpper(), "EFL".ToLower());
                                break;
                            case "single":
                                saveFileDialog.Filter = string.Format("素材文件(*.{0})|*.{1}", "ESL".ToUpper(), "ESL".ToLower());
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        saveFileDialog.Filter = string.Format("素材文件(*.{0})|*.{1}", "ESL".ToUpper(), "ESL".ToLower());
                    }
                    saveFileDialog.FilterIndex = 2;
                    saveFileDialog.RestoreDirectory = true;
                    // Suggests the template name as the file name, or an empty name when it is
                    // missing.
                    saveFileDialog.FileName = (!string.IsNullOrEmpty(currentSelectedRow.templateName)) ? currentSelectedRow.templateName : "";
                    saveFileDialog.Title = "导出";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        UpdateProgressBarInfo(true, 5, "正在导出...");
                        // Buttons are disabled for the export; in this method they are enabled
                        // again only on the category failure path below.
                        SetBtnIsEnable(false);

                        DownLeadOutFullName = saveFileDialog.FileName;

                        string templateCode = currentSelectedRow.templateType;
                        // Looks the category up by the row's templateType code, passed in the
                        // first argument; a null result ends the export before any directory is
                        // created.
                        DownTemplateType = getCurrentTC(templateCode, "", "");

                        if (DownTemplateType == null)
                        {
                            string strMsg = "获取当前选中范本的模板类型异常";
                            UpdateProgressBarInfo(false, 5, "获取当前选中范本的模板类型异常");
                            SetBtnIsEnable(true);
                            FrmMessage.Show(strMsg);
                            LogHelper.WriteLog(strMsg + "【DateTime：" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "】");
                            return;
                        }

                        string tmpMethodDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(DownTemplateType) + Path.DirectorySeparatorChar;
                        // Example: with templateId 'T1' the temporary file is <instance
                        // dir>\DownTemp\T1_yyyyMMdd_HHmmss.ezb, so exports of the same item made a
                        // second apart get distinct names.
                        DownFileFullName = tmpMethodDir + string.Format("DownTemp{0}{1}_{2}.ezb", Path.DirectorySeparatorChar, currentSelectedRow.templateId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                        string fileDir = Path.GetDirectoryName(DownFileFullName);
                        // The DownTemp folder is created on demand, because its path is handed to
                        // the download as the target.
                        if (!Directory.Exists(fileDir))
                        {
                            Directory.CreateDirectory(fileDir);
                        }

                        string templateId = currentSelectedRow.templateId;
                        string templateDownUrl = currentSelectedRow.templateDownUrl;

                        // NetDownRow and DownFunc are form fields, not arguments of
                        // NetFileDownFunc, so they are set just before it is called; DownFunc
                        // holds the operation name for this run.
                        NetDownRow = currentSelectedRow;
                        DownFunc = "导出";

                        UpdateProgressBarInfo(true, 30, "文件导出中...");
                        NetFileDownFunc(templateDownUrl, DownFileFullName);


                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    FrmMessage.Show("没有选中的范本数据");
                    return;
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: ", strMsg), ex);
            }
        }

        /// <summary>
        /// Copies a platform item into the local store. After the add dialog returns OK, the
        /// download goes to DownTemp\&lt;templateId&gt; under the category's instance directory,
        /// with no extension or timestamp. The row and the copy operation name go into the same
        /// form fields the export uses. With no selection, the click shows nothing.
        /// </summary>
        private void btNetCopy_Click(object sender, EventArgs e)
        {
            try
            {
                btNetCopy.Click -= btNetCopy_Click;

                //只有左键单击才能执行方法
                if (!btClickIsLeft(e))
                {
                    this.btNetCopy.Click += new System.EventHandler(this.btNetCopy_Click);
                    return;
                }
                this.btNetCopy.Click += new System.EventHandler(this.btNetCopy_Click);

                NetTemplateTempClass currentSelectedRow = GetNetCurrentSelectedRow();
                if (currentSelectedRow != null)
                {

                    string templateDownUrl = string.Format("{0}", currentSelectedRow.templateDownUrl);
                    string templateCode = currentSelectedRow.templateType;
                    // The category is resolved from the row's templateType; when it is not found,
                    // the user is asked to choose the item again.
                    TemplateCategory templateType = getCurrentTC(templateCode, "", "");
                    if (templateType != null)
                    {
                        string methodDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(templateType) + Path.DirectorySeparatorChar;
                        string DownFileFullNameCopy = methodDir + string.Format("DownTemp{0}{1}", Path.DirectorySeparatorChar, currentSelectedRow.templateId);

                        FrmMaterialsTemplateAdd fmAdd = new FrmMaterialsTemplateAdd(currentSelectedRow);
                        // Nothing is downloaded unless the add dialog, built from the selected
                        // row, is closed with OK.
                        if (fmAdd.ShowDialog() == DialogResult.OK)
                        {
                            NetDownRow = currentSelectedRow;
                            DownFunc = "网络复制";
                            NetFileDownFunc(templateDownUrl, DownFileFullNameCopy);
                        }
                    }
                    else
                    {
                        string strMsg = string.Format("请选择需要复制的{0}", ExeStartType);
                        FrmMessage.Show(strMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: ", strMsg), ex);
            }
        }
        /// <summary>
        /// Uploads the selected local item. It checks login and upload status and finds the item's
        /// configuration. It asks the platform whether the item already exists, to choose between a
        /// first upload and an update. It packs the files into &lt;instance
        /// dir&gt;\TempRar\&lt;id&gt;_&lt;timestamp&gt;.ezb and calls TemplateUploadBiddingFile.
        /// The buttons are enabled again before each return that comes after they are disabled.
        /// </summary>
        private void btUpload_Click(object sender, EventArgs e)
        {
            try
            {
                btUpload.Click -= btUpload_Click;

                //只有左键单击才能执行方法
                if (!btClickIsLeft(e))
                {
                    this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
                    return;
                }
                this.btUpload.Click += new System.EventHandler(this.btUpload_Click);

                SetBtnIsEnable(false);

                // UpDownRow is a form field read by later steps. _isUpdateNetTemplate is reset to
                // false and the version is seeded from the local row; both are overwritten below
                // when the platform already holds the item.
                UpDownRow = null;
                UpDownRow = GetCurrentSelectedRow();
                MaterialsTemplateController.Manager._isUpdateNetTemplate = false;
                MaterialsTemplateController.Manager._currentFileVersionNo = UpDownRow != null ? UpDownRow.versionID : string.Empty;

                if (UpDownRow != null)
                {

                    //判断用户是不是首次登录，如果时首次登录界面弹窗提示，核实用户的账号信息
                    if (!this.userFirstLoginValidate())
                    {
                        LogHelper.WriteLog("判断当前用户是否匿名登录时异常。");
                        SetBtnIsEnable(true);
                        return;
                    }

                    //判断是否已上传，已上传的范本不可继续上传
                    if (!string.IsNullOrEmpty(UpDownRow.status) && UpDownRow.status.ToLower().Contains("2"))
                    {
                        // A status containing '2' marks an item that has already been uploaded,
                        // and it blocks the upload.
                        FrmMessage.Show("已上传范本不能再次上传");
                        SetBtnIsEnable(true);
                        return;
                    }

                    bool isFirstUpToTemplateLib = false;//如果isFirstUpToTemplateLib的值为true  就说明需要进行工作流界面的提交，负责初次上传

                    MaterialsTemplateController.Manager.isTemplateLibApproveWork = isFirstUpToTemplateLib;

                    ////如果需要进行工作流审批
                    if (isFirstUpToTemplateLib)
                    {
                        //如果审核信息中的审核人UserId为空，说明是第一次上传范本， 应该弹出工作流审批人员操作界面 （界面中点击取消应该结束文件上传）
                        //如果此前上传过范本，已经获取并保存了审批人员的列表，则直接判断是否需要弹出审批人员选择操作界面
                        if (string.IsNullOrEmpty(MaterialsTemplateController.Manager.approverInfo.UserId))
                        {
                            //是第一次进行文件范本上传走工作流审批
                            if (!GetTemplateLibApproveUser())
                            {
                                SetBtnIsEnable(true);
                                return;
                            }
                        }
                        else
                        {
                            //界面上设置，是否此前已经上传过范本，取消了工作流界面的弹窗，现在是否需要重新弹出工作流操作界面
                            if (MaterialsTemplateController.Manager.isTemplateLibApproveUserChoiceFormShowForEveryOne)
                            {
                                //每次都弹出工作流审批人员选择界面
                                if (!GetTemplateLibApproveUser())
                                {
                                    SetBtnIsEnable(true);
                                    return;
                                }
                            }
                        }
                    }

                    // isDialogRe records that the user already confirmed re-uploading an item
                    // marked as uploaded. It skips the second confirmation below and causes a new
                    // version number to be computed for the packed info.
                    bool isDialogRe = false;

                    //如果是已经上传过的范本情况下
                    if (!string.IsNullOrEmpty(UpDownRow.isHaveUpload) && UpDownRow.isHaveUpload.ToLower().Contains("true"))
                    {
                        // isHaveUpload containing 'true' means this item went up once before; the
                        // user must confirm that the local and platform versions match before
                        // going on.
                        string strMsg = string.Format("平台范本中已存在该文件，请确保该文件与平台端的对应文件是同一版本（版本号相同）！\n点击【确定】继续上传", UpDownRow.name);
                        if (!(FrmMessage.Show(strMsg, "提示", FrmMessageType.OKCancel) == DialogResult.OK))
                        {
                            SetBtnIsEnable(true);
                            return;
                        }
                        isDialogRe = true;

                    }

                    string templateId = UpDownRow.id.ToString();//取当前选中数据行的guid，用于显示下载文件夹获取相对路径 + DirOfUse_TemplateMaterials
                    string templateName = UpDownRow.TemplateName.ToString();
                    //根据勾选数据的templatecode字段的匹配判断templatetype
                    TemplateCategory templateType = this.getCurrentTC("", "", UpDownRow.TemplateCode);
                    // The category is found by the row's TemplateCode, passed as the third
                    // argument. Its Name replaces the row's TemplateName, which later fills
                    // templateType in the generated info xml.
                    if (templateType != null)
                    {
                        UpDownRow.TemplateName = templateType.Name;
                    }

                    List<TemplateCategory> templateTypeList = new List<TemplateCategory>();
                    templateTypeList.Add(templateType);
                    // Loads the current configuration items for this one category. An empty result
                    // stops the upload; the item matching the row id is picked from this list
                    // further down.
                    List<TemplateCategoryItem> dataTable = MaterialsTemplateController.Manager.GetMaterialItemListAsTemplateManage(templateTypeList);
                    if (dataTable == null || dataTable.Count <= 0)
                    {
                        FrmMessage.Show("获取最新配置信息为空");
                        SetBtnIsEnable(true);
                        return;
                    }

                    if (!isDialogRe)
                    {
                        string strMsg = " 是否上传" + UpDownRow.name + "?";
                        if (!(FrmMessage.Show(strMsg, "提示", FrmMessageType.OKCancel) == DialogResult.OK))
                        {
                            SetBtnIsEnable(true);
                            return;
                        }
                    }


                    #region 20180703做的修改

                    string totalRecord = "0";
                    string recordRe = string.Empty;
                    //查询范本是否已经被删除
                    if (listTemplateType == null || listTemplateType.Count <= 0)
                    {
                        // The category list is loaded once and then reused from the field on later
                        // uploads.
                        listTemplateType = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
                    }
                    //按当前显示的菜单的Code来判断取值
                    TemplateCategory dataListTemplateType = null;
                    if (!string.IsNullOrEmpty(this.currentTypeCode))
                    {
                        // The platform class used in the query comes from the category whose code
                        // matches currentTypeCode, not from the row's own category.
                        dataListTemplateType = listTemplateType.Find(c => !string.IsNullOrEmpty(c.code) && c.code.Equals(this.currentTypeCode));
                    }

                    // Asks the platform for this item id in class 'template_<category id>', page 1
                    // with 10 rows. Any hit turns the upload into an update and takes the
                    // platform's version number as the base for the next version.
                    List<TemplateInfo> tiList = MaterialsTemplateController.Manager.GetNetGridData(UpDownRow.id, "template_" + dataListTemplateType.id, string.Empty, UpDownRow.professionalCode,
                       1, 10, out totalRecord, ref recordRe);
                    //如果不为null说明查询到了信息
                    if (tiList != null && tiList.Count > 0)
                    {
                        //是更新操作
                        MaterialsTemplateController.Manager._isUpdateNetTemplate = true;
                        TemplateInfo tiInfo = tiList[0];
                        MaterialsTemplateController.Manager._currentFileVersionNo = tiInfo.versionNumber;
                    }

                    #endregion

                    //获取要创建的xml文件对应的路径
                    string tmpMethodDir = MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(templateType);
                    // Example: for id 'T1' the archive is <instance
                    // dir>\TempRar\T1_yyyyMMdd_HHmmss.ezb. The whole TempRar folder is removed and
                    // recreated first, so files from an earlier upload never end up in this
                    // archive.
                    string gbwjFullName = string.Format("{0}\\TempRar\\{1}_{2}.ezb", tmpMethodDir, templateId, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                    string gbwjDirName = Path.GetDirectoryName(gbwjFullName);
                    //如果上传的文件的路径已经存在，删除以前的文件，如果不存在就创建全新的文件
                    if (Directory.Exists(gbwjDirName))
                    {
                        Directory.Delete(gbwjDirName, true);
                    }
                    if (!Directory.Exists(gbwjDirName))
                    {
                        Directory.CreateDirectory(gbwjDirName);
                    }

                    UpdateProgressBarInfo(true, 5, "准备上传文件...");
                    #region   UpFunc文件上传

                    // Matches by id against the row's id; when no configuration item matches,
                    // nothing is packed or uploaded.
                    TemplateCategoryItem dataRow = dataTable.Find(c => c.id.Equals(templateId));
                    if (dataRow != null)
                    {

                        UpdateProgressBarInfo(true, 10, "开始压缩上传文件...");
                        //先把依然配置文件夹里的文件拷贝到xml生成的文件夹下
                        string formXmlGbDBFilePath = string.Format("{0}\\{1}", tmpMethodDir, dataRow.filePath);// filePath
                        // A folder item is copied whole into TempRar\Temp and zipped. Otherwise
                        // only a doc item whose file exists is packed, together with a generated
                        // info xml. Both tests use Contains, so any FileType text including
                        // 'folder' or 'doc' qualifies.
                        if (templateType.FileType.ToLower().Contains("folder") && Directory.Exists(formXmlGbDBFilePath))
                        {
                            string FolderCopyStrTemp = gbwjDirName + Path.DirectorySeparatorChar + "Temp";
                            string singeFileBaseInfoXml_DownLoadName = string.Empty;
                            try
                            {
                                // Walks all subfolders so that nested files keep their relative
                                // paths; names containing '~$' are left out.
                                string[] files = Directory.GetFiles(formXmlGbDBFilePath, "*.*", SearchOption.AllDirectories);
                                if (files != null && files.Length > 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string fileName = files[i];
                                        string downFileName = Path.GetFileName(fileName);

                                        //只拷贝非临时文件
                                        if (!string.IsNullOrEmpty(downFileName) && !downFileName.Contains("~$"))
                                        {
                                            // The target path swaps the source root for the Temp
                                            // folder, keeping the relative layout. Example: <item
                                            // dir>\sub\a.docx becomes TempRar\Temp\sub\a.docx.
                                            string downUrl = fileName.Replace(formXmlGbDBFilePath, FolderCopyStrTemp);

                                            string dirName = Path.GetDirectoryName(downUrl);
                                            if (!Directory.Exists(dirName))
                                            {
                                                Directory.CreateDirectory(dirName);
                                            }
                                            File.Copy(fileName, downUrl, true);

                                            if (isDialogRe)
                                            {
                                                if (downUrl.Contains("SingleFileBaseInfo.xml"))
                                                {
                                                    // Only for a confirmed re-upload is the copied
                                                    // SingleFileBaseInfo.xml remembered. It is passed to
                                                    // UpdateUploadTemplateInfoXmlVersion after the loop,
                                                    // so the change goes into the copy and not the
                                                    // source folder.
                                                    singeFileBaseInfoXml_DownLoadName = downUrl;
                                                }
                                            }
                                        }
                                    }

                                    if (isDialogRe)
                                    {
                                        if (!string.IsNullOrEmpty(singeFileBaseInfoXml_DownLoadName) && File.Exists(singeFileBaseInfoXml_DownLoadName))
                                        {
                                            MaterialsTemplateController.Manager.UpdateUploadTemplateInfoXmlVersion(singeFileBaseInfoXml_DownLoadName);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A copy failure is only logged; the check below then decides the
                                // outcome from whether Temp exists.
                                LogHelper.WriteLog("导出时，创建缓存文件夹异常：" + ex.Message, ex);
                            }
                            if (Directory.Exists(FolderCopyStrTemp))
                            {
                                // The archive is first written under a .rar name and then copied
                                // to the .ezb name, so T1_<time>.rar becomes T1_<time>.ezb. Temp
                                // and the .rar are deleted only when the .rar exists.
                                string rarFullName = Path.ChangeExtension(gbwjFullName, "rar");
                                ZipFile.ZipFileDirectory(FolderCopyStrTemp, rarFullName);
                                if (File.Exists(rarFullName))
                                {
                                    Directory.Delete(FolderCopyStrTemp, true);
                                    File.Copy(rarFullName, gbwjFullName, true);
                                    File.Delete(rarFullName);
                                }
                            }
                            else
                            {
                                // No Temp folder means nothing was copied, as with an empty source
                                // folder, so the upload stops.
                                UpdateProgressBarInfo(false, 5, "获取范本文件失败...");

                                FrmMessage.Show("获取范本文件失败");
                                SetBtnIsEnable(true);
                                return;
                            }
                        }
                        else
                        {
                            if (templateType.FileType.ToLower().Contains("doc") && File.Exists(formXmlGbDBFilePath))
                            {
                                //创建xml文件
                                AddFormBaseinfo formStruct = new AddFormBaseinfo();
                                // The info xml fields come from the local row; TemplateName here
                                // is the category name set above.
                                formStruct.guidID = UpDownRow.id;
                                formStruct.fileName = UpDownRow.name;
                                formStruct.FilePath = UpDownRow.filePath;
                                formStruct.defaultFileName = UpDownRow.defaultFileName;
                                formStruct.templateType = UpDownRow.TemplateName;
                                formStruct.templateTypeCode = UpDownRow.TemplateCode;
                                formStruct.industryType = UpDownRow.industryName;
                                formStruct.industryTypeCode = UpDownRow.industryCode;
                                formStruct.professionalType.id = UpDownRow.professionalCode;
                                formStruct.professionalType.purcatacategory_name = UpDownRow.professionalName;
                                formStruct.templateProfessionalType.id = UpDownRow.templateProfessionalCode;
                                formStruct.templateProfessionalType.purcatacategory_name = UpDownRow.templateProfessionalName;

                                // Version rule: update mode applies GetUploadVersion to the
                                // platform version, and a confirmed re-upload applies it to the
                                // local version. A first upload keeps the local versionID
                                // unchanged. The result is saved in _currentFileVersionNo, which
                                // UpdateInfoXmlIsHaveUploadStatus writes into the item's info
                                // file.
                                if (MaterialsTemplateController.Manager._isUpdateNetTemplate)
                                    formStruct.version = MaterialsTemplateController.Manager.GetUploadVersion(MaterialsTemplateController.Manager._currentFileVersionNo).Trim();
                                else
                                    formStruct.version = isDialogRe ? MaterialsTemplateController.Manager.GetUploadVersion(UpDownRow.versionID).Trim() : UpDownRow.versionID;//上传版本号

                                MaterialsTemplateController.Manager._currentFileVersionNo = formStruct.version;
                                formStruct.desc = UpDownRow.introduction;
                                formStruct.status = UpDownRow.status;
                                formStruct.biddingDocStruVisble = UpDownRow.isBiddingDocStruVisble;//投标文件结构树是否可见

                                // Returns the path of the generated info xml. When that file does
                                // not exist, the user may still go on, and then only the document
                                // is packed.
                                string singeFileBaseInfoXmlPath = MaterialsTemplateController.Manager.CreateNewTemplateInfoXml(formStruct);

                                List<string> filesPath = new List<string>();
                                filesPath.Add(formXmlGbDBFilePath);
                                if (File.Exists(singeFileBaseInfoXmlPath))
                                {
                                    filesPath.Add(singeFileBaseInfoXmlPath);
                                }
                                else
                                {
                                    UpdateProgressBarInfo(false, 15, "开始压缩上传文件...");
                                    string msg = "范本文件导出时，创建对应的信息文件失败，是否继续导出？";

                                    if (!(FrmMessage.Show(msg, "提示", FrmMessageType.OKCancel) == DialogResult.OK))
                                    {
                                        SetBtnIsEnable(true);
                                        return;
                                    }

                                    UpdateProgressBarInfo(true, 16, "开始压缩上传范本文件...");
                                }

                                ZipFile zf_Up = new ZipFile();

                                string rarFile = Path.ChangeExtension(gbwjFullName, "rar");
                                // Packs the document and, when present, the info xml under the
                                // .rar name; as in the folder case, that file is copied to the
                                // .ezb path and then deleted.
                                zf_Up.ZipFiles(filesPath, rarFile);

                                if (File.Exists(rarFile))
                                {
                                    File.Copy(rarFile, gbwjFullName, true);
                                    File.Delete(rarFile);
                                }
                            }
                            else
                            {
                                UpdateProgressBarInfo(false, 5, "...");
                                FrmMessage.Show("未找到对应的范本文件");
                                SetBtnIsEnable(true);
                                return;
                            }
                        }

                        // rarUpFile is a form field; it is cleared first so a path from an earlier
                        // upload is not reused when packing failed.
                        rarUpFile = string.Empty;
                        if (File.Exists(gbwjFullName))
                        {
                            rarUpFile = gbwjFullName;
                        }
                        else
                        {
                            UpdateProgressBarInfo(false, 11, "...");

                            FrmMessage.Show("范本文件压缩失败");
                            SetBtnIsEnable(true);
                            return;
                        }

                        if (System.IO.File.Exists(rarUpFile))
                        {
                            UpdateProgressBarInfo(true, 20, "范本文件正在上传...");
                            //上传方法
                            string templateClassName = string.Format("template_{0}", templateType.id);
                            // The class name here is built from the row's own category id, in the
                            // form 'template_<id>'.
                            TemplateUploadBiddingFile(rarUpFile, templateClassName);
                        }
                        SetBtnIsEnable(true);
                    }
                    #endregion
                }
                else
                {
                    string strMsg = string.Format("请选择需要上传的{0}", ExeStartType);
                    FrmMessage.Show(strMsg);
                    SetBtnIsEnable(true);
                }
            }
            catch (Exception ex)
            {
                UpdateProgressBarInfo(false, 5, "...");
                string strMsg = ex.Message;
                LogHelper.WriteLog(string.Format("异常: ", strMsg), ex);
                SetBtnIsEnable(true);
            }
        }


        /// <summary>
        /// 弹出审批人员选择界面
        /// </summary>
        /// <returns></returns>
        private bool GetTemplateLibApproveUser()
        {
            // Returns false when the approver list is empty, when the selection dialog is not
            // closed with OK, or on an exception. flag is never set back to true, so an empty list
            // gives false even if the dialog then returns OK.
            bool flag = true;
            try
            {
                string errorMessage = string.Empty;
                string userIds = string.Empty;
                string rolesIds = string.Empty;
                //调用接口查询工作流审核人员
                List<ApproverInfo> approverList = MaterialsTemplateController.Manager.GetToolUserDepartByUserIdsRoleIds(out userIds, out rolesIds, ref errorMessage);
                if (approverList == null || approverList.Count <= 0)
                {
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        FrmMessage.Show(errorMessage);
                        flag = false;
                    }
                    else
                    {
                        FrmMessage.Show("工作流审核获取审核列表失败，请重新操作");
                        flag = false;
                    }

                }

                //功能界面进行工作流审核人员的操作
                FrmApproverList frm = new FrmApproverList(approverList, userIds, rolesIds);
                frm.BringToFront();
                if (!(frm.ShowDialog() == DialogResult.OK))
                {
                    FrmMessage.ShowModal("工作流审核未选择审核人，不能进行上传");
                    flag = false;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Enables or disables the button panels of the active list; only LocalFile and NetWorkFile
        /// are handled. The change is posted with BeginInvoke, so the call returns at once and can
        /// come from a non-UI thread. The controls change when the UI thread processes the posted
        /// change.
        /// </summary>
        public void SetBtnIsEnable(bool isEnable)
        {
            if (currentFileManageType == FileManageType.LocalFile)//单位本地文件
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.pnl_btFileAdd.Enabled = isEnable;
                    this.pnl_btDelete.Enabled = isEnable;
                    this.pnl_btUpload.Enabled = isEnable;
                    this.pnl_btLeadIn.Enabled = isEnable;
                    this.pnl_btLeadOut.Enabled = isEnable;
                    this.pnl_btCopy.Enabled = isEnable;
                }) );
            }
            else if (currentFileManageType == FileManageType.NetWorkFile)//平台，统一对外共享端
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.pnl_btnNetEffect.Enabled = isEnable;
                    this.pnl_btNetDownLoad.Enabled = isEnable;
                    this.pnl_btNetDelete.Enabled = isEnable;
                    this.pnl_btNetAbolish.Enabled = isEnable;
                    this.pnl_btNetLeadOut.Enabled = isEnable;
                    this.pnl_btNetCopy.Enabled = isEnable;
                }) );
            }
        }

        #region 更新范本中info.xml文件中是否被上传IsHaveUpload的属性信息

        /// <summary>
        /// 更新范本中info.xml文件中是否被上传的属性信息
        /// </summary>
        /// <param name="templateType"></param>
        /// <param name="DataRow"></param>
        /// <param name="isHaveUploadStatus"></param>
        /// <returns></returns>
        private bool UpdateInfoXmlIsHaveUploadStatus(TemplateCategory templateType, TemplateCategoryItem DataRow, string isHaveUploadStatus)
        {
            // Writes the upload flag and the current version into the item's info file, but only
            // when FileType equals 'folder', ignoring case. That is a stricter test than the
            // Contains check used when packing. Any other type returns true with no change.
            // versionID takes _currentFileVersionNo as set during the upload.
            bool flag = true;
            try
            {
                if (templateType.FileType.ToLower().Equals("folder"))
                {
                    try
                    {
                        string method = string.Format("{0}\\{1}", MaterialsTemplateController.Manager.TemplateManage_GBWJInstanceDir(templateType), DataRow.filePath);
                        if (Directory.Exists(method))
                        {
                            List<TemplateCategoryItem> tciTFB = MaterialsTemplateController.Manager.GetMaterialItemListOfSingleFileBaseInfo(method);
                            if (tciTFB != null && tciTFB.Count > 0)
                            {
                                // Only the first entry read from the folder is changed before the
                                // list is written back.
                                tciTFB[0].isHaveUpload = isHaveUploadStatus;
                                tciTFB[0].versionID = MaterialsTemplateController.Manager._currentFileVersionNo;
                                if (!MaterialsTemplateController.Manager.UpdateSingleFileBaseInfo(method, tciTFB))
                                {
                                    UpdateProgressBarInfo(false, 5, "更新文件中的信息发生异常，请重新操作");
                                    FrmMessage.Show("更新范本文件中的信息发生异常，请重新操作");
                                    LogHelper.WriteLog("更新范本文件中的信息发生异常 异常(SingleFileBaseInfo.xml)");
                                    flag = false;
                                }
                            }
                        }
                        else
                        {
                            UpdateProgressBarInfo(false, 5, "没有找到范本文件对应的文件目录");
                            FrmMessage.Show("没有找到范本文件对应的文件目录");
                            LogHelper.WriteLog("没有找到范本文件对应的文件目录");
                            flag = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;
                        UpdateProgressBarInfo(false, 5, strMsg);
                        FrmMessage.Show("修改范本文件中的信息，请重新操作");
                        LogHelper.WriteLog("修改范本文件中的信息 异常(SingleFileBaseInfo.xml)" + ex.Message, ex);
                    }

                }
            }
            catch (Exception ex)
            {
                flag = false;
                LogHelper.WriteLog("更新Folder类型下信息xml中的是否已经上传过的标识信息异常，异常:" + ex.Message, ex);//判断是否上传过的状态位
            }
            return flag;
        }

        #endregion

        #region 更新上传下载信息进度条
        /// <summary>
        /// 更新上传下载信息进度条
        /// </summary>
        /// <param name="isVisible"></param>
        /// <param name="progbarValue"></param>
        /// <param name="Msg"></param>
        public void UpdateProgressBarInfo(bool isVisible, int progbarValue, string Msg)
        {
            // Posts the update to the UI thread; the catch covers only the posting, because the
            // lambda runs later on the UI thread.
            try
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // The panel is recentred only when it goes from hidden to shown, so a panel
                    // already on screen keeps its place.
                    if (!this.panelUpload.Visible & isVisible)
                    {
                        ResetPanelUploadLocation();
                    }
                    // A hidden call changes nothing else, so the value and message passed with
                    // isVisible false, such as 5 and '...', are ignored.
                    panelUpload.Visible = isVisible;

                    if (panelUpload.Visible)
                    {
                        // Example: 150 is shown as 99, and a negative value leaves the bar where
                        // it was.
                        if (progbarValue >= 0 && progbarValue <= 100)
                        {
                            progressBarDownLoad.Value = progbarValue;
                        }
                        else if (progbarValue > 100)
                        {
                            progressBarDownLoad.Value = 99;
                        }

                        this.lblUploadMessage.Text = Msg;
                        // Refresh repaints the label at once rather than waiting for the next
                        // paint.
                        this.lblUploadMessage.Refresh();
                        panelUpload.BringToFront();
                    }
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新上传下载进度条信息异常，异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Centres the panel on the form, shifted left by the template list width and up by the
        /// header height. Example: form width 1000, panel width 400 and list width 200 give Left =
        /// (1000 - 400) / 2 - 200 = 100.
        /// </summary>
        private void ResetPanelUploadLocation()
        {
            panelUpload.Left = (this.Width - this.panelUpload.Width) / 2 - pnlTemplateALLList.Width;
            panelUpload.Top = (this.Height - this.panelUpload.Height) / 2 - pnlHeader.Height;
        }

        #endregion
    }
}

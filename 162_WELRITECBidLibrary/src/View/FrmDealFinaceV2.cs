/*
 * Drives a borderless dialog for adding or editing a finance record in the bid library. The form
 * has three constructors: one for add mode, one for edit mode with an existing Finance, and one
 * that sets neither mode. On load, InitData builds one Ctrl_FormInput per configured FrmControl.
 * AddCtrlToContainer then lays out the current table's controls, either as a single page or as a
 * multi-page wizard driven by CtrlNaviContainer. FileHelper manages the attachment list. On
 * submit, the code validates, checks for a duplicate record, copies the attachment files, saves
 * through OperationData and returns the result through the two events.
 */
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using LogHelper = Comm.Library.Log.LogHelper;
using static WELRITEC.QualificationModels.BidFileModel.CommonHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using static WELRITEC.BaseLibrary.SettingConfig;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFile.BidStructModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;
using Comm.Library;

namespace WELRITEC.BidLibrary.View
{
    public partial class FrmDealFinaceV2 : Form
    {
        /// <summary>
        /// Raised with the finance record to hand back, a flag that is true only after an edit is
        /// saved, and the image folder path for that case.
        /// </summary>
        public event ReturnStruct EventReturnFinance;
        /// <summary>
        /// Raised after a successful save with the list that OperationData.GetTotalStructList reads
        /// back from financeXmlPath.
        /// </summary>
        public event ReturnStructFromBid<Finance> ReturnFinanceFromBidEvent;

        /// <summary>
        /// Built as &lt;save path&gt;\&lt;FolderName&gt;\Images in every constructor, next to the
        /// XML file.
        /// </summary>
        private string financeImgPath; // 财务报告图片资料目录，用于保存文件到对应目录和判断保存时已有资料
        private string financeXmlPath; //财务报告资料文件目录，用于判断已有数据和保存时判断
        /// <summary>
        /// These three values are sent together by the MouseDown handlers: SC_MOVE + HTCAPTION
        /// gives 0xF012 as the system command's wParam.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;


        /// <summary>
        /// Not set by the three-argument constructor, so code that reads iModel (submit, duplicate
        /// check, attachment add) needs one of the other two constructors.
        /// </summary>
        private readonly IModel iModel;
        private readonly string UpLoadFileType;
        string monval = null;

        private string OrganizationName;
       
        /// <summary>
        /// Target path of the most recent attachment; pictureBoxAdd_Click rewrites it and its
        /// background copy thread reads it.
        /// </summary>
        string guidpath;
        /// <summary>
        /// Replaced by FrmInfo.FrmControllist in InitData when FrmInfo is set; otherwise stays
        /// empty, so no inputs are built.
        /// </summary>
        List<FrmControl> ListFrmControl = new List<FrmControl>();
        /// <summary>
        /// Only one of IsAdd and IsModify is set by a constructor; the three-argument constructor
        /// leaves both false.
        /// </summary>
        bool IsAdd;
        bool IsModify;

        private string FolderName; //投标库 的文件夹名称 
        private int inputTextBoxWidth = 200;
        /// <summary>
        /// Record being edited; GetFinanceBasiInfo reuses its Id and ModifyStructInfo compares
        /// against its attachments.
        /// </summary>
        private Finance financeInput;
        FormInfos FrmInfo = null;
        /// <summary>
        /// Every input built by InitData, across all wizard pages; panCtrlContainer only ever holds
        /// the current page's subset.
        /// </summary>
        List<Ctrl_FormInput> formInputList = new List<Ctrl_FormInput>();
        string bidEditPath;
        FileHelper fileHelper;
        CtrlNaviContainer ctrlNaviContainer = null;   //导航控件
        /// <summary>
        /// Content height computed by AddCtrlToContainer and used by SetFormHeight instead of the
        /// panel's docked height.
        /// </summary>
        int panCtrlContainerHeight = 0;     //增添容器高度

        /// <summary>
        /// Add mode: OrganizationName defaults to an empty string when null and is later written
        /// into the txtCompanyName input.
        /// </summary>
        public FrmDealFinaceV2(IModel model,  string folderName, string upLoadFileType, string OrganizationName, FormInfos formInfos)
        {
            InitializeComponent();
            FrmInfo = formInfos;
            iModel = model;
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            this.OrganizationName = OrganizationName ?? string.Empty;
            // With FolderName "X" this resolves to <save path>\X\X.xml.
            financeXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\" + FolderName + ".xml");
            financeImgPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\Images");
            IsAdd = true;
            labTitle.Text = "添加" + model.QuaName;
        }

        /// <summary>
        /// Edit mode: financeInput supplies the initial values and attachments, and editPath is the
        /// base folder its attachment DownloadUrls are resolved against.
        /// </summary>
        public FrmDealFinaceV2(IModel model,string folderName, string upLoadFileType, string editPath, Finance finance, FormInfos formInfos)
        {
            InitializeComponent();

            FrmInfo = formInfos;
            iModel = model;
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            bidEditPath = editPath;
            financeInput = finance;
            financeXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\" + FolderName + ".xml");
            financeImgPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\Images");
            labTitle.Text = "修改" + model.QuaName;
            IsModify = true;
        }
        /// <summary>
        /// Leaves iModel, FrmInfo and financeInput unset and neither mode flag true.
        /// </summary>
        public FrmDealFinaceV2( string folderName, string upLoadFileType)
        {
            InitializeComponent();
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            financeXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\" + FolderName + ".xml");
            financeImgPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\Images");
            labTitle.Text = "修改财务报告";
        }

        /// <summary>
        /// Must run before AddCtrlToContainer, which looks inputs up by name in formInputList.
        /// </summary>
        private void InitData()
        {
            if (FrmInfo != null)
            {
                ListFrmControl = FrmInfo.FrmControllist;
            }

            foreach (var item in ListFrmControl)
            {
                Ctrl_FormInput formInput = new Ctrl_FormInput(item)
                {
                    InputTextBoxWidth = inputTextBoxWidth,
                    Name = item.ControlName,
                    ModelName = item.ModelName
                };
                int tMaxLineNum;
                // MaxLineNum stays at the control's default when the configured text is empty or
                // not an integer.
                if (!string.IsNullOrEmpty(item.MaxLineNum) && int.TryParse(item.MaxLineNum, out tMaxLineNum))
                {
                    formInput.MaxLineNum = tMaxLineNum;
                }

                // In any mode other than add, each input is pre-filled from financeInput by its
                // ModelName; date, year-month and combo inputs need their own setters, and a null
                // value becomes "".
                if (!IsAdd)
                {
                    object value = OperationData.GetValueByModelName(financeInput, item.ModelName);
                    switch (formInput.CtrlInputType)
                    {
                        case InputType.DateTimePicker:
                        case InputType.YearMonth:
                            formInput.SetTimeValue(value != null ? value.ToString() : "");
                            break;
                        case InputType.ComboBox:
                            formInput.SetComboBoxSelectedItem(value != null ? value.ToString() : "");
                            break;
                        default:
                            formInput.InputInfo = value != null ? value.ToString() : "";
                            break;
                    }
                }
                formInputList.Add(formInput);
            }
       
        }

        /// <summary>
        /// Any exception from navigation or layout is logged, a message is shown and the dialog
        /// result is set to Cancel, which closes the dialog when it is shown modally.
        /// </summary>
        private void InitNaviAndForm()
        {
            try
            {
                InitNavi();
                AddCtrlToContainer();
                // Runs after the layout, because SetFileMaxSizeTip adds 25 pixels on top of the
                // height that SetFormHeight has just set.
                this.Invoke((MethodInvoker)delegate
                    {
                        SetFileMaxSizeTip();
                    });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化财务报告窗体异常：", ex);
                FrmMessage.ShowModal("窗体配置错误，请重新安装软件。若无法解决，请联系客服！");
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 初始化导航条
        /// </summary>
        private void InitNavi()
        {
            // Two or more tables switch to wizard mode: the attachment panel and its submit/cancel
            // buttons are hidden until the last page, and a centred Next button starts the flow.
            // Fewer tables show everything on one page without navigation.
            if (FrmInfo.TableInfo?.Count >= 2)
            {
                ctrlNaviContainer = new CtrlNaviContainer(FrmInfo.TableInfo);
                this.panTopNavi.Controls.Add(ctrlNaviContainer);
                ctrlNaviContainer.Location = new Point((this.panTopNavi.Width - ctrlNaviContainer.Width) / 2, 1);

                panTopNavi.Visible = true;
                pnl_Button.Visible = true;
                btnBeforeStep.Visible = false;
                // Centres Next horizontally, e.g. (823 - 100) / 2 = 361.
                btnNextStep.Left = (pnl_Button.Width - btnNextStep.Width) / 2;
                btnCancel.Visible = false;
                btnCreate.Visible = false;
                panelFile.Visible = false;
            }
            else
            {
                panTopNavi.Visible = false;
                pnl_Button.Visible = false;
            }
        }

        /// <summary>
        /// 将控件添加到布局控件中
        /// </summary>
        private void AddCtrlToContainer(string tableName = "")
        {
            // Rebuilds the container for one table: the first table when tableName is empty,
            // otherwise the one with that name. Only controls listed in that table's
            // RelevancyDataList and found in formInputList are shown.
            this.Invoke((MethodInvoker)(() =>
            {
                int inRow = 0;
                int tempLoc;
                int tempTop = 30;
                int tempHeight = 0;
                int tempHeight2 = 0;

                // Clearing removes the previous page's inputs from view, but the Ctrl_FormInput
                // objects survive in formInputList, so values typed on other pages are kept.
                panCtrlContainer.Controls.Clear();
                Table curTable = null;
                if (FrmInfo.TableInfo?.Count > 0)
                {
                    // A tableName that matches nothing yields null and falls through to the error
                    // branch below.
                    curTable = string.IsNullOrEmpty(tableName) ?
                            FrmInfo.TableInfo[0] : FrmInfo.TableInfo.Find(o => o.TableName == tableName);

                    if (curTable?.RelevancyDataList?.Count > 0)
                    {
                        //关联数据处理
                        foreach (var item in curTable.RelevancyDataList)
                        {
                            Ctrl_FormInput formInput = formInputList.Find(o => o.Name.Equals(item.ControlName));
                            if (formInput != null)
                            {
                                // Sync mirrors another input's current value once, at layout time,
                                // and locks this input so it cannot diverge.
                                if (item.Sync != null)
                                {
                                    Ctrl_FormInput associationBoxFormInput = formInputList.Find(o => o.Name.Equals(item.Sync.ControlName));
                                    if (associationBoxFormInput != null)
                                    {
                                        formInput.InputInfo = associationBoxFormInput.InputInfo;
                                        formInput.Enabled = false;
                                    }
                                }

                                // Calc links a left, a right and a result input. The handler is
                                // removed before it is added so that revisiting a page does not
                                // attach it twice. The result input is disabled because it is only
                                // ever computed.
                                if (item.Calc != null)
                                {
                                    Ctrl_FormInput moleculeTextBox = formInputList.Find(o => o.Name.Equals(item.Calc.LeftControlName));
                                    Ctrl_FormInput denominatorTextBox = formInputList.Find(o => o.Name.Equals(item.Calc.RightControlName));
                                    Ctrl_FormInput percenTextBox = formInputList.Find(o => o.Name.Equals(item.Calc.ResultControlName));
                                    if (moleculeTextBox != null && denominatorTextBox != null && percenTextBox != null)
                                    {
                                        moleculeTextBox.Calc = item.Calc;
                                        moleculeTextBox.textChangedSetValue -= textChanged;
                                        moleculeTextBox.textChangedSetValue += textChanged;
                                        denominatorTextBox.Calc = item.Calc;
                                        denominatorTextBox.textChangedSetValue -= textChanged;
                                        denominatorTextBox.textChangedSetValue += textChanged;
                                        // Computes the result once immediately, so values already
                                        // loaded in edit mode show a result before any typing.
                                        textChanged(moleculeTextBox, null);
                                        percenTextBox.Enabled = false;
                                    }
                                }
                                // Controls fill two columns: even positions go at x 130 and odd
                                // positions at x 365 + 200 = 565. Each is shifted left by its
                                // InputControlLocation.X so that the input boxes, not the labels,
                                // line up.
                                formInput.ResetControlPosition();
                                panCtrlContainer.Controls.Add(formInput);

                                //行处理
                                if (inRow % 2 == 1)
                                {
                                    tempLoc = 365 + this.inputTextBoxWidth;
                                }
                                else
                                {
                                    tempLoc = 130;
                                }
                                // The first row sits at y 30, and tempTop moves down only after a
                                // right-hand control completes a row.
                                formInput.Location = new Point(tempLoc - formInput.InputControlLocation.X, tempTop);

                                //处理最大高度
                                if (inRow % 2 == 1)
                                {
                                    tempLoc = 365 + this.inputTextBoxWidth;
                                    tempHeight = formInput.Height + 10;
                                }
                                else
                                {
                                    tempLoc = 130;
                                    tempHeight2 = formInput.Height + 10;
                                }

                                //改行处理,坐标在前面不会取到高度
                                if (inRow % 2 == 1)
                                {
                                    // The row advances by the taller of its two controls plus 10.
                                    // For example, heights 30 and 40 give tempTop 30 → 80.
                                    if (tempHeight > tempHeight2)
                                    {
                                        tempTop += tempHeight;
                                    }
                                    else
                                    {
                                        tempTop += tempHeight2;
                                    }
                                    tempHeight = tempHeight2 = 0;
                                }
                                inRow++;
                            }
                        }

                        // With an odd count the last left-only row never advanced tempTop, so 40
                        // is added for it. For example, three 30-high controls give 30 + 40 + 40 =
                        // 110.
                        if (inRow % 2 == 0)
                        {
                            panCtrlContainerHeight = tempTop;
                        }
                        else
                        {
                            panCtrlContainerHeight = tempTop + 40;
                        }

                        // Resizes the form to the new page's content.
                        SetFormHeight();

                    }
                    else
                    {
                        LogHelper.WriteLog("财务报告配置文件中，表信息为空");
                        FrmMessage.ShowModal("窗体配置错误，请重新安装软件。若无法解决，请联系客服！");
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    LogHelper.WriteLog("财务报告配置文件中，表信息为空");
                    FrmMessage.ShowModal("窗体配置错误，请重新安装软件。若无法解决，请联系客服！");
                    DialogResult = DialogResult.Cancel;
                }

            }));

        }

        /// <summary>
        /// 设置窗体高度
        /// </summary>
        private void SetFormHeight()
        {
            // Sums only the visible sections plus the 30-pixel title bar. For example, 49 + 54 +
            // 200 + 30 = 333 is raised to the 400 minimum.
            int fowHeight = 0;
            if (panTopNavi.Visible)
                fowHeight += panTopNavi.Height;
            if (panelFile.Visible)
                fowHeight += panelFile.Height;
            if (pnl_Button.Visible)
                fowHeight += pnl_Button.Height;
            if (panCtrlContainer.Visible)
                fowHeight += panCtrlContainerHeight;
            fowHeight += panelTitle.Height;
            if (fowHeight <= 400)
            {
                fowHeight = 400;
            }
            this.Height = fowHeight;
            // Moves focus into the input area after every resize.
            this.ActiveControl = panCtrlContainer;
        }

        /// <summary>
        /// 获取图片、文档大小限制
        /// </summary>
        void SetFileMaxSizeTip()
        {
            // The first placeholder gets the image size limit and the second the document size
            // limit, both in megabytes.
            int docSize = SystemConfigManager().GetAppSettingsBidLibraryImageSize();
            int fileSize = SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
            labInfo.Text = string.Format(" * 附件不能为空，且上传图片大小不能超过{0}M，上传文档大小不能超过{1}M",
                                        docSize, fileSize);
            if (!string.IsNullOrEmpty(UpLoadFileType))
            {
                // When the type string contains '|', only the text after the first '|' is shown.
                // For example, "图片|*.jpg" becomes " * 支持的格式(*.jpg)". Without '|', the whole string
                // is shown.
                string[] tips = UpLoadFileType.Split('|');

                labFormat.Text = UpLoadFileType.Contains('|') ? " * 支持的格式(" + tips[1] + ")" : " * " + UpLoadFileType;

                labFormat.Visible = true;
                // Makes room for the extra label: the form and the file panel grow by 25, and both
                // buttons move down by the label's height so they stay on one line.
                this.Height = this.Height + 25;
                panelFile.Height += 25;
                btnCreate.Location = new Point(btnCreate.Location.X, btnCreate.Location.Y + labFormat.Height);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCreate.Location.Y);
            }
        }

        private void SetTextChangeByConfig()
        {
        }

        private void SubmitInfo()
        {
            try
            {
                // Checks run in this order, and any failure stops the submit: required inputs on
                // the current container page, then at least one attachment, then the
                // organisation-name check, then the add or modify save. Exceptions are shown as a
                // message.
                if (IsNullOrEmpty()) return;


                if (!(fileHelper.AttachmentFileWithSignlist.Count > 0))
                {
                    FrmMessage.ShowModal("附件不能为空！");
                    return;
                }

                //检验填报名称和登录机构名称
                if (!CheckFillAndLoginConsistency(iModel, BidLibraryConsts.OrganizationName))
                {
                    return;
                }

                // With neither flag set, nothing is saved.
                if (IsAdd)
                {
                    AddStructInfo();
                }
                else if (IsModify)
                {
                    ModifyStructInfo();
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal(ex.Message);
            }

        }

        private void AddStructInfo()
        {
            // Built before the duplicate check so that the No branch can return the typed values.
            Finance basiInfo = GetFinanceBasiInfo();
            // A true result with a null entry means IsExist itself failed and has already
            // cancelled the dialog.
            if (IsExist(out Finance finance))
            {
                if (finance == null) return;
                DialogResult messageRes = FrmMessage.Show(finance.CompanyName + "的" + finance.Annual + "年度财务报告已存在,是否使用已有？", FrmMessageType.YesNo);
                if (messageRes == DialogResult.Yes)
                {
                    // Points each stored attachment at the library's image folder before the
                    // existing record is returned to the caller.
                    foreach (TEQAttachment item in finance.ScanCertificateList)
                    {
                        item.DownloadUrl = Path.Combine(financeImgPath, item.FullFileName);
                    }
                    if (EventReturnFinance != null)
                    {
                        EventReturnFinance(finance, false, "");
                        DialogResult = DialogResult.OK;
                    }
                }
                else if (messageRes == DialogResult.No)
                {
                    // No returns the typed record with only attachments that match pre-existing
                    // ones, and closes the dialog with DialogResult.No. In both branches the
                    // dialog closes only if EventReturnFinance has a subscriber.
                    if (EventReturnFinance != null)
                    {
                        EventReturnFinance(GetAttachedInfo(basiInfo, 2), false, "");
                        DialogResult = DialogResult.No;
                    }
                }
            }
            else
            {
                string strError = string.Empty;

                // Copies each attachment control's source file into its target path before saving,
                // creating the parent folder first; an existing target is overwritten.
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory temp = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;
                        //如果目录不存在，则创建
                        if (!Directory.GetParent(temp.guidPath).Exists)
                        {
                            Directory.CreateDirectory(Directory.GetParent(temp.guidPath).FullName);
                        }
                        File.Copy(temp.sourcefilepath, temp.guidPath, true);
                    }
                }
                // Flag 1 saves every attachment in the list; the null third argument below marks
                // this as a new record.
                Finance finance1 = GetAttachedInfo(basiInfo, 1);

                if (!OperationData.quaDataFinance.SubmitOrModifyData(this, finance1, null, iModel.workPath , out strError,financeXmlPath))
                {
                    FrmMessage.ShowModal("数据保存失败：" + strError);
                }
                else
                {
                    if (EventReturnFinance != null)
                    {
                        EventReturnFinance(GetAttachedInfo(basiInfo, 2), false, "");
                    }
                    // The events get the flag-2 view of the same object, so its attachment list is
                    // replaced after the save.
                    if (ReturnFinanceFromBidEvent != null)
                    {
                        ReturnFinanceFromBidEvent(OperationData.GetTotalStructList<Finance>(financeXmlPath, basiInfo));
                    }
                    // Releases FileHelper's images only after a successful save; on failure the
                    // dialog stays open for another attempt.
                    fileHelper.Disposeimg();
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void ModifyStructInfo()
        {
            // IsExist skips the record being edited, so only other records count as duplicates.
            // Yes returns the existing record; No leaves the dialog open so the user can change
            // the key values.
            if (IsExist(out Finance tempFinance))
            {
                if (tempFinance == null) return;
                if (FrmMessage.Show("修改后的数据和已有的数据重复，是否使用已有数据？\r\n否则请重新修改！", FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    if (tempFinance != null)
                    {
                        foreach (TEQAttachment item in tempFinance.ScanCertificateList)
                        {
                            item.DownloadUrl = Path.Combine(financeImgPath, item.FullFileName);
                        }
                        EventReturnFinance?.Invoke(tempFinance, false, "");
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                // Collects the file name of every attachment still shown, so that files dropped
                // during the edit can be found afterwards.
                List<string> allInFolderList = new List<string>();
                //将前台编辑页面的文件复制到文件夹
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory temp = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;

                        // Copies only new attachments, those whose target is missing and whose
                        // upload flag is "N"; files already in place are left alone.
                        if (!File.Exists(temp.guidPath) && temp.upload.Equals("N"))
                        {
                            if (!Directory.GetParent(temp.guidPath).Exists)
                            {
                                Directory.CreateDirectory(Directory.GetParent(temp.guidPath).FullName);
                            }
                            File.Copy(temp.sourcefilepath, temp.guidPath, true);
                        }
                        allInFolderList.Add(Path.GetFileName(temp.guidPath));
                    }
                }


                Finance basiInfo = GetFinanceBasiInfo();
                Finance finance = GetAttachedInfo(basiInfo, 1);

                // Passing financeInput as the old record makes this an update of the existing
                // entry.
                if (!OperationData.quaDataFinance.SubmitOrModifyData(this, finance, financeInput, iModel.workPath, out string strError, financeXmlPath))
                {
                    FrmMessage.ShowModal("数据保存失败：" + strError);

                }
                else
                {
                    //将原编辑前的实体类，比较路径是否就是调整后的文件夹，不是则删除。
                    foreach (TEQAttachment item in financeInput.ScanCertificateList)
                    {
                        // Old attachments are keyed by FileId, or by FullFileName when FileId is
                        // empty. Any key not in allInFolderList was removed by the user and is
                        // deleted from the library image folder.
                        string key = string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId;
                        if (!allInFolderList.Contains(key))
                        {
                            File.Delete(Path.Combine(financeImgPath, key));

                            string imagePath = "";
                            // The second copy lives under workPath\Images when the library image
                            // path lies inside workPath, and under workPath\files otherwise.
                            if (financeImgPath.Contains(iModel.workPath))
                            {
                                imagePath = Path.Combine(iModel.workPath, "Images");
                            }
                            else
                            {
                                imagePath = Path.Combine(iModel.workPath, "files");
                            }
                            File.Delete(Path.Combine(imagePath, key));
                        }
                    }
                    if (EventReturnFinance != null)
                    {
                        // Here the flag is true, because IsAdd is false in edit mode.
                        EventReturnFinance(GetAttachedInfo(basiInfo, 2), !IsAdd, financeImgPath);
                    }
                    if (ReturnFinanceFromBidEvent != null)
                    {
                        ReturnFinanceFromBidEvent(OperationData.GetTotalStructList<Finance>(financeXmlPath, basiInfo));
                    }
                    fileHelper.Disposeimg();
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private bool IsNullOrEmpty()
        {
            if (IsPanelHasNullOrEmptyInfo(this.panCtrlContainer))
                return true;
            
            return false;
        }

        /// <summary>
        ///检验是否已存在实体（注：检验项目可以在表格配置文件中添加）
        /// </summary>
        /// <returns></returns>
        private bool IsExist(out Finance finance)
        {
            // Starts as a new instance, so callers see a non-null value unless the catch below
            // runs.
            finance = new Finance();
            try
            {
                List<FrmControl> frmControls = new List<FrmControl>();
                // The fields to compare come from iModel.FormInfos, not FrmInfo. If none is
                // flagged IsCheckExists, the inner loop never runs and the result is false.
                foreach (FrmControl item in iModel.FormInfos.FrmControllist)
                {
                    if (item.IsCheckExists)
                    {
                        frmControls.Add(item);
                    }
                }

                var structList = OperationData.GetStructListForCheckExist<Finance>(financeXmlPath, finance);
                if (structList != null)
                {
                    if (!IsAdd)
                    {
                        // In edit mode the record being edited is removed by Id so that it does
                        // not match itself.
                        structList.Remove(structList.Find(o => o.Id == financeInput.Id));
                    }

                    foreach (var item in structList)
                    {
                        int keyAdd = 0;

                        foreach (var conditions in frmControls)
                        {
                            Ctrl_FormInput formInput = formInputList.Find(o => o.Name == conditions.ControlName);
                            // A record counts as a duplicate when the string form of every flagged
                            // field equals the matching input's text. For example, with two
                            // flagged fields, a match needs keyAdd to reach 2.
                            if (OperationData.GetValueByModelName(item, conditions.ModelName).ToString() == formInput.InputInfo)
                            {
                                keyAdd++;
                            }
                            // Checked inside the loop, so the method returns as soon as the last
                            // condition matches.
                            if (keyAdd == frmControls.Count)
                            {
                                finance = item;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure is shown, the dialog result is set to Cancel and true is returned
                // with a null entry, so neither caller goes on to save.
                FrmMessage.ShowModal(ex.Message);
                DialogResult = DialogResult.Cancel;
                finance = null;
                return true;
            }
        }

        /// <summary>
        /// 判断窗体中控件是否存在未填参数
        /// </summary>
        /// <param name="parentControl">控件所属的父控件</param>
        /// <returns></returns>
        private bool IsPanelHasNullOrEmptyInfo(Control parentControl)
        {
            // Checks only controls directly in the given panel, in control order, and stops at the
            // first required input left empty, after showing its name and focusing it.
            foreach (var item in parentControl.Controls)
            {
                Ctrl_FormInput formInput = item as Ctrl_FormInput;
                if (formInput != null)
                {
                    if (formInput.IsMustFill && string.IsNullOrEmpty(formInput.InputInfo))
                    {
                        FrmMessage.ShowModal(formInput.DescName + "不能为空，请录入后再试");
                        this.ActiveControl = formInput;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 检验当前填报的资质名称 和登录机构名称是否一致
        /// </summary>
        /// <param name="iMode"></param>
        /// <param name="loginOrgName"></param>
        /// <returns></returns>
        private bool CheckFillAndLoginConsistency(IModel iMode, string loginOrgName)
        {
            try
            {
                // Only the first control flagged for this check is used, and the check is skipped
                // when there is none or the login name is empty.
                FrmControl frmControl = iMode.FormInfos.FrmControllist.Find(o => o.IsCheckFillAndLoginConsistency);
                if (frmControl != null && !string.IsNullOrEmpty(loginOrgName))
                {
                    string curName = OperationData.GetControlValue(this.ListFrmControl, this.pnlInput, frmControl.ModelName);
                    LogHelper.WriteLog($"开始校验{frmControl.LabText}");
                    // Exact, case-sensitive comparison. On a mismatch the user may continue with
                    // Yes or cancel the submit with No.
                    if (!curName.Equals(loginOrgName))
                    {
                        LogHelper.WriteLog("不一致");
                        if (FrmMessage.Show($"您填写的{frmControl.LabText}与当前登录的机构名称不一致，是否继续？", "提示",
                            FrmMessageType.YesNo) == DialogResult.Yes)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        LogHelper.WriteLog("一致");
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("不校验");
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An error during the check is logged and treated as a pass, so the save goes on.
                LogHelper.WriteLog("校验资质名称一致性异常：" + ex.Message);
                return true;
            }
            
        }

        /// <summary>
        /// 根据填报控件生成财务报告基本信息
        /// </summary>
        private Finance GetFinanceBasiInfo()
        {
            Finance finance = new Finance();
            // A new record gets a 32-digit GUID without hyphens; an edit keeps financeInput's Id
            // so the save replaces that entry.
            finance.Id = IsAdd ? Guid.NewGuid().ToString("N") : financeInput.Id;
            finance.BalanceSheet = new BalanceSheet();
            finance.CashSheet = new CashSheet();
            finance.ProfitLossSheet = new ProfitLossSheet();
            // The three sheet objects start empty and are filled only through the model-name
            // setters below. A null input text is stored as "".
            foreach (Ctrl_FormInput formInput in formInputList)
            {
                OperationData.SetValueByModelName(finance, formInput.ModelName, formInput.InputInfo ?? "");
            }
            // Every saved record is given this status, whether it is new or edited.
            finance.AuditStatus = "00";
            return finance;
        }

        /// <summary>
        /// 附加附件信息
        /// </summary>
        /// <param name="finance">财务报告</param>
        /// <param name="flag">1：全部附件；其他：仅已有附件</param>
        private Finance GetAttachedInfo(Finance finance, int flag)
        {
            // Always replaces the list, and returns the same object it was given, so a later call
            // also changes the list seen through an earlier result.
            finance.ScanCertificateList = new List<TEQAttachment>();
            if (flag == 1)
            {
                foreach (TEQAttachment attachment in fileHelper.AttachmentFileWithSignlist)
                {
                    finance.ScanCertificateList.Add(attachment);
                }
            }
            else
            {
                // Keeps the StructAddImagelist entry for each current attachment whose
                // FullFileName matches, so that only attachments that already existed before this
                // dialog are returned.
                foreach (TEQAttachment attachment in fileHelper.AttachmentFileWithSignlist)
                {
                    foreach (TEQAttachment structImage in fileHelper.StructAddImagelist)
                    {
                        if (attachment.FullFileName == structImage.FullFileName)
                        {
                            finance.ScanCertificateList.Add(structImage);
                        }
                    }
                }
            }
            return finance;
        }

        #region 窗体数据处理

        private void FrmDealFinaceV2_Load(object sender, EventArgs e)
        {
            // Order matters: inputs must exist before layout, and layout must place them in
            // pnlInput before SetAttachmentAndCompanyName searches for txtCompanyName.
            InitData();
            InitNaviAndForm();
            SetAttachmentAndCompanyName();
            // Centres on the primary working area. For example, 1920×1040 with an 825×450 form
            // gives (547, 295).
            int xxNum = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            int yyNum = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            this.Location = new Point(xxNum, yyNum);
        }

        private void SetAttachmentAndCompanyName()
        {
            // FileHelper fills flowLayoutPanel with attachment controls next to the add button
            // panel and keeps the attachment lists read during submit.
            fileHelper = new FileHelper(flowLayoutPanel, panelPicturebox, "Finance", IsAdd, null, null);
            fileHelper.SetControlNotEditEvent += SetControlNotEdit;
            fileHelper.setTipsPanelEvent += SetTipsPanel;
            if (IsAdd)
            {
                //补充机构名称
                var findControl = this.pnlInput.Controls.Find("txtCompanyName", true);
                // The search covers pnlInput recursively, so in wizard mode the company name is
                // filled only if that input is on the page currently shown.
                if (findControl != null && findControl.Length == 1)
                {
                    (findControl[0] as Ctrl_FormInput).InputInfo = this.OrganizationName;
                }
            }
            else if (IsModify)
            {
                foreach (var item in financeInput.ScanCertificateList)
                {
                    string tempname;
                    string tempPath;
                    // A DownloadUrl starting with "-" means the file is found by FileId (or
                    // FullFileName) under bidEditPath and targeted into the library image folder.
                    // Any other URL is used as a path relative to bidEditPath for both source and
                    // target.
                    if (item.DownloadUrl.StartsWith("-"))
                    {
                        tempname = Path.GetFileNameWithoutExtension(item.DownloadUrl);
                        tempPath = Path.Combine(bidEditPath, string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);
                        guidpath = Path.Combine(financeImgPath, string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);
                        fileHelper.AddFileToControl(tempPath, guidpath, item.FileName, item.FileId, item.Upload);
                    }
                    else
                    {
                        tempname = Path.GetFileNameWithoutExtension(item.DownloadUrl);
                        tempPath = Path.Combine(bidEditPath, item.DownloadUrl);
                        guidpath = Path.Combine(bidEditPath, item.DownloadUrl);
                        fileHelper.AddFileToControl(tempPath, guidpath, item.FileName, item.FileId, item.Upload);
                    }


                    // The original entry goes to StructAddImagelist, which GetAttachedInfo matches
                    // against when returning pre-existing attachments.
                    fileHelper.StructAddImagelist.Add(item);

                    // A copy of the entry goes to the working list, with its DownloadUrl rebuilt
                    // from FileId, so edits to the list do not touch financeInput's entries.
                    TEQAttachment TEQAttachment = new TEQAttachment()
                    {
                        FileId = item.FileId,
                        FullFileName = item.FullFileName,
                        FileName = item.FileName,
                        FileFxtension = item.FileSuffix,
                        DownloadUrl = @"-Finance\Images\" + item.FileId,
                        Upload = item.Upload
                    };

                    fileHelper.AttachmentFileWithSignlist.Add(TEQAttachment);
                }
            }
        }

        #endregion

        /// <summary>
        /// Called by FileHelper to show or hide the loading overlay with a message.
        /// </summary>
        private void SetTipsPanel(bool isShow, string strTips)
        {
            lblLoading.Text = strTips;
            panelLoading.Visible = isShow;
            // Repaints immediately so the overlay appears even while a long file operation keeps
            // the form busy.
            panelLoading.Refresh();
        }

        private void SetControlNotEdit(int isShow)
        {
        }

        #region 按钮数据处理

        /// <summary>
        /// Also wired to the title bar's close image, so both paths close the dialog with Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel dashed light-gray border on all four sides of the attachment area on
            // every repaint.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                            Color.LightGray, 1, ButtonBorderStyle.Dashed,
                                            Color.LightGray, 1, ButtonBorderStyle.Dashed,
                                            Color.LightGray, 1, ButtonBorderStyle.Dashed,
                                            Color.LightGray, 1, ButtonBorderStyle.Dashed);
        }


        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops without changes when the dialog is dismissed or returns no file name.
                var dialog = FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out FileInfo file, "导入文件", UpLoadFileType);
                if (dialog == null || string.IsNullOrEmpty(dialog.FileName))
                {
                    return;
                }

                string imagePath = "";



                // Picks workPath\Images or workPath\files by whether the library image path lies
                // inside workPath. That folder is used only when QuaLocation is "01"; otherwise
                // the library image folder is used.
                if (financeImgPath.Contains(iModel.workPath))
                {
                    imagePath = Path.Combine(iModel.workPath, "Images");
                }
                else
                {
                    imagePath = Path.Combine(iModel.workPath, "files");
                }

                // Stores the file under a new GUID name with the original extension, e.g.
                // <folder>\<32 hex digits>.pdf, so that names never collide on disk.
                guidpath = (OperationData.QuaLocation.Equals("01") ? imagePath : financeImgPath) + "\\" + Guid.NewGuid().ToString("N") + Path.GetExtension(dialog.FileName);

                //1.重名文件检验
                if (fileHelper.AttachmentFileWithSignlist.Count > 0)
                {
                    foreach (var item in fileHelper.AttachmentFileWithSignlist)
                    {
                        // Names are compared without extensions, so "report.pdf" and "report.jpg"
                        // count as the same attachment and the second is refused.
                        if (Path.GetFileNameWithoutExtension(item.FileName) == Path.GetFileNameWithoutExtension(dialog.FileName))
                        {
                            FrmMessage.ShowModal("该文件已存在");
                            return;
                        }
                    }
                }

                //上传文件需要开启线程
                new Thread(() =>
                {
                    //2.复制文件
                    fileHelper.CheckAndCopyImageSize(this, file, guidpath);
                }).Start();


            }
            catch (Exception ex)
            {
                // Exceptions raised inside the background thread are not caught here.
                FrmMessage.ShowModal(ex.Message);
            }


        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            SubmitInfo();
        }

        private void btnBeforeStep_Click(object sender, EventArgs e)
        {
            // Does nothing outside wizard mode. Going back does not validate the current page.
            if (ctrlNaviContainer == null)
                return;
            if (ctrlNaviContainer.LastStep())
            {
                AddCtrlToContainer(ctrlNaviContainer.CurrentTableName);
            }
            RefeNextAndBeforeBtn();
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            if (ctrlNaviContainer == null)
                return;

            // On the last page Next acts as submit; on any other page the current page's required
            // inputs must be filled before moving on.
            if (ctrlNaviContainer.CurrentNaviNo == ctrlNaviContainer.NaviCount)
            {
                SubmitInfo();
            }
            else
            {
                if (IsPanelHasNullOrEmptyInfo(this.panCtrlContainer))
                    return;
                if (ctrlNaviContainer.NextStep())
                {
                    AddCtrlToContainer(ctrlNaviContainer.CurrentTableName);
                }
                RefeNextAndBeforeBtn();
            }
        }

        private void RefeNextAndBeforeBtn()
        {
            // Page 1 hides Back and centres Next; a middle page shows both buttons, with Next
            // placed 8 pixels right of Back. The height is recomputed after every change.
            if (ctrlNaviContainer.CurrentNaviNo == 1)
            {
                panCtrlContainer.Visible = true;
                panelFile.Visible = false;
                btnBeforeStep.Visible = false;
                btnNextStep.Text = "下一步";
                btnNextStep.Left = (pnl_Button.Width - btnNextStep.Width) / 2;
            }
            else if (ctrlNaviContainer.CurrentNaviNo == ctrlNaviContainer.NaviCount)
            {
                // On the last page the input area is hidden and zeroed, leaving only the
                // attachment panel, and Next becomes the submit button.
                panCtrlContainer.Visible = false;
                panCtrlContainer.Height = 0;
                panelFile.Visible = true;
                btnNextStep.Text = "提  交";
            }
            else
            {
                panCtrlContainer.Visible = true;
                panelFile.Visible = false;
                btnBeforeStep.Visible = true;
                btnNextStep.Text = "下一步";
                btnNextStep.Visible = true;
                btnNextStep.Left = btnBeforeStep.Width + btnBeforeStep.Left + 8;
            }
            SetFormHeight();
        }

        /// <summary>
        /// 设置百分比的值
        /// </summary>
        /// <param name="moleculeTextBox">分子对应的控件</param>
        /// <param name="denominatorTextBox">分母对应的控件</param>
        /// <param name="percenTextBox">百分比对应的控件</param>
        private void SetPercentTextValue(Ctrl_FormInput moleculeTextBox, Ctrl_FormInput denominatorTextBox, Ctrl_FormInput percenTextBox)
        {
            // An empty right value or the exact text "0" clears the result. Other zero forms such
            // as "0.0" reach the branch below and give "0".
            if (string.IsNullOrEmpty(denominatorTextBox.InputInfo) || denominatorTextBox.InputInfo.Equals("0"))
            {
                percenTextBox.InputInfo = string.Empty;
            }
            else
            {
                // Text that cannot be parsed counts as 0, so an unparseable right value gives "0"
                // and an unparseable left value gives a 0 ratio.
                decimal.TryParse(denominatorTextBox.InputInfo, out decimal denominator1); ;
                decimal.TryParse(moleculeTextBox.InputInfo, out decimal molecular1); ;
                if (denominator1 != 0)
                {
                    // The ratio is rounded to 4 places before scaling. For example, 1 / 3 → 0.3333
                    // → "33.3300"; 50 / 200 → "25.0000".
                    percenTextBox.InputInfo = (Math.Round(molecular1 / denominator1, 4) * 100).ToString();
                }
                else
                {
                    percenTextBox.InputInfo = "0";
                }
            }
        }

        /// <summary>
        /// 字段相关性处理事件
        /// </summary>
        private void textChanged(object sender, EventArgs e)
        {
            // Both the left and right inputs of a Calc carry the same Calc, so editing either one
            // recomputes the shared result.
            Ctrl_FormInput formInput = sender as Ctrl_FormInput;
            if (formInput != null)
            {
                try
                {
                    if (formInput.Calc != null)
                    {
                        Ctrl_FormInput moleculeTextBox = formInputList.Find(o => o.Name.Equals(formInput.Calc.LeftControlName));
                        Ctrl_FormInput denominatorTextBox = formInputList.Find(o => o.Name.Equals(formInput.Calc.RightControlName));
                        Ctrl_FormInput percenTextBox = formInputList.Find(o => o.Name.Equals(formInput.Calc.ResultControlName));
                        if (moleculeTextBox != null && denominatorTextBox != null && percenTextBox != null)
                        {
                            // Only division and unknown ways compute a value; "Add", "Subtract"
                            // and "Multiply" leave the result as it is.
                            switch (formInput.Calc.CalcWay)
                            {
                                case "Add"://加法
                                    break;
                                case "Subtract"://减法
                                    break;
                                case "Multiply"://乘法
                                    break;
                                case "Divide"://除法
                                    SetPercentTextValue(moleculeTextBox,
                                        denominatorTextBox,
                                        percenTextBox);
                                    break;
                                // A missing or unrecognised CalcWay falls back to the division
                                // calculation.
                                default:
                                    SetPercentTextValue(moleculeTextBox,
                                        denominatorTextBox,
                                        percenTextBox);
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Calculation errors are only logged, so typing is never interrupted.
                    LogHelper.WriteLog("自动计算失败：", ex);
                }

            }
        }



        #endregion
        /// <summary>
        /// Used with SendMessage by the MouseDown handlers to drag the borderless form.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);



        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Releasing capture first and then sending this system command lets Windows move the
            // window, as if the title bar were being dragged.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Adds a style bit to the window's creation parameters every time its handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x00020000;
                return cp;
            }
        }
    }
}

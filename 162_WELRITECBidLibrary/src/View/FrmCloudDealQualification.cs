/*
 * Shows a borderless dialog that builds its input fields from configured edit forms, collects
 * attachments and saves a qualification record into a per-folder XML file. The constructor turns
 * the configured edit forms into ListFrmControl and fixes the XML and image paths. Load then
 * creates the FileHelper that holds the attachment lists, clears temporary files and lays out the
 * inputs. Submitting checks required fields, dates and attachments, then adds or replaces the
 * record, copies or deletes files under the Images folder, reports the result through the two
 * events and closes with OK. FileHelper can lock or unlock the inputs and show the loading overlay
 * through SetControlNotEdit and SetTipsPanel.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.FormBase;
using WELRITEC.FrmMessageBox;
using WELRITEC.Res;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using StructBaseModel = WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.UserService;
using SkinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View
{
    public partial class FrmCloudDealQualification : Form
    {
        /// <summary>
        /// Full path of the XML file that stores every qualification record for FolderName. Read
        /// and written by IsExist, AddQualification and ModifyQualification.
        /// </summary>
        private string QualificationXmlPath;
        /// <summary>
        /// Folder that receives copied attachment files. Attachment names stored in the XML are
        /// resolved against this folder.
        /// </summary>
        private string QualificationImgPath;
        /// <summary>
        /// Target path of the last picked or loaded attachment. It is overwritten on each pick and
        /// on each attachment loaded in edit mode.
        /// </summary>
        private string guidpath;
        private string FolderName;
        private string OrganizationName;
        /// <summary>
        /// Chooses AddQualification or ModifyQualification on submit, and whether the inputs are
        /// filled from the qualification field.
        /// </summary>
        private bool IsAdd;
        /// <summary>
        /// The record being edited. When IsAdd is false, its Id is kept and its ScanCertificateList
        /// decides which files are kept or deleted.
        /// </summary>
        StructBaseModel.Qualification qualification = null;
        string bidEditPath;
        /// <summary>
        /// Created in Load, so every handler that touches it assumes Load has already run.
        /// </summary>
        FileHelper fileHelper;

        /// <summary>
        /// File type filter handed to the open-file dialog when an attachment is picked.
        /// </summary>
        string UpLoadFileType = "";
        /// <summary>
        /// One entry per configured edit form. It drives control creation, the existence check and
        /// the reading of values by model name.
        /// </summary>
        List<FrmControl> ListFrmControl = new List<FrmControl>();

        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) makes Windows start a window move as if
        /// the caption were dragged. The borderless form relies on this to be movable.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Releases the mouse capture held by the clicked panel so the system move loop can take
        /// over the drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Raised with the resulting model, an edit flag and, on modify, the image folder path.
        /// </summary>
        public event CommonHelper.ReturnStruct EventReturnStructModel;
        /// <summary>
        /// Raised with the full record list read back from the XML after a save.
        /// </summary>
        public event CommonHelper.ReturnStructFromBid<StructBaseModel.Qualification> ReturnQualificationFromBidEvent;

        List<LinQManage.Models.TConfigEditForm> configEditForms = null;
        /// <summary>
        /// Stores the settings and derives the paths. Example: FolderName "Q" gives "&lt;save
        /// root&gt;\Q\Q.xml" and "&lt;save root&gt;\Q\Images". No controls are created here; that
        /// waits for Load.
        /// </summary>
        public FrmCloudDealQualification(string folderName, string upLoadFileType, List<LinQManage.Models.TConfigEditForm> configEditForms, string OrganizationName)
        {

            InitializeComponent();

            this.FolderName = folderName;
            this.configEditForms = configEditForms;
            // The dialog lays out, checks and reads its inputs from ListFrmControl: the edit forms configured for
            // the qualification type.
            ListFrmControl = (configEditForms ?? new List<LinQManage.Models.TConfigEditForm>()).ConvertAll(c => new FrmControl
            {
                LabText = c.LabText, ControlType = c.ControlType, ControlName = c.ControlName, ModelName = c.ModelName,
                IsCheckExists = c.IsCheckExists ?? false, IsCheckEmptyOrNull = c.IsCheckEmptyOrNull ?? false,
                IsShowYear = c.IsShowYear ?? false, IsHasCheckBox = c.IsHasCheckBox ?? false,
                TxtMaxLength = c.MaxLength?.ToString(), InputType = c.ValueDataType,
                Itemlist = (BidLibraryConsts.ConfigCmbItems ?? new List<LinQManage.Models.TConfigCmbItems>()).FindAll(i => i.ControlID == c.ID)
                    .ConvertAll(i => new ComboBoxItem { ItemText = i.ItemText })
            });
            // FolderName is joined with a backslash, so the XML lives in a subfolder with the same
            // name as the file.
            QualificationXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\" + FolderName + ".xml");
            QualificationImgPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\Images");
            this.UpLoadFileType = upLoadFileType;
            this.OrganizationName = OrganizationName;
            IsAdd = true;

            // Replaces the title font set in the designer after InitializeComponent has run.
            labTitle.Font = new Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 根据配置控件自动生成控件，放在滚动条中
        /// </summary>
        public void AutoCreateControl()
        {
            // Any failure while building controls shows the message and sets DialogResult to
            // Cancel, which closes a dialog shown modally.
            try
            {
                if (configEditForms != null)
                {
                    // Invoke runs InitCloudControl on the UI thread. Called from Load, which is
                    // already on that thread, it runs synchronously.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        InitCloudControl();
                    }));
                }
                // Runs even when configEditForms is null, so the size tip is always refreshed.
                SetFileMaxSizeTip();
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                    this.DialogResult = DialogResult.Cancel;
                }));
            }
        }


        /// <summary>
        /// 初始化数据模式为Cloud的自动生成控件
        /// </summary>
        public void InitCloudControl()
        {
            // Lays inputs out in two columns, 41 pixels apart vertically (height 21 + gap 20).
            // Even counts go to column x=90 and odd counts to x=420. Example: the fourth input
            // (count 3) lands at x=420, y=30+1*41=71.
            int x = 110;
            int y = 30;
            int width = 200;
            int height = 21;
            int count = 0;

            foreach (FrmControl item in ListFrmControl)
            {
                // A Label named labTitle is skipped and does not advance count, so the columns
                // stay aligned.
                if (item.ControlType == "Label" && item.ControlName == "labTitle")
                {
                }
                else
                {
                    if (count % 2 == 1)
                    {
                        x = 220 + width;
                        y = 30 + (count / 2) * (height + 20);
                    }
                    else
                    {
                        x = 90;
                        y = 30 + (count / 2) * (height + 20);
                    }

                    Ctrl_FormInput ctrl_Input = new Ctrl_FormInput(item);
                    ctrl_Input.InputTextBoxWidth = width;
                    ctrl_Input.Name = item.ControlName;


                    // In edit mode each input is prefilled from the qualification property named
                    // by ModelName. Dates and combo boxes need their own setters.
                    if (!IsAdd)
                    {
                        switch (ctrl_Input.CtrlInputType)
                        {
                            case CommonHelper.InputType.日期控件:
                            case CommonHelper.InputType.日期控件1:
                                ctrl_Input.SetTimeValue(OperationData.GetValue<StructBaseModel.Qualification>(item.ModelName, qualification).ToString());
                                break;
                            case CommonHelper.InputType.下拉列表:
                                ctrl_Input.SetComboBoxSelectedItem(OperationData.GetValue<StructBaseModel.Qualification>(item.ModelName, qualification).ToString());
                                break;
                            default:
                                ctrl_Input.InputInfo = OperationData.GetValue<StructBaseModel.Qualification>(item.ModelName, qualification).ToString();
                                break;
                        }

                    }

                    // Subtracting InputControlLocation.X lines up the input box itself, not its
                    // caption, on the column x. This is why the position is applied only after
                    // ResetControlPosition and after the control is added.
                    ctrl_Input.ResetControlPosition();
                    pnlInput.Controls.Add(ctrl_Input);
                    ctrl_Input.Location = new Point(x - ctrl_Input.InputControlLocation.X, y);

                    count++;
                }
            }


            //调节边框大小
            int width2 = 680;
            int height2;
            // Rows are rounded up, then the attachment panel and title bar heights are added.
            // Example: 3 inputs give 30 + 2*41 + 173 + 30 = 315 pixels with the designer heights.
            if (count % 2 == 0)
                height2 = 30 + (count / 2) * (height + 20) + panelFile.Height + panelTitle.Height;
            else
                height2 = 30 + (count / 2 + 1) * (height + 20) + panelFile.Height + panelTitle.Height;
            this.Size = new Size(width2, height2);
            // Focusing the container stops the first generated input from grabbing focus.
            this.ActiveControl = pnlInput;
        }

        public void SetFileMaxSizeTip()
        {
            // Both limits come from app settings. Example: 5 and 10 give a tip reading 5M for
            // images and 10M for documents.
            int Imagesize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
            int Documentsize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();

            labInfo.Text = string.Format(" * 附件不能为空，且上传图片大小不能超过{0}M，上传文档大小不能超过{1}M", Imagesize, Documentsize);
        }
        /// <summary>
        /// Returns true on the first required input left empty and focuses it. Inputs are checked
        /// in pnlInput child order, which is creation order, so only the first gap is reported.
        /// </summary>
        public bool IsNullOrEmpty()
        {
            foreach (var item in pnlInput.Controls)
            {
                var ctrl = item as Ctrl_FormInput;
                if (ctrl != null)
                {
                    if (ctrl.IsMustFill && string.IsNullOrEmpty(ctrl.InputInfo))
                    {
                        MessageBox.Show(ctrl.DescName + "不能为空，请录入后再试", "提示");
                        this.ActiveControl = ctrl;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 检查资质是否已存在;存在，返回true
        /// </summary>
        /// <param name="_model"></param>
        /// <returns></returns>
        private bool IsExist(ref StructBaseModel.Qualification _model)
        {
            // The record counts as existing only if every IsCheckExists field equals its input's
            // text. If no field is flagged, i never reaches the count inside the loop, so the
            // result is false.
            try
            {
                List<FrmControl> listfrmControl = new List<FrmControl>();
                foreach (var item in ListFrmControl)
                {
                    if (item.IsCheckExists)
                    {
                        listfrmControl.Add(item);
                    }
                }
                List<string> list = new List<string>();
                // Candidate records are read from the XML; a null list is treated as no match.
                List<StructBaseModel.Qualification> listQualification = OperationData.GetStructListForCheckExist<StructBaseModel.Qualification>(QualificationXmlPath, _model, "");
                if (listQualification != null)
                {
                    foreach (StructBaseModel.Qualification q in listQualification)
                    {
                        int i = 0;
                        foreach (FrmControl frm in listfrmControl)
                        {
                            // Controls.Find searches all descendants. A flagged field with no
                            // matching control throws here, and the catch turns that into a
                            // message and Cancel.
                            Ctrl_FormInput ctrl_input = (Ctrl_FormInput)Controls.Find(frm.ControlName, true)[0];
                            if (OperationData.GetValue<StructBaseModel.Qualification>(frm.ModelName, q).ToString() == ctrl_input.InputInfo)
                            {
                                i++;
                            }
                            // i grows at most once per field, so equality is reached only at the
                            // last field when all matched. Example: 2 flagged fields that both
                            // match give i=2 and return true.
                            if (i == listfrmControl.Count)
                            {
                                // Hands the matching stored record back through the ref parameter
                                // so the caller can reuse it.
                                _model = q;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Setting Cancel here is what makes AddQualification skip saving after a failed
                // check.
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                    this.DialogResult = DialogResult.Cancel;
                }));
                return false;
            }

        }
        /// <summary>
        /// 检查有效期是否合法:发证日期不早于有效期时返回true
        /// </summary>
        /// <returns></returns>
        private bool CheckPeriodValidity()
        {
            try
            {
                String valDate = OperationData.GetControlValue(ListFrmControl, pnlInput, "PeriodValidity");
                String issueDate = OperationData.GetControlValue(ListFrmControl, pnlInput, "IssueDate");

                if (!string.IsNullOrEmpty(valDate) && !string.IsNullOrEmpty(issueDate))
                {
                    if (valDate.Length > 4 && issueDate.Length > 4)
                    {
                        // Example: issue date 2020-05-01 and validity 2020-01-01 compare as not
                        // earlier, so the result is true and the submit is rejected.
                        if (!(DateTime.Compare(DateTime.Parse(issueDate), DateTime.Parse(valDate)) < 0))
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds a record from the current inputs. A new Id (32 hex digits, no dashes) is used
        /// only when adding; when editing, the stored Id is kept so the XML entry is replaced.
        /// </summary>
        private StructBaseModel.Qualification GetQualificationBaseInfo()
        {
            StructBaseModel.Qualification model = new StructBaseModel.Qualification();
            model.Id = IsAdd ? Guid.NewGuid().ToString("N") : qualification.Id;
            model.SortNo = 0;
            model.CertificateName = OperationData.GetControlValue(ListFrmControl, pnlInput, "CertificateName");
            model.CertificateNumber = OperationData.GetControlValue(ListFrmControl, pnlInput, "CertificateNumber");
            model.IssueAuthority = OperationData.GetControlValue(ListFrmControl, pnlInput, "IssueAuthority");
            model.IssueDate = OperationData.GetControlValue(ListFrmControl, pnlInput, "IssueDate");
            model.PeriodValidity = OperationData.GetControlValue(ListFrmControl, pnlInput, "PeriodValidity");
            // Perpetual only when GetControlValue returns null for PeriodValidity. An empty string
            // does not count.
            model.IsPerpetual = model.PeriodValidity == null;
            model.AwardLevel = OperationData.GetControlValue(ListFrmControl, pnlInput, "AwardLevel");
            model.CompanyName = OperationData.GetControlValue(ListFrmControl, pnlInput, "CompanyName");
            model.AwardProjectName = OperationData.GetControlValue(ListFrmControl, pnlInput, "AwardProjectName");
            model.ProjectName = OperationData.GetControlValue(ListFrmControl, pnlInput, "ProjectName");

            model.AuditStatus = "00";

            return model;
        }
        /// <summary>
        /// Replaces ScanCertificateList on the given instance and returns that same instance. A
        /// second call therefore overwrites the list from the first, which is why callers save
        /// after flag 1 before calling with flag 2.
        /// </summary>
        private StructBaseModel.Qualification GetAttachedList(StructBaseModel.Qualification model, int flag)
        {
            model.ScanCertificateList = new List<LinQManage.Models.TEQAttachment>();

            // Flag 1 copies the signed attachment entries, which are the ones written to the XML.
            if (flag == 1)
            {
                if (fileHelper.AttachmentFileWithSignlist.Count > 0)

                {
                    foreach (LinQManage.Models.TEQAttachment item in fileHelper.AttachmentFileWithSignlist)

                    {
                        model.ScanCertificateList.Add(item);
                    }
                }
            }
            else
            {
                // Any other flag keeps the StructAddImagelist entries whose FullFileName matches a
                // signed entry, in the signed list's order. Duplicate names in StructAddImagelist
                // are all added.
                foreach (LinQManage.Models.TEQAttachment fileInfo in fileHelper.AttachmentFileWithSignlist)
                {
                    foreach (LinQManage.Models.TEQAttachment item in fileHelper.StructAddImagelist)
                    {
                        if (fileInfo.FullFileName == item.FullFileName)
                        {
                            model.ScanCertificateList.Add(item);
                        }
                    }
                }
            }
            return model;
        }
        /// <summary>
        /// Flag 1 unlocks inputs, the add icon, the delete buttons and both buttons; flag 2 locks
        /// them all. Any other flag leaves everything unchanged.
        /// </summary>
        private void SetControlNotEdit(int flag)
        {
            if (flag == 1)//开始填录
            {
                foreach (FrmControl frm in ListFrmControl)
                {
                    // Finds inputs by configured name anywhere in the form; names with no
                    // Ctrl_FormInput behind them are ignored.
                    Control[] ctls = Controls.Find(frm.ControlName, true);
                    if (ctls != null && ctls.Length != 0)
                    {
                        Ctrl_FormInput ctrl_input = ctls[0] as Ctrl_FormInput;
                        if (ctrl_input != null)
                        {
                            ctrl_input.Enabled = true;
                        }
                    }
                }
                pictureBoxAdd.Visible = true;
                foreach (var item in flowLayoutPanel.Controls)
                {
                    if (item is Ctrl_FinanceAccessory)
                    {
                        ((Ctrl_FinanceAccessory)item).IsNotShowDelete = false;
                    }
                }
                btnCancel.Enabled = true;
                btnCreate.Enabled = true;
            }
            else if (flag == 2)//结束或失败
            {
                foreach (FrmControl frm in ListFrmControl)
                {
                    Control[] ctls = Controls.Find(frm.ControlName, true);
                    if (ctls != null && ctls.Length != 0)
                    {
                        Ctrl_FormInput ctrl_input = ctls[0] as Ctrl_FormInput;
                        if (ctrl_input != null)
                        {
                            ctrl_input.Enabled = false;
                        }
                    }
                }
                pictureBoxAdd.Visible = false;
                foreach (var item in flowLayoutPanel.Controls)
                {
                    if (item is Ctrl_FinanceAccessory)
                    {
                        ((Ctrl_FinanceAccessory)item).IsNotShowDelete = true;
                    }
                }
                btnCancel.Enabled = false;
                btnCreate.Enabled = false;
            }
        }


        #region//设置操作文件标题
        /// <summary>
        /// Refresh repaints the overlay at once, so it appears even while the UI thread stays busy.
        /// </summary>
        private void SetTipsPanel(bool isShow, string strTips)
        {
            lblLoading.Text = strTips;
            panelLoading.Visible = isShow;
            panelLoading.Refresh();
        }
        #endregion
        /// <summary>
        /// 添加资质
        /// </summary>
        private void AddQualification()
        {
            // IsExist may replace this placeholder with the matching stored record.
            StructBaseModel.Qualification _exsitqua = new StructBaseModel.Qualification();
            if (IsExist(ref _exsitqua))
            {
                // Yes reuses the stored record, No returns the typed data without saving it, and
                // Cancel leaves the dialog open.
                var result = MessageBox.Show("该证书已存在,是否使用已有证书？", "提示",
                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    if (_exsitqua != null)
                    {
                        foreach (var item in _exsitqua.ScanCertificateList)
                        {
                            // Turns each stored attachment name into a full path under the image
                            // folder before the record is handed back.
                            item.DownloadUrl = Path.Combine(QualificationImgPath, item.FullFileName);//全路径
                        }
                        EventReturnStructModel(_exsitqua, false, "");
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if (result == DialogResult.No)
                {
                    // Nothing is written to the XML on this branch; only the event receives the
                    // new data.
                    StructBaseModel.Qualification model = GetQualificationBaseInfo();
                    StructBaseModel.Qualification companyInfoperson = GetAttachedList(model, 2);
                    if (EventReturnStructModel != null)
                    {
                        EventReturnStructModel(companyInfoperson, false, "");
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else if (this.DialogResult != DialogResult.Cancel)
            {
                try
                {
                    #region 清空菜单栏替换原来附件的时候 先进行复制到之前的路径
                    // Every listed attachment is copied from its source to its GUID-named target,
                    // overwriting any file already there.
                    for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                    {
                        if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                        {
                            var fileAccessory = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;
                            File.Copy(fileAccessory.sourcefilepath, fileAccessory.guidPath,true);
                        }
                    }
                    #endregion
                    StructBaseModel.Qualification model = GetQualificationBaseInfo();

                    // The flag 1 list is saved first, because the flag 2 call below changes the
                    // same object.
                    StructBaseModel.Qualification personXml = GetAttachedList(model, 1);

                    OperationData.SaveStructModelToXml<StructBaseModel.Qualification>(personXml, QualificationXmlPath);

                    // personXml and companyInfoperson refer to this same model from here on.
                    StructBaseModel.Qualification companyInfoperson = GetAttachedList(model, 2);

                    if (EventReturnStructModel != null)
                    {
                        EventReturnStructModel(companyInfoperson, false, "");
                    }
                    if (ReturnQualificationFromBidEvent != null)
                    {
                        ReturnQualificationFromBidEvent(OperationData.GetTotalStructList<StructBaseModel.Qualification>(QualificationXmlPath, personXml));
                    }

                    // Releases FileHelper's image resources before closing with OK. On an
                    // exception the dialog stays open and shows the message.
                    fileHelper.Disposeimg();
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message, "提示");

                }
            }
        }
        /// <summary>
        /// 修改资质
        /// </summary>
        private void ModifyQualification()
        {
            try
            {
                #region //替换原来附件 过滤不需要删除的文件
                // Collects the file names that stay attached, copying only files not yet present
                // in the image folder.
                List<string> list = new List<string>();
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        var fileAccessory = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;
                        if (!File.Exists(fileAccessory.guidPath))
                            File.Copy(fileAccessory.sourcefilepath, fileAccessory.guidPath,true);
                        list.Add(Path.GetFileName(fileAccessory.guidPath));
                    }
                }
                // Deletion waits until the XML is saved, so if the save throws, the files stay.
                List<string> lstDelete = new List<string>();
                foreach (LinQManage.Models.TEQAttachment item in qualification.ScanCertificateList)
                {
                    // A stored attachment is matched by FileId when it has one, otherwise by
                    // FullFileName. Any name not in the kept list is marked for deletion.
                    String imgname = (string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);
                    if (!list.Contains(imgname))
                    {
                        lstDelete.Add(Path.Combine(QualificationImgPath, imgname));  // 删除图片
                    }
                }
                #endregion
                StructBaseModel.Qualification model = GetQualificationBaseInfo();

                StructBaseModel.Qualification model1 = GetAttachedList(model, 1);


                // Swaps the old record for the new one in the XML before any file is deleted.
                OperationData.SaveReplacedStructModelToXml<StructBaseModel.Qualification>(qualification,
                    model1, QualificationXmlPath);
                foreach (string delPath in lstDelete)
                {
                    File.Delete(delPath);
                }


                StructBaseModel.Qualification companyInfoperson = GetAttachedList(model, 2);

                if (EventReturnStructModel != null)
                {
                    // The edit flag and image folder path let the receiver resolve attachment
                    // names to files.
                    EventReturnStructModel(companyInfoperson, !IsAdd, QualificationImgPath);
                }
                if (ReturnQualificationFromBidEvent != null)
                {
                    ReturnQualificationFromBidEvent(OperationData.GetTotalStructList<StructBaseModel.Qualification>(QualificationXmlPath, model1));
                }
                fileHelper.Disposeimg();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "提示");

            }
        }



        /// <summary>
        /// Also wired to the title bar close icon. Depends on fileHelper, so Load must have run.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            fileHelper.Disposeimg();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks run in order (required fields, date range, at least one attachment) and stop at
        /// the first failure, so later checks see only inputs that passed earlier ones.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (IsNullOrEmpty())
            {
                return;
            }
            if (CheckPeriodValidity())
            {
                MessageBox.Show("发证日期不能大于有效期截止时间", "提示");
                return;
            }
            if (fileHelper.AttachmentFileWithSignlist.Count ==0)
            {
                MessageBox.Show("附件不能为空！", "提示");
                return;
            }

            if (IsAdd)
            {
                AddQualification();
            }
            else
            {
                ModifyQualification();
            }
        }

        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileinfo;
                // A null dialog result or an empty file name means the pick was cancelled.
                var ofd = FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out fileinfo, "导入文件", UpLoadFileType);
                if (ofd == null || string.IsNullOrEmpty(ofd.FileName))
                {
                    return;
                }

                // The target gets a new GUID name but keeps the source extension, so two sources
                // named alike never collide on disk.
                guidpath = QualificationImgPath + "\\" + Guid.NewGuid().ToString("N") + Path.GetExtension(ofd.FileName);
                if (fileHelper.AttachmentFileWithSignlist.Count > 0)
                {
                    // Names are compared without extensions, so "cert.pdf" and "cert.jpg" count as
                    // the same file.
                    if (fileHelper.AttachmentFileWithSignlist.Any(item => Path.GetFileNameWithoutExtension(item.FileName) == Path.GetFileNameWithoutExtension(ofd.FileName)))
                    {
                        FrmMessage.ShowModal("该文件已存在");
                        return;
                    }
                }
                // Size checks and copying run off the UI thread. The form is passed in, presumably
                // so FileHelper can reach back to the UI, but that is not shown here.
                new Thread(new ThreadStart(() =>
                {
                    fileHelper.CheckAndCopyImageSize(this, fileinfo, guidpath);
                })).Start();
            }
            catch (Exception ex)
            {
                string str = "文件添加失败:" + ex.Message;
                FrmMessage.ShowModal(str);
                LogHelper.WriteLog(str);
            }
        }

        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel dashed light gray border on all four sides of the attachment strip.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.LightGray, 1, ButtonBorderStyle.Dashed,
                                    Color.LightGray, 1, ButtonBorderStyle.Dashed, Color.LightGray, 1, ButtonBorderStyle.Dashed,
                                    Color.LightGray, 1, ButtonBorderStyle.Dashed);
        }
        private void FrmCloudDealQualification_Load(object sender, EventArgs e)
        {
            // FileHelper is built with the attachment strip and the add panel, so it can place
            // attachment controls beside the add button.
            fileHelper = new FileHelper(flowLayoutPanel, panelPicturebox, FolderName, IsAdd, null, null);
            fileHelper.SetControlNotEditEvent += new FileHelper.SetControlNotEditHandele(SetControlNotEdit);
            fileHelper.setTipsPanelEvent += SetTipsPanel;

            string PlatformType = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
            // On the ZGDJService platform the form and the attachment area move up 40 pixels.
            if (PlatformType == "ZGDJService")
            {
                this.Height = this.Height - 40;
                label3.Top -= 40;
                flowLayoutPanel.Top -= 40;
                labInfo.Top -= 40;
                btnCreate.Top -= 40;
                btnCancel.Top -= 40;
            }

            // Temporary files are cleared before any attachment is loaded, so earlier leftovers
            // cannot show up here.
            fileHelper.DeleteAllTempFile();
            AutoCreateControl();
            if (IsAdd)
            {
                //添加资质时检索本公司信息回填
                var company_control = pnlInput.Controls.Find("txtCompanyName", false);
                if (company_control != null && company_control.Length == 1)
                    (company_control[0] as Ctrl_FormInput).InputInfo = OrganizationName;
            }
            else
            {
                // Each stored attachment is shown, registered in StructAddImagelist, and added to
                // the signed list with a DownloadUrl starting with "-". GetAttachedList and the
                // submit check use those lists.
                foreach (LinQManage.Models.TEQAttachment model in qualification.ScanCertificateList)
                {
                    String FileName;
                    string sourcePath;
                    // A leading "-" marks an entry whose file sits under the image folder, named
                    // by FileId or FullFileName. Other URLs are used as paths relative to
                    // bidEditPath for both source and target.
                    if (model.DownloadUrl.StartsWith("-"))
                    {
                        FileName = Path.GetFileNameWithoutExtension(model.DownloadUrl);
                        sourcePath = Path.Combine(bidEditPath, string.IsNullOrEmpty(model.FileId) ? model.FullFileName : model.FileId);
                        guidpath = Path.Combine(QualificationImgPath, string.IsNullOrEmpty(model.FileId) ? model.FullFileName : model.FileId);
                        fileHelper.AddFileToControl(sourcePath, guidpath, model.FileName,"","","");
                    }
                    else
                    {
                        FileName = Path.GetFileNameWithoutExtension(model.DownloadUrl);
                        sourcePath = Path.Combine(bidEditPath, model.DownloadUrl);
                        guidpath = Path.Combine(bidEditPath, model.DownloadUrl);
                        fileHelper.AddFileToControl(sourcePath, guidpath, model.FileName,"","","");
                    }
                    fileHelper.StructAddImagelist.Add(model);
                    // This rebuilt entry is the one saved on modify. Its DownloadUrl takes the
                    // "-FolderName\Images\FullFileName" form that the branch above recognizes.
                    LinQManage.Models.TEQAttachment fileModel = new LinQManage.Models.TEQAttachment()
                    {
                        FileId = model.FileId,
                        FullFileName = model.FullFileName,
                        FileName = model.FileName,
                        FileFxtension = model.FileSuffix,
                        DownloadUrl = "-" + FolderName + "\\Images\\" + model.FullFileName,
                    };
                    fileHelper.AttachmentFileWithSignlist.Add(fileModel);

                }
            }
        }

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Wired to the title bar, so dragging it moves the borderless form.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
    }
}

/*
 * Adds or edits one project leader record in a borderless dialog. The constructor picks add or
 * edit mode. On Load, a FileHelper is created for the attachment strip, and input fields are
 * generated from configEditForms. In edit mode the stored attachments, certificates and work
 * experience rows are also loaded from SQLite, and this must happen before the edit branch of Load
 * reads them. On submit, the code checks required fields and then the attachment and certificate
 * rules. AddStructInfo or ModifyStructInfo then copies files into the Images folder, writes
 * database rows through UpdateData, saves the XML file, raises the return events and closes with
 * OK. The work experience grid and the workExperienceCertificates list share the same row objects.
 */
using WELRITEC.BaseHelper;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.FrmMessageBox;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using ObjectListViewEx;
using Comm.Library.Log;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.QualificationModels.BidFileModel;
using static WELRITEC.BaseHelper.BidFileMakerSettingConfig;
using static WELRITEC.BaseLibrary.SettingConfig;

namespace WELRITEC.BidLibrary.View
{
    public partial class FrmCloudDealProjectLeader : Form
    {

        /// <summary>
        /// Set in both constructors as &lt;library save
        /// root&gt;\&lt;folderName&gt;\&lt;folderName&gt;.xml. For example, folderName "PL" gives
        /// &lt;root&gt;\PL\PL.xml. Add, modify and the duplicate check in IsExist all read or write
        /// this file.
        /// </summary>
        private readonly string ProjectLeaderXmlPath;
        /// <summary>
        /// &lt;library save root&gt;\&lt;folderName&gt;\Images. Attachments chosen by the user and
        /// certificate scans are copied here, and ModifyStructInfo deletes attachment files from
        /// here when they are dropped.
        /// </summary>
        private readonly string ProjectLeaderImgPath;
        /// <summary>
        /// IsExist reads it to find the fields flagged IsCheckExists. SetControlNotEdit reads it to
        /// find controls by name and enable or disable them.
        /// </summary>
        private List<QualificationModels.BidFile.ViewModel.FrmControl> ListFrmControl = new List<QualificationModels.BidFile.ViewModel.FrmControl>();
        /// <summary>
        /// Target path of the attachment currently being added or loaded. Load assigns it for each
        /// stored attachment, and pictureBoxAdd_Click assigns it for each new file.
        /// </summary>
        private string guidpath;
        private string OrganizationName;
        public bool isProjectLeader = false;
        /// <summary>
        /// The record being edited. It is only set by the edit constructor and stays null in add
        /// mode, and GetProjectLeaderBaseInfo checks for that null to pick CreateDate.
        /// </summary>
        private WelritecEqProjectLeader projectLeader;
        private bool IsAdd; //true 为添加,false 为 修改
        private string FolderName;
        private string UpLoadFileType = "";
        /// <summary>
        /// Base folder under which Load finds the source files of stored attachments. It stays
        /// empty in add mode.
        /// </summary>
        private string bidEditPath = "";
        bool isCertificateChanged = false;
        /// <summary>
        /// Created in Load. Cancel, submit and the add-file click all call into it, so they only
        /// work after Load has run.
        /// </summary>
        private FileHelper fileHelper;
        /// <summary>
        /// Backing list for gridCertificate. In edit mode Load replaces it with
        /// projectLeader.WorkExperienceList, so grid edits change the loaded record's list
        /// directly.
        /// </summary>
        private List<WelritecEqWorkExperienceList> workExperienceCertificates = new List<WelritecEqWorkExperienceList>();

        /// <summary>
        /// Layout entries for the generated input fields. The first entry's TypeCode is stamped
        /// onto every attachment row written or queried by this form.
        /// </summary>
        private List<TConfigEditForm> configEditForms = null;

        /// <summary>
        /// Raised with the resulting model, a flag that is false for add and true for edit, and the
        /// image folder path (empty for add).
        /// </summary>
        public event CommonHelper.ReturnStruct EventReturnStructModel;
        /// <summary>
        /// Raised after a save with every project leader row in the database, as read by
        /// GetTotalProjectLeaderData.
        /// </summary>
        public event CommonHelper.ReturnStructFromBid<WelritecEqProjectLeader> ReturnProjectLeaderFromBidEvent;

        /// <summary>
        /// Add-mode constructor. projectLeader stays null, IsAdd is true, and OrganizationName is
        /// kept so Load can prefill the company name field.
        /// </summary>
        public FrmCloudDealProjectLeader(string folderName, string upLoadFileType, List<TConfigEditForm> configEditForms, string OrganizationName)
        {
            InitializeComponent();
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            this.configEditForms = configEditForms;
            this.OrganizationName = OrganizationName;
            ucCertificate1.IsAdd = false;
            // folderName is used twice: once as the subfolder and once as the XML file name inside
            // it.
            ProjectLeaderXmlPath = Path.Combine(BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + "\\" + folderName + ".xml");
            ProjectLeaderImgPath = Path.Combine(BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + "\\Images");
            IsAdd = true;
        }
        /// <summary>
        /// Edit-mode constructor. It keeps the record to edit and the folder that holds its source
        /// files. OrganizationName is not set here, because Load only uses it in add mode.
        /// </summary>
        public FrmCloudDealProjectLeader(string folderName, string upLoadFileType, string editPath, List<TConfigEditForm> configEditForms, WelritecEqProjectLeader model)
        {
            InitializeComponent();
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            this.bidEditPath = editPath;
            this.configEditForms = configEditForms;
            ucCertificate1.IsAdd = false;
            projectLeader = model;
            ProjectLeaderXmlPath = Path.Combine(BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + "\\" + folderName + ".xml");
            ProjectLeaderImgPath = Path.Combine(BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + "\\Images");
            IsAdd = false;
            // InitCloudControl only overwrites the title when IsAdd is true, so this edit title
            // stays in place.
            labTitle.Text = "修改项目负责人";
        }
        /// <summary>
        /// Builds one Ctrl_FormInput per non-Label entry of configEditForms and lays them out two
        /// per row. Entries are placed in slot order j: an even j goes to x=100, an odd j goes to
        /// x=410, and the row y is 30 + (j/2)*41. The checkbox takes the next free slot, and the
        /// form height is then fitted to the rows used.
        /// </summary>
        private void InitCloudControl()
        {
            int rectWidth = 200;
            int rectHeight = 21;
            int j = 0;
            int widthX, widthY;
            foreach (TConfigEditForm formModel in configEditForms)
            {
                // Label entries do not use a slot. The "labTitle" entry only supplies the title
                // text and the title font.
                if (formModel.ControlType == "Label")
                {
                    if (formModel.ControlName == "labTitle")
                    {
                        if (IsAdd)
                            labTitle.Text = "添加" + formModel.LabText;
                        labTitle.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    // Odd slots form the right column. For example, j=3 gives x = 210 + 200 = 410
                    // and y = 30 + 1*(21 + 20) = 71.
                    if (j % 2 == 1)
                    {
                        widthX = 210 + rectWidth;
                        widthY = 30 + (j / 2) * (rectHeight + 20);
                    }
                    else
                    {
                        widthX = 100;
                        widthY = 30 + (j / 2) * (rectHeight + 20);
                    }
                    // The control's Name is set to the configured ControlName, which is how
                    // IsExist and SetControlNotEdit later find it with Controls.Find.
                    Ctrl_FormInput control = new Ctrl_FormInput(formModel) { InputTextBoxWidth = rectWidth, Name = formModel.ControlName };
                    // Edit mode fills each field from the property of projectLeader named by
                    // formModel.ModelName. Date and disabled-dropdown inputs go through
                    // SetTimeValue, dropdowns select the matching item, and every other input type
                    // sets its text.
                    if (!IsAdd)
                    {
                        switch (control.CtrlInputType)
                        {
                            case QualificationModels.BidFileModel.CommonHelper.InputType.DropDownBoxEnabledFalse:
                            case QualificationModels.BidFileModel.CommonHelper.InputType.Date:
                                control.SetTimeValue(OperationData.GetValue<WelritecEqProjectLeader>(formModel.ModelName, projectLeader).ToString());
                                break;
                            case QualificationModels.BidFileModel.CommonHelper.InputType.DropDownBox:
                                control.SetComboBoxSelectedItem(OperationData.GetValue<WelritecEqProjectLeader>(formModel.ModelName, projectLeader).ToString());
                                break;
                            default:
                                control.InputInfo = OperationData.GetValue<WelritecEqProjectLeader>(formModel.ModelName, projectLeader).ToString();
                                break;
                        }
                    }
                    control.ResetControlPosition();
                    pnlInput.Controls.Add(control);
                    // Shifting left by InputControlLocation.X lines up the input boxes, not their
                    // captions, on widthX. This keeps the two columns straight whatever the
                    // caption width.
                    control.Location = new Point(widthX - control.InputControlLocation.X, widthY);
                    j++;
                }
            }
            //主要负责人
            if (j % 2 == 1)
            {
                // The "main leader" checkbox takes the slot after the last field, using the same
                // column rule.
                widthX = 210 + rectWidth;
                widthY = 30 + (j / 2) * (rectHeight + 20);
            }
            else
            {
                widthX = 100;
                widthY = 30 + (j / 2) * (rectHeight + 20);
            }
            ckb_IsMain.Location = new Point(widthX, widthY);
            // The checkbox counts as a slot, so the height calculation below includes its row.
            j++;
            // The work experience panel starts hidden, so its height is taken off panelFile here.
            // ckb_IsMain_CheckedChanged adds it back when the box is checked.
            panelFile.Height -= pnl_WorkExperience.Size.Height;
            int LastHeight;
            // Rows used = ceil(j/2). For example, j=4 gives 30 + 2*41 = 112, and j=5 gives 30 +
            // 3*41 = 153, before panelFile and the title bar heights are added.
            if (j % 2 == 0)
            {
                LastHeight = 30 + (j / 2) * (rectHeight + 20) + panelFile.Height + panelTitle.Height;
            }
            else
            {
                LastHeight = 30 + ((j / 2) + 1) * (rectHeight + 20) + panelFile.Height + panelTitle.Height;
            }
            this.Size = new Size(this.Size.Width, LastHeight);

            // Focuses the input panel, so no generated field starts with the caret.
            ActiveControl = pnlInput;
        }

        /// <summary>
        /// Edit mode only. Loads from SQLite the record's main attachments (ParentType
        /// "scanSingningList"), its work experience rows and its certificate rows with their scans.
        /// Load reads these lists right after AutoCreateControl calls this method. Each query loads
        /// the whole table and filters it in memory.
        /// </summary>
        private void InitAttachmentInfo()
        {
            if (projectLeader != null)
            {
                using (LinQManage.Models.LinqModelContext context = new LinQManage.Models.LinqModelContext(new SQLiteConnection(BidLibraryConsts.dbConnectStr)))
                {
                    projectLeader.ScanCertificateList = context.TEQAttachment.ToList().FindAll(c => c.TypeCode == configEditForms[0].TypeCode && c.QualificationID == projectLeader.ID && c.ParentType == "scanSingningList");
                    projectLeader.WorkExperienceList = context.WelritecEqWorkExperienceList.ToList().FindAll(c => c.ProjectLeaderID == projectLeader.ID);
                    foreach (var item in projectLeader.WorkExperienceList)
                    {
                        // Numbers the loaded rows 1..n in list order. The grid's edit handlers
                        // later find rows by this SortNo.
                        item.SortNo = projectLeader.WorkExperienceList.IndexOf(item) + 1;
                    }
                    projectLeader.ProjectLeaderList = context.TEqProjectLeaderList.ToList().FindAll(c => c.ProjectLeaderID == projectLeader.ID);
                    foreach (var eqProjectLeader in projectLeader.ProjectLeaderList)
                    {
                        // ScanCertificateIDList is a comma-separated list of attachment IDs. For
                        // example, "7,8" selects attachments 7 and 8 whose QualificationID is this
                        // leader.
                        eqProjectLeader.ScanCertificate = context.TEQAttachment.ToList().FindAll(c => c.QualificationID == eqProjectLeader.ProjectLeaderID && eqProjectLeader.ScanCertificateIDList.Split(',').Contains(c.ID.ToString()));
                    }
                }
            }
        }
        /// <summary>
        /// Reads the image and document size limits in megabytes from the app settings and shows
        /// them under the attachment strip.
        /// </summary>
        public void SetFileMaxSizeTip()
        {
            int imgSize = SystemConfigManager().GetAppSettingsBidLibraryImageSize();
            int documentSize = SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
            labInfo.Text = string.Format(" * 附件不能为空，且上传图片大小不能超过{0}M，上传文档大小不能超过{1}M", imgSize, documentSize);
        }

        //必填项内容空值验证
        public bool IsNullOrEmpty()
        {

            // Only direct children of pnlInput are checked, which is where InitCloudControl puts
            // the generated fields. The first required field that is empty gets a message and the
            // focus. A return of true means the input is invalid.
            foreach (var item in pnlInput.Controls)
            {
                Ctrl_FormInput control = item as Ctrl_FormInput;
                if (control != null)
                {
                    if (control.IsMustFill && string.IsNullOrEmpty(control.InputInfo))
                    {
                        MessageBox.Show(control.DescName + "不能为空，请录入后再试", "提示");
                        ActiveControl = control;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the checks in order: at least one attachment, at least one certificate, and every
        /// certificate having both a level and a number. Work experience rows are also required
        /// when the main-leader box is checked. Each failure shows its own message and returns
        /// false, and so does any exception, which is also logged.
        /// </summary>
        private bool CheckCertificateValid()
        {
            try
            {
                if (!(fileHelper.AttachmentFileWithSignlist.Count > 0))
                {
                    MessageBox.Show("附件不能为空！", "提示");
                    return false;
                }

                if (ucCertificate1.ListCertificate == null || ucCertificate1.ListCertificate.Count < 1)
                {
                    MessageBox.Show("个人资质证书列表不能为空！", "提示");
                    return false;
                }

                bool isTips = true;
                // Level and number gaps are gathered separately so that one message can list both
                // kinds.
                var validateModel_level = ucCertificate1.ListCertificate.FindAll(c => string.IsNullOrEmpty(c.CertificateLevel));
                var validateModel_number = ucCertificate1.ListCertificate.FindAll(c => string.IsNullOrEmpty(c.CertificateNo));
                string result = "请补全:" + Environment.NewLine;
                if (validateModel_level.Count > 0)
                {
                    string detailInfo = string.Empty;
                    validateModel_level.ForEach(c => { detailInfo += "\"" + c.CertificateName + "\"、"; });
                    // Drops the trailing "、". For example, certificates A and B give
                    // "\"A\"、\"B\"、", which becomes "\"A\"、\"B\"".
                    detailInfo = detailInfo.Substring(0, detailInfo.Length - 1);
                    result += detailInfo + "的证书等级" + Environment.NewLine;
                    isTips = false;
                }
                if (validateModel_number.Count > 0)
                {
                    string detailInfo = string.Empty;
                    validateModel_number.ForEach(c => { detailInfo += "\"" + c.CertificateName + "\"、"; });
                    detailInfo = detailInfo.Substring(0, detailInfo.Length - 1);
                    result += detailInfo + "的证书编号" + Environment.NewLine;
                    isTips = false;
                }
                result += "后再添加！";
                // isTips stays true only when no certificate is missing a level or a number.
                if (!isTips)
                {
                    MessageBox.Show(result, "提示");
                    return false;
                }

                if (ckb_IsMain.Checked)
                {
                    if (workExperienceCertificates == null || workExperienceCertificates.Count == 0)
                    {
                        MessageBox.Show("主要负责人工作经历列表不能为空！", "提示");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("项目负责人附件判断异常：" + ex);
                MessageBox.Show("附件判断异常：" + ex, "提示");
                return false;
            }
        }

        /// <summary>
        /// Reads the stored records through GetStructListForCheckExist and compares each one with
        /// the current inputs on every field flagged IsCheckExists. On the first record where all
        /// flagged fields match, model is replaced by that stored record and true is returned. With
        /// no flagged fields, the inner loop never runs and the result is false.
        /// </summary>
        private bool IsExist(ref WelritecEqProjectLeader model)
        {
            try
            {
                List<QualificationModels.BidFile.ViewModel.FrmControl> checkList = new List<QualificationModels.BidFile.ViewModel.FrmControl>();

                foreach (var item in ListFrmControl)
                {
                    if (item.IsCheckExists)
                    {
                        checkList.Add(item);
                    }
                }

                List<string> result = new List<string>();
                List<WelritecEqProjectLeader> structInfoList = OperationData.GetStructListForCheckExist<WelritecEqProjectLeader>(ProjectLeaderXmlPath, model, "");
                if (structInfoList != null)
                {
                    foreach (WelritecEqProjectLeader info in structInfoList)
                    {
                        int j = 0;
                        foreach (var item in checkList)
                        {
                            // Recursive search by the generated control's name. The [0] index
                            // assumes the field exists on the form.
                            var control = (Ctrl_FormInput)Controls.Find(item.ControlName, true)[0];
                            if (OperationData.GetValue<WelritecEqProjectLeader>(item.ModelName, info).ToString() == control.InputInfo)
                            {
                                j++;
                            }
                            // The count is checked inside the loop, so a match returns as soon as
                            // the last flagged field agrees.
                            if (j == checkList.Count)
                            {
                                model = info;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Besides showing the error, this sets DialogResult to Cancel. After a false
                // result, AddStructInfo then skips its save branch, because that branch only runs
                // when DialogResult is not Cancel.
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                    DialogResult = DialogResult.Cancel;
                }));
                return false;
            }



        }
        /// <summary>
        /// FileHelper calls this through SetControlNotEditEvent, which is wired in Load. Flag 1
        /// unlocks the fields, the add tile, the delete buttons on attachment tiles and both action
        /// buttons. Flag 2 locks them all. Any other value does nothing.
        /// </summary>
        public void SetControlNotEdit(int flag)
        {
            if (flag == 1)
            {
                foreach (var item in ListFrmControl)
                {
                    // Each entry's control is found by name anywhere on the form. Only
                    // Ctrl_FormInput matches are toggled.
                    Control[] controls = this.Controls.Find(item.ControlName, true);
                    if (controls != null)
                    {
                        if (controls[0] is Ctrl_FormInput control)
                        {
                            control.Enabled = true;
                        }
                    }
                }
                //允许添加文件
                pictureBoxAdd.Visible = true;
                // IsNotShowDelete hides or shows the delete option on each attachment tile in the
                // strip.
                foreach (var item in flowLayoutPanel.Controls)
                {
                    if (item is Ctrl_FinanceAccessory)
                    {
                        (item as Ctrl_FinanceAccessory).IsNotShowDelete = false;
                    }
                }
                btnCancel.Enabled = true;
                btnCreate.Enabled = true;
            }
            else if (flag == 2)
            {
                foreach (var item in ListFrmControl)
                {
                    Control[] controls = this.Controls.Find(item.ControlName, true);
                    if (controls != null)
                    {
                        if (controls[0] is Ctrl_FormInput control)
                        {
                            control.Enabled = false;
                        }
                    }
                }
                pictureBoxAdd.Visible = false;
                foreach (var item in flowLayoutPanel.Controls)
                {
                    if (item is Ctrl_FinanceAccessory)
                    {
                        (item as Ctrl_FinanceAccessory).IsNotShowDelete = true;
                    }
                }
                btnCancel.Enabled = false;
                btnCreate.Enabled = false;
            }
        }

        //返回通用部分数据
        private WelritecEqProjectLeader GetProjectLeaderBaseInfo()
        {
            // Reads each value from pnlInput by its model property name. The two experience counts
            // become 0 when empty, and int.Parse throws FormatException on non-numeric text.
            var workExperience = OperationData.GetControlValue(configEditForms, pnlInput, "WorkExperience");
            var currentMajorExperience = OperationData.GetControlValue(configEditForms, pnlInput, "CurrentMajorExperience");
            WelritecEqProjectLeader model = new WelritecEqProjectLeader()
            {
                Age = OperationData.GetControlValue(configEditForms, pnlInput, "Age"),
                IDNumber = OperationData.GetControlValue(configEditForms, pnlInput, "IDNumber"),
                JobTitle = OperationData.GetControlValue(configEditForms, pnlInput, "JobTitle"),
                ProfessionalTitle = OperationData.GetControlValue(configEditForms, pnlInput, "ProfessionalTitle"),
                Education = OperationData.GetControlValue(configEditForms, pnlInput, "Education"),
                GraduateSchool = OperationData.GetControlValue(configEditForms, pnlInput, "GraduateSchool"),
                LeaderName = OperationData.GetControlValue(configEditForms, pnlInput, "LeaderName"),
                WorkExperience = string.IsNullOrEmpty(workExperience) ? 0 : int.Parse(workExperience),
                CurrentMajorExperience = string.IsNullOrEmpty(currentMajorExperience) ? 0 : int.Parse(currentMajorExperience),
                CompanyName = OperationData.GetControlValue(configEditForms, pnlInput, "CompanyName"),
                GraduateMajor = OperationData.GetControlValue(configEditForms, pnlInput, "GraduateMajor"),
                CreateDate = projectLeader == null ? DateTime.Now : projectLeader.CreateDate,
                UpdateDate = DateTime.Now,
            };
            // In edit mode the new model carries the stored record's ID, so UpdateData and the XML
            // replace step can find the row.
            if (!IsAdd)
                model.Id = projectLeader.ID.ToString();
            return model;
        }

        /// <summary>
        /// Gives the model new attachment, certificate and work experience lists and fills them
        /// from the form. The lists are new, but the items are the same objects the form holds. The
        /// model is changed in place and returned, so callers that pass the same object twice get
        /// the second call's lists.
        /// </summary>
        private WelritecEqProjectLeader GetAttachedList(WelritecEqProjectLeader model, int flag)
        {
            model.ScanCertificateList = new List<TEQAttachment>();
            model.ProjectLeaderList = new List<TEqProjectLeaderList>();
            model.WorkExperienceList = new List<WelritecEqWorkExperienceList>();
            // Flag 1 builds the set to persist. It takes every attachment, only certificates that
            // have at least one scan, and work experience rows when the main-leader box is
            // checked.
            if (flag == 1)
            {
                foreach (var item in fileHelper.AttachmentFileWithSignlist)
                {
                    model.ScanCertificateList.Add(item);
                }
                if (ucCertificate1.ListCertificate != null && ucCertificate1.ListCertificate.Count > 0)
                {
                    foreach (var item in ucCertificate1.ListCertificate)
                    {
                        if (item.ScanCertificate == null || item.ScanCertificate.Count < 1)
                            continue;
                        model.ProjectLeaderList.Add(item);
                    }
                }
                if (ckb_IsMain.Checked)
                    model.WorkExperienceList.AddRange(workExperienceCertificates);
            }
            else
            {
                // Any other flag builds the set returned to the caller. It keeps only the
                // attachments whose FullFileName also appears in StructAddImagelist, and it keeps
                // every certificate.
                foreach (var item in fileHelper.AttachmentFileWithSignlist)
                {
                    foreach (var addItem in fileHelper.StructAddImagelist)
                    {
                        if (item.FullFileName == addItem.FullFileName)
                        {
                            model.ScanCertificateList.Add(addItem);
                        }
                    }
                }
                foreach (var item in ucCertificate1.ListCertificate)
                {
                    model.ProjectLeaderList.Add(item);
                }
                if (ckb_IsMain.Checked)
                    model.WorkExperienceList.AddRange(workExperienceCertificates);
            }
            return model;
        }

        /// <summary>
        /// Copies each certificate scan whose DownloadUrl does not already start with "files" into
        /// the Images folder, then makes its DownloadUrl relative. For example, "C:\x\a.png" with
        /// FullFileName "a.png" is copied to Images\a.png and becomes "files\a.png". File.Copy
        /// without overwrite throws if the target already exists.
        /// </summary>
        private void CercificateFileChange()
        {
            // Without certificates there is nothing to copy.
            if (ucCertificate1.ListCertificate == null || ucCertificate1.ListCertificate.Count == 0) { return; }
            foreach (var fileInfo in ucCertificate1.ListCertificate)
            {
                foreach (var item in fileInfo.ScanCertificate)
                {
                    if (item.DownloadUrl.StartsWith("files")) continue;
                    string name = item.FullFileName;
                    File.Copy(item.DownloadUrl, Path.Combine(ProjectLeaderImgPath, name));
                    item.DownloadUrl = Path.Combine("files", name);
                    item.FullFileName = name;
                }
            }

        }

        private void AddStructInfo()
        {
            // An empty model that IsExist overwrites with the stored match, if one is found.
            WelritecEqProjectLeader model = new WelritecEqProjectLeader();
            // Scans are moved into the Images folder before the duplicate check and before any
            // save, so later saves store the relative "files\..." paths.
            CercificateFileChange();
            if (IsExist(ref model))
            {
                // Yes reuses the stored record, No returns the current input without saving it,
                // and Cancel leaves the dialog open.
                DialogResult result = MessageBox.Show("该证书已存在,是否使用已有证书？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    if (model != null)
                    {
                        // The stored record's attachments are pointed at full paths in the Images
                        // folder before it is handed back.
                        foreach (var item in model.ScanCertificateList)
                        {
                            item.DownloadUrl = Path.Combine(ProjectLeaderImgPath, item.FullFileName);
                        }
                        EventReturnStructModel(model, false, "");
                        DialogResult = DialogResult.OK;
                    }
                }
                //使用新的证书
                else if (result == DialogResult.No)
                {
                    // The current input is returned as a flag-2 model. It is neither written to
                    // the database nor to the XML file.
                    WelritecEqProjectLeader TempModel = GetProjectLeaderBaseInfo();
                    TempModel = GetAttachedList(TempModel, 2);
                    if (EventReturnStructModel != null)
                    {
                        EventReturnStructModel(TempModel, false, "");
                        DialogResult = DialogResult.OK;
                    }
                }
                //取消添加
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            else if (DialogResult != DialogResult.Cancel)
            {
                try
                {
                    // Copies each attachment tile's source file to its GUID-named target,
                    // overwriting any file already there.
                    for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                    {
                        if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                        {
                            Ctrl_FinanceAccessory picture = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;
                            File.Copy(picture.sourcefilepath, picture.guidPath, true);
                        }

                    }
                    WelritecEqProjectLeader infoModel = GetProjectLeaderBaseInfo();
                    WelritecEqProjectLeader AllInfo = GetAttachedList(infoModel, 1);
                    // Database rows are written before the XML file, and both use the flag-1
                    // lists.
                    UpdateData(AllInfo);
                    OperationData.SaveStructModelToXml(AllInfo, ProjectLeaderXmlPath);
                    // This call replaces the lists on infoModel, which is the same object as
                    // AllInfo. It has to come after UpdateData and the XML save, which need the
                    // flag-1 lists.
                    WelritecEqProjectLeader AddInfo = GetAttachedList(infoModel, 2);
                    if (EventReturnStructModel != null)
                    {
                        EventReturnStructModel(AddInfo, false, "");
                    }
                    if (ReturnProjectLeaderFromBidEvent != null)
                    {
                        // The bid-side listener gets the whole table again, not just the new
                        // record.
                        ReturnProjectLeaderFromBidEvent(GetTotalProjectLeaderData());
                    }
                    // Releases the images held by the attachment tiles before the dialog closes.
                    fileHelper.Disposeimg();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "提示");
                }
            }
        }
        /// <summary>
        /// Copies only attachments whose target file is missing and, once saved, deletes image
        /// files of previously stored attachments that are no longer listed, named by FileId or
        /// else FullFileName.
        /// </summary>
        private void ModifyStructInfo()
        {
            try
            {
                CercificateFileChange();
                List<string> NameList = new List<string>();
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    if ((flowLayoutPanel.Controls[i]) is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory picture = (flowLayoutPanel.Controls[i]) as Ctrl_FinanceAccessory;
                        // Stored attachments already have their target file, so only newly added
                        // files are copied.
                        if (!File.Exists(picture.guidPath))
                        {
                            File.Copy(picture.sourcefilepath, picture.guidPath, true);
                        }
                        // Keeps the target file names still shown in the strip. These are compared
                        // below against the stored attachments to find dropped files.
                        NameList.Add(Path.GetFileName(picture.guidPath));
                    }
                }
                List<string> lstDelete = new List<string>();
                foreach (var item in projectLeader.ScanCertificateList)
                {
                    // The stored file name is FileId when that is set, and FullFileName otherwise.
                    string path = string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId;
                    if (!NameList.Contains(path))
                    {
                        lstDelete.Add(Path.Combine(ProjectLeaderImgPath, path));
                    }
                }
                // NameList is only needed for the comparison above.
                NameList.Clear();
                WelritecEqProjectLeader infoModel = GetProjectLeaderBaseInfo();
                WelritecEqProjectLeader modifyModel = GetAttachedList(infoModel, 1);
                UpdateData(modifyModel);
                // Replaces the old record (projectLeader) with the new model in the XML file.
                OperationData.SaveReplacedStructModelToXml(projectLeader, modifyModel, ProjectLeaderXmlPath);
                // Dropped files are deleted only after the database and XML writes succeed. If
                // either write throws, the catch below is reached before any file is deleted.
                foreach (string delPath in lstDelete)
                {
                    File.Delete(delPath);
                }
                WelritecEqProjectLeader TempModel = GetAttachedList(infoModel, 2);
                if (EventReturnStructModel != null)
                {
                    // IsAdd is false on this path, so the flag is true, and the image folder is
                    // passed so the listener can resolve file paths.
                    EventReturnStructModel(TempModel, !IsAdd, ProjectLeaderImgPath);
                }
                if (ReturnProjectLeaderFromBidEvent != null)
                {
                    ReturnProjectLeaderFromBidEvent(GetTotalProjectLeaderData());
                }
                fileHelper.Disposeimg();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示");
            }
        }
        /// <summary>
        /// The parameter hides the field of the same name, so every use inside refers to the model
        /// being saved. Add mode inserts the leader first and submits it, so its ID can be put on
        /// the child rows. Edit mode updates the tracked row, then deletes and reinserts the main
        /// attachments, the work experience rows and the certificates with their scans.
        /// </summary>
        private void UpdateData(WelritecEqProjectLeader projectLeader)
        {
            using (LinQManage.Models.LinqModelContext context = new LinQManage.Models.LinqModelContext(new SQLiteConnection(BidLibraryConsts.dbConnectStr)))
            {
                if (IsAdd)
                {
                    //更新当前项目负责人信息
                    context.WelritecEqProjectLeader.InsertOnSubmit(projectLeader);
                    context.SubmitChanges();
                    //需立即更新项目负责人，后续更新关系表时所需数据
                    foreach (var item in projectLeader.ScanCertificateList)
                    {
                        // Main attachments are linked to the leader and tagged "scanSingningList".
                        // InitAttachmentInfo uses the same three values to query them back.
                        item.QualificationID = projectLeader.ID;
                        item.ParentType = "scanSingningList";//上级类型
                        item.TypeCode = configEditForms[0].TypeCode;
                        context.TEQAttachment.InsertOnSubmit(item);
                    }
                    //更新主要负责人信息
                    if (ckb_IsMain.Checked)
                    {
                        // Work experience rows are taken from the grid, which Load and the add and
                        // delete buttons fill from workExperienceCertificates.
                        foreach (WelritecEqWorkExperienceList o in gridCertificate.Objects)
                        {
                            o.ProjectLeaderID = projectLeader.ID;
                            context.WelritecEqWorkExperienceList.InsertOnSubmit(o);
                        }
                    }
                    //更新资质信息
                    foreach (var item in ucCertificate1.ListCertificate)
                    {
                        if (item.ScanCertificate == null || item.ScanCertificate.Count < 1)
                            continue;
                        // Collects the IDs of this certificate's scans as a comma-separated list.
                        // InitAttachmentInfo splits this list to load the scans again.
                        string imgIDList = string.Empty;
                        foreach (var CertificateImageModel in item.ScanCertificate)
                        {
                            CertificateImageModel.QualificationID = projectLeader.ID;
                            CertificateImageModel.ParentType = "certificateList";//上级类型
                            CertificateImageModel.TypeCode = configEditForms[0].TypeCode;
                            context.TEQAttachment.InsertOnSubmit(CertificateImageModel);
                            // Each scan is submitted on its own so its generated ID is known
                            // before it is appended; scans with IDs 7 and 8 give "7,8" once the
                            // trailing comma is cut. Certificates without a scan are skipped
                            // above, since an empty list would make Substring(0, -1) throw.
                            context.SubmitChanges();
                            imgIDList += CertificateImageModel.ID.ToString() + ",";
                        }
                        item.ProjectLeaderID = projectLeader.ID;
                        item.ScanCertificateIDList = imgIDList.Substring(0, imgIDList.Length - 1);
                        context.TEqProjectLeaderList.InsertOnSubmit(item);
                    }
                }
                else
                {
                    // First() throws when no row has this ID.
                    var existInfo = context.WelritecEqProjectLeader.Where(c => c.ID == projectLeader.ID).First();
                    // Copies every public writable instance property, by name, from the edited
                    // model onto the tracked row, so the next SubmitChanges updates it.
                    var fields = existInfo.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Where(c => c.CanWrite).ToList();
                    foreach (System.Reflection.PropertyInfo item in fields)
                    {
                        object val = projectLeader.GetType().GetProperty(item.Name).GetValue(projectLeader, null);
                        existInfo.GetType().GetProperty(item.Name).SetValue(existInfo, val, null);
                    }
                    // Old main attachments are deleted and the current list is inserted again. The
                    // set is replaced, not compared item by item.
                    var ExistMainInfo = context.TEQAttachment.Where(c => c.TypeCode == configEditForms[0].TypeCode && c.QualificationID == existInfo.ID && c.ParentType == "scanSingningList");
                    if (ExistMainInfo != null)
                    {
                        foreach (var item in ExistMainInfo)
                        {
                            context.TEQAttachment.DeleteOnSubmit(item);
                        }
                    }
                    foreach (var item in projectLeader.ScanCertificateList)
                    {
                        item.QualificationID = existInfo.ID;
                        item.ParentType = "scanSingningList";//上级类型
                        item.TypeCode = configEditForms[0].TypeCode;
                        context.TEQAttachment.InsertOnSubmit(item);
                    }
                    var ExistWorkExperienceInfo = context.WelritecEqWorkExperienceList.Where(c => c.ProjectLeaderID == existInfo.ID);
                    // Unchecking the main-leader box removes every stored work experience row for
                    // this leader.
                    if (!ckb_IsMain.Checked)
                    {
                        if (ExistWorkExperienceInfo != null && ExistWorkExperienceInfo.Count() > 0)
                        {
                            foreach (var item in ExistWorkExperienceInfo)
                            {
                                context.WelritecEqWorkExperienceList.DeleteOnSubmit(item);
                            }
                        }
                    }
                    else
                    {
                        // When checked, the stored rows are also removed and then replaced by the
                        // grid's current rows.
                        if (ExistWorkExperienceInfo != null)
                        {
                            foreach (var item in ExistWorkExperienceInfo)
                            {
                                context.WelritecEqWorkExperienceList.DeleteOnSubmit(item);
                            }
                        }
                        foreach (WelritecEqWorkExperienceList o in gridCertificate.Objects)
                        {
                            o.ProjectLeaderID = existInfo.ID;
                            context.WelritecEqWorkExperienceList.InsertOnSubmit(o);
                        }
                    }
                    //更新资质信息
                    var ExistCertificateInfo = context.TEqProjectLeaderList.Where(c => c.ProjectLeaderID == existInfo.ID);
                    if (ExistCertificateInfo != null)
                    {
                        foreach (var item in ExistCertificateInfo)
                        {
                            string[] imageIDList = item.ScanCertificateIDList.Split(',');
                            for (int i = 0; i < imageIDList.Count(); i++)
                            {
                                context.TEQAttachment.DeleteOnSubmit(context.TEQAttachment.Where(c => c.ID.ToString() == imageIDList[i]).First());
                            }
                            context.TEqProjectLeaderList.DeleteOnSubmit(item);
                        }
                        // The deletes are flushed before the new certificates and scans are
                        // inserted.
                        context.SubmitChanges();
                    }
                    // The same insert steps as in add mode, with scanless certificates skipped.
                    foreach (var item in ucCertificate1.ListCertificate)
                    {
                        if (item.ScanCertificate == null || item.ScanCertificate.Count < 1)
                            continue;
                        string imgIDList = string.Empty;
                        foreach (var CertificateImageModel in item.ScanCertificate)
                        {
                            CertificateImageModel.QualificationID = projectLeader.ID;
                            CertificateImageModel.ParentType = "certificateList";//上级类型
                            CertificateImageModel.TypeCode = configEditForms[0].TypeCode;
                            context.TEQAttachment.InsertOnSubmit(CertificateImageModel);
                            context.SubmitChanges();
                            imgIDList += CertificateImageModel.ID.ToString() + ",";
                        }
                        item.ProjectLeaderID = projectLeader.ID;
                        item.ScanCertificateIDList = imgIDList.Substring(0, imgIDList.Length - 1);
                        context.TEqProjectLeaderList.InsertOnSubmit(item);
                    }
                }
                // Commits whatever is still pending: the leader insert's children in add mode, or
                // the property, attachment and work experience changes in edit mode.
                context.SubmitChanges();
            }
        }
        /// <summary>
        /// Returns every project leader row. On failure it logs and shows the error and returns an
        /// empty list.
        /// </summary>
        private List<WelritecEqProjectLeader> GetTotalProjectLeaderData()
        {
            List<WelritecEqProjectLeader> result = new List<WelritecEqProjectLeader>();
            try
            {
                using (LinQManage.Models.LinqModelContext context = new LinQManage.Models.LinqModelContext(new SQLiteConnection(BidLibraryConsts.dbConnectStr)))
                    return context.WelritecEqProjectLeader.ToList();
            }
            catch (Exception ex)
            {
                string errorMessage = "加载项目负责人信息异常：" + ex;
                LogHelper.WriteLog(errorMessage);
                WELRITEC.FrmMessageBox.FrmMessage.Show(errorMessage);
                return result;
            }
        }

        #region 界面事件
        /// <summary>
        /// The close icon in the title bar is wired to this handler as well. The images held by the
        /// tiles are released before the dialog is cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            fileHelper.Disposeimg();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Required fields are checked first, then the attachment and certificate rules. IsAdd then
        /// picks the add or modify path.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (IsNullOrEmpty())
                return;
            if (!CheckCertificateValid())
                return;
            if (IsAdd)
                AddStructInfo();
            else
            {
                ModifyStructInfo();
            }
        }

        /// <summary>
        /// Shows or hides the work experience panel and grows or shrinks panelFile and the form by
        /// its height. The designer sets that height to 164, so checking the box adds 164 px and
        /// unchecking it takes them off. InitCloudControl has already taken the height off once, so
        /// the checked state restores it.
        /// </summary>
        private void ckb_IsMain_CheckedChanged(object sender, EventArgs e)
        {
            pnl_WorkExperience.Visible = ckb_IsMain.Checked;
            if (ckb_IsMain.Checked)
            {
                panelFile.Height += pnl_WorkExperience.Size.Height;
                this.Height = this.Height + pnl_WorkExperience.Size.Height;
            }
            else
            {
                panelFile.Height -= pnl_WorkExperience.Size.Height;
                this.Height = this.Height - pnl_WorkExperience.Size.Height;
            }
        }

        /// <summary>
        /// Draws a dashed black 1 px border. Both the certificate panel and the work experience
        /// grid panel use this handler.
        /// </summary>
        private void pnl_CertificateList_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed, Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed, Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed, Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed);
        }
        /// <summary>
        /// Order matters. FileHelper must exist before AutoCreateControl and before attachments are
        /// added. AutoCreateControl loads the edit record's lists from the database before the edit
        /// branch below reads them.
        /// </summary>
        private void FrmCloudDealProjectLeader_Load(object sender, EventArgs e)
        {
            CommonHelper.SetOLVGridSttyle(gridCertificate, headerFormatStyle1);
            this.ucCertificate1.UploadFileType = UpLoadFileType;
            this.ucCertificate1.AttFilePath = ProjectLeaderImgPath;
            // FileHelper manages the tiles in flowLayoutPanel, using panelPicturebox as the add
            // tile. Its events lock or unlock the form and show the busy panel.
            fileHelper = new FileHelper(flowLayoutPanel, panelPicturebox, FolderName, IsAdd, null, null);
            fileHelper.SetControlNotEditEvent += new FileHelper.SetControlNotEditHandele(SetControlNotEdit);
            fileHelper.setTipsPanelEvent += SetTipsPanel;
            string platformType = SystemConfigManager().GetAppSettingsPlatformType();
            // For this platform type, the attachment section and the buttons move up 40 px and the
            // form shrinks by the same amount.
            if (platformType == "WELTENEXService")
            {
                this.Height = this.Height - 40;
                label3.Top = label3.Top - 40;
                flowLayoutPanel.Top = flowLayoutPanel.Top - 40;
                labInfo.Top = labInfo.Top - 40;
                btnCreate.Top = btnCreate.Top - 40;
                btnCancel.Top = btnCancel.Top - 40;
            }
            //清除标段文件临时目录下之前未删除的临时文件
            fileHelper.DeleteAllTempFile();
            // Builds the input fields, loads the stored lists in edit mode and sets the size tip.
            AutoCreateControl();
            if (IsAdd)
            {

                // Searches only pnlInput's direct children. The company name is prefilled only
                // when exactly one "txtCompanyName" control exists.
                var c = pnlInput.Controls.Find("txtCompanyName", false);
                if (c != null && c.Length == 1)
                {
                    (c[0] as WELRITEC.BidLibrary.View.controls.Ctrl_FormInput).InputInfo = OrganizationName;
                }
            }
            else
            {
                // Each stored attachment becomes a tile and is added to both FileHelper lists.
                // This lets CheckCertificateValid count it and lets GetAttachedList with flag 2
                // match it by FullFileName.
                foreach (var item in projectLeader.ScanCertificateList)
                {
                    string fileName, filePath;
                    // Both branches take the display name from DownloadUrl. A DownloadUrl starting
                    // with "-" reads the file from FileId, or FullFileName when FileId is empty,
                    // under bidEditPath. The copy target is always the image folder plus
                    // FullFileName.
                    if (item.DownloadUrl.StartsWith("-"))
                    {
                        fileName = Path.GetFileNameWithoutExtension(item.DownloadUrl);
                        filePath = Path.Combine(bidEditPath, string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);

                    }
                    else
                    {
                        fileName = Path.GetFileNameWithoutExtension(item.DownloadUrl);
                        filePath = Path.Combine(bidEditPath, item.DownloadUrl);

                    }
                    // The copy target is always the Images folder plus FullFileName.
                    guidpath = Path.Combine(ProjectLeaderImgPath, item.FullFileName);
                    fileHelper.AddFileToControl(filePath, guidpath, item.FileName);
                    fileHelper.StructAddImagelist.Add(item);
                    fileHelper.AttachmentFileWithSignlist.Add(item);
                }

                if (projectLeader.WorkExperienceList != null && projectLeader.WorkExperienceList.Count > 0)
                {
                    // Setting Checked raises ckb_IsMain_CheckedChanged, which shows the grid and
                    // enlarges the form.
                    ckb_IsMain.Checked = true;
                    gridCertificate.SetObjects(projectLeader.WorkExperienceList);
                    // The loaded list itself is used, so later edits and renumbering change the
                    // record's rows.
                    workExperienceCertificates = projectLeader.WorkExperienceList;
                }
                // Fills the certificate control with the certificates loaded in
                // InitAttachmentInfo.
                ucCertificate1.Init(projectLeader.ProjectLeaderList);
            }
        }
        /// <summary>
        /// Draws a dashed light gray 1 px border around the attachment strip.
        /// </summary>
        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.LightGray, 1, ButtonBorderStyle.Dashed, Color.LightGray, 1, ButtonBorderStyle.Dashed, Color.LightGray, 1, ButtonBorderStyle.Dashed, Color.LightGray, 1, ButtonBorderStyle.Dashed);
        }
        /// <summary>
        /// Appends an empty row numbered one past the highest SortNo. Existing numbers 1, 2, 3 give
        /// 4, and an empty list gives 1. The grid is then reloaded from the list.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int sortNo;
            if (workExperienceCertificates == null || workExperienceCertificates.Count == 0)
            {
                sortNo = 1;
            }
            else
            {
                sortNo = workExperienceCertificates.Max(c => c.SortNo) + 1;
            }
            workExperienceCertificates.Add(new WelritecEqWorkExperienceList() { SortNo = sortNo, ContractInfo = string.Empty, JobTitle = string.Empty, ProjectName = string.Empty });
            gridCertificate.SetObjects(workExperienceCertificates);
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridCertificate.SelectedItem != null)
            {
                // RowObject is cast with as, so a row of another type is ignored.
                var certificate = gridCertificate.SelectedItem.RowObject as WelritecEqWorkExperienceList;
                if (certificate != null)
                {
                    if (FrmMessage.Show("您确定要删除该工作经历吗？", FrmMessageType.OKAndCancel) == DialogResult.OK)
                    {
                        workExperienceCertificates.Remove(certificate);
                        // Renumbers from 1 by position. For example, deleting the second of rows
                        // 1, 2, 3 leaves rows numbered 1 and 2. The edit handlers find rows by
                        // SortNo, so the numbers must stay unique.
                        workExperienceCertificates.ForEach(c => c.SortNo = workExperienceCertificates.IndexOf(c) + 1);
                        // The grid is reloaded on the UI thread whichever thread runs this
                        // handler.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                gridCertificate.SetObjects(workExperienceCertificates);
                            }));
                        }
                        else
                        {
                            gridCertificate.SetObjects(workExperienceCertificates);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick a file of the allowed types. A file whose name without extension
        /// matches an existing attachment is refused: "a.pdf" counts as a copy of "a.png".
        /// Otherwise the file is copied to a new GUID-named path in the Images folder on a
        /// background thread.
        /// </summary>
        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileinfo;
                var dlg = FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out fileinfo, "导入文件", UpLoadFileType);
                if (dlg == null || string.IsNullOrEmpty(dlg.FileName))
                {
                    return;
                }
                //设置上传文件生成guid名称
                guidpath = ProjectLeaderImgPath + "\\" + Guid.NewGuid().ToString("N") + Path.GetExtension(dlg.FileName); ;
                string extension = Path.GetExtension(dlg.FileName);
                if (fileHelper.AttachmentFileWithSignlist.Count > 0)
                {
                    foreach (var item in fileHelper.AttachmentFileWithSignlist)
                    {
                        // The comparison ignores extensions and folders and uses only the bare
                        // file names.
                        if (Path.GetFileNameWithoutExtension(item.FileName) == Path.GetFileNameWithoutExtension(dlg.FileName))
                        {
                            WELRITEC.FrmMessageBox.FrmMessage.ShowModal("该文件已存在");
                            return;
                        }
                    }
                }
                // FileHelper gets the form, the chosen file and its target path. The size check
                // and the copy run off the UI thread, and the busy panel can be shown through
                // SetTipsPanel.
                new System.Threading.Thread(() =>
                {
                    fileHelper.CheckAndCopyImageSize(this, fileinfo, guidpath);
                }).Start();
            }
            catch (Exception ex)
            {
                string message = "文件添加失败:" + ex.Message;
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(message);
                LogHelper.WriteLog(message);
            }
        }
        /// <summary>
        /// Sequence numbers cannot be edited. Every other column gets a plain TextBox as wide as
        /// the cell and 30 px high, filled with the current value or with an empty string when
        /// there is none.
        /// </summary>
        private void gridCertificate_CellEditStarting(object sender, CellEditEventArgs e)
        {
            try
            {
                object model = e.RowObject;
                if (model != null)
                {
                    WelritecEqWorkExperienceList certificate = (WelritecEqWorkExperienceList)model;
                    // SortNo is excluded because rows are found by it and renumbered after
                    // deletes.
                    if (!e.Column.AspectName.Equals("SortNo"))
                    {
                        var txt = new TextBox();
                        txt.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, 30);
                        if (e.Value != null)
                        {
                            txt.Text = e.Value.ToString();
                        }
                        else
                        {
                            txt.Text = "";
                        }
                        e.Control = txt;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while setting up the editor cancels the edit.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Each of the four text columns rejects an empty value by cancelling the edit. Otherwise
        /// it finds the row in workExperienceCertificates by SortNo and sets the property there.
        /// Any other column cancels the edit. A null NewValue makes ToString throw, and the catch
        /// shows that error.
        /// </summary>
        private void gridCertificate_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                object model = e.RowObject;
                if (model != null)
                {
                    WelritecEqWorkExperienceList certificateInfo = (WelritecEqWorkExperienceList)model;
                    if (e.Column.AspectName == "Time")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("时间不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            // Lookup by SortNo. Add and delete keep the numbers unique, so this
                            // finds the edited row.
                            WelritecEqWorkExperienceList info = workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            info.Time = e.NewValue.ToString();
                        }
                    }
                    else if (e.Column.AspectName == "ProjectName")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("参加的类似项目不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            WelritecEqWorkExperienceList info = workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            info.ProjectName = e.NewValue.ToString();
                        }
                    }
                    else if (e.Column.AspectName == "JobTitle")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("担任职务不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            WelritecEqWorkExperienceList info = workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            info.JobTitle = e.NewValue.ToString();
                        }
                    }
                    else if (e.Column.AspectName == "ContractInfo")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("发包人及联系电话不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            WelritecEqWorkExperienceList info = workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            info.ContractInfo = e.NewValue.ToString();
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// FileHelper calls this through setTipsPanelEvent to show or hide the busy panel with a
        /// message.
        /// </summary>
        public void SetTipsPanel(bool isShow, string strTips)
        {
            this.lblLoading.Text = strTips;
            this.panelLoading.Visible = isShow;
            //加上这句，界面可以及时刷新
            this.panelLoading.Refresh();
        }

        /// <summary>
        /// Builds the fields and loads the stored lists through Invoke, which runs them on the UI
        /// thread. With no configEditForms only the size tip is set. Any exception is shown and the
        /// dialog is cancelled.
        /// </summary>
        public void AutoCreateControl()
        {
            try
            {
                if (configEditForms != null)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        InitCloudControl();
                        InitAttachmentInfo();
                    }));
                }
                SetFileMaxSizeTip();
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                    DialogResult = DialogResult.Cancel;
                }));
                return;
            }
        }

        #region DLL调用

        /// <summary>
        /// The form has no border. Releasing mouse capture and sending WM_SYSCOMMAND with SC_MOVE +
        /// HTCAPTION (0xF010 + 0x0002 = 0xF012) lets Windows drag the window as if its caption were
        /// held.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern bool ReleaseCapture();
        //发送消息
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        //拖动无窗体的控件。
        //定义拖动窗体需要的常量。
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        #endregion

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Wired to panelTitle's MouseDown, so pressing on the blue title bar starts a window drag.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
    }
}

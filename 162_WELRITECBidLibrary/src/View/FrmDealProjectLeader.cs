/*
 * Runs a borderless dialog that adds or edits one project-leader record and saves it to the
 * library XML. In add mode the first constructor is used, and in edit mode the second one, which
 * also keeps the existing model. The Load handler then creates the FileHelper, builds the input
 * controls from the form description, and in edit mode fills attachments, work experience and
 * certificates from that model. The submit button checks fields, certificates and organization
 * name in that order, then calls AddStructInfo or ModifyStructInfo. Those copy files, save through
 * OperationData.quaDataProjectLeader and pass the result out through two events. The IsMain
 * checkbox controls whether the work-experience tab is shown and whether experience rows are
 * saved.
 */
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using Comm.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.QualificationModels.BidFileModel;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using System.Drawing.Imaging;
using WELRITEC.BaseHelper;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.QualificationModels.StructBaseModel;
using LinQManage.Models;

namespace WELRITEC.BidLibrary.View
{
    public partial class FrmDealProjectLeader : Form, IView<ProjectLeader>
    {
        /// <summary>
        /// 人员结构XML文件地址
        /// </summary>
        private readonly string ProjectLeaderXmlPath;
        /// <summary>
        /// 人员结构图片存放位置
        /// </summary>
        private readonly string ProjectLeaderImgPath;
        /// <summary>
        /// 添加还是修改
        /// </summary>
        private bool IsAdd;
        /// <summary>
        /// 结构的模型
        /// </summary>
        private WELRITEC.QualificationModels.StructModel.IModel iModel;
        /// <summary>
        /// 项目负责人模型
        /// </summary>
        private ProjectLeader projectLeader;
        /// <summary>
        /// 文件夹名称
        /// </summary>
        private string FolderName;
        /// <summary>
        /// 标书编辑路径
        /// </summary>
        private string bidEditPath;
        /// <summary>
        /// 附件操作帮助类
        /// </summary>
        private FileHelper fileHelper;
        /// <summary>
        /// 控件布局属性集合
        /// </summary>
        private List<FrmControl> ListFrmControl = new List<FrmControl>();

        /// <summary>
        /// 加载上传文件类型
        /// </summary>
        private string UpLoadFileType = "";
        /// <summary>
        /// 附件保存路径
        /// </summary>
        private string guidpath;
        /// <summary>
        /// 证书集合是否有更改过的标识
        /// </summary>
        private bool isCertificateChanged = false;

        /// <summary>
        /// 工作经历集合
        /// </summary>
        private List<WelritecEqWorkExperienceList> workExperienceCertificates = new List<WelritecEqWorkExperienceList>();
        /// <summary>
        /// 窗体所有的控件操作属性
        /// </summary>
        private FormInfos FrmInfo = null;
        /// <summary>
        /// 导出机构名称
        /// </summary>
        private string OrganizationName;
        /// <summary>
        /// Column captions reused in the grid's validation messages; DT replaces both with other
        /// wording and the column headers follow.
        /// </summary>
        private string projectName = "参加的类似项目";
        private string time = "时间";
        /// <summary>
        /// When true, and the configuration flag read by GetIsUseDTProjectLeader is on, submitting
        /// with the checkbox ticked is refused so a second leader cannot be saved.
        /// </summary>
        private bool IsHaveLeader = false;
        /// <summary>
        /// 是否是项目负责人
        /// </summary>
        public bool isProjectLeader = false;

        /// <summary>
        /// 返回结构模型
        /// </summary>
        public event CommonHelper.ReturnStruct EventReturnStructModel;
        /// <summary>
        /// 返回标书中的结构集合
        /// </summary>
        public event CommonHelper.ReturnStructFromBid<ProjectLeader> ReturnStructFromBid;

        /// <summary>
        /// 添加操作
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="upLoadFileType"></param>
        /// <param name="formInfos"></param>
        /// <param name="iModel"></param>
        /// <param name="OrganizationName"></param>
        public FrmDealProjectLeader(string folderName, string upLoadFileType, FormInfos formInfos, WELRITEC.QualificationModels.StructModel.IModel iModel, string OrganizationName,bool isHaveLeader=false)
        {
            // InitializeComponent has to run first because the lines below write to labTitle,
            // which it creates.
            InitializeComponent();
            this.iModel = iModel;
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            FrmInfo = formInfos;
            this.OrganizationName = OrganizationName;
            // Builds <save path>\<folderName>\<folderName>.xml; for a folderName of "PL" that is
            // ...\PL\PL.xml, with images kept beside it in ...\PL\Images.
            ProjectLeaderXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + @"\" + folderName + @".xml");
            ProjectLeaderImgPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + @"\Images");
            // Add mode makes submit call AddStructInfo and gives the record a new Guid;
            // bidEditPath and projectLeader stay null here, so the edit-only paths must not run.
            IsAdd = true;
            IsHaveLeader = isHaveLeader;
            // This title can be replaced later by InitControl when the form description holds a
            // labTitle entry.
            labTitle.Text = "添加" + iModel.QuaName;
        }

        /// <summary>
        /// 修改操作
        /// </summary>
        /// <param name="iModel"></param>
        /// <param name="model"></param>
        public FrmDealProjectLeader(string folderName, string upLoadFileType, string editPath, FormInfos formInfos, WELRITEC.QualificationModels.StructModel.IModel iModel, ProjectLeader model,bool isHaveLeader = false)
        {
            // Edit mode keeps the passed model as projectLeader; it supplies the prefilled values,
            // its Id and the original attachment lists that ModifyStructInfo compares against to
            // find removed files.
            InitializeComponent();
            this.iModel = iModel;
            FolderName = folderName;
            UpLoadFileType = upLoadFileType;
            bidEditPath = editPath;
            FrmInfo = formInfos;
            projectLeader = model;
            ProjectLeaderXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + @"\" + folderName + @".xml");
            ProjectLeaderImgPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folderName + @"\Images");
            IsAdd = false;
            labTitle.Text = "修改" + iModel.QuaName;
            IsHaveLeader = isHaveLeader;
        }

        #region IView

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitControl()
        {
            // Lays out the generated inputs in two columns whose input boxes start at X 110 and X
            // 420 (220 + box width 200), with the first row at Y 30.
            int inputTextBoxWidth = 200;
            int labelHeight = 21;
            int n = 0;

            int positionY = 30;
            int positionX;
            int height1 = 0;
            int height2 = 0;

            int myHeight;

            // Items are placed in list order: an even count n goes to the left column and an odd
            // one to the right, and a row is finished after each right-hand item.
            foreach (var item in ListFrmControl)
            {
                // Label entries create no input; the labTitle entry only supplies the title text,
                // prefixed with the add or modify word according to IsAdd.
                if (item.ControlType == "Label")
                {
                    if (item.ControlName == "labTitle")
                    {
                        labTitle.Text = (IsAdd ? "添加" : "修改") + item.LabText;
                        labTitle.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                    }
                    continue;
                }

                // Each other entry becomes a Ctrl_FormInput named after ControlName, the name that
                // IsNullOrEmpty, IsExist and SetControlNotEdit later use to find it.
                Ctrl_FormInput txtCompanyName = new Ctrl_FormInput(item)
                {
                    InputTextBoxWidth = inputTextBoxWidth,
                    Name = item.ControlName
                };

                // In edit mode the value comes from the projectLeader property named by ModelName;
                // date, year-month and combo inputs need their own setters, and the rest take
                // plain text.
                if (!IsAdd)
                {
                    switch (txtCompanyName.CtrlInputType)
                    {
                        case CommonHelper.InputType.InputDate:
                        case CommonHelper.InputType.InputYearMonth:
                            txtCompanyName.SetTimeValue(OperationData.GetValue<ProjectLeader>(item.ModelName, projectLeader).ToString());
                            break;
                        case CommonHelper.InputType.ComBox:
                            txtCompanyName.SetComboBoxSelectedItem(OperationData.GetValue<ProjectLeader>(item.ModelName, projectLeader).ToString());
                            break;
                        default:
                            txtCompanyName.InputInfo = OperationData.GetValue<ProjectLeader>(item.ModelName, projectLeader).ToString();
                            break;
                    }
                }

                txtCompanyName.ResetControlPosition();

                // Inputs go into pnlInput, which is where validation and
                // OperationData.GetControlValue look for them.
                this.pnlInput.Controls.Add(txtCompanyName);

                int maxLineNum;
                // A MaxLineNum that is empty or not an integer is ignored and the control keeps
                // its own default.
                if (!string.IsNullOrEmpty(item.MaxLineNum) && int.TryParse(item.MaxLineNum, out maxLineNum))
                {
                    txtCompanyName.MaxLineNum = maxLineNum;
                }
                if (n % 2 == 1)
                {
                    positionX = 220 + inputTextBoxWidth;
                }
                else
                {
                    positionX = 110;
                }

                // Subtracting InputControlLocation.X shifts the control left by its label width,
                // so every input box starts exactly at the column X whatever the label length.
                txtCompanyName.Location = new Point(positionX - txtCompanyName.InputControlLocation.X, positionY);

                // Remembers the height of each half of the row plus a 10-pixel gap, left in
                // height1 and right in height2.
                if (n % 2 == 1)
                {
                    positionX = 220 + inputTextBoxWidth;
                    height2 = txtCompanyName.Height + 10;
                }
                else
                {
                    positionX = 110;
                    height1 = txtCompanyName.Height + 10;
                }

                // After the right-hand item the row advances by the taller half; for left 40 and
                // right 60 pixels high, height1 = 50, height2 = 70 and positionY grows from 30 to
                // 100.
                if (n % 2 == 1)
                {
                    if (height2 > height1)
                    {
                        positionY = positionY + height2;
                    }
                    else
                    {
                        positionY = positionY + height1;
                    }
                    // Both heights are cleared so that a left item with no partner can be spotted
                    // after the loop by height1 != 0 and height2 == 0.
                    height2 = height1 = 0;
                }
                n++;
            }
            myHeight = positionY;
            // The checkbox takes the next free slot: the right column of a half-filled last row,
            // or the left column of a new row.
            if (n % 2 == 1)
            {
                positionX = 220 + inputTextBoxWidth;
            }
            else
            {
                positionX = 110;
            }
            // At this point positionY is still the top of the last row, so the checkbox shares
            // that row when it is half full.
            ckb_IsMain.Location = new Point(positionX, positionY);
            // A half-filled last row has not yet been added to positionY, so its left height is
            // added here.
            if (height1 != 0 && height2 == 0)
            {
                positionY = positionY + height1;
            }
            // Counting the checkbox as one more item: an even total means it closed a row, and an
            // odd total means it opened a new row, which needs another 30 pixels.
            n++;
            if (n % 2 == 0)
            {
                // Form height is the input area plus the fixed attachment panel and the title bar;
                // with 3 inputs the checkbox fills the second row's right slot and no extra 30 is
                // added.
                myHeight = positionY + pnl_Common.Height + this.panelTitle.Height;
            }
            else
            {
                myHeight = positionY + pnl_Common.Height + this.panelTitle.Height + 30;
            }
            this.Size = new System.Drawing.Size(this.Size.Width, myHeight);
            // The form is pinned 40 pixels from the screen top after resizing, and focus goes to
            // the panel so no input starts focused.
            this.Top = 40;
            this.ActiveControl = this.pnlInput;
        }

        /// <summary>
        /// 重置文件大小和格式显示
        /// </summary>
        public void SetFileMaxSizeTip()
        {
            // Both limits are read from application settings as megabytes and shown in the red tip
            // under the attachment area.
            int imageSize = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
            int documentSize = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
            labInfo.Text = string.Format(" * 附件不能为空，且上传图片大小不能超过{0}M，上传文档大小不能超过{1}M", imageSize, documentSize);

            if (!string.IsNullOrEmpty(UpLoadFileType))
            {
                // A type string with a '|' is treated as "description|pattern" and only the second
                // part is shown; for "Images|*.jpg;*.png" the tip reads "(*.jpg;*.png)", and a
                // string without '|' is shown whole.
                string[] arrTypes = UpLoadFileType.Split('|');
                if (UpLoadFileType.Contains('|'))
                {
                    labFormat.Text = " * 支持的格式(" + arrTypes[1] + ")";
                }
                else
                {
                    labFormat.Text = " * " + UpLoadFileType;
                }
                labFormat.Visible = true;
                // Showing labFormat needs 25 more pixels, so the form and panelFile grow and both
                // buttons move down by the label height, with Cancel aligned to Submit.
                this.Height = this.Height + 25;
                panelFile.Height = panelFile.Height + 25;
                this.btnCreate.Location = new Point(this.btnCreate.Location.X, this.btnCreate.Location.Y + labFormat.Height);
                this.btnCancel.Location = new Point(this.btnCancel.Location.X, this.btnCreate.Location.Y);
            }

        }

        #endregion

        #region 验证数据

        /// <summary>
        /// 验证必填项和录入格式
        /// </summary>
        /// <returns></returns>
        public bool IsNullOrEmpty()
        {
            // Returns true when a check fails, which stops submit; controls are checked in
            // pnlInput order and the first failure shows a message, takes focus and ends the scan.
            foreach (var item in this.pnlInput.Controls)
            {
                if (item is Ctrl_FormInput form)
                {
                    // A required field fails when its text is null or empty; an optional empty
                    // field still goes on to the pattern test below.
                    if (form.IsMustFill && string.IsNullOrEmpty(form.InputInfo))
                    {
                        MessageBox.Show(form.DescName + "不能为空，请录入后再试", "提示");
                        this.ActiveControl = form;
                        return true;
                    }
                    // The pattern comes from the form-description entry whose ControlName matches
                    // the control name given in InitControl; entries with no pattern are not
                    // tested.
                    var frmControl = ListFrmControl.Find(o => o.ControlName == form.Name);
                    if (frmControl != null)
                    {
                        if (!string.IsNullOrEmpty(frmControl.Regular))
                        {
                            if (!Regex.IsMatch(form.InputInfo, frmControl.Regular))
                            {
                                MessageBox.Show(form.DescName + "格式不正确", "提示");
                                this.ActiveControl = form;
                                return true;
                            }
                        }
                    }
                }
            }

            return false;

        }
        /// <summary>
        /// 检查个人资质证书是否有效
        /// </summary>
        /// <returns></returns>
        private bool CheckCertificateValid()
        {
            // Checks in a fixed order: at least one attachment, at least one certificate, level
            // and number filled on every certificate, then experience rows when the checkbox is
            // ticked; the first failure shows a message and returns false.
            try
            {
                // fileHelper is created in the Load handler, so this check depends on Load having
                // run.
                if (fileHelper.AttachmentFileWithSignlist.Count <= 0)
                {
                    MessageBox.Show("附件不能为空！", "提示");
                    return false;
                }

                if (ucCertificate1.ListCertificate == null || ucCertificate1.ListCertificate.Count < 1)
                {
                    MessageBox.Show("个人资质证书列表不能为空！", "提示");
                    return false;
                }

                bool isValid = true;
                // Certificates with a missing level and those with a missing number are gathered
                // separately so one message can list both problems.
                var notExistCertificateLevel = ucCertificate1.ListCertificate.FindAll(c => string.IsNullOrEmpty(c.CertificateLevel));
                var notExistCertificateNo = ucCertificate1.ListCertificate.FindAll(c => string.IsNullOrEmpty(c.CertificateNo));


                string detailInfo = $@"请补全:{Environment.NewLine}";
                if (notExistCertificateLevel.Count > 0)
                {
                    string certificateName = string.Empty;
                    // Each name is quoted and followed by a Chinese enumeration comma, and the
                    // last comma is cut off; names X and Y give "X"、"Y".
                    notExistCertificateLevel.ForEach(c => { certificateName += "\"" + c.CertificateName + "\"、"; });
                    certificateName = certificateName.Substring(0, certificateName.Length - 1);
                    detailInfo += $@"{certificateName}的证书等级{Environment.NewLine}";
                    isValid = false;
                }
                if (notExistCertificateNo.Count > 0)
                {
                    string certificateName = string.Empty;
                    notExistCertificateNo.ForEach(c => { certificateName += "\"" + c.CertificateName + "\"、"; });
                    certificateName = certificateName.Substring(0, certificateName.Length - 1);
                    detailInfo += $@"{certificateName}的证书编号{Environment.NewLine}";
                    isValid = false;
                }

                // The closing text is always appended, but the message is shown only when a
                // certificate was missing a value.
                detailInfo += @"后再添加！";
                if (!isValid)
                {
                    MessageBox.Show(detailInfo, "提示");
                    return false;
                }
                if (ckb_IsMain.Checked && (workExperienceCertificates == null || workExperienceCertificates.Count == 0))
                {
                    MessageBox.Show("主要负责人或项目经理工作经历列表不能为空！", "提示");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged, shown with full details and treated as a failed check.
                LogHelper.WriteLog("项目负责人附件判断异常：" + ex);
                MessageBox.Show("附件判断异常：" + ex, "提示");

                return false;
            }

        }

        /// <summary>
        /// 判断证书是否存在
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool IsExist(ref ProjectLeader model)
        {
            // Looks for a stored record that matches the current input on every field flagged
            // IsCheckExists, and returns it through model when one is found.
            try
            {
                List<WELRITEC.QualificationModels.BidFile.ViewModel.FrmControl> list = new List<WELRITEC.QualificationModels.BidFile.ViewModel.FrmControl>();
                for (int i = 0; i < ListFrmControl.Count; i++)
                {
                    if (ListFrmControl[i].IsCheckExists)
                    {
                        list.Add(ListFrmControl[i]);
                    }
                }
                List<string> liststring = new List<string>();
                // Loads the stored records for this template type from the XML; a null result
                // means nothing to compare and no match.
                List<ProjectLeader> listPro = OperationData.GetStructListForCheckExist<ProjectLeader>(ProjectLeaderXmlPath, model, this.iModel.TemplateType);
                if (listPro != null)
                {
                    #region 

                    if (!IsAdd)
                    {
                        // In edit mode the record being edited is dropped first so it never
                        // matches itself.
                        listPro.Remove(listPro.Find(o => o.Id == projectLeader.Id));
                    }
                    foreach (var item in listPro)
                    {
                        // n counts flagged fields whose stored value equals the typed text; a
                        // match needs all of them, so with no flagged fields nothing ever matches.
                        int n = 0;
                        foreach (var item1 in list)
                        {
                            // Searches the whole form recursively by control name, since the
                            // inputs sit inside pnlInput rather than on the form itself.
                            Ctrl_FormInput txtCompanyName = (Ctrl_FormInput)this.Controls.Find(item1.ControlName, true)[0];
                            if (OperationData.GetValue<ProjectLeader>(item1.ModelName, item).ToString() == txtCompanyName.InputInfo)
                            {
                                n++;
                            }
                            if (n == list.Count)
                            {
                                model = item;
                                return true;
                            }
                        }
                    }
                    #endregion
                }
                return false;
            }
            catch (Exception ex)
            {
                // On error the dialog result is set to Cancel; AddStructInfo and ModifyStructInfo
                // test DialogResult after this call to stop saving.
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                    DialogResult = DialogResult.Cancel;
                }));
                return false;
            }
        }

        /// <summary>
        /// 根据登录身份检查填写身份是否一致
        /// </summary>
        /// <param name="iMode"></param>
        /// <param name="loginOrgName"></param>
        /// <returns></returns>
        private bool CheckFillAndLoginConsistency(WELRITEC.QualificationModels.StructModel.IModel iMode, string loginOrgName)
        {
            // Compares the first field flagged IsCheckFillAndLoginConsistency with the login
            // organization name; a mismatch lets the user choose whether to continue.
            try
            {
                var frmControl = iMode.FormInfos.FrmControllist.Find(o => o.IsCheckFillAndLoginConsistency);
                // With no flagged field or an empty login name the check is skipped and passes.
                if (frmControl != null && !string.IsNullOrEmpty(loginOrgName))
                {
                    string fillOrgName = OperationData.GetControlValue(ListFrmControl, pnlInput, frmControl.ModelName);
                    LogHelper.WriteLog("开始校验" + frmControl.LabText);
                    // The comparison is exact and case-sensitive, so extra spaces count as a
                    // mismatch.
                    if (fillOrgName.Equals(loginOrgName))
                    {
                        LogHelper.WriteLog("一致");
                        return true;
                    }
                    LogHelper.WriteLog("不一致");
                    if (FrmMessage.Show($@"您填写的{frmControl.LabText}与当前登录的机构名称不一致，是否继续？", "提示", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                }
                LogHelper.WriteLog("不校验");
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and the check passes, so an exception never blocks submit.
                LogHelper.WriteLog("校验资质名称一致性异常：" + ex.Message);
                return true;
            }
        }


        #endregion

        /// <summary>
        /// 人员是否可修改
        /// </summary>
        public void SetControlNotEdit(int flag)
        {
            // Called by FileHelper through SetControlNotEditEvent; flag 1 unlocks the inputs, the
            // add-attachment picture, attachment delete buttons and both buttons, flag 2 locks
            // them all, and any other value does nothing.
            if (flag == 1)
            {
                foreach (var item in ListFrmControl)
                {
                    // Looks up each described control by name over the whole form, and only
                    // Ctrl_FormInput controls are switched.
                    Control[] control = this.Controls.Find(item.ControlName, true);
                    if (control != null && control[0] is Ctrl_FormInput)
                    {
                        (control[0] as Ctrl_FormInput).Enabled = true;
                    }
                }
                pictureBoxAdd.Visible = true;
                foreach (var item in this.flowLayoutPanel.Controls)
                {
                    if (item is Ctrl_FinanceAccessory)
                    {
                        (item as Ctrl_FinanceAccessory).IsNotShowDelete = false;
                    }
                }
                this.btnCancel.Enabled = true;
                btnCreate.Enabled = true;
            }
            else if (flag == 2)
            {
                foreach (var item in ListFrmControl)
                {
                    Control[] control = this.Controls.Find(item.ControlName, true);
                    if (control != null && control[0] is Ctrl_FormInput)
                    {
                        (control[0] as Ctrl_FormInput).Enabled = false;
                    }
                }
                pictureBoxAdd.Visible = false;
                foreach (var item in this.flowLayoutPanel.Controls)
                {
                    if (item is Ctrl_FinanceAccessory)
                    {
                        (item as Ctrl_FinanceAccessory).IsNotShowDelete = true;
                    }
                }
                this.btnCancel.Enabled = false;
                btnCreate.Enabled = false;
            }

        }

        /// <summary>
        /// 获取界面录入的项目负责人基本信息
        /// </summary>
        /// <returns></returns>
        private ProjectLeader GetProjectLeaderBaseInfo()
        {
            // Add mode gets a new Guid in "N" format (32 hex digits, no hyphens); edit mode keeps
            // the original Id so the save replaces the stored record.
            ProjectLeader model = new ProjectLeader()
            {
                Id = IsAdd ? Guid.NewGuid().ToString("N") : projectLeader.Id,
                Age = OperationData.GetControlValue(ListFrmControl, pnlInput, "Age"),
                IDNumber = OperationData.GetControlValue(ListFrmControl, pnlInput, "IDNumber"),
                JobTitle = OperationData.GetControlValue(ListFrmControl, pnlInput, "JobTitle"),
                ProfessionalTitle = OperationData.GetControlValue(ListFrmControl, pnlInput, "ProfessionalTitle"),
                Education = OperationData.GetControlValue(ListFrmControl, pnlInput, "Education"),
                GraduateSchool = OperationData.GetControlValue(ListFrmControl, pnlInput, "GraduateSchool"),
                LeaderName = OperationData.GetControlValue(ListFrmControl, pnlInput, "LeaderName"),
                WorkExperience = OperationData.GetControlValue(ListFrmControl, pnlInput, "WorkExperience"),
                CurrentMajorExperience = OperationData.GetControlValue(ListFrmControl, pnlInput, "CurrentMajorExperience"),
                CompanyName = OperationData.GetControlValue(ListFrmControl, pnlInput, "CompanyName"),
                GraduateMajor = OperationData.GetControlValue(ListFrmControl, pnlInput, "GraduateMajor"),
                SIN = OperationData.GetControlValue(ListFrmControl, pnlInput, "SIN"),
                Remarks = OperationData.GetControlValue(ListFrmControl, pnlInput, "Remarks"),
                CertificateNameOrNo = OperationData.GetControlValue(ListFrmControl, pnlInput, "CertificateNameOrNo"),
                MajorProjectsAndWork = OperationData.GetControlValue(ListFrmControl, pnlInput, "MajorProjectsAndWork"),
                IsLeader = ckb_IsMain.Checked,
                MtType = iModel.TemplateType
            };
            return model;
        }

        /// <summary>
        /// 设置附件、证书和工作经历集合
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flag">1：保存到资质库，2：返回给标书</param>
        /// <returns></returns>
        private ProjectLeader GetAttachedList(ProjectLeader model, int flag)
        {
            // Replaces the three lists on the model passed in and returns that same object, so
            // calling it twice on one model keeps only the second call's lists.
            model.ScanCertificateList = new List<TEQAttachment>();
            model.ProjectLeaderList = new List<TEqProjectLeaderList>();
            model.WorkExperienceList = new List<WelritecEqWorkExperienceList>();
            // Flag 1 (save to library) takes every attachment and only certificates that have at
            // least one scan file.
            if (flag == 1)
            {
                foreach (TEQAttachment item in fileHelper.AttachmentFileWithSignlist)
                {
                    model.ScanCertificateList.Add(item);
                }
                if (ucCertificate1.ListCertificate != null && ucCertificate1.ListCertificate.Count > 0)
                {
                    foreach (TEqProjectLeaderList item in ucCertificate1.ListCertificate)
                    {
                        if (item.ScanCertificate != null && item.ScanCertificate.Count > 0)
                        {
                            model.ProjectLeaderList.Add(item);
                        }
                    }
                }
            }
            else
            {
                // Flag 2 (return to bid) keeps only attachments whose FullFileName also appears in
                // StructAddImagelist and uses that list's entry, so attachments not in that list
                // are left out; all certificates are passed on.
                foreach (TEQAttachment item in fileHelper.AttachmentFileWithSignlist)
                {
                    foreach (TEQAttachment image in fileHelper.StructAddImagelist)
                    {
                        if (item.FullFileName == image.FullFileName)
                        {
                            model.ScanCertificateList.Add(image);
                        }
                    }
                }
                foreach (TEqProjectLeaderList item in ucCertificate1.ListCertificate)
                {
                    model.ProjectLeaderList.Add(item);
                }
            }

            // When the checkbox is clear the experience list becomes null, not empty, so earlier
            // rows are dropped from the model.
            if (ckb_IsMain.Checked)
            {
                model.WorkExperienceList.AddRange(workExperienceCertificates);
            }
            else
            {
                model.WorkExperienceList = null;
            }

            if (model.ProjectLeaderList?.Count > 0)
            {
                foreach (TEqProjectLeaderList item in model.ProjectLeaderList)
                {
                    item.CertificateLevel = item.CertificateLevel;
                    item.CertificateName = item.CertificateName;
                    item.CertificateNo = item.CertificateNo;
                }
            }
            if (model.WorkExperienceList?.Count > 0)
            {
                foreach (WelritecEqWorkExperienceList item in model.WorkExperienceList)
                {
                    item.BearWork = item.BearWork;
                    item.Capacity = item.Capacity;
                    item.ContractInfo = item.ContractInfo;
                    item.JobTitle = item.JobTitle;
                    item.Time = item.Time;
                    item.ProjectName = item.ProjectName;
                }
            }
            return model;
        }

        /// <summary>
        /// 复制证书附件到资质库目录
        /// </summary>
        private void CercificateFileChange()
        {
            // Brings each certificate scan into the library: URLs starting with "files" are
            // already stored and only get their temp path, while the rest are copied in and
            // rewritten.
            if (ucCertificate1.ListCertificate == null || ucCertificate1.ListCertificate.Count == 0)
            {
                return;
            }
            foreach (TEqProjectLeaderList certificate in ucCertificate1.ListCertificate)
            {
                foreach (TEQAttachment item in certificate.ScanCertificate)
                {
                    if (item.DownloadUrl.StartsWith("files"))
                    {
                        item.FileTempPath = Path.Combine(ProjectLeaderImgPath, item.FileId);
                    }
                    else
                    {
                        // For FileId "abc" and suffix ".pdf" the name is "abc.pdf", and afterwards
                        // DownloadUrl becomes "files\abc.pdf", so a later run treats the scan as
                        // already copied.
                        string fileName = item.FileId + item.FileSuffix;
                        CData sourcePath = item.DownloadUrl;
                        string tempPath = Path.Combine(ProjectLeaderImgPath, fileName);
                        string uploadFilePath = "";
                        // The work-path subfolder is Images when the library image path lies
                        // inside workPath, otherwise files; the same rule is used in Load,
                        // pictureBoxAdd_Click and ModifyStructInfo.
                        if (ProjectLeaderImgPath.Contains(iModel.workPath))
                        {
                            uploadFilePath = Path.Combine(iModel.workPath, "Images");
                        }
                        else
                        {
                            uploadFilePath = Path.Combine(iModel.workPath, "files");
                        }
                        // When QuaLocation equals "01" the copy goes to the work-path folder,
                        // otherwise to the library image folder; a second copy always goes to the
                        // image folder as the temp path.
                        guidpath = (OperationData.QuaLocation.Equals("01") ? uploadFilePath : ProjectLeaderImgPath) + @"\" + fileName;
                        // The target folder is created if missing, and both copies overwrite
                        // existing files of the same name.
                        if (!Directory.GetParent(guidpath).Exists)
                        {
                            Directory.CreateDirectory(Directory.GetParent(guidpath).FullName);
                        }
                        File.Copy(sourcePath, guidpath, true);
                        File.Copy(sourcePath, tempPath, true);
                        item.DownloadUrl = Path.Combine("files", fileName);
                        item.FileId = fileName;
                        item.FullFileName = fileName;
                        item.FileTempPath = tempPath;
                    }
                }
            }
        }

        /// <summary>
        /// 添加项目负责人
        /// </summary>
        private void AddStructInfo()
        {
            // Refuses a second leader when one exists, the checkbox is ticked and the
            // configuration flag is on.
            if (IsHaveLeader && ckb_IsMain.Checked && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
            {
                FrmMessage.ShowModal("项目负责人或项目经理只能添加一个，如需更换，请删除后再添加!");
                return;
            }

            ProjectLeader existModel = new ProjectLeader();
            // Scans are copied before the duplicate check, so the files are already in place
            // whichever answer follows.
            CercificateFileChange();
            if (IsExist(ref existModel))
            {
                // Yes reuses the stored record, No passes the typed data back without saving it to
                // the library, and Cancel leaves the dialog open.
                DialogResult result = MessageBox.Show("该证书已存在,是否使用已有证书？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    if (existModel != null)
                    {
                        foreach (TEQAttachment item in existModel.ScanCertificateList)
                        {
                            // The stored record's scan URLs are turned into full paths inside the
                            // image folder before it is handed back.
                            item.DownloadUrl = Path.Combine(ProjectLeaderImgPath, item.FullFileName);
                        }
                        EventReturnStructModel.Invoke(existModel, false, "");
                        DialogResult = DialogResult.OK;
                    }
                }
                else if (result == DialogResult.No)
                {
                    ProjectLeader model = GetProjectLeaderBaseInfo();
                    // Flag 2 builds the bid-side lists; nothing is written to the XML on this
                    // path.
                    model = GetAttachedList(model, 2);
                    if (EventReturnStructModel != null)
                    {
                        EventReturnStructModel.Invoke(model, false, "");
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else if (DialogResult != DialogResult.Cancel)
            {
                try
                {
                    // Copies each attachment control's source file to its target, creating the
                    // parent folder first and overwriting an existing file.
                    for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                    {
                        if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                        {
                            Ctrl_FinanceAccessory accessory = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;
                            if (!Directory.GetParent(accessory.guidPath).Exists)
                            {
                                Directory.CreateDirectory(Directory.GetParent(accessory.guidPath).FullName);
                            }
                            File.Copy(accessory.sourcefilepath, accessory.guidPath, true);
                        }
                    }

                    ProjectLeader baseModel = GetProjectLeaderBaseInfo();
                    ProjectLeader submitModel = GetAttachedList(baseModel, 1);
                    string message;
                    // A failed save shows the message and returns with the dialog still open,
                    // before any event is raised.
                    if (!OperationData.quaDataProjectLeader.SubmitOrModifyData(this, submitModel, null, iModel.workPath, out message, ProjectLeaderXmlPath))
                    {
                        FrmMessage.ShowModal("数据保存失败：" + message);
                        return;
                    }
                    // Runs after the save because it replaces the lists on the same object that
                    // was just saved.
                    ProjectLeader returnModel = GetAttachedList(baseModel, 2);
                    if (EventReturnStructModel != null)
                    {
                        EventReturnStructModel.Invoke(returnModel, false, "");
                    }
                    if (ReturnStructFromBid != null)
                    {
                        // ReturnStructFromBid receives the full stored list from the XML, built
                        // with the saved model.
                        ReturnStructFromBid.Invoke(OperationData.GetTotalStructList<ProjectLeader>(ProjectLeaderXmlPath, submitModel));
                    }
                    fileHelper.Disposeimg();
                    // Setting DialogResult closes the modal dialog.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                }
            }
        }

        /// <summary>
        /// 修改项目负责人
        /// </summary>
        private void ModifyStructInfo()
        {
            try
            {
                // Unlike add mode, a record that is already a leader may stay ticked; only
                // promoting another record is refused.
                if (IsHaveLeader && !projectLeader.IsLeader && ckb_IsMain.Checked && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
                {
                    FrmMessage.ShowModal("项目负责人或项目经理只能添加一个，如需更换，请删除后再添加!");
                    return;
                }
                // Copies the certificate scans before the duplicate check, as in add mode.
                CercificateFileChange();
                ProjectLeader existModel = new ProjectLeader();
                if (IsExist(ref existModel))
                {
                    // Yes reuses the stored record; with either answer the method returns, so No
                    // leaves the dialog open for more changes.
                    if (FrmMessage.Show("修改后的数据和已有的数据重复，是否使用已有数据？\r\n否则请重新修改！", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        if (existModel != null)
                        {
                            foreach (TEQAttachment item in existModel.ScanCertificateList)
                            {
                                item.DownloadUrl = Path.Combine(ProjectLeaderImgPath, item.FullFileName);
                            }
                            EventReturnStructModel?.Invoke(existModel, false, "");
                            DialogResult = DialogResult.OK;
                        }
                    }
                    return;
                }
                // Cancel here comes from an error inside IsExist.
                if (DialogResult == DialogResult.Cancel)
                    return;

                List<string> fileNames = new List<string>();
                // Only attachments whose target is missing and whose upload flag is "N" are
                // copied, but every attachment's file name is collected to decide which old files
                // are still used.
                for (int i = 0; i < flowLayoutPanel.Controls.Count; i++)
                {
                    if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory accessory = flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;
                        if (!File.Exists(accessory.guidPath) && accessory.upload.Equals("N"))
                        {
                            if (!Directory.GetParent(accessory.guidPath).Exists)
                            {
                                Directory.CreateDirectory(Directory.GetParent(accessory.guidPath).FullName);
                            }
                            File.Copy(accessory.sourcefilepath, accessory.guidPath, true);
                        }
                        fileNames.Add(Path.GetFileName(accessory.guidPath));
                    }
                }

                List<string> lstDelete = new List<string>();
                /*删除已移除的附件*/
                foreach (TEQAttachment item in projectLeader.ScanCertificateList)
                {
                    // Old attachments are matched by FileId, or by FullFileName when FileId is
                    // empty.
                    string fileName = string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId;
                    if (!fileNames.Contains(fileName))
                    {
                        // Each removed file is deleted from both the image folder and the
                        // work-path folder (Images or files), matching where it was copied, once
                        // the save below succeeds.
                        lstDelete.Add(Path.Combine(ProjectLeaderImgPath, fileName));
                        string uploadFilePath = "";
                        if (ProjectLeaderImgPath.Contains(iModel.workPath))
                        {
                            uploadFilePath = Path.Combine(iModel.workPath, "Images");
                        }
                        else
                        {
                            uploadFilePath = Path.Combine(iModel.workPath, "files");
                        }
                        lstDelete.Add(Path.Combine(uploadFilePath, fileName));
                    }
                }

                /*删除已移除的证书附件*/
                foreach (TEqProjectLeaderList oldCertificate in projectLeader.ProjectLeaderList ?? new List<TEqProjectLeaderList>())
                {
                    int count = 0;
                    if (oldCertificate.ScanCertificate != null && oldCertificate.ScanCertificate.Count > 0)
                    {
                        foreach (TEqProjectLeaderList newCertificate in ucCertificate1.ListCertificate)
                        {
                            if (newCertificate.ScanCertificate != null && newCertificate.ScanCertificate.Count > 0)
                            {
                                if (oldCertificate.ScanCertificate[0].FileId == newCertificate.ScanCertificate[0].FileId || oldCertificate.ScanCertificate[0].FullFileName == newCertificate.ScanCertificate[0].FullFileName)
                                {
                                    count++;
                                }
                            }
                        }
                        if (count == 0)
                        {
                            // The removed scan is queued for deletion in the image folder and the
                            // matching work-path folder, chosen by the same rule as when it was
                            // copied.
                            string fileName = string.IsNullOrEmpty(oldCertificate.ScanCertificate[0].FileId) ? oldCertificate.ScanCertificate[0].FullFileName : oldCertificate.ScanCertificate[0].FileId;
                            lstDelete.Add(Path.Combine(ProjectLeaderImgPath, fileName));
                            string uploadFilePath = "";
                            if (ProjectLeaderImgPath.Contains(iModel.workPath))
                            {
                                uploadFilePath = Path.Combine(iModel.workPath, "Images");
                            }
                            else
                            {
                                uploadFilePath = Path.Combine(iModel.workPath, "files");
                            }
                            lstDelete.Add(Path.Combine(uploadFilePath, fileName));
                        }
                    }
                }
                fileNames.Clear();

                ProjectLeader baseModel = GetProjectLeaderBaseInfo();
                ProjectLeader submitModel = GetAttachedList(baseModel, 1);
                string message;
                // The original record is passed so the store can replace it.
                if (!OperationData.quaDataProjectLeader.SubmitOrModifyData(this, submitModel, projectLeader, iModel.workPath, out message, ProjectLeaderXmlPath))
                {
                    FrmMessage.ShowModal("数据保存失败：" + message);
                    return;
                }
                // Files are deleted only after a successful save, so a failed save leaves every
                // old file in place.
                foreach (string delPath in lstDelete)
                {
                    File.Delete(delPath);
                }
                ProjectLeader returnModel = GetAttachedList(baseModel, 2);
                if (EventReturnStructModel != null)
                {
                    // The second argument is true here because IsAdd is false, and the image path
                    // lets the receiver resolve file locations.
                    EventReturnStructModel.Invoke(returnModel, !IsAdd, ProjectLeaderImgPath);
                }
                if (ReturnStructFromBid != null)
                {
                    ReturnStructFromBid.Invoke(OperationData.GetTotalStructList<ProjectLeader>(ProjectLeaderXmlPath, submitModel));
                }
                // Temporary images are released only after everything above succeeds; an exception
                // goes to the catch and the dialog stays open.
                fileHelper.Disposeimg();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// 取消窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Releases FileHelper's temporary images before closing; the title-bar close picture
            // is wired to this handler too.
            fileHelper.Disposeimg();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确认窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Required fields and patterns are checked first, then certificates and attachments,
            // then the organization name, and the first failure stops submit.
            if (IsNullOrEmpty())
            {
                return;
            }

            if (!CheckCertificateValid())
            {
                return;
            }

            if (!CheckFillAndLoginConsistency(iModel, BidLibraryConsts.OrganizationName))
            {
                return;
            }

            if (IsAdd)
            {
                AddStructInfo();
            }
            else
            {
                ModifyStructInfo();
            }
        }

        /// <summary>
        /// 项目负责人选择框改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckb_IsMain_CheckedChanged(object sender, EventArgs e)
        {
            // Giving the tab page a parent shows it in the tab control, and a null parent removes
            // it without disposing it, so it can be added again.
            if (ckb_IsMain.Checked)
            {
                this.tabWork.Parent = this.tabControl1;
            }
            else
            {
                this.tabWork.Parent = null;
            }
        }

        private void pnl_CertificateList_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed,
              Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed,
              Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed,
              Color.FromArgb(0, 0, 0), 1, ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// Sets the checkbox from the edited record (false in add mode) while the handler is still
        /// attached, then unhooks it so the tab stays shown whatever the checkbox says.
        /// </summary>
        private void DT()
        {
            ckb_IsMain.Checked = projectLeader != null ? projectLeader.IsLeader : false;
            ckb_IsMain.CheckedChanged -= ckb_IsMain_CheckedChanged;
            this.tabWork.Parent = tabControl1;
            // Replaces the captions used in grid headers and Time and ProjectName messages, and
            // widens the time column for the longer header.
            projectName = "项目名称";
            time = "投运时间/竣工时间";
            clmProjectName.Text = projectName;
            clmTime.Text = time;
            clmTime.Width = 135;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDealProjectLeader_Load(object sender, EventArgs e)
        {
            // Configures the certificate control, including where its attachments go (same
            // Images/files rule), before it is filled later in this handler.
            CommonHelper.SetOLVGridSttyle(this.gridCertificate, headerFormatStyle1);
            this.ucCertificate1.IsAdd = this.IsAdd;
            this.ucCertificate1.UploadFileType = UpLoadFileType;
            if (this.ProjectLeaderImgPath.Contains(iModel.workPath))
            {
                this.ucCertificate1.AttFilePath = Path.Combine(iModel.workPath, "Images");
            }
            else
            {
                this.ucCertificate1.AttFilePath = Path.Combine(iModel.workPath, "files");
            }
            // FileHelper owns the attachment panel; its events let it lock the form and show the
            // loading panel while it works.
            fileHelper = new FileHelper(flowLayoutPanel, this.panelPicturebox, FolderName, IsAdd);
            fileHelper.SetControlNotEditEvent += SetControlNotEdit;
            fileHelper.setTipsPanelEvent += SetTipsPanel;

            // Under this platform code the attachment area and buttons move up 40 pixels and the
            // form shrinks to match.
            string platformCode = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
            //交易中心的界面大小有变化
            if (platformCode == "WELTENEXService")
            {
                this.Height -= 40;
                label3.Top -= 40;
                flowLayoutPanel.Top -= 40;
                labInfo.Top -= 40;
                btnCreate.Top -= 40;
                btnCancel.Top -= 40;

            }
            // Temporary files are cleared before existing attachments are loaded into the panel.
            fileHelper.DeleteAllTempFile();

            //加载控件
            AutoCreateControl();

            // In add mode with the flag off the checkbox is cleared and the handler is called
            // directly, because setting Checked to false when it is already false raises no event.
            if (IsAdd)
            {
                if (!BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
                {
                    ckb_IsMain.Checked = false;
                    ckb_IsMain_CheckedChanged(null, null);
                }

                // Prefills the organization name only when exactly one direct child named
                // txtCompanyName exists.
                var txtCompanyName = pnlInput.Controls.Find("txtCompanyName", false);
                if (txtCompanyName != null && txtCompanyName.Length == 1)
                {
                    (txtCompanyName[0] as Ctrl_FormInput).InputInfo = OrganizationName;
                }
            }
            else
            {
                /*资质证书附件*/
                foreach (var item in projectLeader.ScanCertificateList)
                {
                    string tempfileName = null, FilePath = null;
                    // A DownloadUrl starting with "-" locates the file by FileId (or FullFileName
                    // when FileId is empty) under bidEditPath, with its target in the Images
                    // folder. Any other URL is taken as relative to bidEditPath for both source
                    // and target.
                    if (item.DownloadUrl.StartsWith("-"))
                    {
                        tempfileName = Path.GetFileNameWithoutExtension(item.DownloadUrl);
                        FilePath = Path.Combine(this.bidEditPath, string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);
                        guidpath = Path.Combine(this.ProjectLeaderImgPath, string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);

                        fileHelper.AddFileToControl(FilePath, guidpath, item.FileName, item.FileId,item.Upload);
                    }
                    else
                    {
                        tempfileName = Path.GetFileNameWithoutExtension(item.DownloadUrl);
                        FilePath = Path.Combine(this.bidEditPath, item.DownloadUrl);
                        guidpath = Path.Combine(this.bidEditPath, item.DownloadUrl);
                        fileHelper.AddFileToControl(FilePath, guidpath, item.FileName, item.FileId, item.Upload);
                    }

                    fileHelper.StructAddImagelist.Add(item);
                    TEQAttachment ScanCertificate = new TEQAttachment();
                    ScanCertificate.FileId = item.FileId;
                    ScanCertificate.FullFileName = item.FullFileName;
                    ScanCertificate.FileName = item.FileName;
                    ScanCertificate.DownloadUrl = "-" + FolderName + @"\Images\" + item.FileId;
                    ScanCertificate.Upload = item.Upload;
                    fileHelper.AttachmentFileWithSignlist.Add(ScanCertificate);
                }

                /*工作经历集合*/
                if (projectLeader.WorkExperienceList != null && projectLeader.WorkExperienceList.Count > 0)
                {
                    // Rows are copied so grid edits do not touch projectLeader's list unless the
                    // record is saved.
                    List<WelritecEqWorkExperienceList> workExperienceList = new List<WelritecEqWorkExperienceList>();
                    foreach (var item in projectLeader.WorkExperienceList)
                    {
                        WelritecEqWorkExperienceList welritecEqWorkExperienceList = new WelritecEqWorkExperienceList();
                        welritecEqWorkExperienceList.ContractInfo = item.ContractInfo;
                        welritecEqWorkExperienceList.GXTEQProjectLeader = item.GXTEQProjectLeader;
                        welritecEqWorkExperienceList.ID = item.ID;
                        welritecEqWorkExperienceList.JobTitle = item.JobTitle;
                        welritecEqWorkExperienceList.ProjectLeaderID = item.ProjectLeaderID;
                        welritecEqWorkExperienceList.ProjectName = item.ProjectName;
                        welritecEqWorkExperienceList.SortNo = item.SortNo;
                        welritecEqWorkExperienceList.Time = item.Time;
                        welritecEqWorkExperienceList.BearWork = item.BearWork;
                        welritecEqWorkExperienceList.Capacity = item.Capacity;

                        workExperienceList.Add(welritecEqWorkExperienceList);
                    }
                    // With the flag off the checkbox follows whether the record has any experience
                    // rows.
                    if (!BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
                    {
                        ckb_IsMain.Checked = true;
                        ckb_IsMain_CheckedChanged(null, null);
                    }

                    this.gridCertificate.SetObjects(workExperienceList);
                    this.workExperienceCertificates = workExperienceList;
                }
                else
                {
                    if (!BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
                    {
                        ckb_IsMain.Checked = false;
                        ckb_IsMain_CheckedChanged(null, null);
                    }
                }

                // Certificates and their scans are copied because CercificateFileChange rewrites
                // scan fields on the control's list, while ModifyStructInfo compares against
                // projectLeader's originals.
                List<TEqProjectLeaderList> listPR = new List<TEqProjectLeaderList>();

                /*证书集合*/
                if (projectLeader.ProjectLeaderList != null && projectLeader.ProjectLeaderList.Count > 0)
                {
                    foreach (var item in projectLeader.ProjectLeaderList)
                    {
                        TEqProjectLeaderList pLeaderList = new TEqProjectLeaderList();
                        pLeaderList.CertificateLevel = item.CertificateLevel;
                        pLeaderList.CertificateName = item.CertificateName;
                        pLeaderList.CertificateNo = item.CertificateNo;
                        pLeaderList.GXTEQProjectLeader = item.GXTEQProjectLeader;
                        pLeaderList.ProjectLeaderID = item.ProjectLeaderID;
                        pLeaderList.ID = item.ID;
                        pLeaderList.ScanCertificate = new List<TEQAttachment>();
                        pLeaderList.ScanCertificateIDList = item.ScanCertificateIDList;
                        pLeaderList.SortNo = item.SortNo;
                        foreach (var item1 in item.ScanCertificate)
                        {
                            TEQAttachment scanCertificate = new TEQAttachment();
                            scanCertificate.DownloadUrl = item1.DownloadUrl;
                            scanCertificate.FileFxtension = item1.FileFxtension;
                            scanCertificate.FileId = item1.FileId;
                            scanCertificate.FileName = item1.FileName;
                            scanCertificate.FilePath = item1.FilePath;
                            scanCertificate.FileTempPath = item1.FileTempPath;
                            scanCertificate.FileUpdateTime = item1.FileUpdateTime;
                            scanCertificate.FileUpdateTimeStr = item1.FileUpdateTimeStr;
                            scanCertificate.FullFileName = item1.FullFileName;
                            scanCertificate.ID = item1.ID;
                            scanCertificate.ParentType = item1.ParentType;
                            scanCertificate.QualificationID = item1.QualificationID;
                            scanCertificate.QualificationIDStr = item1.QualificationIDStr;
                            scanCertificate.Sign = item1.Sign;
                            scanCertificate.Size = item1.Size;
                            scanCertificate.TEQQualificationType = item1.TEQQualificationType;
                            scanCertificate.TypeCode = item1.TypeCode;
                            scanCertificate.Upload = item1.Upload;
                            pLeaderList.ScanCertificate.Add(scanCertificate);
                        }
                        listPR.Add(pLeaderList);
                    }
                }
                ucCertificate1.Init(listPR);
            }
            // With the flag on DT adjusts the checkbox and grid; with it off the capacity and
            // work-summary columns are taken out of the visible columns.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
            {
                DT();
            }
            else
            {
                gridCertificate.Columns.Remove(clmBearWork);
                gridCertificate.Columns.Remove(clmCapacity);
            }

        }
        /// <summary>
        /// 滚动条响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowLayoutPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Redraws the panel so the dashed border painted in flowLayoutPanel_Paint stays
            // correct while scrolling.
            this.flowLayoutPanel.Refresh();
        }

        /// <summary>
        /// 滚动条响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlowLayoutPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            this.flowLayoutPanel.Refresh();
        }
        /// <summary>
        /// 刷新控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel light-gray dashed border on all four sides of the attachment panel.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.LightGray, 1, ButtonBorderStyle.Dashed,
              Color.LightGray, 1, ButtonBorderStyle.Dashed,
              Color.LightGray, 1, ButtonBorderStyle.Dashed,
              Color.LightGray, 1, ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// 添加工作经历集合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // SortNo is the current maximum plus one, not the row count, so numbers stay unique
            // after deletions (1, 2, 3, delete 2, next is 4); edits find rows by SortNo.
            int sortNo;
            if (this.workExperienceCertificates == null || this.workExperienceCertificates.Count == 0)
            {
                sortNo = 1;
            }
            else
            {
                sortNo = this.workExperienceCertificates.Max(c => c.SortNo) + 1;
            }
            // New rows start with empty strings so the grid and later ToString calls have text to
            // show.
            this.workExperienceCertificates.Add(new WelritecEqWorkExperienceList() { SortNo = sortNo, ContractInfo = string.Empty, JobTitle = string.Empty, ProjectName = string.Empty,BearWork=string.Empty,Capacity=string.Empty});
            // SetObjects is called again so the grid shows the changed list.
            this.gridCertificate.SetObjects(this.workExperienceCertificates);
        }
        /// <summary>
        /// 删除工作经历集合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes only the selected row and only after the user confirms; InvokeRequired
            // marshals the refresh when called from another thread.
            if (this.gridCertificate.SelectedItem != null)
            {
                WelritecEqWorkExperienceList info = this.gridCertificate.SelectedItem.RowObject as WelritecEqWorkExperienceList;

                if (info != null)
                {
                    if (FrmMessage.Show("您确定要删除该工作经历吗？", FrmMessageType.OKCancel) == DialogResult.OK)
                    {
                        this.workExperienceCertificates.Remove(info);
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                this.gridCertificate.SetObjects(this.workExperienceCertificates);
                            }));
                        }
                        else
                        {
                            this.gridCertificate.SetObjects(this.workExperienceCertificates);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加附件图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileInfo;
                // Opens a file dialog limited to the allowed types; a null dialog or empty file
                // name means nothing was chosen.
                OpenFileDialog my_OpenFileDialog = FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out fileInfo,"导入文件", UpLoadFileType);

                if (my_OpenFileDialog == null || string.IsNullOrEmpty(my_OpenFileDialog.FileName))
                {
                    return;
                }

                string uploadFilePath = "";
                if (this.ProjectLeaderImgPath.Contains(iModel.workPath))
                {
                    uploadFilePath = Path.Combine(iModel.workPath, "Images");
                }
                else
                {
                    uploadFilePath = Path.Combine(iModel.workPath, "files");
                }
                // The target keeps the original extension but gets a new Guid name, so two uploads
                // never overwrite each other.
                guidpath = (OperationData.QuaLocation.Equals("01") ? uploadFilePath : this.ProjectLeaderImgPath) + @"\" +
                            Guid.NewGuid().ToString("N") + Path.GetExtension(my_OpenFileDialog.FileName);
                var fileExtension = Path.GetExtension(my_OpenFileDialog.FileName);

                if (fileHelper.AttachmentFileWithSignlist.Count > 0)
                {
                    foreach (TEQAttachment item in fileHelper.AttachmentFileWithSignlist)
                    {
                        // Names are compared without extension or folder, so "a.pdf" is refused
                        // when "a.jpg" is already attached.
                        if (Path.GetFileNameWithoutExtension(item.FileName) == Path.GetFileNameWithoutExtension(my_OpenFileDialog.FileName))
                        {
                            FrmMessage.ShowModal("该文件已存在");
                            return;
                        }
                    }
                }
                #region 复制文件到临时文件夹

                // Size checking and copying run on a separate thread with this form passed in, so
                // the UI stays responsive while FileHelper works.
                new Thread(delegate ()
                {
                    fileHelper.CheckAndCopyImageSize(this, fileInfo, guidpath);

                }).Start();
                #endregion
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal(ex.Message);
            }
        }
        /// <summary>
        /// 修改行内容前触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCertificate_CellEditStarting(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            // The sequence number is never edited; every other column gets a plain text box over
            // the cell, 30 pixels high to match the row height.
            try
            {
                var RowObject = e.RowObject;
                if (RowObject != null)
                {
                    WelritecEqWorkExperienceList model = (WelritecEqWorkExperienceList)RowObject;
                    if (!e.Column.AspectName.Equals("SortNo"))
                    {
                        TextBox tb = new TextBox();
                        tb.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, 30);
                        tb.Text = e.Value != null ? e.Value.ToString() : "";
                        e.Control = tb;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                // Any error while preparing the editor cancels the edit instead of raising it.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 修改行内容后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCertificate_CellEditFinishing(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            // Time, project name, job title and contract info may not be empty; capacity and work
            // summary may be; an unknown column cancels the edit.
            try
            {
                var RowObject = e.RowObject;
                if (RowObject != null)
                {
                    WelritecEqWorkExperienceList certificateInfo = (WelritecEqWorkExperienceList)RowObject;
                    if (e.Column.AspectName == "Time")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show(this.time + "不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Cancelling keeps the old cell value, and the message uses the
                            // current caption set by DT when it applies.
                            e.Cancel = true;
                        }
                        else
                        {
                            // The row is looked up in workExperienceCertificates by SortNo, which
                            // btnAdd_Click keeps unique.
                            WelritecEqWorkExperienceList model = this.workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            model.Time = e.NewValue.ToString();
                        }
                    }
                    else if (e.Column.AspectName == "ProjectName")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show(this.projectName + "不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            WelritecEqWorkExperienceList model = this.workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            model.ProjectName = e.NewValue.ToString();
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
                            WelritecEqWorkExperienceList model = this.workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            model.JobTitle = e.NewValue.ToString();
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
                            WelritecEqWorkExperienceList model = this.workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                            model.ContractInfo = e.NewValue.ToString();
                        }
                    }
                    else if (e.Column.AspectName == "Capacity")
                    {
                        WelritecEqWorkExperienceList model = this.workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                        model.Capacity = e.NewValue.ToString();
                    }
                    else if (e.Column.AspectName == "BearWork")
                    {
                        WelritecEqWorkExperienceList model = this.workExperienceCertificates.Find(c => c.SortNo.Equals(certificateInfo.SortNo));
                        model.BearWork = e.NewValue.ToString();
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

        /// <summary>
        /// 进度条提示框显示
        /// </summary>
        /// <param name="isShow"></param>
        /// <param name="strTips"></param>
        public void SetTipsPanel(bool isShow, string strTips)
        {
            // Refresh paints the loading panel at once so it appears even while the caller keeps
            // the UI thread busy.
            lblLoading.Text = strTips;
            panelLoading.Visible = isShow;
            panelLoading.Refresh();
        }

        /// <summary>
        /// 加载控件集合
        /// </summary>
        public void AutoCreateControl()
        {
            // Uses the control list from the form description when one was given; otherwise the
            // list stays empty and InitControl only places the checkbox.
            try
            {
                if (FrmInfo != null)
                {
                    ListFrmControl = FrmInfo.FrmControllist;
                }
                // Layout runs before the tip so SetFileMaxSizeTip adds its 25 pixels to the height
                // InitControl computed.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    InitControl();
                    SetFileMaxSizeTip();
                }));
            }
            catch (Exception ex)
            {
                // A layout error shows the message and cancels the dialog.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    MessageBox.Show(ex.Message, "提示");
                    DialogResult = DialogResult.Cancel;
                }));
            }
        }
        /// <summary>
        /// 窗体拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        /// <summary>
        /// 窗体拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // On a title-bar mouse press, mouse capture is released and a system move command is
            // sent, so the borderless form can be dragged by its title panel.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
    }
}

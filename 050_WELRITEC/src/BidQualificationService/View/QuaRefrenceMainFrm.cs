/*
 * Shows a paged, checkable list of records of type T loaded through the bll, and copies the ticked
 * ones, with their attachment files, into the files folder under model.workPath. Loading runs on
 * worker threads: LoadIni fetches 15 rows per page and appends them to model.QualificationRefs and
 * the list view. In search mode, each finished scroll fetches the next page until the shown count
 * reaches the server total. The checkbox handlers refuse rows already stored, rows without
 * attachments and, when the setting asks for it, a second project leader. The reference button
 * gathers the ticked new rows into tempList and may ask the user to confirm the organization name.
 * RefrenceList then copies the files, and RefrenceComplete saves the model and sets the
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary;
using WELRITEC.FormBase;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using LinQManage.Models;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using ObjectListViewEx;
using Comm.Library.XML;
using WELRITEC.BidQualification.Common;
using System.Threading;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.Internationalized;
using WELRITEC.ProjectService;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// 主要功能：打开资质维护界面并加载数据
    /// </summary>

    public partial class QuaRefrenceMainFrm<T> : Form where T : IStructModel
    {

        /// <summary>
        /// Used together by panel2_MouseDown: SC_MOVE + HTCAPTION is sent as a WM_SYSCOMMAND, so
        /// pressing the mouse on the title panel drags this borderless form.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;

        /// <summary>
        /// 是否显示搜索功能模块（从公共甲方引用时=TRUE）
        /// </summary>
        private bool IsRefrenceForService
        {
            get
            {
                // This flag decides three things: whether the search panel is visible, whether
                // scroll paging stays attached, and the last argument passed to
                // LoadQualificationForService.
                return OperationData.QuaLocation.Equals("01");
            }
        }


        /// <summary>
        /// Holds only the most recent page returned by GetRefList, not every loaded row; the
        /// accumulated rows live in model.QualificationRefs.
        /// </summary>
        public List<T> BidQuaCurrentList { get; set; }

        /// <summary>
        /// 资质总记录数
        /// </summary>
        private int refCount;

        /// <summary>
        /// model carries the form's column and control definitions, the stored Qualifications and
        /// the loaded QualificationRefs, and it is what gets serialized when records are
        /// referenced.
        /// </summary>
        private readonly IModel model;
        private readonly IBLL bll;
        /// <summary>
        /// Set by add_Click to the ticked rows that are not yet stored, then read by the copy
        /// thread in RefrenceList and by RefrenceComplete.
        /// </summary>
        private List<IStructModel> tempList;
        private T TModel;

        /// <summary>
        /// pageNumber is incremented before each request, so the first request asks for page 1.
        /// pageSize is a string because it is passed to the service as text.
        /// </summary>
        private int pageNumber = 0;
        private string pageSize = "15";

        public QuaRefrenceMainFrm(IModel model, IBLL bll, T structModel, bool isHaveLeader = false)
        {
            InitializeComponent();
            // Styling is applied to the grid before SetListviewColumn adds the model's columns.
            BidQualificationConsts.SetOLVGridSttyle(objectListView1, headerFormatStyle1);
            this.model = model;
            this.bll = bll;
            TModel = structModel;
            // The model's columns go after the two designer columns: the hidden zero-width column
            // and the IsSelect checkbox column.
            SetListviewColumn();
            SetSearchFunction();
            // Starts empty because LoadIni only ever appends to this list.
            model.QualificationRefs = new List<IStructModel>();

            // The path is built from the library save path plus model.QuaSignName and
            // model.BidLibraryFileName.
            bidlibraryXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), model.QuaSignName + "\\" + model.BidLibraryFileName);//标书库的文件夹路径


            this.IsHaveLeader = isHaveLeader;
        }
        private void SetSearchFunction()
        {
            if (IsRefrenceForService)
            {
                searchPanel.Visible = true;
            }
            else
            {
                searchPanel.Visible = false;
                // Outside search mode the search panel is hidden and scroll paging is detached, so
                // Load requests only the first page of 15.
                objectListView1.Scroll -= objectListView1_Scroll;
            }
        }

        private void SetListviewColumn()
        {
            // With no column definitions, only the two designer columns remain.
            if (model.FormInfos != null && model.FormInfos.OlvColumnlist != null
                && model.FormInfos.OlvColumnlist.Count > 0)
            {
                foreach (var Column in model.FormInfos.OlvColumnlist)
                {
                    // Each definition becomes an OLVColumn whose integer alignments are cast
                    // straight to HorizontalAlignment.
                    objectListView1.Columns.Add(new OLVColumn()
                    {

                        DisplayIndex = Column.DisplayIndex,
                        AspectName = Column.AspectName,
                        Text = Column.Text,
                        FillsFreeSpace = Column.FillsFreeSpace,
                        MinimumWidth = Column.MinimumWidth,
                        Width = Column.Width,
                        HeaderTextAlign = (HorizontalAlignment)Column.HeaderTextAlign,
                        TextAlign = (HorizontalAlignment)Column.TextAlign,
                        ForeColor = Color.Empty

                    });
                }
            }
        }


        private void LoadIni()
        {
            // Started from Load, which Mono raises before it records the window's thread: until then Invoke runs on this one.
            while (!InvokeRequired)
            {
                // If the form is closed before its handle exists, the wait ends and nothing is
                // loaded.
                if (IsDisposed) return;
                Thread.Sleep(10);
            }
            try
            {
                pageNumber++;
                string strSearch = "";
                PageInfo pageInfo = new PageInfo();
                string receiveInfo = "";
                // The title change, the control lock and the search text read all happen on the UI
                // thread. The text is captured into a local so that the service call can run on
                // this worker thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    confirmlab.Text = "引用" + model.QuaName;
                    SwitchDisabledControl(2);
                    strSearch = SearchText.Text;
                }));


                // The service call runs off the UI thread, so the form stays responsive while it
                // waits.
                BidQuaCurrentList = GetRefList(strSearch, ref pageInfo, ref receiveInfo);
                this.Invoke((MethodInvoker)(() =>
                {
                    if (BaseCommonHelper.IsHasData<List<T>>(BidQuaCurrentList))
                    {
                        // Rows are appended, not replaced. Scroll paging therefore grows both the
                        // list view and QualificationRefs, and add_Click picks selections from
                        // QualificationRefs.
                        model.QualificationRefs.AddRange(CommonHelper.TypeChangeForTtoI<T>(BidQuaCurrentList));
                        objectListView1.AddObjects(CommonHelper.TypeChangeForTtoI<T>(BidQuaCurrentList));
                        // If Total does not parse, refCount becomes 0, which also stops further
                        // scroll paging.
                        int.TryParse(pageInfo.Total, out refCount);
                        SetTitleCount(refCount.ToString());
                    }
                    else
                    {
                        refCount = 0;
                        SetTitleCount("0");
                    }
                }));
            }
            catch (Exception ex)
            {
                // Any failure, including one from the service, is shown in a message box on the UI
                // thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }));
            }
            finally
            {
                // Runs even after a failure, so the controls locked at the start are always
                // unlocked again.
                this.Invoke((MethodInvoker)(() =>
                {
                    SwitchDisabledControl(1);
                    this.ActiveControl = objectListView1;
                }));
            }

        }
        /// <summary>
        /// The text is built in colored segments, and the shown count is QualificationRefs.Count.
        /// For example, with a total of 40 and two pages loaded it reads "共 40 条&lt;QuaName&gt;，已显示
        /// 30 条", with 40 and 30 in the highlight color.
        /// </summary>
        private void SetTitleCount(string count)
        {
            richTextBox1.Text = "";
            richTextBox1.SelectionColor = CommonHelper.qualificationRefCountDefaultColor;
            richTextBox1.AppendText("共 ");
            richTextBox1.SelectionColor = CommonHelper.qualificationRefCountColor;
            richTextBox1.AppendText(count);
            richTextBox1.SelectionColor = CommonHelper.qualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条" + model.QuaName + "，已显示 ");
            richTextBox1.SelectionColor = CommonHelper.qualificationRefCountColor;
            richTextBox1.AppendText(model.QualificationRefs.Count.ToString());
            richTextBox1.SelectionColor = CommonHelper.qualificationRefCountDefaultColor;
            richTextBox1.AppendText(" 条");
        }


        private void RefrenceComplete()
        {
            // Nothing is saved when no new rows were chosen. Otherwise the new records are
            // appended to Qualifications and the whole model is written through the bll.
            if (tempList.Count != 0)
            {
                model.Qualifications.AddRange(CommonHelper.TypeChangeForTtoI<IStructModel>(tempList));

                bll.XmlSerializerToFile<T>(model);
            }

            if (downloadFile != null)
                downloadFile.Stop();
            // Invoke is used here because this method is also reached directly from add_Click on
            // the UI thread.
            this.Invoke((MethodInvoker)(() =>
            {
                SwitchDisabledControl(1);
            }));
            // From here on QualificationRefs holds only the records just referenced, not the rows
            // that were loaded.
            model.QualificationRefs = CommonHelper.TypeChangeForTtoI<IStructModel>(tempList);
            if (model.QualificationRefs.Count > 0)
            {
                // Setting DialogResult closes a modally shown form. Yes means at least one record
                // was referenced; No means none were.
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }

        }


        /// <summary>
        /// 标书库XML文件路径
        /// </summary>
        string bidlibraryXmlPath;

        /// <summary>
        /// bid库文件下载工具类
        /// </summary>
        IDownloadFile downloadFile;

        /// <summary>
        /// 引用只需调用此方法
        /// </summary>
        private void RefrenceList()
        {
            // Copied attachments go into a "files" folder under the project work path, which is
            // created if it is missing.
            string bidLibraryFileDir = Path.Combine(model.workPath, "files");
            if (!Directory.Exists(bidLibraryFileDir))
                Directory.CreateDirectory(bidLibraryFileDir);

            foreach (IStructModel structModel in tempList)
            {
                string sourcePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();

                // When ScanCertificateList is null, the record's own attachments are skipped.
                if (structModel.ScanCertificateList != null)
                {
                    foreach (var scanCertificate in structModel.ScanCertificateList)
                    {
                        LogHelper.WriteLog("DownloadUrl以\"-\"开头，开始替换");

                        // The source path drops the first character of DownloadUrl before joining
                        // it to the library path. The log lines describe that character as a
                        // leading "-".
                        string suffix = scanCertificate.FileSuffix;
                        //源文件路径和名称
                        string sourceFile = Path.Combine(sourcePath, scanCertificate.DownloadUrl.Substring(1, scanCertificate.DownloadUrl.Length - 1));
                        LogHelper.WriteLog("去除\"-\"后,实际源文件地址：" + sourceFile);

                        // The destination file name is FileId when it is non-empty, otherwise
                        // FullFileName.
                        CData destFileName = string.IsNullOrEmpty((string)scanCertificate.FileId) ? scanCertificate.FullFileName : scanCertificate.FileId;
                        //目标地址和名称
                        string destFile = Path.Combine(bidLibraryFileDir, (string)destFileName);

                        LogHelper.WriteLog("实际目标地址：" + destFile);

                        // DownloadUrl is rewritten to the relative path "files\<name>" before the
                        // copy, so it changes even when the source file does not exist.
                        scanCertificate.DownloadUrl = (CData)Path.Combine("files", (string)destFileName);
                        LogHelper.WriteLog("DownloadUrl替换完成，替换后地址：" + (string)scanCertificate.DownloadUrl);


                        //拷贝到指定文件夹
                        if (File.Exists(sourceFile))
                        {
                            // Copies overwrite any existing file with the same name in the files
                            // folder.
                            File.Copy(sourceFile, destFile, true);
                        }
                    }
                }

                /* 如果是备份的项目经理，要同步拷贝资质证书，修改xml中资质证书的动态下载地址 */
                if (structModel.ProjectLeaderList != null && structModel.ProjectLeaderList.Count > 0)
                {
                    foreach (var item in structModel.ProjectLeaderList)
                    {
                        // Only the first scan certificate of each leader is handled. Splitting on
                        // '-' here is used only to test whether the URL contains a '-'.
                        string[] changeDownurl = item.ScanCertificate[0].DownloadUrl.Split('-');
                        if (changeDownurl.Length < 2)
                        {
                            // With no '-' the file is looked up by FileId under the library path's
                            // <model.FileId>\Images folder and copied under the same name, and
                            // DownloadUrl stays as it was.
                            string fileName = Path.Combine(sourcePath + "\\" + model.FileId + "\\Images", (string)item.ScanCertificate[0].FileId);
                            string fileName1 = Path.Combine(bidLibraryFileDir, (string)item.ScanCertificate[0].FileId);
                            if (File.Exists(fileName))
                            {
                                File.Copy(fileName, fileName1, true);
                            }
                        }
                        else
                        {
                            // Everything after the first '-' is used, so later '-' characters stay
                            // part of the path. For example, "x-\a\b.jpg" gives "\a\b.jpg". The
                            // loop below splits that into "", "a", "b.jpg", drops the empty first
                            // part, and joins it back as "\a\b.jpg".
                            string changeDownUrl = item.ScanCertificate[0].DownloadUrl.Split(new char[] { '-' }, 2)[1];
                            if (changeDownUrl.StartsWith("\\"))
                            {
                                string[] sArray = changeDownUrl.Split('\\');
                                List<string> list = sArray.ToList<string>();
                                list.RemoveAt(0);
                                changeDownUrl = list.Aggregate<string, string>(string.Empty, (current, info) => current + ("\\" + info));
                            }


                            string cUrl = sourcePath + "\\" + changeDownUrl;

                            string suffix2 = item.ScanCertificate[0].FileSuffix;
                            // Each copy gets a new GUID name in "N" form (32 hex digits, no
                            // hyphens) plus the original suffix, so repeated references never
                            // overwrite one another.
                            string fileName2 = Guid.NewGuid().ToString("N") + "." + suffix2;

                            string distUrl = Path.Combine(bidLibraryFileDir, fileName2);
                            // As with the scan certificates, the URL is rewritten to the relative
                            // "files" path whether or not the source file is found.
                            item.ScanCertificate[0].DownloadUrl = (CData)Path.Combine("files", fileName2);
                            if (File.Exists(cUrl))
                            {
                                File.Copy(cUrl, distUrl, true);
                            }
                        }
                    }
                }
            }

            // Called from the copy thread after every file has been tried, so the records are saved
            // with the rewritten URLs. It runs on the UI thread because it closes the form.
            this.Invoke((MethodInvoker)RefrenceComplete);
        }

        /// <summary>
        /// 切换控件可用状态（2=禁用，其他=启用）
        /// </summary>
        private void SwitchDisabledControl(int flag)
        {
            // Besides the inputs, this also locks the cancel button and the close image, so the
            // form cannot be closed while a load or a copy is running.
            if (flag == 2)
            {
                checkAll.Enabled = false;
                searchBTN.Enabled = false;
                SearchText.Enabled = false;
                objectListView1.Enabled = false;
                btnRef.Enabled = false;
                btnCancel.Enabled = false;
                pictureBox1.Enabled = false;
            }
            else
            {
                checkAll.Enabled = true;
                searchBTN.Enabled = true;
                SearchText.Enabled = true;
                objectListView1.Enabled = true;
                btnRef.Enabled = true;
                btnCancel.Enabled = true;
                pictureBox1.Enabled = true;
            }
        }

        private bool IsHaveLeader = false;

        #region Load

        private void QuaRefrenceMainFrm_Load(object sender, EventArgs e)
        {
            // Loading is started on a separate thread so that the form appears before the service
            // returns.
            this.ActiveControl = objectListView1;
            Thread t = new Thread(LoadIni);
            t.Start();
        }

        #endregion

        private void add_Click(object sender, EventArgs e)
        {
            // Qualifications may be null on first use, and the Id lookup below needs a list.
            if (model.Qualifications == null)
                model.Qualifications = new List<IStructModel>();

            // Ids of records already stored. Ticked rows whose Id is among them are left out
            // without a message.
            List<string> idList = model.Qualifications.Select(item => item.Id).ToList();
            List<IStructModel> olvList = new List<IStructModel>();
            model.QualificationRefs.ForEach(c => olvList.Add(c));

            tempList = olvList.FindAll(c => c.IsSelect && !idList.Contains(c.Id));

            #region 校验资质名称必须与系统登录用户机构名称一致
            // When nothing new is ticked, RefrenceComplete runs at once on the UI thread and ends
            // the dialog with No.
            if (tempList.Count == 0)
            {
                RefrenceComplete();
                return;
            }
                // Only a "Yes" from the user lets mismatched records through; otherwise the form
                // stays open with its selection kept.
                if (!CheckFillAndLoginConsistency(tempList))
                    return;
                // The model is marked changed and the form is locked before the copy thread
                // starts. RefrenceComplete unlocks it afterwards.
                model.isChange = true;
                SwitchDisabledControl(2);
                Thread threadRefrenceList = new Thread(RefrenceList);
                threadRefrenceList.Start();
                #endregion
        }

        /// <summary>
        /// A row counts as existing when every control flagged IsCheckExists has an equal string
        /// value in one stored record. For example, with two flagged fields, n reaches 2 only if
        /// both match. With no flagged fields the inner loop never runs, so the answer is false.
        /// </summary>
        private bool IsExist(T bmodel)
        {
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                return false;
            }
            else
            {
                List<FrmControl> list = new List<FrmControl>();
                foreach (FrmControl item in model.FormInfos.FrmControllist)
                {
                    if (item.IsCheckExists)
                    {
                        list.Add(item);
                    }
                }
                foreach (IStructModel imodel in model.Qualifications)
                {
                    int n = 0;
                    foreach (FrmControl list_model in list)
                    {
                        if (CommonHelper.GetValue(list_model.ModelName, bmodel).ToString().Equals(CommonHelper.GetValue(list_model.ModelName, imodel).ToString()))
                        {
                            n += 1;
                        }
                        if (n == list.Count)
                        {
                            return true;
                        }
                    }

                }
                return false;
            }
        }

        public List<T> GetRefList(string strSearch, ref PageInfo pageInfo, ref string receiveInfo)
        {
            // Uses the current pageNumber and the fixed pageSize, and keeps the result in
            // BidQuaCurrentList as well as returning it.
            BidQuaCurrentList = bll.LoadQualificationForService<T>(strSearch, pageSize, pageNumber.ToString(), ref pageInfo, ref receiveInfo, IsRefrenceForService);

            return BidQuaCurrentList;
        }

        private void cancel_Click(object sender, EventArgs e)
        {

            // Setting DialogResult closes the form without saving anything.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }


        /// <summary>
        /// 校验资质名称必须与系统登录用户机构名称一致
        /// </summary>
        /// <param name="structModelList"></param>
        /// <returns>true 资质名称与系统登录用户机构名称一致，false 不一致</returns>
        private bool CheckFillAndLoginConsistency(List<IStructModel> structModelList)
        {
            try
            {
                // Only the first control flagged IsCheckFillAndLoginConsistency switches the check
                // on. Its LabText is used just for the log, and the comparison itself is done in
                // GetStrHint.
                FrmControl fromControl = model.FormInfos.FrmControllist.Find(o => o.IsCheckFillAndLoginConsistency);
                if (fromControl != null && structModelList?.Count > 0)
                {
                    LogHelper.WriteLog("开始校验" + fromControl.LabText);
                    string strHint = "";
                    GetStrHint(ref strHint, structModelList);
                    if (strHint.Length > 0)
                    {
                        LogHelper.WriteLog("不一致");
                        // Returns true only when the user answers Yes to the listed mismatches.
                        return FrmMessage.Show(strHint + "与当前登录的机构名称不一致，是否继续？", "提示", FrmMessageType.Ask) == DialogResult.Yes;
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
                LogHelper.WriteLog("校验资质名称一致性异常：" + ex.Message);
                // Any exception is logged and treated as consistent, so the reference goes ahead.
                return true;
            }
        }

        /// <summary>
        /// 拼凑提示字符串（不一致时的）
        /// </summary>
        /// <param name="strHint"></param>
        /// <param name="structModelList"></param>
        private void GetStrHint(ref string strHint, List<IStructModel> structModelList)
        {
            string tType = model.TType;

            // model.TType chooses the concrete type and the hint wording. Any other value adds
            // nothing, which counts as consistent.
            switch (tType)
            {
                case "Qualification":
                    List<Qualification> sList = CommonHelper.TypeChangeForItoT<Qualification>(structModelList);
                    foreach (Qualification item in sList)
                    {
                        // The comparison is an exact string Equals. A null CompanyName throws
                        // here, and the caller catches it and proceeds.
                        if (!(item.CompanyName).Equals(BidQualificationConsts.OrganizationName))
                        {
                            strHint += string.Format("{0}由{1}颁发给{2}的{3}\r",
                                        item.IssueDate, item.IssueAuthority, item.CompanyName, item.CertificateName);
                        }
                    }
                    break;
                case "BusinessLicense":
                    List<BusinessLicense> bList = CommonHelper.TypeChangeForItoT<BusinessLicense>(structModelList);
                    foreach (BusinessLicense item in bList)
                    {
                        if (!(item.CompanyName).Equals(BidQualificationConsts.OrganizationName))
                        {
                            strHint += string.Format("{0}\r", item.CompanyName);
                        }
                    }
                    break;
                case "Finance":
                    List<Finance> fList = CommonHelper.TypeChangeForItoT<Finance>(structModelList);
                    foreach (Finance item in fList)
                    {
                        if (!(item.CompanyName).Equals(BidQualificationConsts.OrganizationName))
                        {
                            strHint += string.Format("{0}年度财务报告\r", item.Annual);
                        }
                    }
                    break;
                case "ProjectLeader":
                    List<ProjectLeader> plList = CommonHelper.TypeChangeForItoT<ProjectLeader>(structModelList);
                    foreach (ProjectLeader item in plList)
                    {
                        if (item.WorkExperienceList != null && item.WorkExperienceList.Count > 0)
                        {
                            foreach (var welritecEqWorkExperienceList in item.WorkExperienceList)
                            {
                                welritecEqWorkExperienceList.Time = welritecEqWorkExperienceList.Time;
                            }

                        }

                        if (!(item.CompanyName).Equals(BidQualificationConsts.OrganizationName))
                        {
                            strHint += string.Format("{0}的资格证书\r", item.LeaderName);
                        }
                    }
                    break;
                case "BidderInfo":
                    List<BidderBasicInfo> biList = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(structModelList);
                    foreach (BidderBasicInfo item in biList)
                    {
                        if (!(item.CompanyName).Equals(BidQualificationConsts.OrganizationName))
                        {
                            strHint += string.Format("{0}的投标人基本情况\r", item.CompanyName);
                        }
                    }
                    break;
            }
        }

        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Settings are read once per click. projectLeaderSelectedCount counts the leaders
            // selected during this pass.
            if (objectListView1.Objects == null) return;
            string hasCheckText = "";
            var isUseProjectLeader = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
            int projectLeaderSelectedCount = 0;
            foreach (T bmodel in objectListView1.Objects)
            {
                if (checkAll.Checked)
                {
                    // Rows already stored are unticked and described in one combined message shown
                    // after the loop.
                    if (IsExist(bmodel))
                    {
                        string str = "";
                        switch (model.TType)
                        {
                            case "Qualification":
                                Qualification qualification = CommonHelper.TypeChangeForItoT<Qualification>(new List<IStructModel> { bmodel })[0];
                                str = string.Format("{0}由{1}颁发给{2}的{3}    \n\r",//{标号}由{颁发机构}颁发给{证书持有单位}的{证书名称}
                                        qualification.IssueDate, qualification.IssueAuthority, qualification.CompanyName, qualification.CertificateName);
                                break;
                            case "BusinessLicense":
                                str = CommonHelper.TypeChangeForItoT<BusinessLicense>(new List<IStructModel> { bmodel })[0].CompanyName + "   \n\r";
                                break;
                            case "Finance":
                                str = CommonHelper.TypeChangeForItoT<Finance>(new List<IStructModel> { bmodel })[0].Annual + "年度财务报告   \n\r";
                                break;
                            case "ProjectLeader":
                                str = CommonHelper.TypeChangeForItoT<ProjectLeader>(new List<IStructModel> { bmodel })[0].LeaderName + "的资格证书   \n\r";
                                break;
                            case "BidderInfo":
                                str = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(new List<IStructModel> { bmodel })[0].CompanyName + "的投标人基本情况   \n\r";
                                break;
                        }
                        hasCheckText += str;
                        bmodel.IsSelect = false;

                    }
                    else
                    {
                        // A row with no attachments cannot be ticked unless the bll is
                        // EQ_ProjectLeaderNoAttBLL or the row is a BidderBasicInfo.
                        if (!(bll is EQ_ProjectLeaderNoAttBLL)
                            && (bmodel.ScanCertificateList == null || bmodel.ScanCertificateList.Count <= 0)
                            && (bmodel as BidderBasicInfo) == null)
                        {
                            MessageBox.Show("所选项" + bmodel.TitleName + "缺少附件，不能引用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            bmodel.IsSelect = false;
                        }
                        else
                        {
                            bmodel.IsSelect = true;

                            // In single-leader mode only the first leader stays ticked. For
                            // example, with rows A, B and C, A is ticked (count 1), B reaches
                            // count 2 and is unticked, and the break leaves C unchanged.
                            if (bmodel.XmlListName.Equals("ProjectLeaders") & isUseProjectLeader)
                            {
                                var refrence = CommonHelper.TypeChangeForItoT<ProjectLeader>((IStructModel)bmodel);
                                if (refrence.IsSelect)
                                {
                                    projectLeaderSelectedCount++;
                                }
                                if (projectLeaderSelectedCount > 1)
                                {
                                    MessageBox.Show("项目负责人或项目经理只允许引用一条,如需引用本数据请在标书库中修改数据", "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    bmodel.IsSelect = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Clearing "select all" unticks every row, including ones ticked by hand.
                    bmodel.IsSelect = false;
                }

            }
            if (hasCheckText.Length > 0)
            {
                MessageBox.Show(hasCheckText + "已被引用，如需替换，请先删除已引用的，然后再尝试引用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Redraws the rows so that the changed IsSelect values appear in the checkbox column.
            objectListView1.Refresh();
        }

        private void searchBTN_Click(object sender, EventArgs e)
        {
            // A new search starts over from page 1 with an empty list and a zero total.
            model.QualificationRefs = new List<IStructModel>();
            pageNumber = 0;
            refCount = 0;
            objectListView1.ClearObjects();
            Thread t = new Thread(LoadIni);
            t.Start();
        }

        /// <summary>
        /// 搜索框背景
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Only the bottom edge has width 1, so the panel gets a single grey line under it.
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Solid);

        }

        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        //行检察事件
        private void objectListView1_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            // These checks run before a checkbox changes; setting Canceled keeps its old state.
            if (e.RowObject != null)
            {

                IStructModel rowData = (IStructModel)e.RowObject;
                var isUseProjectLeader = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
                if (rowData.XmlListName.Equals("ProjectLeaders") & isUseProjectLeader)
                {
                    // Only in single-leader mode: ticking is refused when another leader is
                    // already ticked. Unticking the ticked one is allowed because it is in the
                    // collection.
                    var selectedCollection = objectListView1.Objects.Cast<ProjectLeader>().ToList().FindAll(c => c.IsSelect);
                    if (selectedCollection?.Count >= 1 && !selectedCollection.Contains(rowData as ProjectLeader))
                    {
                        MessageBox.Show(model.QuaName + "只允许引用一条", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        e.Canceled = true;
                        return;
                    }


                }

                // Stored rows can never be ticked; the same IsExist test is used by
                // checkAll_CheckedChanged.
                if (IsExist((T)rowData))
                {
                    MessageBox.Show("此" + model.QuaName + "已被引用，如需替换，请先删除已引用的，然后再尝试引用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);


                    e.Canceled = true;
                }
                else
                {
                    // As in checkAll_CheckedChanged, a null ScanCertificateList counts as having no
                    // attachments.
                    if (!(bll is EQ_ProjectLeaderNoAttBLL) && (rowData.ScanCertificateList == null || rowData.ScanCertificateList.Count <= 0) && (rowData as BidderBasicInfo)==null)
                    {
                        MessageBox.Show("所选"+rowData.TitleName + "缺少附件，不能引用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Canceled = true;
                    }
                }
            }
        }


        #region 鼠标拖拽窗体控制
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture first lets the system move command take over the drag
            // from the title panel.
            CommonHelper.ReleaseCapture();
            CommonHelper.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        private void objectListView1_Scroll(object sender, ScrollEventArgs e)
        {
            // A page is requested only when a scroll ends. For example, with a total of 40 the
            // shown count goes 15, 30, 40, and then paging stops because the count equals
            // refCount.
            if (e.Type == ScrollEventType.EndScroll)
            {
                // The total comes from pageInfo.Total. If that fails to parse, or a page comes
                // back empty, refCount is 0 and no further page is requested.
                if (refCount > 0 && objectListView1.Items.Count != refCount)
                {
                    // A background thread does not keep the process alive if the form closes
                    // during a page request.
                    Thread myThread = new Thread(LoadIni);
                    myThread.IsBackground = true;
                    myThread.Start();
                }

            }
        }
    }
}

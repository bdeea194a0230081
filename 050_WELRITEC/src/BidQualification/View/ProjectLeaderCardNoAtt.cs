/*
 * Shows the records of a qualification model as a list of people and lets the user delete them,
 * open them for editing, and manage a shared set of attachment files. The constructor only stores
 * the model and business object; Init must then run InitOlv for styling and InitShowControl to
 * bind data, and InitControl rebinds to a new model later. Selecting a row in olv_Main fills the
 * certificate grid, the work-experience grid and the scan-attachment panel from that row, and the
 * two title labels switch which grid is visible. Shared attachments are kept in QtAttachment,
 * listed in an XML file under BidEditPath and copied into filesPath under GUID names. Adding one
 * runs size checks and compression on a worker thread, which marshals back with Invoke to copy the
 * file, add a tile to flpQtAttachment and save the XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.Model;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Properties;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.Res;
using LinQManage.Models;
using ObjectListViewEx;

namespace WELRITEC.BidQualification.View
{
    public partial class ProjectLeaderCardNoAtt : UserControl, IQuaCard
    {
        /// <summary>
        /// Model whose Qualifications list is bound to olv_Main; deletions and renumbering change
        /// this list directly before it is serialized.
        /// </summary>
        private IModel projectLeaderModel;
        /// <summary>
        /// Business object used to save the model, open the edit view and clear its RealContainer
        /// when the last row is deleted.
        /// </summary>
        private IBLL projectLeaderBll;
        /// <summary>
        /// Number of the detail grid now shown (2 = certificates, 3 = work experience); starts at
        /// 0, so the first SetShowInfo call always applies.
        /// </summary>
        private int currentShowSheetNumber;
        /// <summary>
        /// Set while LblSheetClick runs, so a nested call returns at once.
        /// </summary>
        private bool isSwitch;
        /// <summary>
        /// Header text for the project column of gridWorkExp; InitShowControl swaps it for the
        /// alternate layout.
        /// </summary>
        private string projectName = "参加的类似项目";
        private string time = "时间";
        /// <summary>
        /// Open-file filter for the add-attachment dialog.
        /// </summary>
        private string UpLoadFileType = "所有文件|*.docx;*.jpg;*.gif;*.png;*.bmp";
        /// <summary>
        /// File name, under BidEditPath, of the XML list that holds QtAttachment between sessions.
        /// </summary>
        private string QtAttachmentXml = "ProjectLeaderQtAtt.xml";
        /// <summary>
        /// Shared attachments that belong to no single row; each entry's DownloadUrl is the GUID
        /// file name inside filesPath.
        /// </summary>
        public List<TEQAttachment> QtAttachment = new List<TEQAttachment>();
        /// <summary>
        /// Folder holding the copied shared attachment files; created on demand in
        /// pictureBoxAdd_Click.
        /// </summary>
        private string filesPath = Path.Combine(BidQualificationConsts.BidEditPath, "files");

        public ProjectLeaderCardNoAtt(IModel model, IBLL bll)
        {
            // Builds the designer controls; data is bound later by Init or InitControl, not here.
            InitializeComponent();

            projectLeaderModel = model;
            projectLeaderBll = bll;
        }

        #region 填报相关

        /// <summary>
        /// 当前选项卡是否被选中
        /// </summary>
        public bool IsCardSelected
        {
            // Selection in olv_Main counts as selection of the card; the setter ignores any value.
            get { return olv_Main.SelectedItem != null; }
            set { }
        }

        public EventHandler UpdateSelectedStatus { get; set; }

        /// <summary>
        /// 获取或设置数据源
        /// </summary>
        public T GetModel<T>() where T : IStructModel
        {
            // Casts the selected row object to T; with no selection it returns default(T), which
            // is null for reference types.
            return olv_Main.SelectedItem != null ? (T)olv_Main.SelectedItem.RowObject : default(T);
        }

        /// <summary>
        ///     完成状态的委托变数
        /// </summary>
        public UpdateDelegateClass.upDateDelegate UpStatus { get; set; }

        #endregion

        #region 一、初始化

        /// <summary>
        /// 界面初始化
        /// </summary>
        public void Init(IModel model = null)
        {
            // Styling and the icon columns must exist before InitShowControl binds rows to
            // olv_Main.
            InitOlv();
            InitShowControl();
        }

        /// <summary>
        /// bangdingshuju
        /// </summary>
        private void InitOlv()
        {
            // The three grids get the same header style object.
            BidQualificationConsts.SetOLVGridSttyle(olv_Main, headerFormatStyle1);
            BidQualificationConsts.SetOLVGridSttyle(gridWorkExp, headerFormatStyle1);
            BidQualificationConsts.SetOLVGridSttyle(gridCertificate, headerFormatStyle1);

            // Both icon columns share one renderer that draws an icon and caption per operation
            // type.
            FlagRendererEx imageRenderer = new FlagRendererEx();
            imageRenderer.Add(PerformanceFrm.OperTypes.DELETE, Resources.QuaCard_Delete, "删除", Color.FromArgb(255, 97, 97));
            imageRenderer.Add(PerformanceFrm.OperTypes.MODIFY, Resources.Qua_Edit, "修改", Color.FromArgb(255, 97, 97));

            olcDelete.Renderer = imageRenderer;
            // The aspect is a constant rather than a row field, so every row shows the delete
            // icon; olv_Main_CellClick tells the columns apart by index.
            olcDelete.AspectGetter = c => PerformanceFrm.OperTypes.DELETE;
            olvClmModify.Renderer = imageRenderer;
            olvClmModify.AspectGetter = c => PerformanceFrm.OperTypes.MODIFY;
        }

        /// <summary>
        /// For one record, downloads each listed scan file that is missing on disk, both the
        /// record's own ScanCertificateList and the ScanCertificate list of every entry in
        /// ProjectLeaderList.
        /// </summary>
        private void InitDownFile(IStructModel model)
        {
            // Only a QuaLocation of "01" downloads anything; any other value returns at once.
            if (!OperationData.QuaLocation.Equals("01"))
            {
                return;
            }

            #region 附件下载

            try
            {
                foreach (TEQAttachment item in model.ScanCertificateList)
                {

                    // DownloadUrl is taken relative to BidEditPath, unlike the shared attachments,
                    // which live in filesPath.
                    string Sourcefilepath = Path.Combine(BidQualificationConsts.BidEditPath, item.DownloadUrl);

                    if (!File.Exists(Sourcefilepath))
                    {
                        // Each missing file is fetched inside its own LoadHelper.ShowMsg call,
                        // which shows the loading message while DownloadFile runs.
                        LoadHelper.ShowMsg(msg =>
                        {
                            msg.Message = "正在加载附件，请稍后...";

                            DownloadFile(Sourcefilepath, item.FileId);
                        });
                    }
                }

                // The null-conditional makes a null ProjectLeaderList compare as not greater than
                // 0, so it is skipped rather than iterated.
                if (model.ProjectLeaderList?.Count > 0)
                    foreach (var item1 in model.ProjectLeaderList)
                    {
                        foreach (var item in item1.ScanCertificate)
                        {
                            string Sourcefilepath = Path.Combine(BidQualificationConsts.BidEditPath, item.DownloadUrl);

                            if (!File.Exists(Sourcefilepath))
                            {
                                LoadHelper.ShowMsg(msg =>
                                {
                                    msg.Message = "正在加载附件，请稍后...";

                                    DownloadFile(Sourcefilepath, item.FileId);
                                });
                            }
                        }
                    }

                #endregion
            }
            catch (Exception ex)
            {
                // Any failure ends the loop for this record and is only logged, so later files in
                // it are not fetched.
                LogHelper.WriteLog("项目负责人初始化下载附件异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化显示界面
        /// </summary>
        private void InitShowControl()
        {
            try
            {
                // A settings flag picks one of two column layouts for gridWorkExp.
                var isUseDTProjectLeader = BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
                if (isUseDTProjectLeader)
                {
                    // In this layout the chapter title comes from the model's QuaName and the time
                    // and project columns get other captions and widths.
                    labChapterName.Text = projectLeaderModel.QuaName;
                    projectName = "项目名称";
                    time = "投运时间/竣工时间";
                    clmProjectName.Text = projectName;
                    clmTime.Text = time;
                    clmTime.Width = 200;
                    clmProjectName.Width = 250;
                    clmJobTitle.Width = 200;
                    clmContractInfo.Width = 235;
                    clmBearWork.Width = 250;
                    clmCapacity.Width = 150;
                }
                else
                {
                    // Without the flag, the capacity and work-description columns are taken out of
                    // the visible Columns, though they stay in AllColumns.
                    gridWorkExp.Columns.Remove(clmBearWork);
                    gridWorkExp.Columns.Remove(clmCapacity);

                    clmTime.Width = 250;
                    clmProjectName.Width = 530;
                    clmJobTitle.Width = 200;
                    clmContractInfo.Width = 300;
                }

                // Shows 0 when there is no model or no Qualifications list.
                lbl_ProjectLeaderCount.Text = "0";
                // 已填报人员数量
                if (projectLeaderModel != null && projectLeaderModel.Qualifications != null)
                {
                    lbl_ProjectLeaderCount.Text = projectLeaderModel.Qualifications.Count.ToString();

                    if (projectLeaderModel.Qualifications.Count > 0)
                    {
                        // The first record is loaded into the detail grids by default, before any
                        // row is selected.
                        olv_Main.SetObjects(projectLeaderModel.Qualifications);


                        // A record that is not a ProjectLeader gives null here, so the next calls
                        // throw and the catch below logs it.
                        var model1 = projectLeaderModel.Qualifications[0] as ProjectLeader;
                        ResetProjectLeaderScancertilist(model1);
                        // 刷新证书列表
                        gridCertificate.SetObjects(model1.ProjectLeaderList);
                        // 工作经验
                        gridWorkExp.SetObjects(model1.WorkExperienceList);


                        //验证附件本地是否存在，不存在则下载
                        if (projectLeaderModel.Qualifications.Count > 0)
                        {
                            // Downloads run for every record, not just the first one shown.
                            foreach (var item in projectLeaderModel.Qualifications)
                            {
                                InitDownFile(item);
                            }
                        }
                    }
                }

                // Drag source plus rearranging drop sink let the user reorder rows of olv_Main by
                // dragging.
                olv_Main.DragSource = new DragSource();
                olv_Main.DropSink = new RearrangingDropSink(true);
            }
            catch (Exception ex)
            {
                // Errors are logged only; the view stays as far as it was built.
                LogHelper.WriteLog("加载项目负责人展示页面异常:" + ex);
            }

            // Runs after the try block, so the certificate tab is selected even when loading
            // failed.
            LblSheetClick(lbl_ProjectCertificate, null);
        }

        #endregion
        /// <summary>
        /// Shows the detail grid for a sheet number; 2 and 3 are the only handled values, and
        /// asking again for the current number does nothing.
        /// </summary>
        private void SetShowInfo(int showSheetNumber)
        {
            if (showSheetNumber == currentShowSheetNumber)
            {
                return;
            }

            currentShowSheetNumber = showSheetNumber;

            switch (currentShowSheetNumber)
            {
                case 2: // 证书列表
                    // The scan-attachment panel stays hidden in both cases; only one of the two
                    // grids is visible at a time.
                    fpnl_Attachment.Visible = false;
                    gridCertificate.Visible = true;
                    gridWorkExp.Visible = false;
                    break;
                case 3: // 个人经历
                    fpnl_Attachment.Visible = false;
                    gridCertificate.Visible = false;
                    gridWorkExp.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Replaces the tiles in fpnl_Attachment with one AttachmentUserControl per entry of the
        /// record's ScanCertificateList.
        /// </summary>
        private void ResetProjectLeaderScancertilist(IStructModel model)
        {
            fpnl_Attachment.Controls.Clear();
            foreach (var item in model.ScanCertificateList)
            {
                AttachmentUserControl auc = new AttachmentUserControl(item);
                // FileId is set before Init, so the tile can use it while it builds itself.
                auc.FileId = item.FileId;
                auc.Init();
                fpnl_Attachment.Controls.Add(auc);
            }
        }

        /// <summary>
        /// 是否是图片
        /// </summary>
        /// <param name="fileSuffix"></param>
        /// <returns></returns>
        private bool IsImage(string fileSuffix)
        {
            // Substring match on the lower-cased suffix, so "scan.png.bak" also counts as an
            // image, while ".jpeg" does not, because it contains none of these strings.
            var imageType = new[] { ".bmp", ".jpg", ".gif", ".tif", ".png" };
            return imageType.Any(item => fileSuffix.ToLower().Contains(item));
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        private void DownloadFile(string filePath, string fileId)
        {
            try
            {
                // Gets a download object for the target path and file id from the shared cloud
                // controller.
                IDownloadFile downLoadIntf = BidLibraryCloudController.GetInstance.DownloadFileIntf(filePath, fileId);

                // Removing the handlers before adding them means each one is attached once to this
                // object even if it already held them.
                downLoadIntf.FileTranOver -= downLoadReceipt_FileTranOver;
                downLoadIntf.FileTransferException -= downLoadReceipt_FileTransferException;
                downLoadIntf.FileTranOver += downLoadReceipt_FileTranOver;
                downLoadIntf.FileTransferException += downLoadReceipt_FileTransferException;

                downLoadIntf.DownFile();
            }
            catch (Exception ex)
            {
                // A failed start removes whatever is at the target path, so a partial file is not
                // taken as a finished download on the next check.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void gridCertificate_CellClick(object sender, CellClickEventArgs e)
        {
        }

        #region 事件
        /// <summary>
        ///     标签切换导航
        /// </summary>
        private void LblSheetClick(object sender, EventArgs e)
        {
            // Guards against a nested call while the tab state is being changed.
            if (isSwitch)
            {
                return;
            }

            isSwitch = true;

            // A sender that is not a Label leaves the tabs as they are.
            var control = sender as Label;
            if (control != null)
            {
                // Both tab captions are reset to the normal color, then the clicked one gets the
                // active blue.
                Color colorOff = Color.FromArgb(57, 55, 58);
                lbl_ProjectCertificate.ForeColor = colorOff;
                lbl_WorxExp.ForeColor = colorOff;

                control.ForeColor = Color.FromArgb(16, 81, 194);
                // Both underlines are hidden first, so only the chosen tab's underline ends up
                // visible.
                lbl_BalanceUnderLine.Visible = false;
                lbl_ProfitLossUnderLine.Visible = false;

                // Tabs are matched by control name; lbl_BalanceUnderLine sits under the
                // certificate tab and lbl_ProfitLossUnderLine under the work-experience tab.
                if (control.Name.Equals(lbl_ProjectCertificate.Name))
                {
                    lbl_BalanceUnderLine.Visible = true;
                    SetShowInfo(2);
                }
                else if (control.Name.Equals(lbl_WorxExp.Name))
                {
                    lbl_ProfitLossUnderLine.Visible = true;
                    SetShowInfo(3);
                }
            }

            isSwitch = false;
        }

        private void pnl_Main_Paint(object sender, PaintEventArgs e)
        {
            // Width 0 on left and right draws only a 1-pixel top and bottom line around the main
            // panel.
            ControlPaint.DrawBorder(e.Graphics, (sender as Panel).ClientRectangle,
                 TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid, //left
                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid, //top
                 TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid, //right
                 TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);//bottom
        }

        private void olv_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the selection is cleared, for example during rebinding,
            // and then the detail views keep their contents.
            if (olv_Main.SelectedIndex == -1)
                return;
            if (olv_Main.SelectedItem != null)
            {
                // The selected record's scan files, certificates and work experience refill the
                // three detail views.
                var item = olv_Main.SelectedItem.RowObject as ProjectLeader;
                ResetProjectLeaderScancertilist(item);

                // 刷新证书列表
                gridCertificate.SetObjects(item.ProjectLeaderList);
                // 工作经验
                gridWorkExp.SetObjects(item.WorkExperienceList);
                // Focus goes back to the list so keyboard navigation continues there after the
                // grids are refilled.
                olv_Main.Focus();

            }
        }

        private void tpnl_Balance_Paint(object sender, PaintEventArgs e)
        {
        }

        private void olv_Main_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor over the modify and delete icon columns.
            if (e.ColumnIndex == olvClmModify.Index || e.ColumnIndex == olcDelete.Index)
            {
                olv_Main.Cursor = Cursors.Hand;
            }
        }

        private void olv_Main_CellClick(object sender, CellClickEventArgs e)
        {
            // Columns are identified by their index in olv_Main, so reordering them keeps the
            // check in step.
            if (e.ColumnIndex == this.olcDelete.Index)
            {
                if (e.Item != null && e.Item.RowObject is ProjectLeader)
                {
                    if (FrmMessage.Show("是否删除该项目负责人信息？", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        var currSelectModel = e.Item.RowObject as ProjectLeader;
                        // The record is removed from the model's list itself, not just from the
                        // view.
                        projectLeaderModel.Qualifications.Remove(currSelectModel);

                        // Renumbers the remaining rows from 1; deleting the second of three rows
                        // leaves SortNo 1 and 2.
                        int i = 1;
                        foreach (ProjectLeader item in projectLeaderModel.Qualifications)
                        {
                            item.SortNo = i++;
                        }
                        olv_Main.SetObjects(projectLeaderModel.Qualifications);
                        if (olv_Main.Items.Count > 0)
                        {
                            // Selecting row 0 fires SelectedIndexChanged, which refills the detail
                            // grids from the new first row.
                            olv_Main.SelectedIndex = 0;
                        }
                        else
                        {
                            // With no rows left, the container is emptied and the shared
                            // attachments, their files and their XML list are deleted as well.
                            projectLeaderBll.RealContainer.Controls.Clear();
                            DelQtAttachment();
                        }

                        // The model is saved after every deletion, whether or not rows remain.
                        projectLeaderBll.XmlSerializerToFile<ProjectLeader>(projectLeaderModel);

                        projectLeaderModel.isChange = true;
                        // Marks the model changed and tells the owner to refresh its status.
                        UpStatus();
                    }
                }
            }
            else if (e.ColumnIndex == olvClmModify.Index)
            {
                // Editing is handed to the business object, which receives this card and can read
                // the selected row through GetModel.
                projectLeaderBll.ModifyStructData(this);
            }
        }

        private void ProjectLeaderCard_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 所有人员附件
        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileInfo;
                // Returns a dialog and the chosen file's FileInfo; a null dialog or empty name
                // means the user cancelled.
                var fileDialog = FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out fileInfo, "导入文件", UpLoadFileType);
                if (fileDialog == null || string.IsNullOrEmpty(fileDialog.FileName))
                {
                    return;
                }

                if (!Directory.Exists(filesPath))
                {
                    Directory.CreateDirectory(filesPath);
                }

                // Names are compared without extension, so "plan.jpg" is refused when "plan.png"
                // is already in the list.
                if (QtAttachment.Count > 0)
                {
                    foreach (var item in QtAttachment)
                    {
                        if (Path.GetFileNameWithoutExtension(item.FileName) ==
                            Path.GetFileNameWithoutExtension(fileDialog.FileName))
                        {
                            FrmMessage.ShowModal("该文件已存在");
                            return;
                        }
                    }
                }

                // Size checks and compression run on a separate thread so the UI stays responsive;
                // that thread calls back through Invoke for every UI step.
                System.Threading.Thread signThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CheckAndCopyImageSize));
                signThread.Start(fileInfo);

                // The model is marked changed right after the thread starts, not after the file
                // has been added.
                projectLeaderModel.isChange = true;
                UpStatus();

            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal(ex.Message);
            }

        }

        private void ProjectLeaderCardNoAtt_Load(object sender, EventArgs e)
        {
            // Loads the saved list, then adds one tile per entry; the add button is moved behind
            // each new tile.
            GetQtAttachment();
            foreach (var item in QtAttachment)
            {
                string filePath = Path.Combine(filesPath, item.DownloadUrl);
                // Image extensions and other files are routed to separate helpers, both of which
                // add a Ctrl_FinanceAccessory tile.
                switch (Path.GetExtension(item.DownloadUrl).ToLower())
                {
                    case ".bmp":
                    case ".jpg":
                    case ".gif":
                    case ".tif":
                    case ".png":
                    case ".jpeg":
                        AddImgToControl(item.FileName, filePath);
                        break;
                    default:
                        AddFileToControl(item.FileName, filePath);
                        break;
                }
            }
        }

        private void flpQtAttachment_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the whole panel after scrolling so the dashed border from
            // flpQtAttachment_Paint is drawn again at the visible edges.
            flpQtAttachment.Refresh();
        }

        private void flpQtAttachment_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel dashed gray border on all four sides of the shared attachment panel.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                           System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Dashed, //left
                           System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Dashed, //top
                           System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Dashed, //right
                           System.Drawing.Color.LightGray, 1, ButtonBorderStyle.Dashed);//bottom
        }

        #region 公共方法
        /// <summary>
        /// 删除所有人员附件及其列表文件
        /// </summary>
        public void DelQtAttachment()
        {
            // Files already missing on disk are skipped; only existing ones are deleted.
            if (QtAttachment?.Count > 0)
            {
                foreach (var item in QtAttachment)
                {
                    var path = Path.Combine(filesPath, item.DownloadUrl);
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }

            string filePath = Path.Combine(BidQualificationConsts.BidEditPath, QtAttachmentXml);
            // File.Delete does not throw when the file does not exist, so an unsaved list does not
            // stop the reset.
            File.Delete(filePath);
            QtAttachment = new List<TEQAttachment>();

            // The add button panel is kept in a local and put back after the clear, so the panel
            // still offers the add action.
            Panel panel = panelPicturebox;
            flpQtAttachment.Controls.Clear();
            flpQtAttachment.Controls.Add(panel);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="model"></param>
        public void InitControl(IModel model)
        {
            // Rows are cleared before the model is swapped, so rows of the old model are not left
            // behind if InitShowControl fails.
            olv_Main.ClearObjects();
            projectLeaderModel = model;
            InitShowControl();
        }

        public void GetQtAttachment()
        {
            // The list is replaced only when the XML file exists; otherwise QtAttachment keeps its
            // current contents.
            string filePath = Path.Combine(BidQualificationConsts.BidEditPath, QtAttachmentXml);
            if (File.Exists(filePath))
            {
                QtAttachment = XmlSerializerHelper.DeserializerFromFile<List<TEQAttachment>>(filePath);
            }
        }

        public void SaveQtAttachment()
        {
            try
            {
                // `?.Count >= 0` is true for any non-null list, including an empty one, so an
                // empty list is still written; a null list is not written.
                if (QtAttachment?.Count >= 0 && !XmlSerializerHelper.SerializerToFile(QtAttachment, Path.Combine(BidQualificationConsts.BidEditPath, QtAttachmentXml)))
                {
                    // SerializerToFile returning false and an exception both lead to the same
                    // message.
                    FrmMessage.ShowModal("保存所有人员附件列表失败，请重新添加附件再试！");
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("保存所有人员附件列表失败，请重新添加附件再试！");
                LogHelper.WriteLog("保存所有人员附件列表失败：" + ex.Message);
            }
        }
        public void GetDataIsZhuYaoFuZeRen()
        {
        }

        #endregion

        #region 回调函数
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The log is written on the main form's thread, and only after that form has a window
            // handle.
            if (BidFileMakerHelper.BidFileMakerMainForm.IsHandleCreated)
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    if (File.Exists(fileName))
                    {
                        LogHelper.WriteLog("下载完成：" + fileName);
                    }
                });
            }
        }

        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // A transfer error shows a message and logs it on the main form's thread.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                FrmMessage.Show("获取数据失败！");
                LogHelper.WriteLog(exception.Message);
            });
        }
        #endregion

        #region 图片压缩
        /// <summary>
        /// Runs on the worker thread from pictureBoxAdd_Click; the argument must be the FileInfo of
        /// the chosen file.
        /// </summary>
        public void CheckAndCopyImageSize(object oFileInfo)
        {
            try
            {
                FileInfo fileInfo = (FileInfo)oFileInfo;
                // Compressed copies go to CompressTemp under the configured work path, under the
                // original file name.
                string tempFilePathDirectory = Path.Combine(BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), "CompressTemp");

                // Images and documents follow the same steps but use different size limits and
                // compression calls.
                if ((fileInfo.Extension.ToLower() == ".bmp")
                           || (fileInfo.Extension.ToLower() == ".jpg")
                           || (fileInfo.Extension.ToLower() == ".gif")
                           || (fileInfo.Extension.ToLower() == ".tif")
                           || (fileInfo.Extension.ToLower() == ".png")
                           || (fileInfo.Extension.ToLower() == ".jpeg"))
                {
                    int limitSize = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
                    // Size is measured in megabytes; a 6,291,456-byte file is 6.0 MB and needs
                    // compression when the limit is 5.
                    if ((fileInfo.Length / (1024.0 * 1024.0)) > limitSize)
                    {
                        bool isReturn = false;
                        // Invoke blocks until the dialog closes, so isReturn is already set when
                        // it is read below.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            DialogResult dlgResult = MessageBox.Show($"您上传的图片大于工具规定的{limitSize}M,是否压缩后上传", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dlgResult != System.Windows.Forms.DialogResult.Yes)
                            {
                                isReturn = true;
                            }
                        }));
                        if (isReturn)
                        {
                            // Returning here still runs the finally block, which hides the tips
                            // panel and re-enables editing.
                            return;
                        }
                        this.Invoke(new MethodInvoker(() =>
                        {
                            SetTipsPanel(true, "文件比较大,压缩需要一定时间，请您耐心等侯...");
                            SetControlNotEdit(2);
                        }));

                        int scale = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();

                        if (!System.IO.Directory.Exists(tempFilePathDirectory))
                        {
                            System.IO.Directory.CreateDirectory(tempFilePathDirectory);
                        }

                        string tempFilePath = Path.Combine(tempFilePathDirectory, fileInfo.Name);

                        // The compressed copy is written to tempFilePath with the configured
                        // scale; false means compression failed.
                        bool ret = AsposeHelper.CompressImage(fileInfo.FullName, tempFilePath, scale);
                        if (ret)
                        {
                            FileInfo newFile = new FileInfo(tempFilePath);
                            // A compressed file still over the limit is refused and its temporary
                            // copy deleted.
                            if (newFile.Length / (1024.0 * 1024.0) > limitSize)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show($"很遗憾，您的图片经过压缩后仍然大于工具规定的{limitSize}M,上传失败", "提示");
                                }));
                                DeleteTempFile(tempFilePath);
                            }
                            else
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    // Succeeded: the compressed temporary file, not the original,
                                    // is copied into filesPath.
                                    AddAttachmentFileWithSignlist(fileInfo, tempFilePath);
                                }));
                            }
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show("上传图片太大，压缩失败", "提示");
                            }));
                            DeleteTempFile(tempFilePath);
                        }
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // Small enough: the original file is copied directly.
                            AddAttachmentFileWithSignlist(fileInfo);
                        }));
                    }
                }
                else
                {
                    int limitSize = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
                    if (fileInfo.Length / (1024.0 * 1024.0) > limitSize)
                    {
                        bool isReturn = false;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            DialogResult dlgResult = MessageBox.Show($"您上传的文档大于工具规定的{limitSize}M,是否压缩后上传", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            // With Yes and No as the only buttons, this check on No acts the same
                            // as the image branch's check on not Yes.
                            if (dlgResult == System.Windows.Forms.DialogResult.No)
                            {
                                isReturn = true;
                            }
                        }));
                        if (isReturn)
                        {
                            return;
                        }
                        this.Invoke(new MethodInvoker(() =>
                        {
                            SetTipsPanel(true, "文件比较大,压缩需要一定时间，请您耐心等侯...");
                            SetControlNotEdit(2);
                        }));

                        int scale = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();

                        if (!System.IO.Directory.Exists(tempFilePathDirectory))
                        {
                            System.IO.Directory.CreateDirectory(tempFilePathDirectory);
                        }

                        string tempFilePath = Path.Combine(tempFilePathDirectory, fileInfo.Name);

                        bool ret = false;
                        // Document compression runs only when the Aspose license call succeeds;
                        // otherwise ret stays false and the failure message is shown.
                        if (Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
                        {
                            ret = Comm.Library.AsposeHelper.AsposeHelper.CompressImageInDocument(fileInfo.FullName, tempFilePath, scale);
                        }
                        if (ret)
                        {
                            FileInfo newFile = new FileInfo(tempFilePath);
                            if (newFile.Length / (1024.0 * 1024.0) > limitSize)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show($"很遗憾，您的文档经过压缩后仍然大于工具规定的{limitSize}M,上传失败", "提示");
                                }));
                                DeleteTempFile(tempFilePath);
                            }
                            else
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    AddAttachmentFileWithSignlist(fileInfo, tempFilePath);
                                }));
                            }
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show("上传文档太大，压缩失败，请用Office Word 软件将文档变小后再试", "提示");
                            }));
                            DeleteTempFile(tempFilePath);
                        }

                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            AddAttachmentFileWithSignlist(fileInfo);
                        }));
                    }
                }

            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("压缩过程中出现问题,上传失败" + ex.Message, "提示");
                }));
            }
            finally
            {
                // Always restores the tips panel and editing state, whether the upload succeeded,
                // was declined or failed.
                this.Invoke(new MethodInvoker(() =>
                {
                    SetTipsPanel(false, "");
                    SetControlNotEdit(1);
                }));
            }
        }

        public void DeleteTempFile(string tempFilePath)
        {
            // Removes a temporary compressed copy after a refused or failed upload.
            System.IO.File.Delete(tempFilePath);
        }
        #endregion

        #region 图片和文档
        /// <summary>
        /// Adds a shared attachment from a compressed temporary file, keeping the original file's
        /// name for display.
        /// </summary>
        public void AddAttachmentFileWithSignlist(System.IO.FileInfo fileInfo, string tempFilePath)
        {
            #region 预加载图片
            string filePath = Path.Combine(BidQualificationConsts.BidEditPath, "files");
            // The stored file gets a new GUID name in "N" form (32 hex digits) plus the original
            // extension, so equal file names never collide on disk.
            string targetFilePath = Path.Combine(filePath, (Guid.NewGuid().ToString("N") + (Path.GetExtension(fileInfo.Name))));
            switch (fileInfo.Extension.ToLower())
            {
                case ".bmp":
                case ".jpg":
                case ".gif":
                case ".tif":
                case ".png":
                case ".jpeg":
                    // The tile is added before the file is copied and before the list entry is
                    // added.
                    AddImgToControl(fileInfo.Name, targetFilePath);
                    break;
                default:
                    AddFileToControl(fileInfo.Name, targetFilePath);
                    break;
            }
            #endregion

            // The GUID name is new, so this check normally passes and the copy runs; overwrite is
            // allowed anyway.
            if (!File.Exists(targetFilePath))
            {
                File.Copy(tempFilePath, targetFilePath, true);
            }

            // FileId, FullFileName and DownloadUrl all hold the GUID file name, while FileName
            // keeps the user's original name for display and duplicate checks.
            QtAttachment.Add(new TEQAttachment
            {
                FileId = Path.GetFileName(targetFilePath),
                FullFileName = Path.GetFileName(targetFilePath),
                FileName = fileInfo.Name,
                DownloadUrl = Path.GetFileName(targetFilePath)
            });
            // The XML list is rewritten after each addition.
            SaveQtAttachment();
        }

        /// <summary>
        /// Same steps as the overload above, but copies the user's original file.
        /// </summary>
        public void AddAttachmentFileWithSignlist(System.IO.FileInfo fileInfo)
        {
            #region 预加载图片
            string filePath = Path.Combine(BidQualificationConsts.BidEditPath, "files");
            string targetFilePath = Path.Combine(filePath, (Guid.NewGuid().ToString("N") + (Path.GetExtension(fileInfo.Name))));
            switch (fileInfo.Extension.ToLower())
            {
                case ".bmp":
                case ".jpg":
                case ".gif":
                case ".tif":
                case ".png":
                case ".jpeg":
                    AddImgToControl(fileInfo.Name, targetFilePath);
                    break;
                default:
                    AddFileToControl(fileInfo.Name, targetFilePath);
                    break;
            }
            #endregion

            if (!File.Exists(targetFilePath))
            {
                File.Copy(fileInfo.FullName, targetFilePath, true);
            }

            QtAttachment.Add(new TEQAttachment
            {
                FileId = Path.GetFileName(targetFilePath),
                FullFileName = Path.GetFileName(targetFilePath),
                FileName = fileInfo.Name,
                DownloadUrl = Path.GetFileName(targetFilePath)
            });
            SaveQtAttachment();
        }

        private void AddImgToControl(string fileName, string guidpath)
        {
            // The add button is taken out and added back after the new tile, so it stays after the
            // attachments.
            flpQtAttachment.Controls.Remove(panelPicturebox);
            // The GUID path is passed as both of the first two arguments; its filename member is
            // later matched to DownloadUrl on removal.
            Ctrl_FinanceAccessory attachmentControl = new Ctrl_FinanceAccessory(guidpath, guidpath, fileName);
            attachmentControl.EventFinanceAccessoryControl += ac_EventAttachmentControl;
            flpQtAttachment.Controls.Add(attachmentControl);
            flpQtAttachment.Controls.Add(panelPicturebox);
            // QtAttachment.Count does not yet include the file being added, because the list entry
            // is added after this call; with two attachments saved the requested index is 5.
            flpQtAttachment.Controls.SetChildIndex(panelPicturebox, QtAttachment.Count + 3);//第二个位置对应第0个，第一个位置对应文件夹，下一个位置就正确了
        }

        private void AddFileToControl(string fileName, string guidpath)
        {
            flpQtAttachment.Controls.Remove(panelPicturebox);
            Ctrl_FinanceAccessory attachmentControl = new Ctrl_FinanceAccessory(guidpath, guidpath, fileName);
            attachmentControl.EventFinanceAccessoryControl += ac_EventAttachmentControl;
            flpQtAttachment.Controls.Add(attachmentControl);
            flpQtAttachment.Controls.Add(panelPicturebox);
            flpQtAttachment.Controls.SetChildIndex(panelPicturebox, QtAttachment.Count + 3);
        }

        /// <summary>
        /// Handles the remove request from a tile: finds the matching entry, removes tile and
        /// entry, deletes the stored file and saves the list.
        /// </summary>
        private void ac_EventAttachmentControl(Ctrl_FinanceAccessory attachmentControl)
        {
            try
            {
                foreach (var item in QtAttachment)
                {
                    // Matches the tile's filename, converted through CData, against DownloadUrl.
                    if (item.DownloadUrl == (CData)attachmentControl.filename)
                    {
                        flpQtAttachment.Controls.Remove(attachmentControl);
                        QtAttachment.Remove(item);

                        var path = Path.Combine(filesPath, item.DownloadUrl);
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }

                        this.projectLeaderModel.isChange = true;
                        UpStatus();
                        SaveQtAttachment();
                        // The loop must stop here, because the list was just changed and
                        // continuing to enumerate it would throw.
                        break;
                    }
                }
            }
            catch (Exception r)
            {
                // Any error during removal is shown in a message box and the remaining steps are
                // skipped.
                MessageBox.Show(r.Message, "提示");

            }
        }
        #endregion
        private void SetControlNotEdit(int flag)
        {
        }

        private void SetTipsPanel(bool isShow, string strTips)
        {
        }
        #endregion
    }
}

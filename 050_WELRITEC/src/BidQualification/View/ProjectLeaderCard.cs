/*
 * Shows a list of project leader records in a master grid. Selecting a row fills a detail area
 * below it, where three header labels switch between the attachment panel, the certificate grid
 * and the work experience grid. After construction, Init must be called to style the grids and
 * bind the model; InitControl rebinds later with a new model. When the location code is "01",
 * missing attachment files are downloaded. The delete column removes the row and its files,
 * renumbers the remaining rows and saves the model through the BLL.
 */
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Properties;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;
using WELRITEC.BaseHelper;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Comm.Library.FileTransferV3;
using WELRITEC.Res;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Common;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidQualification.View
{
    public partial class ProjectLeaderCard : UserControl, IQuaCard
    {
		/// <summary>
		/// Its Qualifications list feeds the master grid. Its workPath resolves file paths on
		/// delete, and its isChange flag is set after a delete. InitControl replaces it.
		/// </summary>
		private WELRITEC.QualificationModels.StructModel.IModel projectLeaderModel;     //项目主要人员数据
		private WELRITEC.BidQualificationService.View.IBLL projectLeaderBll;       //项目主要人员BLL  
		/// <summary>
		/// These two header texts are only applied to the grid when the setting in InitShowControl
		/// is on. Otherwise the designer texts stay.
		/// </summary>
		private string projectName = "参加的类似项目";
		private string time = "时间";
		/// <summary>
		/// 0 means no detail view has been chosen yet. SetShowInfo stores 1 to 3 here and returns
		/// early when asked for the view already showing.
		/// </summary>
		private int currentShowSheetNumber = 0;
		/// <summary>
		/// Guards LblSheetClick against re-entry while it is switching views.
		/// </summary>
		private bool isSwitch = false;
    	private IDownloadFile _fileDownload;  //下载操作指针对象

		/// <summary>
		/// Only stores the model and BLL. The grids stay empty until Init is called.
		/// </summary>
		public ProjectLeaderCard(IModel model, WELRITEC.BidQualificationService.View.IBLL bll)
		{
			InitializeComponent();

			projectLeaderModel = model;
			projectLeaderBll = bll;
		}

        /// <summary>
        /// True whenever the master grid has a selected row. Assigned values are ignored.
        /// </summary>
        public bool IsCardSelected
        {
            get { return olv_Main.SelectedItem != null; }
            set {}
        }

        public EventHandler UpdateSelectedStatus { get; set; }

        /// <summary>
        /// Returns the selected row object cast to T, or default(T) when nothing is selected. The
        /// cast throws if the row is not a T.
        /// </summary>
        public T GetModel<T>() where T : WELRITEC.QualificationModels.BidFileModel.IStructModel
        {
            return olv_Main.SelectedItem != null ? (T)olv_Main.SelectedItem.RowObject : default(T);
        }

		public WELRITEC.QualificationModels.BidFile.ViewModel.UpdateDelegateClass.upDateDelegate UpStatus { get; set; }

    	/// <summary>
    	/// Styles the grids, then binds the model stored by the constructor.
    	/// </summary>
    	public void Init(IModel model = null)
		{
            InitOlv();
			InitShowControl();
		}

		#region 初始化相关方法

		/// <summary>
		/// The modify and delete columns share one flag renderer. Their aspect getters return a
		/// constant operation type, so every row shows both icons whatever the row object holds.
		/// </summary>
		private void InitOlv()
		{
			BidQualificationConsts.SetOLVGridSttyle(this.olv_Main,headerFormatStyle1);
			BidQualificationConsts.SetOLVGridSttyle(gridWorkExp,headerFormatStyle1);
			BidQualificationConsts.SetOLVGridSttyle(gridCertificate,headerFormatStyle1);

			FlagRendererEx flagRender = new FlagRendererEx();
			flagRender.Add(PerformanceFrm.OperTypes.DELETE, Resources.QuaCard_Delete, "删除", Color.FromArgb(255, 97, 97));
			flagRender.Add(PerformanceFrm.OperTypes.MODIFY, Resources.Qua_Edit, "修改", Color.FromArgb(255, 97, 97));
			olcDelete.Renderer = flagRender;
			olcDelete.AspectGetter = delegate(object x)
			{
				return PerformanceFrm.OperTypes.DELETE;
			};
			olvClmModify.Renderer = flagRender;
			olvClmModify.AspectGetter = delegate(object x)
			{
				return PerformanceFrm.OperTypes.MODIFY;
			};
		}

		/// <summary>
		/// Runs only when the location code is "01". Each attachment of the record, and each file
		/// of every certificate in ProjectLeaderList, is resolved under BidEditPath. Any file not
		/// found there is downloaded while a loading message is shown.
		/// </summary>
		private void InitDownFile(WELRITEC.QualificationModels.BidFileModel.IStructModel model)
		{
            if (!OperationData.QuaLocation.Equals("01"))
                return;
		    try
			{    
				foreach (var item in model.ScanCertificateList)
				{
					var Sourcefilepath = Path.Combine(BidQualificationConsts.BidEditPath, item.DownloadUrl);
					if (!File.Exists(Sourcefilepath))
					{
						WELRITEC.FormBase.Common.LoadHelper.ShowMsg(msg =>
						{
							msg.Message = "正在加载附件，请稍后...";
							DownloadFile(Sourcefilepath, item.FileId);
						});
					}
				}

				// A null list makes the comparison false, so the certificate loop is skipped.
				if(model.ProjectLeaderList?.Count > 0)
				{
					foreach(var project in model.ProjectLeaderList)
					{
						foreach (var item in project.ScanCertificate)
						{
							var Sourcefilepath = Path.Combine(BidQualificationConsts.BidEditPath, item.DownloadUrl);
							if (!File.Exists(Sourcefilepath))
							{
								WELRITEC.FormBase.Common.LoadHelper.ShowMsg(msg =>
								{
									msg.Message = "正在加载附件，请稍后...";
									DownloadFile(Sourcefilepath, item.FileId);
								});
							}
						}
					}
				}
				
			}
			catch (Exception exception)
			{
                // One failure stops the loop, so files after the failing one are not attempted in
                // this pass.
                LogHelper.WriteLog("项目负责人初始化下载附件异常：" + exception.Message);
			    return;
			}
		}

		/// <summary>
		/// Sets up the columns from the configuration, fills the count label and the master grid,
		/// and shows the first record's details. Errors are logged rather than thrown.
		/// </summary>
		private void InitShowControl()
		{
			try
			{
				// With this setting on, the capacity and brief-work columns stay and all widths
				// are set here. With it off, those two columns are taken out of the work
				// experience grid.
				if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader())
                {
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
					gridWorkExp.Columns.Remove(this.clmBearWork);
					gridWorkExp.Columns.Remove(this.clmCapacity);
					clmTime.Width = 250;
					clmProjectName.Width = 530;
					clmJobTitle.Width = 200;
					clmContractInfo.Width = 300;
				}

				// Reset first, so a null model or list still shows 0.
				lbl_ProjectLeaderCount.Text = "0";
                if(projectLeaderModel != null && projectLeaderModel.Qualifications != null)
                {
					lbl_ProjectLeaderCount.Text = projectLeaderModel.Qualifications.Count.ToString();
					if (projectLeaderModel.Qualifications.Count > 0)
					{
						// The first record's details are shown without selecting its row. If that
						// record is not a ProjectLeader, pl is null, and the exception that
						// follows is caught and logged below.
						olv_Main.SetObjects(projectLeaderModel.Qualifications);
						ProjectLeader pl = projectLeaderModel.Qualifications[0] as ProjectLeader;
						lbl_ChildSheetTitle.Text = pl.LeaderName;
						ResetProjectLeaderScancertilist(pl);
						gridCertificate.SetObjects(pl.ProjectLeaderList);
						gridWorkExp.SetObjects(pl.WorkExperienceList);
						if (projectLeaderModel.Qualifications.Count > 0)
						{
							// Every record's attachments are checked for download, not only the
							// first one's.
							foreach( var item in projectLeaderModel.Qualifications)
                            {
								InitDownFile(item);
                            }
						}
					}
				}
				// Lets rows of the master grid be rearranged by dragging.
				olv_Main.DragSource = new DragSource();
				olv_Main.DropSink = new RearrangingDropSink(true);
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog("加载项目负责人展示页面异常:" + ex);
			}
			// Runs even after a logged exception: recenters the title and opens the attachment
			// view.
			ResetLocation();
			LblSheetClick(lbl_Certificate, null);
		}

		/// <summary>
		/// All three detail views fill the same panel, so visibility decides which one is seen. A
		/// number outside 1 to 3 is stored but changes nothing visible.
		/// </summary>
		private void SetShowInfo(int showSheetNumber)
		{
			if (showSheetNumber == currentShowSheetNumber)
				return;

			currentShowSheetNumber = showSheetNumber;


            switch (currentShowSheetNumber)
            {
                case 1:
                    this.fpnl_Attachment.Visible = true;
                    this.gridCertificate.Visible = false;
                    this.gridWorkExp.Visible = false;
                    break;
                case 2:
                    this.fpnl_Attachment.Visible = false;
                    this.gridCertificate.Visible = true;
                    this.gridWorkExp.Visible = false;
                    break;
                case 3:
                    this.fpnl_Attachment.Visible = false;
                    this.gridCertificate.Visible = false;
                    this.gridWorkExp.Visible = true;
                    break;
                default:
                    break;
            }
		}
		/// <summary>
		/// Rebuilds the attachment panel with one attachment control per file. Each item is cast to
		/// TEQAttachment, and the cast throws on any other type.
		/// </summary>
		private void ResetProjectLeaderScancertilist(WELRITEC.QualificationModels.BidFileModel.IStructModel model)
		{
			this.fpnl_Attachment.Controls.Clear();
			foreach (TEQAttachment item in model.ScanCertificateList)
			{
				var uc = new AttachmentUserControl(item);
				uc.FileId = item.FileId;
				uc.Init();
				this.fpnl_Attachment.Controls.Add(uc);
			}
		}
		/// <summary>
		/// Centers the title horizontally and keeps its Y. For example, a width of 850 and a label
		/// width of 95 give x = (850 - 95) / 2 = 377.
		/// </summary>
		private void ResetLocation()
		{
			lbl_ChildSheetTitle.Location = new Point((this.Size.Width - this.lbl_ChildSheetTitle.Width) / 2, lbl_ChildSheetTitle.Location.Y);
		}

		/// <summary>
		/// Matches by substring on the lowercased suffix. For example, ".TIFF" becomes ".tiff",
		/// which contains ".tif", so it counts as an image.
		/// </summary>
		private bool IsImage(string fileSuffix)
		{
			string[] imageTypeArr = { ".bmp", ".jpg", ".gif", ".tif", ".png" };
			return imageTypeArr.Any<string>(item => fileSuffix.ToLower().Contains(item));
		}
		#endregion

		#region 事件相关方法

		/// <summary>
		/// Only the view column reacts. It opens the first scanned file of the certificate: images
		/// go to the modal picture browser, and other files go to Process.Start, which opens them
		/// with the shell's default program.
		/// </summary>
		private void gridCertificate_CellClick(object sender, CellClickEventArgs e)
		{
			if (e.ColumnIndex == this.clmView.Index)
			{
				if (e.Item != null && e.Item.RowObject is TEqProjectLeaderList)
				{
					var certificate = e.Item.RowObject as TEqProjectLeaderList;
					if (certificate.ScanCertificate == null || certificate.ScanCertificate.Count == 0)
					{
						FrmMessage.ShowModal("该文件不存在");
						return;
					}
					var filePath = Path.Combine(BidQualificationConsts.BidEditPath, certificate.ScanCertificate[0].DownloadUrl);
					if (File.Exists(filePath))
					{
						if (IsImage(Path.GetExtension(filePath)))
						{
							var frmPictureBrowse = new PictureBrowseFrm(filePath, certificate.CertificateName);
							frmPictureBrowse.ShowDialog();
						}
						else
						{
							Process.Start(filePath);
						}
					}
					else
					{
						FrmMessage.ShowModal("该文件不存在");
					}
				}
			}
		}
		/// <summary>
		/// Resets all three tab labels to the normal color, highlights the sender, and shows its
		/// underline and view. Labels are matched by Name. A sender that is not a Label changes
		/// nothing.
		/// </summary>
		private void LblSheetClick(object sender, EventArgs e)
		{
			if (isSwitch)
				return;
			isSwitch = true;
			var lbl = sender as Label;
			if (lbl != null)
			{
				var color = Color.FromArgb(57, 55, 58);
				lbl_Certificate.ForeColor = color;
				lbl_ProjectCertificate.ForeColor = color;
				lbl_WorxExp.ForeColor = color;
				lbl.ForeColor = Color.FromArgb(16, 81, 194);

				lbl_MainSheetUnderLine.Visible = false;
				lbl_BalanceUnderLine.Visible = false;
				lbl_ProfitLossUnderLine.Visible = false;

				if (lbl.Name.Equals(lbl_Certificate.Name))
				{
					lbl_MainSheetUnderLine.Visible = true;
					SetShowInfo(1);
				}
				else if (lbl.Name.Equals(lbl_ProjectCertificate.Name))
				{
					lbl_BalanceUnderLine.Visible = true;
					SetShowInfo(2);
				}
                else if (lbl.Name.Equals(lbl_WorxExp.Name))
				{
					lbl_ProfitLossUnderLine.Visible = true;
					SetShowInfo(3);
				}
			}
			isSwitch = false;
		}
		private void pnl_Main_Paint(object sender, PaintEventArgs e)
		{
			// Draws only 1-pixel top and bottom lines. The left and right widths are 0.
			ControlPaint.DrawBorder(e.Graphics, (sender as Panel).ClientRectangle,
				TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,//left
				TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,//top
				TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,//right
				TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);//bottom
		}

		private void olv_Main_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is -1 when the selection is cleared, so there are no details to show.
			if (olv_Main.SelectedIndex == -1)
				return;

        	if (olv_Main.SelectedItem == null) return;
        	ProjectLeader pl = olv_Main.SelectedItem.RowObject as ProjectLeader;
        	// Refills all three detail views from the selected leader, then returns to the
        	// attachment view.
        	ResetProjectLeaderScancertilist(pl);
        	gridCertificate.SetObjects(pl.ProjectLeaderList);
        	gridWorkExp.SetObjects(pl.WorkExperienceList);
        	lbl_ChildSheetTitle.Text = pl.LeaderName;
			 LblSheetClick(lbl_Certificate,  e);
			olv_Main.Focus();
			// Comes after the title text is set, because the auto-sized label's width depends on
			// the new name.
			ResetLocation();
		}

		private void tpnl_Balance_Paint(object sender, PaintEventArgs e)
		{

		}

		private void olv_Main_CellOver(object sender, CellOverEventArgs e)
		{

			// Shows a hand cursor over the modify and delete columns.
			if (e.ColumnIndex == this.olvClmModify.Index ||
				e.ColumnIndex == this.olcDelete.Index)
			{
				this.olv_Main.Cursor = Cursors.Hand;
			}
		}

		private void olv_Main_CellClick(object sender, CellClickEventArgs e)
		{

			// After confirmation, all file paths are gathered first. A single locked file aborts
			// the whole delete before the model changes.
			if (e.ColumnIndex == this.olcDelete.Index)
			{
				if (e.Item != null && e.Item.RowObject is ProjectLeader)
				{
					if (FrmMessage.Show("是否删除该项目负责人信息？", FrmMessageType.YesNo) == DialogResult.Yes)
					{
						var model = e.Item.RowObject as ProjectLeader;
                        List<string> fileList = new List<string>();
                        foreach (var sca in model.ScanCertificateList)
                        {
                            var strpath = string.Empty;
                            // A DownloadUrl with more than two backslash-separated parts is used
                            // as it is, otherwise it is joined to workPath. For example, "a\b.pdf"
                            // has 2 parts and is joined, while "C:\x\y.pdf" has 3 parts and is
                            // used as is.
                            var arr = sca.DownloadUrl.Split(new char[] { '\\' });
                            strpath = arr.Length > 2 ? sca.DownloadUrl : Path.Combine(projectLeaderModel.workPath, sca.DownloadUrl);
                            if (BidQualificationConsts.IsFileLocked(strpath))
                            {
                                BaseCommonHelper.ControlInvoke(this, () =>
                                    FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"), false);
                                return;
                            }
                            fileList.Add(strpath);
                        }
                        foreach (var sca in model.ProjectLeaderList)
                        {
                            foreach (var project in sca.ScanCertificate)
                            {
                                var strpath = Path.Combine(projectLeaderModel.workPath, project.DownloadUrl);
                                if (BidQualificationConsts.IsFileLocked(strpath))
                                {
                                    BaseCommonHelper.ControlInvoke(this, () =>
                                        FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！"), false);
                                    return;
                                }
                                fileList.Add(strpath);
                            }
                        }
						// Renumbers from 1. For example, deleting the second of three records
						// leaves SortNo 1 and 2.
						projectLeaderModel.Qualifications.Remove(model);
						var sortNo = 1;
						foreach (ProjectLeader item in projectLeaderModel.Qualifications)
						{
							item.SortNo = sortNo++;
						}
						olv_Main.SetObjects(projectLeaderModel.Qualifications);
                        // Setting SelectedIndex to 0 raises SelectedIndexChanged, which refreshes
                        // the details. With no rows left, the BLL's container is emptied instead.
                        if (olv_Main.Items.Count > 0)
                            olv_Main.SelectedIndex = 0;
                        else
                            this.projectLeaderBll.RealContainer.Controls.Clear();

                        // Files are deleted before the model is saved. File.Delete does not throw
                        // for a missing file, but any other error here skips the save.
                        fileList.ForEach(c => System.IO.File.Delete(c));
                        projectLeaderBll.XmlSerializerToFile<ProjectLeader>(projectLeaderModel);
                        projectLeaderModel.isChange = true;
                        UpStatus();//执行修正状态
					}
				}
			}
			else if (e.ColumnIndex == this.olvClmModify.Index)
			{
				// Editing is handed to the BLL, with this card passed in.
				projectLeaderBll.ModifyStructData(this);
			}
		}

		#endregion

		private void ProjectLeaderCard_SizeChanged(object sender, EventArgs e)
		{
			ResetLocation();
		}

		#region 成员

		/// <summary>
		/// Clears the master grid, swaps in the new model and reruns the display setup. Grid
		/// styling from Init is kept.
		/// </summary>
		public void InitControl(IModel model)
		{
			olv_Main.ClearObjects();
			projectLeaderModel = model;
			InitShowControl();
		}
       
        #endregion 
        #region   附件下载
        /// <summary>
        /// Unsubscribes before subscribing, so the handlers are not attached twice if the same
        /// download object is returned again. On an exception, any file at the target path is
        /// deleted and the error is logged.
        /// </summary>
        private void DownloadFile(string filePath, string fileId)
        {
            try
            {
                var fileDownload = BidLibraryCloudController.GetInstance.DownloadFileIntf(filePath, fileId);
                fileDownload.FileTranOver -= downLoadReceipt_FileTranOver;
                fileDownload.FileTransferException -= downLoadReceipt_FileTransferException;
                fileDownload.FileTranOver += downLoadReceipt_FileTranOver;
                fileDownload.FileTransferException += downLoadReceipt_FileTransferException;
                fileDownload.DownFile();
            }
            catch (Exception ex)
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Skipped if the main form has no window handle yet. Otherwise it logs the completed
            // file on the main form's thread.
            if (BidFileMakerHelper.BidFileMakerMainForm.IsHandleCreated)
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    if (File.Exists(fileName))
                    {
                        LogHelper.WriteLog("下载完成：" + fileName);
                    }
                }, false);
        }

        private void downLoadReceipt_FileTransferException(object sender, System.Exception exception, ref bool abort)
        {
            // Shows the failure on the main form's thread and logs it. The abort flag is left
            // unchanged.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                FrmMessage.Show("获取数据失败！");
                LogHelper.WriteLog(exception.Message);
            }, false);
        }
        #endregion
        
    }
}

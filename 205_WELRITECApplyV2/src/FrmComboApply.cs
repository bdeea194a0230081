/*
 * Handles the consortium (joint bidder) part of the application form. Member organisations and
 * agreement images are kept in two places at once: as cards in flow panels and as entries in
 * _orgCodeList and _ComboattachementList, and each add or remove updates both. On submit, the
 * agreement images are zipped into a temp archive and uploaded with progress callbacks, and
 * SubmitResult runs only once the transfer reports completion. Reapplying rebuilds every panel and
 * list from the first stored application record. Closing during an upload asks for confirmation
 * and stops the transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.ApplyV2.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.BiddingInfoService.Model;
using Comm.Library.Zip;

namespace WELRITEC.ApplyV2
{
    public partial class FrmComboApply : FrmTemplate
    {
        /// <summary>
        /// Leaves consortium mode by clearing isComboApply and disabling or hiding the member and
        /// agreement panels; the lists behind those panels are not cleared here.
        /// </summary>
        private void radioBtnComboNo_CheckedChanged(object sender, EventArgs e)
        {
			isComboApply = false;
			this.addCombo.Enabled = false;
			this.panelEx7.Enabled = false;
			this.flowLayoutPanelCombo.Visible = false;
			this.flowLayoutPanelComboFile.Visible = false;
        }
		/// <summary>
		/// 添加联合体成员
		/// </summary>
		private void addCombo_Click(object sender, EventArgs e)
		{
			// The dialog is modeless, so chosen organisations arrive later through EventCombo,
			// possibly several while it stays open.
			FrmAddCombo frmAddCombo = new FrmAddCombo(_userInfo);
			frmAddCombo.EventCombo += new FrmAddCombo.delcombo(frmaddcombo_EventCombo);
			frmAddCombo.Show(this);
		}
		/// <summary>
		/// Adds a member card for the chosen organisation unless a card with the same OrgCode is
		/// already shown, and records that code in _orgCodeList in the same step.
		/// </summary>
		void frmaddcombo_EventCombo(OrgBaseInfo orgbaseinfo)
		{
			CtrlAddCombo ctrlcombo = new CtrlAddCombo(orgbaseinfo);
			ctrlcombo.EventClose += new CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);

			//添加投标人去重
			foreach (CtrlAddCombo item in this.flowLayoutPanelCombo.Controls)
			{
				// Duplicates are detected by OrgCode alone, and a repeated pick is ignored without
				// any message.
				if (item._orgbaseinfo.OrgCode == orgbaseinfo.OrgCode)
				{
					return;
				}
			}
			this.flowLayoutPanelCombo.Controls.Add(ctrlcombo);
			_orgCodeList.Add(orgbaseinfo.OrgCode);
		}
		/// <summary>
		/// Removes every member card whose OrgCode matches the closed card and drops that code from
		/// _orgCodeList.
		/// </summary>
		void CtrlAddCombo_EventClose(OrgBaseInfo OrgBaseInfo)
		{
			if (this.flowLayoutPanelCombo.Controls.Count > 0)
			{
				// Iterating backwards keeps RemoveAt from shifting the indices still to be
				// visited; with three cards, removing index 2 leaves indices 0 and 1 where they
				// were.
				for (int i = this.flowLayoutPanelCombo.Controls.Count - 1; i > -1; i--)
				{
					CtrlAddCombo ctl = this.flowLayoutPanelCombo.Controls[i] as CtrlAddCombo;
					if (ctl._orgbaseinfo.OrgCode == OrgBaseInfo.OrgCode)
					{
						this.flowLayoutPanelCombo.Controls.RemoveAt(i);
						_orgCodeList.Remove(OrgBaseInfo.OrgCode);
					}
				}
			}
		}
		/// <summary>
		/// 添加 联合体协议
		/// </summary>
		private void picComboAttachment_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// Only PNG and JPG images can be chosen for the agreement.
			openFileDialog.Filter = "图片格式|*.png;*.jpg";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string filePath = openFileDialog.FileName;
				FileInfo fileinfo = new FileInfo(filePath);
				string Extension = fileinfo.Extension;
				if (string.IsNullOrEmpty(Extension))
				{
					FrmMessage.ShowModal("不支持添加没有格式的文件！");
				}
				else
				{
					string fileName = fileinfo.FullName;
					// The full path is both the duplicate key and the value later zipped, so the
					// same file picked twice is rejected with a message.
					if (!_ComboattachementList.Contains(fileName))
					{
						//显示附件的UI
						CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fileName);
						ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
						this.flowLayoutPanelComboFile.Controls.Add(ctrl);
						_ComboattachementList.Add(fileName);
					}
					else
					{
						FrmMessage.Show("该附件已添加！");
					}
				}
			}
		}
		/// <summary>
		/// 联合体协议附件组件的 删除附件
		/// </summary>
		void ctrl_delComboAttachmentEvent(object sender, EventArgs e)
		{
			Control control = null;
			// A string Tag is treated as a newly added file path, and an AttachmentFile Tag as a
			// file uploaded earlier, whose FileId is also removed from
			// _historyComboAttenchmentIdList.
			if (sender is CtrlAttachmentUp)
			{
				control = sender as CtrlAttachmentUp;
			}
			else if (sender is CtrlAttachmentDown)
			{
				control = sender as CtrlAttachmentDown;
			}

			// Senders of any other type are ignored, and no list or panel changes.
			if (control != null)
			{
				string filePath;
				//新添加的附件
				if (control.Tag is string)
				{
					filePath = control.Tag as string;
					if (_ComboattachementList.Contains(filePath))
						_ComboattachementList.Remove(filePath);
				}
				//上次上传的附件
				if (control.Tag is AttachmentFile)
				{
					AttachmentFile attachmentFile = control.Tag as AttachmentFile;
					filePath = attachmentFile.FullFileName;
					if (_ComboattachementList.Contains(filePath))
						_ComboattachementList.Remove(filePath);
					string fileId = attachmentFile.FileId;
					if (_historyComboAttenchmentIdList.Contains(attachmentFile.FileId))
					{
						_historyComboAttenchmentIdList.Remove(attachmentFile.FileId);
					}
				}
				// The card is removed from the panel whichever kind of Tag it carried.
				flowLayoutPanelComboFile.Controls.Remove(control);
			}
		}
		
		/// <summary>
		/// 开启新的线程处理最后提交联合体协议附件
		/// </summary>
		private void StartNewThreadUploadComboFileMethord()
		{
			// Every path in _ComboattachementList is packed into a fixed-name archive in the
			// user's temp folder; the application itself is submitted later, in
			// ComboFileUpload_FileTranOver.
			string tempPathName = Path.GetTempPath();
			string zipFile = Path.Combine(tempPathName, "ComboAttachmentFile.zip");
			// Invoke runs the label and progress-panel changes on the UI thread, so this method
			// can be called from a worker thread.
			this.Invoke(new MethodInvoker(() =>
			{
				label4.Text = "正在上传联合体协议文件，提交报名信息....";
				label4.Refresh();
				progressBarDownLoad.Value = 0;
				pnlUpload.Visible = true;
			}));
			if (Directory.Exists(tempPathName))
			{
				try
				{
					// An archive left by an earlier run is deleted first so the zip is built from
					// the current list only.
					if (File.Exists(zipFile))
					{
						File.Delete(zipFile);
					}

					ZipFile zf = new ZipFile();
					zf.ZipFiles(_ComboattachementList, zipFile);

					uploadFile = null;
					uploadFile = _frmMainControl.UploadcomboApplyAttachmentFile(zipFile,
												_userInfo.LoginAccount,
												 _userInfo.AccessToken,
												 _userInfo.LoginAccountPassword,
												 _signUpRelationId,
												_bulletinInfo.TenderNo,
												_bulletinInfo.TenderNoNumber
												);
					// The handlers are attached before UploadFile starts, so progress, errors and
					// completion all reach the methods below.
					uploadFile.FileTransferException += new FileTransferException(ComboFileUpload_FileTransferException);
					uploadFile.FileTranOver += new FileTranOver(ComboFileUpload_FileTranOver);
					uploadFile.ProgressChanged += new ProgressChangedEventHandler(CombouploadFile_ProgressChanged);
					uploadFile.UploadFile();//上传文件开始
				}
				catch (Exception ex)
				{
					// Failures while zipping or setting up the upload go through the same handler
					// as transfer errors, so the user sees one message and the upload panel is
					// hidden.
					bool abort = false;
					ComboFileUpload_FileTransferException(this, ex, ref abort);
				}
			}
		}

		/// <summary>
		/// Shows the error modally on the UI thread, hides the upload panel and sets the ref flag
		/// abort to true for the caller.
		/// </summary>
		void ComboFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
		{
			MethodInvoker method = delegate 
			{ 
				FrmMessage.ShowModal("联合体协议附件传输出现异常，报名被取消！"+ exception.Message);
			
				pnlUpload.Visible = false;
			}; 
			this.Invoke(method);
			abort = true;
		}

		/// <summary>
		/// On completion, the progress bar is reset and the panel hidden on the UI thread before
		/// the application data is submitted.
		/// </summary>
		void ComboFileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
		{
			MethodInvoker method = delegate
			{
				progressBarDownLoad.Value = 0;
				pnlUpload.Visible = false;
			};
			this.Invoke(method);

			try
			{
				// Submission runs only after the archive upload has finished; any failure here is
				// written to the log and shown to the user.
				SubmitResult();
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex.Message, ex);
				this.Invoke(new MethodInvoker(delegate
				{
					FrmMessage.Show("提交报名信息失败：" + Environment.NewLine + ex.Message);
				}));
			}
		}
		void CombouploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
		{
			MethodInvoker method = delegate
			{
				// The cast truncates, so 99.9 percent shows as 99.
				progressBarDownLoad.Value = (int)progressPercentage;
			};
			this.Invoke(method);
		}


		/// <summary>
		/// 修改报名信息 重新报名
		/// </summary>
		private void labUpdateApply_Click(object sender, EventArgs e)
		{
			//解禁指定控件
			InitiaNoPackbtn(true);
			//清空附件
			if (isComboApply)
			{
				// In consortium mode every attachment, agreement and member list and panel is
				// emptied, and its controls disposed, before being rebuilt from _applyInfoList[0],
				// so the form returns to that stored record.
				_attachementList.Clear();
				DisposeControls(flowAttachment);
				flowAttachment.Controls.Clear();
				_historyAttenchmentIdList.Clear();
				_ComboattachementList.Clear();
				_historyComboAttenchmentIdList.Clear();
				_orgCodeList.Clear();
				DisposeControls(flowLayoutPanelComboFile);
				flowLayoutPanelComboFile.Controls.Clear();
				DisposeControls(flowLayoutPanelCombo);
				flowLayoutPanelCombo.Controls.Clear();
				ApplyDetailInfo applyDetailInfo = new ApplyDetailInfo();
				// The copied record is passed to every download card built below.
				applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);

				//加载文件记录
				if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
				{
					foreach (AttachmentFile attachmentFile in _applyInfoList[0].AttachmentFileList)
					{
						//根据是否从服务器下载判断编辑或只读附件
						CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
						ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
						flowAttachment.Controls.Add(ctrl);
						// Stored file ids are recorded so that deleting a card can also drop its
						// id from the history list.
						_historyAttenchmentIdList.Add(attachmentFile.FileId);
					}
				}
				if (_applyInfoList[0].comboFileList != null && _applyInfoList[0].comboFileList.Count > 0)
				{
					foreach (AttachmentFile attachmentFile in _applyInfoList[0].comboFileList)
					{
						//根据是否从服务器下载判断编辑或只读附件
						CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
						ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
						flowLayoutPanelComboFile.Controls.Add(ctrl);
						_historyComboAttenchmentIdList.Add(attachmentFile.FileId);
					}
				}
				if (_applyInfoList[0].OrgBaseInfoList != null && _applyInfoList[0].OrgBaseInfoList.Count > 0)
				{
					// The loop starts at index 1, so the first organisation in OrgBaseInfoList
					// gets no card; with three organisations, cards are made for indices 1 and 2.
					for (int i = 1; i < _applyInfoList[0].OrgBaseInfoList.Count; i++)
					{
						CtrlAddCombo ctrl = new CtrlAddCombo(applyDetailInfo.OrgBaseInfoList[i]);
						ctrl.EventClose += new CtrlAddCombo.delClosecombo(CtrlAddCombo_EventClose);
						flowLayoutPanelCombo.Controls.Add(ctrl);
						_orgCodeList.Add(_applyInfoList[0].OrgBaseInfoList[i].OrgCode);
					}
				}

			}
			else
			{
				// Outside consortium mode, only the general attachments are cleared and reloaded.
				_attachementList.Clear();
				DisposeControls(flowAttachment);
				flowAttachment.Controls.Clear();
				_historyAttenchmentIdList.Clear();
				ApplyDetailInfo applyDetailInfo = new ApplyDetailInfo();
				applyDetailInfo.CopyValue(_applyInfoList[0], _bulletinInfo);

				//加载文件记录
				if (_applyInfoList[0].AttachmentFileList != null && _applyInfoList[0].AttachmentFileList.Count > 0)
				{
					foreach (AttachmentFile attachmentFile in _applyInfoList[0].AttachmentFileList)
					{
						//根据是否从服务器下载判断编辑或只读附件
						CtrlAttachmentDown ctrl = new CtrlAttachmentDown(attachmentFile, applyDetailInfo, true);
						ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
						flowAttachment.Controls.Add(ctrl);
						_historyAttenchmentIdList.Add(attachmentFile.FileId);
					}
				}
			}
			pnlProjectName.Focus();
		}

		/// <summary>
		/// Enables or disables the applicant inputs together; in consortium mode it also toggles
		/// the required-field stars and the member controls.
		/// </summary>
		private void InitiaNoPackbtn(bool isEnable)
		{
			if (isComboApply)
			{
				lblIDStar.Visible = isEnable;
				lblLinkStart.Visible = isEnable;
				lblLinkTelStar.Visible = isEnable;
				lblMailStar.Visible = isEnable;
				this.txtlink.Enabled = isEnable;
				this.txtID.Enabled = isEnable;
				this.txtAddress.Enabled = isEnable;
				this.txtMail.Enabled = isEnable;
				this.txtZipCode.Enabled = isEnable;
				this.txtTel.Enabled = isEnable;
				this.cbAcceptAgreement.Enabled = isEnable;
				this.panelEx3.Enabled = isEnable;
				this.txtCAApplyCode.Enabled = isEnable;
				// The agreement box is unchecked whether isEnable is true or false, so reapplying
				// requires accepting the agreement again.
				this.cbAcceptAgreement.Checked = false;
				this.addCombo.Enabled = isEnable;
				this.panelEx7.Enabled = isEnable;
				this.radioBtnComboNo.Enabled = isEnable;
				this.radioBtnComboYes.Enabled = isEnable;
				this.txtCAApplyCode.Enabled = isEnable;
			}
			else
			{
				this.txtlink.Enabled = isEnable;
				this.txtID.Enabled = isEnable;
				this.txtAddress.Enabled = isEnable;
				this.txtMail.Enabled = isEnable;
				this.txtZipCode.Enabled = isEnable;
				this.txtTel.Enabled = isEnable;
				this.cbAcceptAgreement.Enabled = isEnable;
				this.panelEx3.Enabled = isEnable;
				this.radioBtnComboNo.Enabled = isEnable;
				this.radioBtnComboYes.Enabled = isEnable;
				this.txtCAApplyCode.Enabled = isEnable;
			}
			
			
		}
		/// <summary>
		/// 是否通过 显示审核意见
		/// </summary>
		private void olvApplyInfo_CellToolTipShowing(object sender, ObjectListViewEx.ToolTipShowingEventArgs e)
		{
			// Only column 5 gets a custom tooltip, which is the audit opinion of that row's
			// ApplyDetailInfo.
			if (e.ColumnIndex == 5)
			{
				ApplyDetailInfo model = (ApplyDetailInfo)((ObjectListViewEx.OLVListItem)((ObjectListViewEx.ObjectListView)sender).Items[e.RowIndex]).RowObject;
				e.Text = model.AuditOpinion;
			}
		}
		
		/// <summary>
		/// The visible upload panel is what marks a submission as in progress.
		/// </summary>
		private void FrmComboApply_FormClosing(object sender, FormClosingEventArgs e)
		{
			//上传附件页面显示，提示是否终止上传
			if (pnlUpload.Visible)
			{
				//停止上传
				if (FrmMessage.Show("正在提交报名数据？确认要继续关闭窗体，取消本次报名吗？",
						   FrmMessageType.YesNo) != System.Windows.Forms.DialogResult.Yes)
				{
					// Cancelling keeps the form open, and the upload carries on.
					e.Cancel = true;
					return;
				}
				else
				{
					// uploadFile is null if no upload was created, so Stop is called only when one
					// exists.
					if (uploadFile != null)
					{
						uploadFile.Stop();
					}
				}
			}

		}

		/// <summary>
		/// Disposes the components container only when disposing is true, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

    }
}

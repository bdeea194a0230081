/*
 * Small context objects each pair the apply form with one captured value, and their single method
 * updates the form's upload panel, progress bar or message boxes. The auth-code context captures
 * the trimmed CA code and shows a "verifying" panel. The result context reaches the form through
 * that context, then hides the panel and reports the failure. Progress contexts push a percentage
 * into the bar, and error contexts reset the bar and hide the panel before showing and logging the
 * message.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CA.Helper;
using Comm.Controls;
using Comm.Library;
using WELRITEC.ApplyService;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService;
using WELRITEC.Res;
using WELRITEC.UserService;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.ApplyV2
{
	public partial class FrmMELREMEXApply : FrmTemplate
	{
		private sealed class CaAuthCodeContext
		{
			public string authCode;

			public FrmMELREMEXApply form;

			public void ShowVerifyingAuthCode()
			{
				// This runs before the check, so the form is switched even when no code is
				// captured, and authCode then stays null.
				this.form.SetDoingOrDidUI(false);
				// A code is taken only when the bulletin requires CA apply and the trimmed text is
				// neither empty nor the placeholder defaultWord.
				if (this.form._bulletinInfo.IsMustApplyByCA && this.form.txtCAApplyCode.Text.Trim().Length != 0 && this.form.txtCAApplyCode.Text.Trim() != this.form.defaultWord)
				{
					this.authCode = this.form.txtCAApplyCode.Text.Trim();
					this.form.label4.Text = "正在验证CA领取码....";
					this.form.label4.Refresh();
					this.form.progressBarDownLoad.Value = 0;
					this.form.pnlUpload.Visible = true;
					this.form.pnlUpload.BringToFront();
				}
			}
		}

		private sealed class CaAuthCodeResultContext
		{
			public FrmMELREMEXApply.CaAuthCodeContext codeContext;

			public string result;

			public void ShowAuthCodeFailure()
			{
				this.codeContext.form.pnlUpload.Visible = false;
				string msg = "";
				// Results "02" and "00" get their own messages and return focus to the code box.
				// Any other result gets the generic message.
				if (this.result == "02")
				{
					msg = "此领取码已过期,请插入CA报名或输入新的领取码！";
					this.codeContext.form.txtCAApplyCode.Focus();
				}
				else if (this.result == "00")
				{
					msg = "无此领取码！";
					this.codeContext.form.txtCAApplyCode.Focus();
				}
				else
				{
					msg = "领取码校验失败！";
				}
				FrmMessage.ShowModal(msg);
				this.codeContext.form.SetDoingOrDidUI(true);
			}
		}

		private sealed class ApplyFileProgressContext
		{
			public FrmMELREMEXApply form;

			public double progressPercentage;

			public void UpdateProgress()
			{
				try
				{
					this.form.progressBarDownLoad.Visible = true;
					// Convert.ToInt32 rounds to even, so 2.5 becomes 2. A value outside the bar's
					// range makes the setter throw, and the catch only logs it.
					this.form.progressBarDownLoad.Value = Convert.ToInt32(this.progressPercentage);
				}
				catch (Exception ex)
				{
					LogHelper.WriteLog(ex.Message);
				}
			}
		}

		private sealed class ApplyFileUploadErrorContext
		{
			public FrmMELREMEXApply form;

			public Exception exception;

			public void ShowUploadError()
			{
				this.form.progressBarDownLoad.Value = 0;
				this.form.pnlUpload.Visible = false;
				// Unlike the consortium error path, this one also calls SetDoingOrDidUI(true).
				this.form.SetDoingOrDidUI(true);
				MessageBox.Show("上传报名附件失败：" + this.exception.Message);
				LogHelper.WriteLog("上传报名附件失败：" + this.exception.Message);
			}
		}

		private sealed class ConsortiumUploadErrorContext
		{
			public FrmMELREMEXApply form;

			public Exception exception;

			public void ShowUploadError()
			{
				this.form.progressBarDownLoad.Value = 0;
				this.form.pnlUpload.Visible = false;
				MessageBox.Show("上传联合体报名协议扫描件失败：" + this.exception.Message);
				LogHelper.WriteLog("上传联合体报名协议扫描件失败：" + this.exception.Message);
			}
		}

		private sealed class ConsortiumUploadProgressContext
		{
			public FrmMELREMEXApply form;

			public double progressPercentage;

			public void UpdateProgress()
			{
				try
				{
					this.form.pnlUpload.Visible = true;
					this.form.progressBarDownLoad.Value = Convert.ToInt32(this.progressPercentage);
				}
				catch (Exception ex)
				{
					LogHelper.WriteLog(ex.Message);
				}
			}
		}

		/// <summary>
		/// The values are distinct powers of two (4, 8, 16).
		/// </summary>
		private enum Status
		{
			pass = 4,
			uncom = 8,
			over = 16
		}
	}
}

/*
 * Drives the apply form's upload-progress overlay and maps audit status codes for list display.
 * BeginUploadUI and EndUploadUI bracket an upload: they toggle SetDoingOrDidUI and show or hide
 * pnlUpload. Each nested state class holds the form plus one value (label text, percentage or
 * exception), so a parameterless method can later update the shared lblUploading,
 * progressBarDownLoad and pnlUpload controls. The static getters turn an ApplyDetailInfo's
 * AuditStatus into an image index or a Status value.
 */
namespace WELRITEC.ApplyV2
{
    using BrightIdeasSoftware;
    using CA.Helper;
    using Comm.Controls;
    using Comm.Library;
    using WELRITEC.ApplyService;
    using WELRITEC.ApplyV2.Common;
    using WELRITEC.ApplyV2.Model;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.HttpWebRequestUtils;
    using WELRITEC.Res.Properties;
    using WELRITEC.UserService;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmPRIRILORApply : FrmTemplate
    {
        /// <summary>
        /// Returns image index 2 only for code "01" and 1 for anything else, null included; obj
        /// must be an ApplyDetailInfo, since the as-cast yields null otherwise and the property
        /// read throws.
        /// </summary>
        private static object GetAuditImageIndex(object obj)
        {
            ApplyDetailInfo item = obj as ApplyDetailInfo;
            if (item.AuditStatus != "01")
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Maps "00" to uncom and "01" to pass; every other code, null included, falls through to
        /// over.
        /// </summary>
        private static object GetAuditStatus(object obj)
        {
            ApplyDetailInfo oj = obj as ApplyDetailInfo;
            if (oj.AuditStatus == "00")
            {
                return Status.uncom;
            }
            if (oj.AuditStatus == "01")
            {
                return Status.pass;
            }
            return Status.over;
        }

        private static object GetAuditStatusImageIndex(object obj)
        {
            ApplyDetailInfo item = obj as ApplyDetailInfo;
            if (item.AuditStatus != "01")
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Disables the working controls on every call, but shows the progress overlay only when
        /// the bulletin requires applying by CA.
        /// </summary>
        private void BeginUploadUI()
        {
            this.SetDoingOrDidUI(false);
            if (this._bulletinInfo.IsMustApplyByCA)
            {
                this.lblUploading.Refresh();
                // Resets the bar so a previous upload's value is not shown at the start.
                this.progressBarDownLoad.Value = 0;
                this.pnlUpload.Visible = true;
                this.pnlUpload.BringToFront();
            }
        }

        private void ShowSubmitSuccess()
        {
            try
            {
                string str = "报名附件提交成功";
                // The Chinese default is passed by ref so the language lookup can replace it with
                // a localized text.
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_submitSuccessfully", ref str);
                this.progressBarDownLoad.Visible = true;
                this.lblUploading.Text = str;
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message);
            }
        }

        private void EndUploadUI()
        {
            this.pnlUpload.Visible = false;
            this.SetDoingOrDidUI(true);
        }

        /// <summary>
        /// DialogResult is set before Close so a caller using ShowDialog receives OK.
        /// </summary>
        private void CloseWithOk()
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Carries the label text into ShowPanel, which takes no arguments and so can run as a
        /// parameterless callback.
        /// </summary>
        private sealed class UploadPanelState
        {
            public string lblUploading;
            public FrmPRIRILORApply form;

            public void ShowPanel()
            {
                this.form.lblUploading.Text = this.lblUploading;
                this.form.lblUploading.Refresh();
                this.form.progressBarDownLoad.Value = 0;
                this.form.pnlUpload.Visible = true;
                this.form.pnlUpload.BringToFront();
            }
        }

        /// <summary>
        /// Holds a percentage for UpdateProgress to push into the progress bar.
        /// </summary>
        private sealed class UploadProgressState
        {
            public FrmPRIRILORApply form;
            public double progressPercentage;

            public void UpdateProgress()
            {
                try
                {
                    this.form.progressBarDownLoad.Visible = true;
                    // Convert.ToInt32 rounds to the nearest even integer, so 42.5 gives 42 and
                    // 43.5 gives 44; a value outside the bar's range throws and is only logged.
                    this.form.progressBarDownLoad.Value = Convert.ToInt32(this.progressPercentage);
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog(exception.Message);
                }
            }
        }

        private sealed class UploadErrorState
        {
            public FrmPRIRILORApply form;
            public Exception exception;

            /// <summary>
            /// Hides the overlay and re-enables the controls before the message box, so the form is
            /// usable once it is dismissed.
            /// </summary>
            public void ShowError()
            {
                this.form.progressBarDownLoad.Value = 0;
                this.form.pnlUpload.Visible = false;
                this.form.SetDoingOrDidUI(true);
                string str = "上传报名附件失败：";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg11", ref str);
                MessageBox.Show(str + this.exception.Message);
                // The log gets the fixed Chinese prefix, while the message box shows the localized
                // one.
                LogHelper.WriteLog("上传报名附件失败：" + this.exception.Message);
            }
        }

        private sealed class AgreementUploadPanelState
        {
            public string lblUploading;
            public FrmPRIRILORApply form;

            /// <summary>
            /// Unlike UploadPanelState.ShowPanel, this does not bring the panel to the front.
            /// </summary>
            public void ShowPanel()
            {
                this.form.lblUploading.Text = this.lblUploading;
                this.form.lblUploading.Refresh();
                this.form.progressBarDownLoad.Value = 0;
                this.form.pnlUpload.Visible = true;
            }
        }

        private sealed class AgreementUploadErrorState
        {
            public FrmPRIRILORApply form;
            public Exception exception;

            /// <summary>
            /// Unlike UploadErrorState.ShowError, this does not call SetDoingOrDidUI(true).
            /// </summary>
            public void ShowError()
            {
                this.form.progressBarDownLoad.Value = 0;
                this.form.pnlUpload.Visible = false;
                string str = "上传联合体报名协议扫描件失败：";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg22", ref str);
                MessageBox.Show(str + this.exception.Message);
                LogHelper.WriteLog("上传联合体报名协议扫描件失败：" + this.exception.Message);
            }
        }

        private sealed class AgreementUploadProgressState
        {
            public FrmPRIRILORApply form;
            public double progressPercentage;

            public void UpdateProgress()
            {
                try
                {
                    // Makes the panel visible on each update, while UploadProgressState makes the
                    // progress bar visible instead.
                    this.form.pnlUpload.Visible = true;
                    this.form.progressBarDownLoad.Value = Convert.ToInt32(this.progressPercentage);
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog(exception.Message);
                }
            }
        }

        /// <summary>
        /// GetAuditStatus returns these members.
        /// </summary>
        private enum Status
        {
            uncom = 8,
            pass = 4,
            over = 16
        }
    }
}

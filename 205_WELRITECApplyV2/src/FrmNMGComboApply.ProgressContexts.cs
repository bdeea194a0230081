/*
 * Small context objects for one form, each holding a reference to the form and the values for one
 * screen update: starting CA pickup-code checking, showing its result, and showing download or
 * upload progress and upload failures. Their methods only change the form's upload panel, progress
 * bar, status label, code box and message boxes. CaAuthResultContext reaches the form through the
 * form reference of its CaAuthContext, so that context and its form must be set before ShowResult
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.Res;
using Comm.Library;
using Comm.Controls;
using WELRITEC.UserService;
using WELRITEC.ProjectService;
using WELRITEC.ApplyService;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.BiddingInfoService;
using ObjectListViewEx;
using CA.Helper;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmNMGComboApply : FrmTemplate
    {
        /// <summary>
        /// Holds the trimmed pickup code read by BeginVerify, so later steps can use it after the
        /// text box changes.
        /// </summary>
        private sealed class CaAuthContext
        {
            public string authCode;
            public FrmNMGComboApply form;
            public CaAuthContext()
            {
            }
            /// <summary>
            /// Disables the form's controls first, whatever the input; the panel is shown only for
            /// a CA-required bulletin whose code box holds trimmed text that is neither empty nor
            /// equal to defaultWord, and otherwise authCode stays unset.
            /// </summary>
            public void BeginVerify()
            {
                form.SetDoingOrDidUI(false);
                if (form._bulletinInfo.IsMustApplyByCA && form.txtCAApplyCode.Text.Trim().Length != 0 && form.txtCAApplyCode.Text.Trim() != form.defaultWord)
                {
                    authCode = form.txtCAApplyCode.Text.Trim();
                    form.label4.Text = "正在验证CA领取码....";
                    // Refresh repaints the label at once instead of waiting for the next paint.
                    form.label4.Refresh();
                    form.progressBarDownLoad.Value = 0;
                    form.pnlUpload.Visible = true;
                    form.pnlUpload.BringToFront();
                }
            }
        }
        private sealed class CaAuthResultContext
        {
            public FrmNMGComboApply.CaAuthContext authContext;
            public string result;
            public CaAuthResultContext()
            {
            }
            /// <summary>
            /// Maps the result code to a message: "02" and "00" each get their own text and return
            /// focus to the code box for re-entry, and any other value, null included, gets the
            /// generic failure text. The form's controls are enabled again only after the modal
            /// message closes.
            /// </summary>
            public void ShowResult()
            {
                authContext.form.pnlUpload.Visible = false;
                string b = "";
                if (result == "02")
                {
                    b = "此领取码已过期,请插入CA报名或输入新的领取码！";
                    authContext.form.txtCAApplyCode.Focus();
                }
                else
                {
                    if (result == "00")
                    {
                        b = "无此领取码！";
                        authContext.form.txtCAApplyCode.Focus();
                    }
                    else
                    {
                        b = "领取码校验失败！";
                    }
                }
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(b);
                authContext.form.SetDoingOrDidUI(true);
            }
        }
        private sealed class DownloadProgressContext
        {
            public FrmNMGComboApply form;
            public double progressPercentage;
            public DownloadProgressContext()
            {
            }
            /// <summary>
            /// Convert.ToInt32 rounds to the nearest integer, with halves going to the even one, so
            /// 42.5 becomes 42 and 43.5 becomes 44. A value outside the bar's range makes the
            /// setter throw, and the catch only logs it, leaving the bar at its last value.
            /// </summary>
            public void UpdateProgress()
            {
                try
                {
                    form.progressBarDownLoad.Visible = true;
                    form.progressBarDownLoad.Value = System.Convert.ToInt32(progressPercentage);
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
        }
        private sealed class AttachmentUploadFailedContext
        {
            public FrmNMGComboApply form;
            public System.Exception exception;
            public AttachmentUploadFailedContext()
            {
            }
            /// <summary>
            /// Resets the bar to zero and hides the panel before the modal box opens, so the failed
            /// upload leaves no progress showing. The exception must be set, since its Message is
            /// read.
            /// </summary>
            public void ShowError()
            {
                form.progressBarDownLoad.Value = 0;
                form.pnlUpload.Visible = false;
                form.SetDoingOrDidUI(true);
                MessageBox.Show("上传报名附件失败：" + exception.Message);
                LogHelper.WriteLog("上传报名附件失败：" + exception.Message);
            }
        }
        private sealed class AgreementUploadFailedContext
        {
            public FrmNMGComboApply form;
            public System.Exception exception;
            public AgreementUploadFailedContext()
            {
            }
            /// <summary>
            /// Same reset as the attachment failure, but the form's controls are left as they are.
            /// </summary>
            public void ShowError()
            {
                form.progressBarDownLoad.Value = 0;
                form.pnlUpload.Visible = false;
                MessageBox.Show("上传联合体报名协议扫描件失败：" + exception.Message);
                LogHelper.WriteLog("上传联合体报名协议扫描件失败：" + exception.Message);
            }
        }
        private sealed class UploadProgressContext
        {
            public FrmNMGComboApply form;
            public double progressPercentage;
            public UploadProgressContext()
            {
            }
            /// <summary>
            /// Unlike the download update, this makes the whole panel visible rather than only the
            /// bar; rounding and out-of-range handling are the same.
            /// </summary>
            public void UpdateProgress()
            {
                try
                {
                    form.pnlUpload.Visible = true;
                    form.progressBarDownLoad.Value = System.Convert.ToInt32(progressPercentage);
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
        }
        /// <summary>
        /// The three values are distinct powers of two.
        /// </summary>
        private enum Status
        {
            pass = 4,
            uncom = 8,
            over = 16,
        }
    }
}

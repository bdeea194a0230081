using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService.Model;

namespace WELRITEC.BiddingFileMaker.Views.Finish
{
    /// <summary>
    /// 上传：招标文件打包（Zipfiles），向平台申请上传（SubmitBiddingFileApply），上传文件包，确认上传完成
    /// </summary>
    public class FrmUploadFile : Form
    {
        private Label lblInfo;
        private Label lblProgress;
        private Button btnUpload;
        private string _biddingFileChangedTime = string.Empty;
        private string _uploadFileName = string.Empty;

        public FrmUploadFile()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblProgress = new Label();
            this.btnUpload = new Button();
            this.SuspendLayout();
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(40, 40);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = "招标文件已生成，点击“上传”将文件上传至平台。";
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new Point(40, 120);
            this.lblProgress.Name = "lblProgress";
            this.btnUpload.Location = new Point(40, 72);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(100, 32);
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.lblProgress);
            this.Name = "FrmUploadFile";
            this.Text = "上传";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetProgress(string text, bool canUpload)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                lblProgress.Text = text;
                btnUpload.Enabled = canUpload;
            }));
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            btnUpload.Enabled = false;
            lblProgress.Text = "正在申请上传...";
            Thread thread = new Thread(Upload);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Upload()
        {
            try
            {
                string fileRelationId;
                string message;
                if (!FrmMainControl.Manager.SubmitBiddingFileApply(Consts.UserName, Consts.AccessToken, Consts.Password, Consts.TenderNo,
                        Consts.PackCodes, Consts.StageType, Consts.StageIds, Consts.Mode, Consts.TenderNoNumber,
                        out fileRelationId, out _biddingFileChangedTime, out message))
                {
                    SetProgress("申请上传失败：" + message, true);
                    return;
                }
                Consts.FileRelationId = fileRelationId;

                SetProgress("正在打包招标文件...", false);
                string zipFileName = FrmMainControl.Manager.Zipfiles("BiddingFile.ezb");
                if (string.IsNullOrEmpty(zipFileName) || !File.Exists(zipFileName))
                {
                    SetProgress("招标文件打包失败", true);
                    return;
                }
                _uploadFileName = Path.GetFileName(zipFileName);

                SetProgress("正在上传文件...", false);
                IUploadFile upload = FrmMainControl.Manager.GetUploadBiddingFileInf(zipFileName);
                upload.FileTransferException += new FileTransferException(Upload_FileTransferException);
                upload.FileTranOver += new FileTranOver(Upload_FileTranOver);
                upload.UploadFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传招标文件失败", ex);
                SetProgress("上传失败：" + ex.Message, true);
            }
        }

        private void Upload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("上传招标文件失败", exception);
            abort = true;
            SetProgress("上传失败：" + exception.Message, true);
        }

        /// <summary>
        /// The package is on the platform: its upload is confirmed complete.
        /// </summary>
        private void Upload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                ConfirmTenderProcfileCompleteDto dto = new ConfirmTenderProcfileCompleteDto()
                {
                    BiddingFileChangedTime = _biddingFileChangedTime,
                    FileRelationId = Consts.FileRelationId,
                    SourceFileName = _uploadFileName,
                    StageIds = Consts.StageIds,
                    TenderNoNumber = Consts.TenderNoNumber,
                    UseStatus = "01"
                };
                string errorMessage;
                if (FrmMainControl.Manager.GetConfirmTenderProcfileComplete(dto, out errorMessage))
                {
                    SetProgress("招标文件上传成功", true);
                }
                else
                {
                    SetProgress("招标文件上传失败：" + errorMessage, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("确认上传完成失败", ex);
                SetProgress("招标文件上传失败：" + ex.Message, true);
            }
        }
    }
}

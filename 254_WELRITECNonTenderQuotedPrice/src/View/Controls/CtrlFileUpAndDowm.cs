using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseLibrary;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.NonTenderQuotedPrice.Controller;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    /// <summary>
    /// 文件上传、下载的进度条：Init("00") 上传，其它为下载；传输完、异常、取消时在界面线程通知（带上传输类型）
    /// </summary>
    public class CtrlFileUpAndDowm : UserControl
    {
        public delegate void DeleFileTranOver(string fileName, string fileTransferType);
        public delegate void DeleFileTranException(string fileTransferType);
        public delegate void DeleFileTranCancel(string fileTransferType, string fileName);

        public event DeleFileTranOver DeleFileUploadTranOverEvent;
        public event DeleFileTranOver DeleFileDownloadTranOverEvent;
        public event DeleFileTranException DeleFileTranExceptionEvent;
        public event DeleFileTranCancel DeleFileTranCancelEvent;

        private readonly Label lblText = new Label();
        private readonly ProgressBar pbProgress = new ProgressBar();
        private readonly LinkLabel llCancel = new LinkLabel();
        private string _fileTransferType = "00";
        private string _fileName = "";
        private IUploadFile _fileUpload;
        private IDownloadFile _fileDownload;

        public CtrlFileUpAndDowm()
        {
            Size = new Size(360, 60);
            lblText.SetBounds(10, 6, 280, 20);
            pbProgress.SetBounds(10, 30, 340, 16);
            llCancel.SetBounds(300, 6, 50, 20);
            llCancel.Text = "取消";
            llCancel.LinkClicked += (s, e) => Cancel();
            Controls.AddRange(new Control[] { lblText, pbProgress, llCancel });
            Visible = false;
        }

        /// <summary>
        /// 00 上传，其它为下载
        /// </summary>
        public void Init(string fileTransferType)
        {
            _fileTransferType = fileTransferType;
            pbProgress.Value = 0;
            lblText.Text = fileTransferType == "00" ? "正在上传文件..." : "正在下载文件...";
            BringToFront();
        }

        /// <summary>
        /// 上传文件（fileId 为空时新增一条）
        /// </summary>
        public void UploadFile(string fileId, Consts.FileTypeNnum fileType, string fileName, string fileSignature, string bizId, string taskId)
        {
            _fileName = fileName;
            string url = NonTenderQuotedPriceController.Instance.GetUploadFileUrl(fileId, fileType, fileSignature, bizId, taskId);
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, url, SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount(),
                SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes(), "");
            _fileUpload.ProgressChanged += Transfer_ProgressChanged;
            _fileUpload.FileTranOver += Transfer_FileTranOver;
            _fileUpload.FileTransferException += Transfer_FileTransferException;
            _fileUpload.UploadFile();
        }

        /// <summary>
        /// 下载文件到 saveFileName
        /// </summary>
        public void DownLoadFile(string saveFileName, string fileUrl)
        {
            _fileName = saveFileName;
            _fileDownload = FileTransferFactory.GetStandardDownloadFileIntf(saveFileName, fileUrl);
            _fileDownload.ProgressChanged += Transfer_ProgressChanged;
            _fileDownload.FileTranOver += Transfer_FileTranOver;
            _fileDownload.FileTransferException += Transfer_FileTransferException;
            _fileDownload.DownFile();
        }

        private void Cancel()
        {
            if (_fileUpload != null) _fileUpload.Stop();
            if (_fileDownload != null) _fileDownload.Stop();
            Visible = false;
            DeleFileTranCancelEvent?.Invoke(_fileTransferType, _fileName);
        }

        private void Transfer_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            OnUi(() => pbProgress.Value = Math.Max(0, Math.Min(100, (int)progressPercentage)));
        }

        private void Transfer_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            string type = _fileTransferType;
            string name = fileName;
            OnUi(() =>
            {
                Visible = false;
                if (type == "00") DeleFileUploadTranOverEvent?.Invoke(name, type);
                else DeleFileDownloadTranOverEvent?.Invoke(name, type);
            });
        }

        private void Transfer_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("报价--文件传输异常", exception);
            abort = true;
            string type = _fileTransferType;
            OnUi(() =>
            {
                Visible = false;
                DeleFileTranExceptionEvent?.Invoke(type);
            });
        }

        private void OnUi(Action action)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke(action);
            }
            else action();
        }
    }
}

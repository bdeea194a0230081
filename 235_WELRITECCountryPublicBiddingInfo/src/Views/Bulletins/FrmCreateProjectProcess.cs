using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 新建（或查看）招标项目的两步：填写项目信息（FrmCreateNewProjectInfo）、填写标段（包）（FrmCreateNewPack）；
    /// 提交时把项目（tenderProjectInfo.xml）压缩上传，成功后通知调用者（CreateSuccess），
    /// 当前项目（GlobalVariable 的 CurrentCountryTenderProject）即为新项目。
    /// </summary>
    public partial class FrmCreateProjectProcess : Form
    {
        public event EventHandler CreateSuccess;

        private readonly bool _isNew;
        private readonly bool _isView;
        private FrmCreateNewProjectInfo _frmProjectInfo;
        private FrmCreateNewPack _frmPack;
        private bool _onPackStep;

        public FrmCreateProjectProcess(bool isNew, bool isView, string title)
        {
            InitializeComponent();
            _isNew = isNew;
            _isView = isView;
            lblTitle.Text = title;
            if (isNew)
            {
                GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections
                {
                    TenderInfoList = new List<CountryTenderInfo>(),
                    TenderAgencyInfo = new CountryTenderAgencyInfo()
                };
            }
            Consts.ClientIsRead = isView;
        }

        private void FrmCreateProjectProcess_Load(object sender, EventArgs e)
        {
            if (GlobalVariable.Manager.CurrentCountryTenderProject == null)
            {
                FrmMessage.ShowModal("没有选择招标项目");
                return;
            }
            _frmProjectInfo = new FrmCreateNewProjectInfo(_isNew, _isView);
            ShowStep(false);
        }

        /// <summary>
        /// 切换到第一步（项目信息）或第二步（标段）
        /// </summary>
        private void ShowStep(bool packStep)
        {
            _onPackStep = packStep;
            FrmMainControl.Manager.EmbedControl(packStep ? (Control)_frmPack : _frmProjectInfo, panelBody);
            lblStepOne.ForeColor = packStep ? Color.Gray : Color.FromArgb(0, 81, 154);
            lblStepTwo.ForeColor = packStep ? Color.FromArgb(0, 81, 154) : Color.Gray;
            btnForward.Enabled = packStep;
            btnNext.Text = packStep ? (_isView ? "关闭" : "提交") : "下一步";
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            ShowStep(false);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!_onPackStep)
            {
                if (!_frmProjectInfo.LoadingModelDataBeforeLeave(sender, e))
                {
                    return;
                }
                if (_frmPack == null)
                {
                    _frmPack = new FrmCreateNewPack(_isNew, _isView);
                }
                ShowStep(true);
                return;
            }
            if (_isView)
            {
                if (CreateSuccess != null) CreateSuccess(this, EventArgs.Empty);
                return;
            }
            if (!_frmPack.LoadingModelDataBeforeLeave(sender, e))
            {
                return;
            }
            UploadProject();
        }

        /// <summary>
        /// 压缩项目文件并上传（tenderProjectFile）
        /// </summary>
        private void UploadProject()
        {
            btnNext.Enabled = btnForward.Enabled = false;
            lblStatus.Text = "正在上传项目信息...";
            try
            {
                string zipName = Guid.NewGuid().ToString("N") + ".egg";
                FrmMainControl.Manager.ZipProjectfiles(zipName, null);
                IUploadFile upload = FrmMainControl.Manager.GetUploadProjectFileInf(Path.Combine(Consts.ProjectEditPath, zipName));
                upload.FileTransferException += Upload_FileTransferException;
                upload.FileTranOver += Upload_FileTranOver;
                upload.UploadFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传项目信息出错", ex);
                UploadFailed();
            }
        }

        private void Upload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("上传项目信息出错", exception);
            abort = true;
            this.BeginInvoke((MethodInvoker)UploadFailed);
        }

        private void UploadFailed()
        {
            lblStatus.Text = "";
            btnNext.Enabled = btnForward.Enabled = true;
            FrmMessage.ShowModal("招标项目保存失败！");
        }

        private void Upload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                lblStatus.Text = "";
                btnNext.Enabled = btnForward.Enabled = true;
                FrmMessage.ShowModal("招标项目保存成功！");
                if (CreateSuccess != null) CreateSuccess(this, EventArgs.Empty);
            }));
        }
    }
}

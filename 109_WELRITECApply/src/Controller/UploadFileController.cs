/*
 * Builds upload handles for sign-up attachment files. Each method appends the session credentials,
 * the current tender pack's numbers, the stage type and a relation id to the upload service URL.
 * It then asks the file transfer factory for an uploader using the configured thread count and
 * retry limit. The two methods differ only in the fileType they send: one for ordinary sign-up
 * files and one for joint bidding sign-up files. The instance is created once through Instance,
 * and its constructor only creates the service proxy, so the config reader stays null until
 * NewConfigFileClass is called.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Zip;
using Comm.Net.Base;
using WELRITEC.Apply.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Membership;
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.ServiceProxy;
using WELRITEC.ProjectService.Model;
using WELRITEC.Apply.View.Controls;
using WELRITEC.AttachmentModels;
using WELRITEC.FormBase.ChoosePack.Controls;
using WELRITEC.BaseModel;
using WELRITEC.GlobalTimer;
using WELRITEC.CommonService;
using WELRITEC.ProjectManagerCommonInfo;

namespace WELRITEC.Apply.Controller
{
    internal class UploadFileController
    {
        private static readonly Object _obj = new Object();
        private static UploadFileController instance = null;
        //委托调用webservice
        private readonly ICommonServiceNormal commonServiceNormal = null;
        WELRITEC.GetProjectConfigFile.GetConfigFile getConfigFile = null;

        public static UploadFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Creates the instance on first access; the private constructor leaves
                        // this as the only way in.
                        instance = new UploadFileController();
                    }
                }
                return instance;
            }
        }

        public void NewConfigFileClass()
        {
            this.getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\Apply.config"));
        }

        private UploadFileController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        internal IUploadFile GetIUploadFile(string fileRelationId, string stageIds, string fileName)
        {
            IUploadFile uploadFile = null;
            //上传动作
            string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // tenderNo and tenderNoNumber are read from ApplyConsts.Instance._tenderProjectPacks,
            // which must already be set. mode, openStageType and useStatus are sent empty,
            // fileType is fixed to supplier_signup_file and fileExt to zip.
            url = url +
            string.Format("?&accessToken={0}&userName={1}&tenderNo={2}&stageType={3}&fileType={4}&orgCode={5}&mode={6}&tenderNoNumber={7}&fileRelationId={8}&openStageType={9}&stageIds={10}&useStatus={11}&fileExt={12}",
            WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, ApplyConsts.Instance._tenderProjectPacks.TenderNo, ProjectContext.StageType, "supplier_signup_file", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrgCode, "", ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber, fileRelationId, "", stageIds, "", "zip");
            // The retry count and thread limit are read from system settings on each call, so a
            // changed setting applies to the next uploader built.
            int fileTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            uploadFile = FileTransferFactory.GetFileUploadIntf(fileName, url, maxThreadCount, fileTransferExceptionRetryTimes, "");
            return uploadFile;
        }


        internal IUploadFile GetIJointUploadFile(string fileRelationId, string stageIds, string fileName)
        {
            IUploadFile uploadFile = null;
            //上传动作
            string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // The query is identical to the one in GetIUploadFile except that fileType is
            // supplier_joint_bidding_signup_file.
            url = url +
            string.Format("?&accessToken={0}&userName={1}&tenderNo={2}&stageType={3}&fileType={4}&orgCode={5}&mode={6}&tenderNoNumber={7}&fileRelationId={8}&openStageType={9}&stageIds={10}&useStatus={11}&fileExt={12}",
            WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, ApplyConsts.Instance._tenderProjectPacks.TenderNo, ProjectContext.StageType, "supplier_joint_bidding_signup_file", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrgCode, "", ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber, fileRelationId, "", stageIds, "", "zip");
            int fileTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            uploadFile = FileTransferFactory.GetFileUploadIntf(fileName, url, maxThreadCount, fileTransferExceptionRetryTimes, "");
            return uploadFile;
        }

    }
}

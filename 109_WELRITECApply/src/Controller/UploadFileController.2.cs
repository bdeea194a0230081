/*
 * Builds file upload objects for signup attachments. Each method appends a query string to the
 * configured upload service URL. The query takes the access token, login account and organization
 * code from the membership service, the tender numbers from ApplyConsts.Instance, and the stage
 * type from ProjectContext. It then asks FileTransferFactory for an IUploadFile using the
 * configured retry count and thread limit. The two methods differ only in the fileType value, one
 * for ordinary signup files and one for joint bidding signup files. Both read
 * ApplyConsts.Instance._tenderProjectPacks, so it must be set before either is called.
 */
using System;
using WELRITEC.ProjectService.Model;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using WELRITEC.Apply.Common;
using System.IO;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerCommonInfo;
namespace WELRITEC.Apply.Controller
{
    /// <summary>
    /// 上传文件控制
    /// </summary>
    class UploadFileController
    {
        private static readonly object _obj = new Object();
        private static UploadFileController instance = null;
        public static UploadFileController Instance
        {
            get
            {
                // The null test is repeated inside the lock, so concurrent first calls create
                // only one instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new UploadFileController();
                        }
                    }
                }
                return instance;
            }
        }


        private readonly ICommonServiceNormal commonServiceNormal;
        /// <summary>
        /// The constructor does not call NewConfigFileClass, so this stays null until that method
        /// runs.
        /// </summary>
        private GetConfigFile getConfigFile = null;

        /// <summary>
        /// 创建GetConfigFile实例
        /// </summary>
        public void NewConfigFileClass()
        {
            // Reads the same Config\Apply.config file as ApplyController, located beside this
            // assembly.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\Apply.config"));  //用来获取配置文件的值
        }

        private UploadFileController()
        {
            // Only the proxy is created here; the config reader is left unset.
            commonServiceNormal = ServiceProxyFactory.Create();
        }
        internal IUploadFile GetIUploadFile(string fileRelationId, string stageIds, string fileName)
        {
            IUploadFile uploadFile;

            string Url = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // The query starts with ?& and sends mode, openStageType and useStatus as empty
            // values, while fileExt limits the upload to zip.
            Url += string.Format("?&accessToken={0}&userName={1}&tenderNo={2}&stageType={3}&fileType={4}&orgCode={5}&mode={6}&tenderNoNumber={7}&fileRelationId={8}&openStageType={9}&stageIds={10}&useStatus={11}&fileExt={12}",
                 ApplyConsts.MeberShip.LoginAccount.AccessToken, //访问码
                 ApplyConsts.MeberShip.LoginAccount.LoginAccount, //登录账号
                 ApplyConsts.Instance._tenderProjectPacks.TenderNo,//编号
                 ProjectContext.StageType,//项目类型
                 "supplier_signup_file", //上传文件类型： 
                 ApplyConsts.MeberShip.LoginAccount.OrgCode,//组织机构机构代码
                 "",  //使用模式0在线01共享
                 ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber,  //项目编号
                 fileRelationId,   //文件关联ID保存在数据库中
                 "", //开启阶段类型
                 stageIds,
                 "",
                 "zip"//允许上传类型
                 );
            // The retry count and thread limit are read from the system config each time the
            // method runs.
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string uploadVersion = "";
            // An empty version string is passed; the returned object is bound to this file name
            // and URL.
            uploadFile = FileTransferFactory.GetFileUploadIntf(fileName, Url, threadCount, retryTimes, uploadVersion);
            return uploadFile;
        }


        internal IUploadFile GetIJointUploadFile(string fileRelationId, string stageIds, string fileName)
        {
            IUploadFile uploadFile;

            string Url = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Identical to GetIUploadFile except that fileType is
            // supplier_joint_bidding_signup_file.
            Url += string.Format("?&accessToken={0}&userName={1}&tenderNo={2}&stageType={3}&fileType={4}&orgCode={5}&mode={6}&tenderNoNumber={7}&fileRelationId={8}&openStageType={9}&stageIds={10}&useStatus={11}&fileExt={12}",
                 ApplyConsts.MeberShip.LoginAccount.AccessToken, //访问码
                 ApplyConsts.MeberShip.LoginAccount.LoginAccount, //登录账号
                 ApplyConsts.Instance._tenderProjectPacks.TenderNo,//编号
                 ProjectContext.StageType,//项目类型
                 "supplier_joint_bidding_signup_file", //上传文件类型： 
                 ApplyConsts.MeberShip.LoginAccount.OrgCode,//组织机构机构代码
                 "",  //使用模式0在线01共享
                 ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber,  //项目编号
                 fileRelationId,   //文件关联ID保存在数据库中
                 "", //开启阶段类型
                 stageIds,
                 "",
                 "zip"//允许上传类型
                 );
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string uploadVersion = "";
            uploadFile = FileTransferFactory.GetFileUploadIntf(fileName, Url, threadCount, retryTimes, uploadVersion);
            return uploadFile;
        }
    }
}

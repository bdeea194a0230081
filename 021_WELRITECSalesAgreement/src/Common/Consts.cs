/*
 * Holds the sales-agreement module's process-wide state in static fields: the tender, stage, goods
 * type and order identifiers, the current PDF path, the status flags and the owner control.
 * SaleAgreementController resets these fields, reads them and writes them, partly from background
 * threads. The single lazily created instance exists to open SalesAgreement.config beside the
 * assembly and to read the needSign setting from it. The language helper is also built on first
 * use. Membership and language values are fetched anew on every read.
 */
using System;
using System.Windows.Forms;
using WELRITEC.PDFSignModels;
using WELRITEC.GetProjectConfigFile;
using System.IO;
using WELRITEC.Membership;
using Comm.Library.Log;
using WELRITEC.Internationalized;

namespace WELRITEC.SalesAgreement.Common
{
    /// <summary>
    /// 常量定义类
    /// 注意：所有的常量在使用之前一定要先定义。
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Double-checked locking: the unlocked test skips the lock once the instance exists, and
        /// the second test inside the lock stops two threads that both saw null from each building
        /// an instance.
        /// </summary>
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }

                return instance;
            }
        }

        private static object _obj = new object();

        private static Consts instance = null;

        /// <summary>
        /// IniData sets this to null, and ClickCtrl and the failure handlers set it to empty.
        /// DownloadSalesAgreement first stores the download folder here and then the full
        /// GUID-named file path.
        /// </summary>
        public static string pdfFile = "";
        private GetConfigFile getConfigFile;

        #region 销售协议相关的全局变量
        /// <summary>
        /// 标段编号
        /// </summary>
        public static string _tenderNoNumber = "";

        /// <summary>
        /// 阶段编号
        /// </summary>
        public static string _stageIds = "";

        /// <summary>
        /// 销售产品类型
        /// </summary>
        public static string _goodsType = "";

        /// <summary>
        /// 附件文件唯一日志联系ID
        /// </summary>
        public static string _fileRelationId = "";

        /// <summary>
        /// 订单编号
        /// </summary>
        public static string _orderNo = "";

        //是否已经上传
        public static bool isSigned = false;

        /// <summary>
        /// 上传销售协议是否成功
        /// </summary>
        public static bool UploadOK = false;

        /// <summary>
        /// 是否已生产销售协议投标人PDF签章库
        /// </summary>
        public static bool hasSignature = false;

        /// <summary>
        /// 销售协议文件是否已经下载
        /// </summary>
        public static bool Isdownload = true;

        #endregion 销售协议相关的全局变量

        /// <summary>
        /// CributMListControl菜单项销售协议选择框是否选中
        /// </summary>
        public static bool CbSaleAgreementCheckStatus;

        /// <summary>
        /// 按钮控件
        /// </summary>
        public static Control control;

        /// <summary>
        /// PDF电子签章次数
        /// </summary>
        public static int PDFSignatureCount { get; set; }

        /// <summary>
        /// 初始化方法
        /// </summary>
        private Consts()
        {
            // GetNeedSign reads through getConfigFile, so the helper has to exist before that
            // call; building it here ties this to the first Instance access.
            NewConfigFileClass();
        }


        /// <summary>
        /// 账号类成员
        /// </summary>
        public static IMemberShip MemerShip
        {
            get
            {
                // The membership library is asked on every read. The controller and the services
                // read LoginAccount's account name and access token through this property.
                return Membership.Membership.GetIMemberShip();
            }
        }

        private static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call without a lock; later calls return the same helper.
            if (null == langHelper) langHelper = new LangHelper("WELRITEC.SalesAgreement");
            return langHelper;
        }
        public static string language
        {
            get
            {
                // Read from the system settings on every access and not cached here.
                return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            }
        }
        /// <summary>
        /// 新建修改配置文件帮助类
        /// </summary>
        public void NewConfigFileClass()
        {
            // The config path is resolved against the folder of the assembly that defines Consts,
            // not against the working directory.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\SalesAgreement.config"));
        }

        /// <summary>
        /// 获取需要签章签章类型
        /// </summary>
        /// <returns></returns>
        internal NeedSignType GetNeedSign()
        {
            // This default is returned when reading or converting the setting throws.
            NeedSignType needSign = NeedSignType.双章签章;
            try
            {
                // Any integer is cast to NeedSignType as it stands. A non-numeric value makes
                // Convert.ToInt32 throw FormatException, which is logged, and the default is kept.
                needSign = (NeedSignType)Convert.ToInt32(this.getConfigFile.GetAppSettingsKeyValue("needSign"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("销售协议-获取是否需要签章失败", ex);
            }
            return needSign;
        }
    }




}

/*
 * Holds the batch-pack bid-opening plugin's process-wide state as public static fields: tender
 * identifiers, user info, pack lists and status controllers, which ServiceController and
 * SweepCodeDecryptController read. It also joins pack numbers or stage ids into comma-separated
 * strings, sorts DecryptStatus values into unfinished and failed sets, and builds a pack's
 * envelope file path from the bid-file index XML under TenderPath. It caches one CA helper and one
 * language helper. The lazily created singleton loads a config file next to the assembly and
 * answers feature switches from its app settings. The index XML is read once and kept, so
 * TenderPath must be set before the first GetEnvelopeFilePath call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using CA.Helper;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.Internationalized;
using WELRITEC.GetProjectConfigFile;
using Comm.Library.Log;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.BatchPacksBidOpeningV4.View;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BatchPacksBidOpeningV4.Common
{
    public class Consts
    {
        public const int NetReqMaxRetryCount = 3;

        public const string ENC_MOBILEPONE = "01";
        public const string ENC_CA = "02";
        public const string ENC_QYS = "03";
        public const string ENC_NOCA = "04";

        /// <summary>
        /// Edit folder names that GetBidEditDirectory returns for the matching bid type codes
        /// below.
        /// </summary>
        public const string BusinessEditDirectory = "EBB";
        public const string TechnicalEditDirectory = "EBT";
        public const string PriceEditDirectory = "EBP";
        public const string BTEditDirectory = "EBBT";
        public const string BTPDirectory = "EBBTP";

        /// <summary>
        /// The combined codes are literal strings, so only the exact text "01,02" or "01,02,03"
        /// selects the combined folders; "02,01" or "01, 02" falls through to the default folder.
        /// </summary>
        public const string Z_BusinessType = "01";
        public const string Z_TechnicalType = "02";
        public const string Z_PriceType = "03";
        public const string Z_BillType = "04";
        public const string Z_BTType = "01,02";
        public const string Z_BTPType = "01,02,03";

        /// <summary>
        /// Folder name GetBidEditDirectory returns for any bid type it does not match, null
        /// included.
        /// </summary>
        private static string bidEditDirectory = "EditBuffer";

        /// <summary>
        /// Parsed index, filled on the first GetEnvelopeFilePath call and never reloaded, so later
        /// edits to the index file or a changed TenderPath are not picked up.
        /// </summary>
        private static List<BiddingFileIndexItem> biddingList = null;

        public static string TenderPath;
        public static string TenderNo;
        public static string TenderNoNumber;
        public static string TenderName;
        public static string TenderMethod;
        public static string OrgCode;
        public static string BiddingFilePath;
        public static string MediaUrl1;
        public static string MediaUrl2;

        /// <summary>
        /// ServiceController sends this as the open-stage argument on its service calls.
        /// </summary>
        public static string BidOpeningStageType;

        /// <summary>
        /// 获取投标文件索引文件名
        /// </summary>
        public static string BiddingDocumentFileIndexFileName => "BidFileIndexItem.xml";
        /// <summary>
        /// 投标文件列表文件根节点名称
        /// </summary>
        public static string BiddingDocumentIndexRootName => "bidFileIndexItemList";

        public static ISmartPluginContainer HostApp { get; set; }
        /// <summary>
        /// Cached by GetCAHelperInstance and set back to null when the first construction fails to
        /// start the COM object.
        /// </summary>
        private static CAHelper _caHelper = null;

        public static UserInfo UserInfo = null;

        public static PackBidOpeningRoomInfo DicOpeningRoomInfo_DefaultPack { get; set; }

        /// <summary>
        /// 进入开标室后默认的打开标段
        /// </summary>
        public static PackInfo DefaultPackInfo { get; set; }
        /// <summary>
        /// ServiceController uses the first element when DefaultPackInfo is null, so the list must
        /// then hold at least one pack.
        /// </summary>
        public static List<PackInfo> PackInfoList = null;
        public static List<PackInfo> InvalidPackInfoList = null;
        public static PackBidOpeningStatusController DefaultPackBidOpeningStatusController { get; set; }
        public static List<PackBidOpeningStatusController> PackBidOpeningStatusControllerList = null;
        /// <summary>
        /// Backing field and lock object for the double-checked Instance property.
        /// </summary>
        private static Consts instance = null;
        private static readonly object obj = new object();
        public static string PackNameCall
        {
            get
            {
                // Starts from the built-in default, takes the language resource "PackName" when
                // that key exists, then passes the value by ref to the legacy "Pack" lookup.
                // Whatever that call leaves in the variable is returned.
                string packName = "标段";
                string customPackName;
                if (Res.LangRes.Instance().GetKeyRes("PackName", out customPackName))
                {
                    packName = customPackName;
                }
                //下面为旧版做的兼容接口调用
                Consts.GetLangHelperInstance().GetValueByKey("Pack", ref packName); //传入的为解决方案的内码
                return packName;
            }
        }
        /// <summary>
        /// Joins PackNo values with commas and no trailing comma. For example, packs A, B and C
        /// give "A,B,C". A null or empty list gives "".
        /// </summary>
        public static string GetPackCodesByPackList(List<PackInfo> packList)
        {
            string packCodes = "";
            if (packList != null && packList.Count > 0)
            {
                packCodes += packList[0].PackNo;
                for (int i = 1; i < packList.Count; i++)
                {
                    packCodes += ",";
                    packCodes += packList[i].PackNo;
                }
            }
            return packCodes;
        }

        /// <summary>
        /// Same joining as GetPackCodesByPackList, but over StageId through GetStageId. For
        /// example, stages S1 and S2 give "S1,S2".
        /// </summary>
        public static string GetPackStageIdsByPackList(List<PackInfo> packList)
        {
            string StageIds = "";
            if (packList != null && packList.Count > 0)
            {
                StageIds += GetStageId(packList[0]);
                for (int i = 1; i < packList.Count; i++)
                {
                    StageIds += ",";
                    StageIds += GetStageId(packList[i]);
                }
            }
            return StageIds;
        }

        public static string GetStageId(PackInfo packInfo)
        {
            return packInfo.StageId;
        }

        /// <summary>
        /// Default stage type that ServiceController sends as stageType on most requests.
        /// </summary>
        public static string StageType = "01";

        /// <summary>
        /// 获取一个已经正确初始化的CA控件对象！
        /// 此方法可用来代替原来的ApplicationConsts.InitCaCom()方法！
        /// 而且通过此方法来代替原来的ApplicationConsts.InitCaCom()时，可以直接传入true!
        /// 不用再担心反复弹出选择CA供应商界面！
        /// </summary>
        public static CAHelper GetCAHelperInstance(bool isShowForm)
        {
            // Only the first call constructs the helper. If its COM object fails to start, null is
            // returned and the helper is dropped, so the next call constructs it again.
            if (_caHelper == null)
            {
                // The CA id comes from the services configuration each time the helper is first
                // built.
                string selectedCa = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId();
                _caHelper = new CAHelper(selectedCa);
                if (_caHelper.CAComObjInitSuccess == false)
                {
                    _caHelper = null;
                    return null;
                }
            }
            else
            {
                // After the first call, CA selection is re-initialised when isShowForm is true,
                // no CA has been chosen yet, or the COM object has not started.
                if (isShowForm || (!_caHelper.HasSelectCA()) || _caHelper.CAComObjInitSuccess == false)
                {
                    // Re-reads the configured CA id, so a changed selection is applied to the
                    // existing helper rather than a new one.
                    _caHelper.InitCaObject(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
                if (_caHelper.CAComObjInitSuccess == false)
                {
                    return null;
                }
            }
            return _caHelper;
        }
        
        private static LangHelper langHelper;

        /// <summary>
        /// Created on first use with a fixed plugin name and reused for every later call.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BatchPacksBidOpening");

            return langHelper;
        }

        /// <summary>
        /// 是否支持多语言
        /// </summary>
        public static bool isSupportLanguage
        {
            get
            {
                // Any non-empty configured language counts as support. Null or empty does not.
                string language = SettingConfig.SystemConfigManager().GetLanguage();
                return !String.IsNullOrEmpty(language);
            }
        }

        /// <summary>
        /// 进入开标室传入的加密id
        /// </summary>
        public static string DecryptTId { get; set; }

        /// <summary>
        /// 是否是分包或者多标段，如果是，在某些接口传入参数需要标段令牌
        /// </summary>
        public static string IsPack { get; set; }

        /// <summary>
        /// 资格审查方式
        /// </summary>
        public static string QualificationMethod { get; internal set; }

        /// <summary>
        /// 标段令牌，多个用逗号分隔
        /// </summary>
        public static string StageIds { get; internal set; }

        /// <summary>
        /// 是否多标段
        /// </summary>
        public static bool IsPackBool()
        {
            // True only for "true" in any letter case. Null, empty or any other text gives false.
            return !String.IsNullOrEmpty(IsPack) && IsPack.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否存在未解密完成
        /// </summary>
        public static bool IsHaveUnDecrypt(DecryptStatus status)
        {
            // Every status in this list counts as not finished. A status not listed here counts as
            // finished.
            if (status == DecryptStatus.UnDecrypt ||
             status == DecryptStatus.WaitDecrypt ||
             status == DecryptStatus.NetBusyException ||
             status == DecryptStatus.Decrypting ||
             status == DecryptStatus.DecryptFailed ||
             status == DecryptStatus.UnEnterBidOpenTime ||
             status == DecryptStatus.UnSign ||
             status == DecryptStatus.CANotMatchFailed ||
             status == DecryptStatus.AppDecryptFailed || 
             status == DecryptStatus.UseKeyDecrypt||
             status == DecryptStatus.DecryptUnStart ||
             status == DecryptStatus.DecryptStart)
            {
                return true;
            }
            return false;
        }

        public static bool IsDecryptFail( DecryptStatus status)
        {
            // A subset of IsHaveUnDecrypt. Waiting, decrypting, not yet at open time, unsigned,
            // unstarted and started states are unfinished but not failed, while UnDecrypt itself
            // counts as failed.
            if (status == DecryptStatus.UnDecrypt ||
           status == DecryptStatus.NetBusyException ||
           status == DecryptStatus.DecryptFailed||
           status == DecryptStatus.CANotMatchFailed ||
           status == DecryptStatus.AppDecryptFailed||
           status == DecryptStatus.UseKeyDecrypt)

            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取包的文件路径
        /// </summary>
        /// <param name="packStageId"></param>
        /// <param name="bidType">01,02,03</param>
        public static string GetEnvelopeFilePath(string packStageId, string bidType)
        {
            // The path is built on every call but only read when the cache is still empty.
            string xmlFile = Path.Combine(Consts.TenderPath, Consts.BiddingDocumentFileIndexFileName);

            if (biddingList == null)
            {
                biddingList = XmlSerializerHelper.DeserializerFromFile<List<BiddingFileIndexItem>>(xmlFile, Consts.BiddingDocumentIndexRootName);
            }

            // Matches StageId exactly. If several entries share it, the first one wins.
            var item = biddingList.Find(o => o.StageId == packStageId);
            if (item != null)
            {
                string packStagePath = Path.Combine(Consts.TenderPath, item.FileId);
                string fileNamePath = Path.Combine(packStagePath, packStageId);

                string editPath = Path.Combine(fileNamePath, GetBidEditDirectory(bidType));

                string envelopePath = Path.Combine(editPath, "BidGuaranteeEnvelop.xml");
                // A missing file and an unknown stage both return an empty string, never null, so
                // callers test for "".
                if (File.Exists(envelopePath))
                {
                    return envelopePath;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 获取编辑文件夹的名称
        /// </summary>
        public static string GetBidEditDirectory(string bidType)
        {
            string path;
            // Matches on exact string equality against the type constants. Anything else, null
            // included, gets the fallback folder.
            switch (bidType)
            {
                case Z_BusinessType:
                    path = BusinessEditDirectory;
                    break;
                case Z_TechnicalType:
                    path = TechnicalEditDirectory;
                    break;
                case Z_PriceType:
                    path = PriceEditDirectory;
                    break;
                case Z_BTType:
                    path = BTEditDirectory;
                    break;
                case Z_BTPType:
                    path = BTPDirectory;
                    break;
                default:
                    path = bidEditDirectory;
                    break;
            }
            return path;
        }

        public static Consts Instance
        {
            get
            {
                // The second null check inside the lock keeps two threads from both constructing
                // the singleton.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so the config file is loaded once, when Instance is first read.
        /// </summary>
        private Consts()
        {
            NewConfigFileClass();
        }

        private GetConfigFile getConfigFile;
        public void NewConfigFileClass()
        {
            // Resolved against the assembly's own directory, not the current working directory.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\BatchPacksBidOpeningV4.config"));
        }

        /// <summary>
        /// 获取插件是否有消息功能
        /// </summary>
        internal bool HasMessageFunction()
        {
            // Defaults to false. Only "true" in any case enables the switch, and any exception
            // while reading or comparing is logged and leaves it false.
            bool bHasMsgFunc = false;
            try
            {
                string strTemp = getConfigFile.GetAppSettingsKeyValue("HasMessageFunction");
                bHasMsgFunc = (strTemp.ToLower() == "true");
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("开标工具-读取配置文件是否有消息功能失败", exp);
            }
            return bHasMsgFunc;
        }

         /// <summary>
        /// 获取插件是否有发送消息功能
        /// </summary>
        internal bool HasSendMessageFunction()
        {
            // Same rule as HasMessageFunction. The setting key is looked up exactly as written,
            // lower-case first letter included.
            bool bHasSendMsgFunc = false;
            try
            {
                string strTemp = getConfigFile.GetAppSettingsKeyValue("hasSendMessageFunction");
                bHasSendMsgFunc = (strTemp.ToLower() == "true");
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("开标工具-读取配置文件是否有发送消息功能失败", exp);
            }
            return bHasSendMsgFunc;
        }

        /// <summary>
        /// 是否有公开唱标功能
        /// </summary>
        internal bool HasOpenSingFunction()
        {
            // Same rule as HasMessageFunction, read from the "hasOpenSingFunction" key.
            bool bHasOpenSingFunc = false;
            try
            {
                string strTemp = getConfigFile.GetAppSettingsKeyValue("hasOpenSingFunction");
                bHasOpenSingFunc = (strTemp.ToLower() == "true");
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("开标工具-读取配置文件是否有公开唱标功能失败", exp);
            }
            return bHasOpenSingFunc;
        }
        /// <summary>
        /// 获取附件签章的签名方式
        /// </summary>
        public string GetSignInfoAttachmentExt()
        {
            // Returned as read, with no default or validation.
            string signExtSetting = getConfigFile.GetAppSettingsKeyValue("signInfoAttachmentExt");
            return signExtSetting;
        }
        /// <summary>
        /// 获取签章附件的文件大小
        /// </summary>
        public int GetSignInfoAttachmentFileSize()
        {
            // Values that parse as integers are returned as they are; "5" gives 5 and "0" gives 0.
            // Anything that does not parse, such as "abc", gives 2.
            string sizeStr = getConfigFile.GetAppSettingsKeyValue("signInfoAttachmentFileSize");
            int fileSize = 0;
            if (Int32.TryParse(sizeStr, out fileSize))
            {
                return fileSize;
            }
            return 2;//默认是2M
        }

        /// <summary>
        /// 是否使用专用的开标签章窗体
        /// </summary>
        public bool GetIsUsePRIVITOSignFrm()
        {
            // Null or empty gives false. Otherwise only "true" in any case gives true.
            string re = getConfigFile.GetAppSettingsKeyValue("IsUsePRIVITOSignFrm");
            return (!string.IsNullOrEmpty(re) && re.Equals("true", StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// 是否电子开标
        /// </summary>
        public static bool IsNoCATender = false;
    }

}

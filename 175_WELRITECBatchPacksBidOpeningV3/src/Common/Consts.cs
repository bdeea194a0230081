/*
 * Process-wide static state for batch bid opening. It holds tender and user fields, the pack lists
 * and their status controllers, the stage codes sent with every service call, lazily created CA
 * and language helpers, and tests over DecryptStatus. ServiceController and other classes read
 * these fields directly when they build requests, so the fields must be filled before those calls
 * run. The pack helpers join pack numbers or stage ids into comma-separated strings in list order.
 */
using System.Collections.Generic;
using CA.Helper;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BatchPacksBidOpeningV3.Controllers;
using WELRITEC.BatchPacksBidOpeningV3.View;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.Internationalized;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res;
using WELRITEC.BaseModel.User;

namespace WELRITEC.BatchPacksBidOpeningV3.Common
{
    public class Consts
    {
        public const int NetReqMaxRetryCount = 3;

        public const string ENC_MOBILEPONE = "01";
        public const string ENC_CA = "02";

        public static ISmartPluginContainer HostApp { get; set; }

        public static string BidOpeningStageType;//传值01开标、02资格审查开标、03资格审查公示开标、11经济标开标
        public static string StageType = "01";//传值01开标、03获取资格信息、04 10 获取经济标信息

        public static string TenderPath;//投标书路径
        public static string TenderNo;
        public static string TenderNoNumber;
        public static string TenderName;
        public static string TenderMethod;
        public static string OrgCode;
        public static UserInfo UserInfo = null;
        public static string MediaUrl1;
        public static string MediaUrl2;


        public static PackBidOpeningRoomInfo DicOpeningRoomInfo_DefaultPack { get; set; }
        /// <summary>
        /// 默认获取的或进入的标段
        /// </summary>
        public static WELRITEC.ProjectService.Model.PackInfo DefaultPackInfo { get; set; }
        /// <summary>
        /// Null until assigned. The joining helpers accept a null list. However, ServiceController
        /// falls back to PackInfoList[0] when DefaultPackInfo is unset, so the list then needs at
        /// least one entry.
        /// </summary>
        public static List<WELRITEC.ProjectService.Model.PackInfo> PackInfoList = null;
        public static List<WELRITEC.ProjectService.Model.PackInfo> InvalidPackInfoList = null;
        public static List<PackBidOpeningStatusController> PackBidOpeningStatusControllerList = null;
        public static PackBidOpeningStatusController DefaultPackBidOpeningStatusController { get; set; }


        /// <summary>
        /// Starts from the built-in default and switches to a custom "PackName" resource when one
        /// is found. The language helper's "Pack" entry is looked up last, with the current name
        /// passed by ref.
        /// </summary>
        public static string PackNameCall
        {
            get
            {
                string PackName = "标段";
                //获取自定义的PackName
                string customPackName;
                if (LangRes.Instance().GetKeyRes("PackName", out customPackName))
                {
                    PackName = customPackName;
                }
                //多语言优先
                Consts.GetLangHelperInstance().GetValueByKey("Pack", ref PackName);
                return PackName;
            }
        }
        /// <summary>
        /// Joins PackNo values with commas and no spaces. For example, packs A1, A2 and A3 give
        /// "A1,A2,A3", a single pack gives just its number, and a null or empty list gives "".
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
        /// Uses the same joining as GetPackCodesByPackList but over StageId. For the same list,
        /// both strings therefore list their items in the same pack order.
        /// </summary>
        public static string GetPackStageIdsByPackList(List<PackInfo> packList)
        {
            string stageIds = "";
            if (packList != null && packList.Count > 0)
            {
                stageIds += GetStageId(packList[0]);
                for (int i = 1; i < packList.Count; i++)
                {
                    stageIds += ",";
                    stageIds += GetStageId(packList[i]);
                }
            }
            return stageIds;
        }

        public static string GetStageId(PackInfo packInfo)
        {
            return packInfo.StageId;
        }

        /// <summary>
        /// This cache is separate from the one in CADecryptHelper, so the two classes can hold
        /// different helper objects at the same time.
        /// </summary>
        private static CAHelper _caHelper = null;
        /// <summary>
        /// Creates the helper once from the selected CA id and returns null if its COM object
        /// failed. Later calls re-initialise when a form is wanted, no CA is chosen or the COM
        /// object has not started, and return null while it has not.
        /// </summary>
        public static CAHelper GetCAHelperInstance(bool isShowForm)
        {
            if (_caHelper == null)
            {
                // The CA type here comes from the services config selection, not from the platform
                // setting that CADecryptHelper reads.
                string caType = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
                _caHelper = new CAHelper(caType);
                if (!_caHelper.CAComObjInitSuccess)
                {
                    _caHelper = null;
                    return null;
                }                
            }
            else
            {
                if (isShowForm || !_caHelper.HasSelectCA() || !_caHelper.CAComObjInitSuccess)
                {
                    _caHelper.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());                    
                }
                if (!_caHelper.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            return _caHelper;
        }
        /// <returns>flase:为CA，ture:为扫码</returns>
        public static bool IsSweepCodeCAType()
        {
            return false;
        }

        #region 多语言
        private static WELRITEC.Internationalized.LangHelper langHelper = null;
        /// <summary>
        /// 获取LangHelper对象
        /// </summary>
        public static WELRITEC.Internationalized.LangHelper GetLangHelperInstance()
        {
            // Created on first request and shared by every later caller, including PackNameCall.
            if(langHelper == null)
                langHelper = new WELRITEC.Internationalized.LangHelper("WELRITEC.BatchPacksBidOpening");
            return langHelper;
        }

        public static bool isSupportLanguage
        {
            // Language support counts as on whenever any language value is configured, whatever
            // that value is.
            get { return !string.IsNullOrEmpty(SettingConfig.SystemConfigManager().GetLanguage()); }
        }
        #endregion

        public static string DecryptTId
        {
            get;
            set;
        }

        #region 联合体相关
        public static string IsPack { get; set; }

        /// <summary>
        /// Only the text "true", in any letter case, counts as true. Null, empty or any other text
        /// gives false.
        /// </summary>
        public static bool IsPackBool()
        {
            return !string.IsNullOrEmpty(IsPack) && IsPack.Equals("true",System.StringComparison.CurrentCultureIgnoreCase);
        }

        public static string QualificationMethod
        {
            get;
            internal set;
        }
        #endregion

        /// <summary>
        /// Twelve of the sixteen states count as not yet decrypted. The four that do not are
        /// UnOpen, DecryptSucceed, WaitHostStart and AppNotFindCertFailed.
        /// </summary>
        public static bool IsHaveUnDecrypt(DecryptStatus status)
        {
            if (status == DecryptStatus.UnDecrypt || status == DecryptStatus.WaitDecrypt
                || status == DecryptStatus.NetBusyException || status == DecryptStatus.Decrypting
                || status == DecryptStatus.DecryptFailed || status == DecryptStatus.UnEnterBidOpenTime
                || status == DecryptStatus.UnSign || status == DecryptStatus.CANotMatchFailed 
                || status == DecryptStatus.AppDecryptFailed || status == DecryptStatus.UseKeyDecrypt 
                || status == DecryptStatus.DecryptUnStart || status == DecryptStatus.DecryptStart)
                return true;
            return false;
        }

        /// <summary>
        /// Six states count as failure: UnDecrypt, NetBusyException, DecryptFailed,
        /// CANotMatchFailed, AppDecryptFailed and UseKeyDecrypt. All six are also counted by
        /// IsHaveUnDecrypt, while AppNotFindCertFailed is in neither set.
        /// </summary>
        public static bool IsDecryptFail(DecryptStatus status)
        {
            if (status == DecryptStatus.UnDecrypt || status == DecryptStatus.NetBusyException
                || status == DecryptStatus.DecryptFailed
                || status == DecryptStatus.CANotMatchFailed
                || status == DecryptStatus.AppDecryptFailed
                || status == DecryptStatus.UseKeyDecrypt)
                return true;
            return false;
        }
    }
}

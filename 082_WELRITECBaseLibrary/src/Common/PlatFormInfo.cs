/*
 * Reads platform-related settings from SettingConfig on each property access and maps them to
 * application ids that tell tool kinds apart. PlatFormTypeAppId turns the configured
 * project-manager module code into one of two ids, and IsProjectManagerTool recognizes exactly
 * those two ids.
 */
using System.Windows.Forms;

namespace WELRITEC.BaseLibrary.Common
{
    /// <summary>
    /// 平台信息
    /// </summary>
    public class PlatFormInfo
    {
        #region 非招标公告类型
        public enum NonTenderCategory
        {
            /// <summary>
            /// 询比价
            /// </summary>
            Inquiry,
            /// <summary>
            /// 单一来源
            /// </summary>
            SingleSource,
            
            /// <summary>
            /// 竞争性谈判
            /// </summary>
            CompetitiveNegotiation
        }

        #endregion

        #region 平台类型
        public enum PlatFormTypes
        {
            Tender,       //招标投标平台
            NonTender,    //非招标投标平台
        }

        /// <summary>
        /// 获取平台类型
        /// </summary>
        public static string PlatFormType
        {
            get
            {
                // The setter body is empty, so the value always comes from configuration and
                // nothing is stored.
                return SettingConfig.SystemConfigManager().GetAppSettingsProjectManagerModule();
            }
            set
            {

            }
        }

        public static string QRCodeBaseServiceType
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetAppSettingsQRCodeBaseServiceType();
            }
        }

        /// <summary>
        /// 获取智能投标工具版本
        /// </summary>
        public static string BidToolVersion
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetAppSettingsBidToolVersion();
            } 
            set
            {

            }
        }
        /// <summary>
        /// 根据平台类型，返回该平台的AppId
        /// </summary>
        public static string PlatFormTypeAppId
        {
            get
            {
                // Codes 01 and 02 select the non-tender id; any other code, including empty,
                // selects welritec_projectmanager. Each comparison reads the configuration again.
                if (PlatFormType == "01" || PlatFormType == "02")
                {//比价平台和非招标平台
                    return "welritec_projectmanager_nontender";
                }
                return "welritec_projectmanager";
            }
        }

        /// <summary>
        /// 返回传标工具的AppID
        /// </summary>
        public static string TransferToolAppId
        {
            get
            {
                if (BidToolVersion == "01")
                {
                    return "welritec_tbgj";
                }
                else if (BidToolVersion == "02")
                {
                    return "welritec_tbgj";
                }
                return "welritec_tbgj";
            }
        }
        /// <summary>
        /// 判断是否是工程量清单工具
        /// </summary>
        /// <param name="appId">appid</param>
        /// <returns></returns>
        public static bool IsProjectManagerTool(string appId)
        {
            // Matches the two ids PlatFormTypeAppId can return. The comparison is exact and
            // case-sensitive, and null gives false.
            if (appId == "welritec_projectmanager_nontender" || appId == "welritec_projectmanager")
            {
                return true;
            }
            return false;
        } 
        #endregion
    }
}

/*
 * Holds static, process-wide state that the module's classes share instead of passing between each
 * other. It keeps the plug-in host used for broadcasts and a membership accessor that callers
 * null-check before each service call. It also creates a language helper on first use and keeps a
 * title width with a fallback. The search-time dictionary and time unit stay null until the
 * controller's GetTimeList fills them from system settings.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.ProjectManager.NonTender.Models;
using System.Collections.Generic;
namespace WELRITEC.ProcurementChangeBulletion.Common
{
    public class Consts
    {
        private static LangHelper langHelper;

        public static ISmartPluginContainer Host { get; set; }

        public static IMemberShip MeberShip
        {
            // The membership object is fetched anew on every read rather than cached, so a later
            // login or logout is seen on the next read.
            get { return Membership.Membership.GetIMemberShip(); }
        }

        public static string OrderTermsFile = "procurement_order_terms_file_template_base";

        public static string ConfirmStr
        {
            get
            {
                return "去确认";
            }
            // The setter discards whatever is assigned, so the getter keeps returning the fixed
            // text.
            internal set
            {
            }
        }
        public static LangHelper GetLangHelperInstance()
        {
            string language = SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is built on the first call and the same instance is returned on every
            // later call.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }

        private static int biddingInfoTitleDefaultWidth = 243;

        public static int BiddingInfoTitleDefaultWidth
        {
            get
            {
                // Zero or negative values fall back to the default. For example, setting 0 reads
                // back as 243, while setting 300 reads back as 300.
                if (biddingInfoTitleDefaultWidth > 0)
                {
                    return biddingInfoTitleDefaultWidth;
                }
                return 243;
            }
            set { biddingInfoTitleDefaultWidth = value; }
        }
        public static NonTenderTenderProjectPacks tenderProjectPacks { get; set; }

        public static Dictionary<string, string> DicTimeType { get; set; }

        /// <summary>
        /// 查询时间单位
        /// </summary>
        public static string TimeUnit { get; set; }

        /// <summary>
        /// 项目状态：仅影响开标阶段
        /// </summary>
        public enum PhaseState
        {
            /// <summary>
            /// 进行中
            /// </summary>
            OnGoing,

            /// <summary>
            /// 暂停
            /// </summary>
            Suspend,

            /// <summary>
            /// 结束
            /// </summary>
            End
        }

        /// <summary>
        /// 后续操作类型
        /// </summary>
        public enum OperTypes
        {
            /// <summary>
            /// 确认
            /// </summary>
            Confirm = 1
        }
    }
}

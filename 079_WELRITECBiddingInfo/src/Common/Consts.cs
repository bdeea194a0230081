/*
 * Holds process-wide static settings for the bidding-info plugin: the plugin host, membership
 * access, a shared language helper, the bulletin type lookup, a title-width setting and the
 * bulletin attachment cache folder. Every member is static, so a value set by one caller is seen
 * by all others. The attachment folder is built from tenderProjectPacks, so that property must be
 * set before the folder path is read.
 */
namespace WELRITEC.BiddingInfo.Common
{
    using System.Collections.Generic;
    using System.IO;
    using WELRITEC.AppFrame;
    using WELRITEC.BaseLibrary;
    using WELRITEC.Internationalized;
    using WELRITEC.Membership;
    using WELRITEC.ProjectManagerCommonInfo.Controller;
    using WELRITEC.ProjectService.Model;

    public class Consts
    {
        public enum BiddingType
        {
            Tender,
            Purchase,
        }

        public enum ProjectCountInfoTip
        {
            TodayOpening = 0,//今日开标
            MyInvite = 1,//我的邀请
            OnProcess = 2,//进行中
            MyMessage = 3,//我的消息
        }

        public static ISmartPluginContainer Host { get; set; }
        public static IMemberShip MeberShip
        {
            get
            {
                // Each read fetches the membership from Membership instead of a stored field, so
                // this class keeps no copy of it.
                return Membership.GetIMemberShip();
            }
            // The plugin hands in the membership it was mounted with: the same shared instance
            // (Membership keeps its state in statics), so there is nothing to keep.
            set { }
        }

        public static string TenderMethodsRootName
        {
            get
            {
                return "projectDetailInfoNaviList";
            }
        }

        public static Dictionary<string, string> DicBulletinType { get; set; }

        private static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            var language = SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is built on the first call and the same instance is returned on every
            // later call.
            if (langHelper == null) 
                langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }

        /// <summary>
        /// 响应详情的易捷单标题控件的默认宽度
        /// </summary>
        public static int BiddingInfoTitleDefaultWidth
        {
            get
            {
                // A stored value of zero or less falls back to 243; for example, after setting -5
                // the getter returns 243, while after setting 300 it returns 300.
                if (biddingInfoTitleDefaultWidth <= 0)
                {
                    return 243;
                }
                else
                {
                    return biddingInfoTitleDefaultWidth;
                }
            }
            set
            {
                biddingInfoTitleDefaultWidth = value;
            }
        }
        /// <summary>
        /// 响应详情的易捷单标题控件的默认宽度
        /// </summary>
        private static int biddingInfoTitleDefaultWidth = 243;


        /// <summary>
        /// 公告附件缓存目录
        /// </summary>
        public static string BiddingInfoAttachmentFilePath
        {
            get
            {
                // The folder is the project's local path, then the pack's TenderNoNumber, then
                // temp\bulletinAttachments; reading it throws if tenderProjectPacks is still null.
                string localPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), tenderProjectPacks.TenderNoNumber + "\\temp" + "\\bulletinAttachments");
                // A missing folder is created on each read, so callers can write into the returned
                // path directly.
                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }
                return localPath;
            }
        }

        /// <summary>
        /// 项目包
        /// </summary>
        public static TenderProjectPacks tenderProjectPacks { get; set; }
    }
}

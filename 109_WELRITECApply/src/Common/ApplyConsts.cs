/*
 * Holds process-wide state for the apply module: a lazily created single instance whose
 * _tenderProjectPacks field carries the current tender pack to the controllers, plus static
 * accessors for the membership session, the language helper and the configured language. The local
 * project folder is resolved and created on demand.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using System;
using WELRITEC.ProjectService.Model;
using WELRITEC.Internationalized;
using System.IO;

namespace WELRITEC.Apply.Common
{
    /// <summary>
    /// 信息查询静态常量
    /// </summary>
    public class ApplyConsts
    {
        #region 变量

        /// <summary>
        /// 当前标段对象
        /// </summary>
        public TenderProjectPacks _tenderProjectPacks = null;

        private static readonly Object obj = new Object();
        private static ApplyConsts instance = null;
        public const int WM_PARENTNOTIFY = 0x210;

        #endregion

        #region 属性

        /// <summary>
        /// 返回一个登陆信息实例
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 静态常量实例
        /// </summary>
        public static ApplyConsts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        // The outer check skips the lock once the instance exists; this second
                        // check, inside the lock, stops two threads that both saw null from each
                        // building one.
                        if (instance == null)
                        {
                            instance = new ApplyConsts();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region 语言包
        public const string English = "en-gb";
        public const string Japanese = "ja-jp";
        public const string Chinese = "zh-cn";
        public const string ChineseHD = "zh-cn-hd";

        static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call without a lock, then reused.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.Apply");
            return langHelper;
        }

        public static string language
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }
        #endregion

        /// <summary>
        /// 获取本地工程信息存放路径
        /// </summary>
        /// <returns>本地工程路径</returns>
        public string GetLocalProjectPath()
        {
            string localPath = ApplicationConsts.GetApplicationProjectDataPath();
            // The trailing separator lets callers append a file name directly to the returned
            // path.
            localPath += Path.DirectorySeparatorChar;//添加一个符
            if (!Directory.Exists(localPath))
                Directory.CreateDirectory(localPath);
            return localPath;
        }


    }
}

/*
 * Holds the Apply module's shared constants and lazily created helpers. A double-checked singleton
 * carries the currently selected tender pack list. Static properties fetch the membership service
 * and the configured language on each read, and one method returns the local project data folder,
 * creating it when absent. The controllers read _tenderProjectPacks through Instance, so it has to
 * be assigned before they build requests.
 */
using System;
using WELRITEC.ProjectManagerV2Models;
using System.IO;
using WELRITEC.ProjectService;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using WELRITEC.Internationalized;
using WELRITEC.CommonService;
using WELRITEC.Membership;
namespace WELRITEC.Apply.Common
{
    public class ApplyConsts
    {
        /// <summary>
        /// 标段列表对象
        /// </summary>
        public TenderProjectPacks _tenderProjectPacks;

        public const int WM_PARENTNOTIFY = 0x0210;


        /// <summary>
        /// 英语
        /// </summary>
        public const string English = "en-gb";
        /// <summary>
        /// 日语
        /// </summary>
        public const string Japanese = "ja-jp";
        /// <summary>
        /// 中文
        /// </summary>
        public const string Chinese = "zh-cn";
        /// <summary>
        /// 简体中文 
        /// </summary>
        public const string ChineseHD = "zh-cn-hd";

        /// <summary>
        /// 多语言类
        /// </summary>
        private static LangHelper langHelper;

        /// <summary>
        /// Calls GetIMemberShip on every read; nothing is cached here.
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                return Membership.Membership.GetIMemberShip();
            }
        }

        private static readonly object obj = new Object();
        private  static ApplyConsts instance = null;
        /// <summary>
        /// 本对象的唯一实例
        /// </summary>
        public static ApplyConsts Instance
        {
            get
            {
                // The null test repeats inside the lock so that concurrent first reads still
                // construct a single instance.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new ApplyConsts();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 获取LangHelper
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call with the resource name WELRITEC.Apply and returned
            // unchanged on later calls.
            if(langHelper == null) langHelper = new LangHelper("WELRITEC.Apply");
            return langHelper;
        }

        public static string language
        {
            get
            {
                // Not stored here, so each access returns whatever GetLanguage reports at that
                // moment.
                return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }

        /// <summary>
        /// 本地文件路径
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            // The appended separator makes the returned path end with it; CreateDirectory also
            // creates any missing parent folders.
            string projectPath = ApplicationConsts.GetApplicationProjectDataPath() + Path.DirectorySeparatorChar.ToString();
             
            if (!Directory.Exists(projectPath))
                Directory.CreateDirectory(projectPath);
            return projectPath;
        }
    }
}

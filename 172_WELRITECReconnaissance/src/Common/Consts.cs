/*
 * Holds shared helpers for the reconnaissance module: a lazily created single instance, the
 * current login account, two fixed code strings, a cached language helper, the current language
 * and the local project data folder. The account and the language are fetched again on every read.
 * The language helper is made once and kept in a static field.
 */
using WELRITEC.Membership;
using System.IO;
using WELRITEC.BaseLibrary;
using Comm.Library.FileTransferV3;
using WELRITEC.Internationalized;

namespace WELRITEC.Reconnaissance.Common
{
    public class Consts
    {
        private IDownloadFile _fileDownload;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both passed the outer test from each creating one.
        /// </summary>
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// 获得当前登录人员账号信息
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                // Nothing is cached here, so each read asks the membership module again.
                return Membership.Membership.GetIMemberShip();
            }
        }

        public static string Not00 {
            get
            {
                return "00";
            }
        }


        public static string Yse01
        {
            get
            {
                return "01";
            }
        }

        private static LangHelper langHelper = null;

        public static LangHelper GetLangHelperInstance()
        {
            string AppLang = SettingConfig.SystemConfigManager().GetLanguage();
            // Created on the first call and reused on every later call.
            if (langHelper==null)
                langHelper = new LangHelper("WELRITEC.Reconnaissance");
            return langHelper;
        }

        public static string language
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }

        public string GetLocalProjectPath()
        {
            string projectDataPath = ApplicationConsts.GetApplicationProjectDataPath();
            // The trailing separator lets callers append a file name directly, and the folder is
            // created when it is absent.
            projectDataPath = projectDataPath + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(projectDataPath)) Directory.CreateDirectory(projectDataPath);
            return projectDataPath;
        }

        private static readonly object obj = new object();
        private static Consts instance=null;

    }
}

/*
 * Hands out cached LangHelper translators: one shared instance for the main settings file and one
 * per module name. It also reads the Language setting and holds a few fixed name and code strings.
 * Each helper loads its file once when it is built, so a cached helper keeps the translations of
 * the language that was selected at its first request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;

namespace WELRITEC.Internationalized.Commom
{
    public class Consts
    {
        /// <summary>
        /// Built on the first parameterless call and reused after that; nothing in this class
        /// resets it.
        /// </summary>
        private static LangHelper langHelper;
        private static readonly Dictionary<string, LangHelper> moduleLangHelpers = new Dictionary<string, LangHelper>();
        public static LangHelper GetLangHelperInstance()
        {
            String sss = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.Main");
            return langHelper;
        }

        public static LangHelper GetLangHelperInstance(string moduleName)
        {
            String sss = SettingConfig.SystemConfigManager().GetLanguage();
            // Each module name gets its own helper, created once and then reused.
            LangHelper helper;
            if (!moduleLangHelpers.TryGetValue(moduleName, out helper))
            {
                helper = new LangHelper(moduleName);
                moduleLangHelpers[moduleName] = helper;
            }
            return helper;
        }

        /// <summary>
        /// A missing Language entry and an empty one both come back as an empty string, so callers
        /// never get null.
        /// </summary>
        public static String GetLanguage()
        {
            // 选择匹配空间名称的项
            String vv = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("Language");
            if (!String.IsNullOrEmpty(vv))
            {
                return vv;
            }
            return "";
        }

        public static String Inquiry
        {
            get { return "Inquiry"; }
        }
        public static String SingleSource
        {
            get { return "SingleSource"; }
        }

        public static String Negotiation
        {
            get { return "Negotiation"; }
        }

        /// <summary>
        /// The three name properties above and these three codes are listed in the same order, but
        /// nothing in this class maps one to the other.
        /// </summary>
        public const string strInquiry = "00";

        public const string strSingleSource = "01";

        public const string strNegotiation = "02";
    }
}

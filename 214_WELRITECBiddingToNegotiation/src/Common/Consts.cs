/*
 * Holds a single lazily created instance that reads this module's settings from
 * Config\BiddingToNegotiation.config, located beside the loaded assembly. Its getters fetch the
 * sign mode, the negotiation prompt, the button text and the negotiation type. Each getter catches
 * any read or conversion error, logs it and returns a fixed default. A separate static method
 * creates the module's language helper on first use and then reuses it.
 */
using Comm.Library.Log;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.PDFSignModels;
using System;
using System.IO;

namespace WELRITEC.BiddingToNegotiation.Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Consts
    {

        /// <summary>
        /// The values 1, 2 and 4 each occupy a distinct bit.
        /// </summary>
        public enum OperTypes : int
        {
            Confirm = 1,
            GiveUp = 2,
            View = 4,
        }

        #region 单实例

        private static readonly object _obj = new object();
        private static Consts instance = null;

        private GetConfigFile getConfigFile;

        /// <summary>
        /// 实例化
        /// </summary>
        public static Consts Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops a
                // thread that waited on the lock from creating a second instance.
                if (instance == null)
                {
                    lock (_obj)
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
      
        #endregion

        private Consts()
        {
            // The constructor loads the config, so getConfigFile is set before any getter can run.
            NewConfigFileClass();
        }

        public void NewConfigFileClass()
        {
            // The path is resolved from the assembly's directory, not the working directory. For
            // example, an assembly in C:\app gives C:\app\Config\BiddingToNegotiation.config.
            // Calling this again replaces the reader.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\BiddingToNegotiation.config"));
        }


        internal NeedSignType GetNeedSign()
        {
            // CaUser is returned only when reading or converting throws, for example a non-numeric
            // value. The cast does not check enum membership, so an unlisted number passes through
            // unchanged.
            NeedSignType needSign = NeedSignType.CaUser;
            try
            {
                needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue("needSign"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-获取是否需要签章失败", ex);
            }
            return needSign;
        }

        internal String GetNegotiationTip()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("negotiationTip");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-获取拒绝提示", ex);
            }
            // When an exception occurs, the empty string is returned instead.
            return "";
        }

        internal String GetNegotiationbtnConfirmStr()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("negotiationbtnConfirmStr");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判-获取拒绝按钮文字", ex);
            }
            return "";
        }

        internal String GetNegotiationType()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("negotiationType");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标转谈判的类型（哪个平台）", ex);
            }
            return "";
        }


        private static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            // The helper is created on the first call with the module name and reused afterwards.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BiddingToNegotiation");
            return langHelper;
        }
    }
}

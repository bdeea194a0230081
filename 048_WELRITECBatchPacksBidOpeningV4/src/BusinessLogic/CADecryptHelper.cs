/*
 * Creates, re-initialises and checks one shared CA helper held in a static field.
 * GetCAHelperInstance builds or reloads it with the CA type taken from configuration. InitCA then
 * succeeds only if the helper reports a current certificate ID, CheckCertExpire does not return
 * -1, and signing a fixed test string gives a non-empty result.
 */
using System;
using System.Security;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using Comm.Library;
using CA.Helper;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BatchPacksBidOpeningV4.BusinessLogic
{
    /// <summary>
    /// ca辅助操作
    /// </summary>
    public class CADecryptHelper
    {

        /// <summary>
        /// Stays null until construction succeeds, and is reset to null when the COM object fails
        /// to initialise.
        /// </summary>
        private static CAHelper _caHelper;

        private CADecryptHelper()
        {
        }

        public static CAHelper CAHelperProvider
        {
            get
            {
                return _caHelper;
            }
        }

        /// <summary>
        /// 初始化CA环境
        /// </summary>
        public static bool InitCA(bool isShowForm)
        {
            try
            {
                // If this returns null, the next call throws, and the catch below logs it and
                // returns false.
                _caHelper = GetCAHelperInstance(isShowForm);
                if (string.IsNullOrEmpty(_caHelper.GetCurrentCertID()))
                {
                    return false;
                }
                if (_caHelper.CheckCertExpire() == -1)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(_caHelper.SignData("123")))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ca初始化失败", ex);
                return false;
            }
            return true;
        }

        public static bool InitCA()
        {
            // Passing true means an existing helper is always re-initialised here.
            return InitCA(true);
        }

        public static CAHelper GetCAHelperInstance(bool isShowForm)
        {
            string caType = SettingConfig.SystemConfigManager().GetPlatformCaType();

            // No-CA tenders use the separate no-CA type from the same configuration.
            if (Consts.IsNoCATender)
            {
                caType = SettingConfig.SystemConfigManager().GetPlatformNoCaType();
            }

            if (_caHelper == null)
            {
                _caHelper = new CAHelper(caType);
                if (!_caHelper.CAComObjInitSuccess)
                {
                    _caHelper = null;
                    return null;
                }
            }
            else
            {
                // An existing helper is reloaded when a form is requested or no CA has been
                // selected yet.
                if (isShowForm || !_caHelper.HasSelectCA())
                {
                    _caHelper.InitCaObject(caType);
                }
            }

            if (!_caHelper.HasCertId()) _caHelper.GetCertID();

            return _caHelper;
        }
    }
}

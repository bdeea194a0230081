/*
 * Keeps one shared CA helper for the process and checks that it is usable before decryption.
 * InitCA gets or re-initialises the helper through GetCAHelperInstance. It then requires a current
 * certificate id, an unexpired certificate and a non-empty signature over a fixed test string. Any
 * exception raised in these steps is logged and reported as false, including the one thrown when
 * GetCAHelperInstance returns null.
 */
using CA.Helper;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BatchPacksBidOpeningV3.BusinessLogic
{
    public class CADecryptHelper
    {
        private static CAHelper _caHelper = null;
        public static CAHelper CAHelperProvider
        {
            get { return _caHelper; }
        }
        private CADecryptHelper()
        {
        }

        public static bool InitCA(bool isShowForm)
        {
            try
            {
                _caHelper = GetCAHelperInstance(isShowForm);
                if (string.IsNullOrEmpty(_caHelper.GetCurrentCertID()))
                {
                    return false;
                }
                // Only a result of -1 from the expiry check counts as failure. Every other value
                // lets the check pass.
                if (_caHelper.CheckCertExpire() == -1)
                {
                    return false;
                }

                // Signing a fixed string shows that the selected certificate can actually sign. An
                // empty signature counts as failure.
                if (string.IsNullOrEmpty(_caHelper.SignData("123")))
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("ca初始化失败", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passing true means an existing helper is always re-initialised.
        /// </summary>
        public static bool InitCA()
        {
            return InitCA(true);

        }

        /// <summary>
        /// The CA type is read from the platform setting on every call. The first call builds the
        /// helper and resets the field to null when its COM object failed to start. Later calls
        /// re-initialise the helper only when a form is wanted or no CA is selected yet. Whichever
        /// path runs, a certificate id is fetched when the helper has none.
        /// </summary>
        public static CAHelper GetCAHelperInstance(bool isShowForm)
        {
            string caType = SettingConfig.SystemConfigManager().GetPlatformCaType();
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
                if (isShowForm || !_caHelper.HasSelectCA())
                {
                    _caHelper.InitCaObject(caType);
                }
            }
            if(!_caHelper.HasCertId())
                _caHelper.GetCertID();
            return _caHelper;
        }
    }
}

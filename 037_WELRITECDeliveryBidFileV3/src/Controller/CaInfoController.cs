/*
 * Caches one CAHelper for the selected certificate authority and uses its type to decide whether
 * bid files are encrypted by scanned code or by CA. GetCAHelperInstance builds the helper from the
 * configured CA id on first use and re-initialises it later on request. GetEncMethod reuses that
 * same cached helper, so both methods share one helper for the singleton's lifetime.
 */
using System;
using CA.Helper;
using WELRITEC.DeliveryBidFileV3.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    internal class CaInfoController
    {
        static readonly object _obj = new object();
        static CaInfoController instance = null;
        public static CaInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new CaInfoController();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Shared by both methods and set back to null when COM initialisation fails, so the next
        /// call builds a fresh one.
        /// </summary>
        private CAHelper caHelper = null;

        CaInfoController()
        { }
       
        internal string GetEncMethod()
        {
            if (caHelper == null)
                caHelper = GetCAHelperInstance(false);
            // Case-insensitive prefix test: a CaType beginning "QRCodeCA" counts as scan-code, and
            // any other type counts as CA.
            if (caHelper.CaType.ToLower().StartsWith("qrcodeca"))
            {
                //扫描码加密
                return Consts.EncryptBySweepCode;
            }
            else
            {
                //CA加密
                return Consts.EncryptByCa;
            }
        }

        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            if (caHelper == null)
            {
                string selectedCaId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
                caHelper = new CAHelper(selectedCaId);
                if (!caHelper.CAComObjInitSuccess)
                {
                    caHelper = null;
                    return null;
                }
            }
            else
            {
                // Passing isShowForm true forces re-initialisation from the currently configured
                // CA id, even when a CA is already selected.
                if (isShowForm || !caHelper.HasSelectCA())
                {
                    caHelper.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());//初始化CA
                }
            }
            // Scan-code CAs skip the certificate lookup; other types fetch the certificate id once
            // and keep it on the helper.
            if (!caHelper.CaType.ToLower().StartsWith("qrcodeca"))
            {
                if (!caHelper.HasCertId())
                    caHelper.GetCertID();
            }

            return caHelper;
        }
    }
}

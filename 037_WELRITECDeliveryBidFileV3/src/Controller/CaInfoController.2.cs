/*
 * Holds one CAHelper for the process, built from the CA id selected in ServicesConfig. It hands
 * that helper to callers after making sure a CA is loaded and, for CA types other than QR-code
 * CAs, that a certificate id is present. GetEncMethod loads the helper on demand without showing
 * the form and picks the encryption mode from the CA type.
 */
using System;
using WELRITEC.BaseLibrary;
using CA.Helper;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// CA信息控制器
    /// </summary>
    internal class CaInfoController
    {
        /// <summary>
        /// 同步锁对象
        /// </summary>
        private static readonly object _obj = new object();
        private static CaInfoController instance = null;



        /// <summary>
        /// caHelper实例
        /// </summary>
        private CAHelper caHelper = null;



        private CaInfoController()
        {

        }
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
        /// 支持二维码CA，和电子标书文件二维码自动签名
        /// </summary>
        /// <returns></returns>
        internal string GetEncMethod()
        {
            if (caHelper == null)
            {
                GetCAHelperInstance(false);
            }
            // The check is case-insensitive because CaType is lowercased first, so a CaType such
            // as "QRCodeCA..." selects the sweep-code mode and every other type selects CA
            // encryption.
            if (caHelper.CaType.ToLower().StartsWith("qrcodeca"))
            {
                return Common.Consts.EncryptBySweepCode;
            }
            else
                return Common.Consts.EncryptByCa;
        }
        /// <summary>
        /// 载入CA控件
        /// </summary>
        /// <param name="isShowForm">
        /// 
        /// 是否有显示证书界面
        /// 
        /// </param>
        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            if (caHelper == null)
            {
                string caId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
                caHelper = new CAHelper(caId);
                // The field already holds the new helper when this returns null, so a later call
                // takes the else branch and retries through InitCaObject.
                if (!caHelper.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            else
            {
                // An existing helper is reinitialised from the currently selected CA id when the
                // caller shows the certificate form or when no CA is selected yet.
                if (isShowForm || !caHelper.HasSelectCA())
                {
                    caHelper.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!caHelper.CaType.ToLower().StartsWith("qrcodeca"))
            {
                if (!caHelper.HasCertId())
                    caHelper.GetCertID();
            }
            return caHelper;
        }
    }
}

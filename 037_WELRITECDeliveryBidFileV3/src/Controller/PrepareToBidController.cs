/*
 * Runs checks on files in the bid edit folder before a bid is submitted. HasEncryptedFile reads
 * DocProps.xml. When IsNeedEncrypt is false, it looks for an .etb file named by
 * TenderInfoController.Instance.PackCodeToMD5(). HasBidEnvelop loads BidEnvelop.xml into the
 * caller's ref argument. Both return false when a file is missing or an exception occurs, and log
 * the exception case with fixed text only.
 */
using System;
using WELRITEC.DeliveryBidFileV3.Common;
using Comm.Library.XML;
using System.IO;
using Comm.Library.Security;
using Comm.Library.Log;
using System.Net.NetworkInformation;
using WELRITEC.BaseModel;
using CA.Helper;
using CA.Helper.Model;
using WELRITEC.BaseLibrary;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 投标前准备控制器
    /// </summary>
    class PrepareToBidController
    {
        private static readonly object _obj = new object();
        private static PrepareToBidController instance = null;

        /// <summary>
        /// 初始化投标前准备控制器实例
        /// </summary>
        public static PrepareToBidController Instance
        {
            // The instance is created lazily, under _obj, when it is still null.
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new PrepareToBidController();
                    }
                }
                return PrepareToBidController.instance;
            }
        }

        /// <summary>
        /// 构造拒绝。
        /// </summary>
        PrepareToBidController() { }



        /// <summary>
        /// 投标前再次判断是否已加密
        /// </summary>
        /// <returns></returns>
        internal bool HasEncryptedFile()
        {
            try
            {
                // The path is joined with a literal backslash, so BidEditPath should not end with
                // one.
                var propPath = Consts.BidEditPath + "\\" + Consts.DocPropsFileName;
                if (File.Exists(propPath))
                {
                    var props = XmlSerializerHelper.DeserializerFromFile<DocProps>(propPath);
                    // The .etb file is only looked for when IsNeedEncrypt is false. When it is
                    // true, the method goes straight to false.
                    if (!props.IsNeedEncrypt)
                    {
                        var md5Str = TenderInfoController.Instance.PackCodeToMD5();
                        // For example, if PackCodeToMD5 returns "abc", the file checked is
                        // BidEditPath\abc.etb.
                        var encryptPath = Consts.BidEditPath + "\\" + md5Str + ".etb";
                        if (File.Exists(encryptPath))
                        {
                            return true;
                        }
                        else
                        {
                            LogHelper.WriteLog("投标工具-判断是否存在加密文件失败" + encryptPath);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception object is dropped, so only this fixed message reaches the log.
                LogHelper.WriteLog("投标工具-投标前判断是否已加密失败");
            }
            return false;
        }

        /// <summary>
        /// 判断文件是否已加载投标信封
        /// </summary>
        /// <returns></returns>
        internal bool HasBidEnvelop(ref BidEnvelop bidEnvelope)
        {
            try
            {
                var bieEnvelopeFilePath = Consts.BidEditPath + "\\" + Consts.BidEnvelopeFileName;
                if (File.Exists(bieEnvelopeFilePath))
                {
                    // The ref argument is assigned only when the file exists and loads. Otherwise
                    // the caller's value is left as it was and false is returned.
                    bidEnvelope = BidEnvelopHelper.GetBidEvelopFromFile(bieEnvelopeFilePath);
                    return true;
                }
            }
            catch (Exception)
            {
                LogHelper.WriteLog("投标工具-投标前检查投标信封失败");
            }
            return false;
        }
    }
}

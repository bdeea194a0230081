/*
 * Helper steps for remote signing: reading the inserted key's serial number and certificate
 * subject through the shared key slot, building seal strings prefixed with that serial, getting
 * PDF signature data from the seal library, and unwrapping JSON results from the signing service.
 * Each unwrapping step returns its payload only when the code signals success (0, or the text "0"
 * for the seal library), and null otherwise, so callers must check for null.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using Pridevio.Cores;
using Pridevio.Entities;
using Pridevio.Utils;
using static TalreRex.Controls.UC_CHKeyInfos;
using PRIDEVIOSeal;
using TorbeRio;

namespace TalreRex.Utils.RemoteSig
{
    /// <summary>
    /// 远程签名相关的辅助方法
    /// </summary>
    class RemoteSig
    {
        internal static string GetSignFileHash(RemoteSigRet rst, string encSeal, string keyid)
        {
            return string.Empty;
        }

        /// <summary>
        /// Success is code 0, and the result object is turned into text with ToString; any other
        /// code gives null.
        /// </summary>
        internal static string GetADigest(string digest)
        {
            RemoteSigResult remoteresult = UTCFn.DeserializeJson<RemoteSigResult>(digest);

            if (remoteresult.code == 0)
            {
                return remoteresult.result.ToString();
            }
            return null;                    
        }

        /// <summary>
        /// Lists the certificates on the current slot, has UTCert select one and returns its
        /// subject distinguished name.
        /// </summary>
        internal static string GetCertDN()
        {
            return UTCert.SelectSingleCert(UTCert.GetAvailableCertList(UC_KeyInfo.slot)).SubjectName.Name;
        }

        /// <summary>
        /// Any failure while reading the token, including a missing slot, is logged and becomes an
        /// empty string, so callers get "" instead of an exception.
        /// </summary>
        internal static string GetKid()
        {
            try
            {
                return UC_KeyInfo.slot.ReadTokenInfo().SerialNumber;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return "";
            }
        }

        internal static string utckey = "YOUR_SEAL_KEY";
        /// <summary>
        /// 对于印章图片进行数字加密然后编码后的字符串返回
        /// </summary>
        internal static string GetEncSeal(string seal)
        {
            // The encryption key is the serial followed by utckey, and the result is
            // serial|ciphertext; e.g. serial A1 gives key A1 plus utckey and output A1|.... If
            // GetKid fails, the key is utckey alone and the output starts with |.
            string keyid = GetKid();
            string uKey = keyid + utckey;
            string sealenc = PRIDEVIOEnDe.PRIDEVIOEncryptString(seal, uKey);
            return keyid + "|" + sealenc;
        }

        /// <summary>
        /// 为每个印章图片添加水印，再与钥匙序列号拼串
        /// </summary>
        internal static string GetWaterSeal(string seal)
        {
            // Same serial|payload layout as GetEncSeal, but the payload is the watermarked seal
            // and is not encrypted.
            return GetKid() + "|" + Pridevio.Utils.UTConvert.CommonWaterSeal(seal);
        }

        /// <summary>
        /// 获取签名数据
        /// </summary>
        internal static string GetSigData(string fileabst, string keypin, string certDN)
        {
            string pdfMess = new AdobeSeal().GetPdfStdSealDataByKey(fileabst, keypin, certDN);

            // Code is compared as a string, so only the text "0" counts as success; on failure the
            // raw response is logged.
            PridevioResult ur = UTCFn.DeserializeJson<PridevioResult>(pdfMess);

            if (ur.Code.Equals("0"))
            {
                return ur.Result.ToString();
            }
            else
            {
                Globals.logger.Error(pdfMess);
                return null;
            }
        }

        internal static RemoteSigRet_Data GetC2sUrl(RemoteSigRet rst)
        {
            // Returns rst.data only when code is 0; under code 0, a null data also yields null.
            if (rst.code == 0)
            {
                RemoteSigRet_Data outdata = rst.data;
                if (outdata != null)
                {
                    return outdata;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        private RemoteSig() { }
    }
}

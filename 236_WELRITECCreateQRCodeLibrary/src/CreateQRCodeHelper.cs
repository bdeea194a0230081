/*
 * Builds QR code images for several kinds of requests: login, seal signing, seal revocation, file
 * encryption and decryption, identity check, personal seal scan and bid withdrawal. Each public
 * method checks its inputs and returns null with a reason in resultMessage when a check fails.
 * Otherwise it builds a transaction id from the platform code and a new GUID, and formats a
 * semicolon-separated key=value payload that starts with a two-digit type code. It then hands that
 * payload to CreateQRCode and returns the image, id and type code in a QRCodeInfo. CreateQRCode
 * Base64-encodes the payload, adds an optional configured URL in front, and renders the result.
 * The two static configuration values are the only state, and they are shared by every call.
 */
using System;
using System.Text;
using System.Drawing;

using ZXing; 
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using System.Drawing.Imaging; 

using WELRITEC.BaseLibrary;

namespace WELRITEC.CreateQRCodeLibrary
{
    /// <summary>
    /// Every public method follows the same order: input checks, then the platform-code check, then
    /// tId, payload, image and result object. The signing, revocation, encryption, decryption,
    /// identity and bid-withdrawal methods set a success text in resultMessage before they render.
    /// The login and personal-scan methods leave it as an empty string on success.
    /// </summary>
    public class CreateQRCodeHelper
    {
        /// <summary>
        /// Both static fields are read once, when the type is first initialized, and are never
        /// refreshed. A change in configuration therefore needs a process restart. If either
        /// configuration call throws, the type cannot be used at all. Every public method refuses
        /// to go on while plateformCode is empty, because it is the prefix of every tId.
        /// </summary>
        private static string plateformCode = ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode();

        /// <summary>
        /// 服务域名
        /// </summary>
        private static string domainNameUrl = SettingConfig.SystemConfigManager().GetAppIntroduceUrl();

        /// <summary>
        /// 生成登录二维码
        /// </summary>
        /// <param name="resultMessage">处理结果</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateLoginQRCode(out string resultMessage)
        {
            resultMessage = "";

            // Login needs no caller input, so the platform code is the only check.
            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            // signOriVal is simply the tId again, so the scanned payload carries the same id under
            // two keys.
            string signOriVal = tId;
            // The type code tells the scanning side which operation the payload describes. It is
            // also copied into the result so callers can match a later response to this request.
            string QRCodeType = "06";

            // With tId "P1" followed by 32 hex digits, the payload is "QRCodeType=06;signOriVal="
            // plus that id, then ";TId=" plus the same id.
            string strCreate = string.Format("QRCodeType={0};signOriVal={1};TId={2}", QRCodeType, signOriVal, tId);

            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo qrCode = new QRCodeInfo();
            qrCode.QRCodeImage = bmp;
            qrCode.QRCodeType = QRCodeType;
            qrCode.TId = tId;

            return qrCode;
        }

        /// <summary>
        /// 创建签章合同
        /// </summary>
        /// <param name="hashCode">合同的摘要值</param>
        /// <param name="message">签名原值（非摘要值）</param>
        /// <param name="unifiedTransactionCode">机构交易策略码（userType=02 时必选）</param>
        /// <param name="personalTransactionCode">个人交易策略码（userType=01 时必选）</param>
        /// <param name="sealBelong">所需签章列表（可单点可多点）</param>
        /// <param name="sealIamgeType">签章的图片类型（预留）</param>
        /// <param name="userType">用户类型（01 个人，02 机构）</param>
        /// <param name="resultMessage">处理结果</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateSignatureQRCode(string hashCode, string message, string unifiedTransactionCode,
            string personalTransactionCode, string sealBelong, string sealIamgeType, string userType, out string resultMessage)
        {
            // The request fails only when both are empty; one of them is enough. The missing one
            // is still written into the payload, as an empty value after its "=", because
            // string.Format renders null as an empty string.
            if (string.IsNullOrEmpty(hashCode) && string.IsNullOrEmpty(message))
            {
                resultMessage = "hashCode和message均为空";

                return null;
            }

            if (string.IsNullOrEmpty(userType))
            {
                resultMessage = "用户类型userType不能为空";

                return null;
            }
            // The transaction-code rules apply only to the exact strings "02" and "01". Any other
            // non-empty userType passes both checks and is written into the payload as given.
            if (userType == "02" && string.IsNullOrEmpty(unifiedTransactionCode))
            {
                resultMessage = "机构用户，机构交易码为空";

                return null;
            }

            if (userType == "01" && string.IsNullOrEmpty(personalTransactionCode))
            {
                resultMessage = "个人用户，个人交易码为空";

                return null;
            }

            // sealBelong and sealIamgeType are both required, even though the type is documented
            // as reserved.
            if (string.IsNullOrEmpty(sealBelong))
            {
                resultMessage = "sealBelong不能为空";

                return null;
            }

            if (string.IsNullOrEmpty(sealIamgeType))
            {
                resultMessage = "sealIamgeType不能为空";

                return null;
            }

            // The platform code is checked after the caller's arguments, so argument errors are
            // reported first even when configuration is missing.
            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            string QRCodeType = "04";
            // There are nine fields in a fixed order. Unlike the other payloads this one has no
            // signOriVal, and it carries hashCode and message exactly as supplied. Both codes are
            // always included, so the field not needed for this userType appears with an empty
            // value.
            string txtCreateText = string.Format("QRCodeType={0};TId={1};hashCode={2};unifiedTransactionCode={3};personalTransactionCode={4};sealBelong={5};sealIamgeType={6};userType={7};message={8}", QRCodeType, tId, hashCode, unifiedTransactionCode, personalTransactionCode, sealBelong, sealIamgeType, userType, message);
            // The success text is set before the image is rendered, so it is already in place if
            // rendering throws.
            resultMessage = "二维码签章生成成功";
            Bitmap bmp = CreateQRCode(txtCreateText);

            QRCodeInfo qrCode = new QRCodeInfo();
            qrCode.QRCodeImage = bmp;
            qrCode.TId = tId;
            qrCode.QRCodeType = QRCodeType;
            return qrCode;
        }

        /// <summary>
        /// 创建撤章
        /// </summary>
        /// <param name="unifiedTransactionCode">机构交易策略码（userType=02 时必选）</param>
        /// <param name="personalTransactionCode">个人交易策略码（userType=01 时必选）</param>
        /// <param name="signCertSn">签章证书的序列号</param>
        /// <param name="userType">用户类型（01 个人，02 机构）</param>
        /// <param name="resultMessage">处理结果</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateRevokeSignatureQRCode(string unifiedTransactionCode, string personalTransactionCode,
            string signCertSn, string userType, out string resultMessage)
        {
            if (string.IsNullOrEmpty(userType))
            {
                resultMessage = "用户类型userType不能为空";

                return null;
            }
            if (userType == "02" && string.IsNullOrEmpty(unifiedTransactionCode))
            {
                resultMessage = "机构用户，机构交易码为空";

                return null;
            }

            if (userType == "01" && string.IsNullOrEmpty(personalTransactionCode))
            {
                resultMessage = "个人用户，个人交易码为空";

                return null;
            }

            // The certificate serial number is required for both user types, because it picks out
            // the seal to revoke.
            if (string.IsNullOrEmpty(signCertSn))
            {
                resultMessage = "签章证书的序列号signCertSn为空";

                return null;
            }

            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            string signOriVal = tId;
            string QRCodeType = "10";

            // The field order differs from the signing payload: here TId comes before the codes,
            // and signOriVal comes last.
            string strCreate = string.Format("QRCodeType={0};TId={1};unifiedTransactionCode={2};personalTransactionCode={3};userType={4};signCertSn={5};signOriVal={6}",
                QRCodeType, tId, unifiedTransactionCode, personalTransactionCode, userType, signCertSn, signOriVal);
            resultMessage = "二维码撤章生成成功";

            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo qrCode = new QRCodeInfo();
            qrCode.QRCodeImage = bmp;
            qrCode.TId = tId;
            qrCode.QRCodeType = QRCodeType;

            return qrCode;
        }

        /// <summary>
        /// 文件加密二维码
        /// </summary>
        /// <param name="unifiedTransactionCode">机构交易策略码（userType=02 时必选）</param>
        /// <param name="personalTransactionCode">个人交易策略码（userType=01 时必选）</param>
        /// <param name="userType">用户类型（01 个人，02 机构）</param>
        /// <param name="resultMessage">结果信息</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateEncryptionQRCode(string unifiedTransactionCode, string personalTransactionCode, string userType,
            out string resultMessage)
        {
            // Unlike its siblings, this method does not reject a missing userType; it treats it as
            // "02" (institution). A caller that passes nothing must therefore supply
            // unifiedTransactionCode, and the payload records "02".
            if (string.IsNullOrEmpty(userType))
                userType = "02";
            
            if (userType == "02" && string.IsNullOrEmpty(unifiedTransactionCode))
            {
                resultMessage = "机构用户，机构交易码为空";

                return null;
            }

            if (userType == "01" && string.IsNullOrEmpty(personalTransactionCode))
            {
                resultMessage = "个人用户，个人交易码为空";

                return null;
            }

            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            string signOriVal = tId;
            string QRCodeType = "01";

            string strCreate = string.Format("QRCodeType={0};TId={1};unifiedTransactionCode={2};personalTransactionCode={3};userType={4};signOriVal={5}",
                QRCodeType, tId, unifiedTransactionCode, personalTransactionCode, userType, signOriVal);

            resultMessage = "二维码加密二维码成功";
            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo QRCodeInfoData = new QRCodeInfo();
            QRCodeInfoData.QRCodeImage = bmp;
            QRCodeInfoData.TId = tId;
            QRCodeInfoData.QRCodeType = QRCodeType;

            return QRCodeInfoData;
        }

        /// <summary>
        /// 文件解密二维码
        /// </summary>
        /// <param name="unifiedTransactionCode">机构交易策略码（userType=02 时必选）</param>
        /// <param name="personalTransactionCode">个人交易策略码（userType=01 时必选）</param>
        /// <param name="userType">用户类型（01 个人，02 机构）</param>
        /// <param name="resultMessage">结果信息</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateDecryptQRCode(string unifiedTransactionCode, string personalTransactionCode, string userType,
            out string resultMessage)
        {
            // Decryption uses the same checks as encryption except that a missing userType is
            // rejected here, not defaulted.
            if (string.IsNullOrEmpty(userType))
            {
                resultMessage = "用户类型userType不能为空";

                return null;
            }
            if (userType == "02" && string.IsNullOrEmpty(unifiedTransactionCode))
            {
                resultMessage = "机构用户，机构交易码为空";

                return null;
            }

            if (userType == "01" && string.IsNullOrEmpty(personalTransactionCode))
            {
                resultMessage = "个人用户，个人交易码为空";

                return null;
            }

            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            string signOriVal = tId;

            string QRCodeType = "02";

            string strCreate = string.Format("QRCodeType={0};TId={1};unifiedTransactionCode={2};personalTransactionCode={3};userType={4};signOriVal={5}",
                QRCodeType, tId, unifiedTransactionCode, personalTransactionCode, userType, signOriVal);

            resultMessage = "二维码解密二维码成功";

            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo QRCodeInfoData = new QRCodeInfo();
            QRCodeInfoData.QRCodeImage = bmp;
            QRCodeInfoData.TId = tId;
            QRCodeInfoData.QRCodeType = QRCodeType;

            return QRCodeInfoData;
        }
        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="platformOrgCode">机构统一社会信用代码（userType=02 时必选）</param>
        /// <param name="IdCard">身份证号码 （userType=01 时必选）</param>
        /// <param name="userType">用户类型（01 个人，02 机构）</param>
        /// <param name="resultMessage">结果信息</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateAuthenticationQRCode(string platformOrgCode, string IdCard, string userType,
            out string resultMessage)
        {
            if (string.IsNullOrEmpty(userType))
            {
                resultMessage = "用户类型userType不能为空";

                return null;
            }
            // Identity checks need the organisation code for "02" and the ID card number for "01",
            // instead of transaction codes.
            if (userType == "02" && string.IsNullOrEmpty(platformOrgCode))
            {
                resultMessage = "机构统一社会信用代码为空";

                return null;
            }
            if (userType == "01" && string.IsNullOrEmpty(IdCard))
            {
                resultMessage = "个人身份证号为空";

                return null;
            }
            // The ID number is replaced by its MD5 digest whenever one is supplied, even for
            // userType "02". The scanned payload then never holds the plain number. The hashing
            // runs before the platform-code check, so that work is done even when the method then
            // returns null.
            if (!string.IsNullOrEmpty(IdCard))
            {
                //签署签名需要签署的内容是密文
                var mdStr = "";
                byte[] data = System.Text.Encoding.GetEncoding("utf-8").GetBytes(IdCard);
                System.Security.Cryptography.MD5 md = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] OutBytes = md.ComputeHash(data);
                for (int i = 0; i < OutBytes.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits; for example, byte 10
                    // becomes "0a". The 16-byte digest therefore always becomes exactly 32
                    // characters.
                    mdStr += OutBytes[i].ToString("x2");
                }
                IdCard = mdStr;
            }
            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";
                return null;
            }
            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");
            string signOriVal = tId;

            string QRCodeType = "11";

            // The idCard field holds the 32-character digest built above, or is empty when no ID
            // number was given. platformOrgCode is passed through unchanged.
            string strCreate = string.Format("QRCodeType={0};TId={1};platformOrgCode={2};idCard={3};userType={4};signOriVal={5}",
                QRCodeType, tId, platformOrgCode, IdCard, userType, signOriVal);
            resultMessage = "二维码身份认证二维码成功";

            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo QRCodeInfoData = new QRCodeInfo();
            QRCodeInfoData.QRCodeImage = bmp;
            QRCodeInfoData.TId = tId;
            QRCodeInfoData.QRCodeType = QRCodeType;

            return QRCodeInfoData;
        }

        /// <summary>
        /// 生成自己的签章二维码
        /// </summary>
        /// <param name="resultMessage">处理结果</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateScanPersonQRCode(out string resultMessage)
        {
            resultMessage = "";

            // Like login, this request takes no caller input, so only the platform code is
            // checked.
            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            string signOriVal = tId;
            // Type "08" carries only the tId, under both TId and signOriVal.
            string QRCodeType = "08";

            string strCreate = string.Format("QRCodeType={0};TId={1};signOriVal={2}", QRCodeType, tId, signOriVal);
            
            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo qrCode = new QRCodeInfo();
            qrCode.QRCodeImage = bmp;
            qrCode.TId = tId;
            qrCode.QRCodeType = QRCodeType;

            return qrCode;
        }

        /// <summary>
        /// 创建撤标二维码
        /// </summary>
        /// <param name="unifiedTransactionCode">机构交易码</param>
        /// <param name="personalTransactionCode">个人交易码</param>
        /// <param name="userType">用户类型</param>
        /// <param name="resultMessage">结果信息</param>
        /// <returns>二维码结果对象</returns>
        public static QRCodeInfo CreateWithdrawalBidQRCode(string unifiedTransactionCode, string personalTransactionCode, string userType,
            out string resultMessage)
        {
            if (string.IsNullOrEmpty(userType))
            {
                resultMessage = "用户类型userType不能为空";

                return null;
            }
            if (userType == "02" && string.IsNullOrEmpty(unifiedTransactionCode))
            {
                resultMessage = "机构用户，机构交易码为空";

                return null;
            }

            if (userType == "01" && string.IsNullOrEmpty(personalTransactionCode))
            {
                resultMessage = "个人用户，个人交易码为空";

                return null;
            }

            // This method clears resultMessage only after its userType checks have passed. On a
            // platform-code failure the message is then overwritten again.
            resultMessage = "";

            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";

                return null;
            }

            // 此crm的交易流水号要与电子印章的交易流水号对应，否则对于个人用户获取不到当前提交请求的结果。
            string tId = plateformCode + Guid.NewGuid().ToString("N");

            string signOriVal = tId;
            string QRCodeType = "09";

            // The field layout matches the encryption and decryption payloads; only the type code
            // "09" differs.
            string strCreate = string.Format("QRCodeType={0};TId={1};unifiedTransactionCode={2};personalTransactionCode={3};userType={4};signOriVal={5}",
                QRCodeType, tId, unifiedTransactionCode, personalTransactionCode, userType, signOriVal);

            resultMessage = "二维码撤标二维码成功";
            Bitmap bmp = CreateQRCode(strCreate);

            QRCodeInfo qrCode = new QRCodeInfo();
            qrCode.QRCodeImage = bmp;
            qrCode.TId = tId;
            qrCode.QRCodeType = QRCodeType;

            return qrCode;
        }

        /// <summary>
        /// 创建二维码对象
        /// </summary>
        /// <param name="QRCodeStr">二维码字符串</param>
        /// <returns></returns>
        private static Bitmap CreateQRCode(string QRCodeStr)
        {
            // Each call creates a fresh writer and options, so no ZXing state is shared between
            // calls. Every code comes out at 250 by 250 pixels with a one-module quiet zone and
            // medium error correction.
            var writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            var options = new QrCodeEncodingOptions
            {
                DisableECI = true,
                CharacterSet = "UTF-8",
                Width = 250,
                Height = 250,
                Margin = 1,
                // 定义二维码容错率
                ErrorCorrection = ErrorCorrectionLevel.M,
                PureBarcode = false
            };
            writer.Options = options;
            //ZXing无法解析中文,如果你需要在二维码中附加中文，就必须对中文先进行编码。
            byte[] encode = System.Text.Encoding.Default.GetBytes(QRCodeStr);
            // Base64 turns every 3 bytes into 4 ASCII characters, padded with "=". A 60-byte
            // payload becomes 80 characters, so the QR content holds only ASCII whatever the
            // payload contains.
            string str = Convert.ToBase64String(encode);
            string strUrl = str;
            // When a URL is configured, the content becomes that URL, then "?", then the Base64
            // text. A general-purpose scanner can then open a page that receives the payload as
            // its query string. With no URL, the bare Base64 text is encoded.
            if (!string.IsNullOrEmpty(domainNameUrl))
            {
                strUrl = domainNameUrl + "?" + str;
            }
            // The Bitmap is not disposed here; it passes to the caller through
            // QRCodeInfo.QRCodeImage, and whoever holds it owns it.
            Bitmap bitmap = writer.Write(strUrl);

            return bitmap;
        }
    }
}

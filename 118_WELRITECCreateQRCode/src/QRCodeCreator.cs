/*
 * Renders text as a QR code bitmap of the requested pixel size. The text is turned into bytes with
 * the platform default encoding and then into Base64. When the settings give a non-empty URL, the
 * Base64 is appended to it as a query string before ZXing encodes the result at error-correction
 * level M.
 */
using System;
using System.Text;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode.Internal;
using ZXing.QrCode;
using WELRITEC.BaseLibrary;

namespace WELRITEC.CreateQRCode
{
    /// <summary>
    /// 生成二维码
    /// </summary>
    public class QRCodeCreator
    {
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="QRCodeStr">要生成的二维码内容</param>
        /// <param name="bitmapSize">生成的图片尺寸px</param>
        public static System.Drawing.Bitmap CreateQRCode(string QRCodeStr,Size bitmapSize)
        {
            BarcodeWriter writer = new BarcodeWriter(); //初始化新的实例，用二维码写入器
            //设置格式为QR二维码(当然还可以是其他格式)
            //必须指定格式为QR码,否则报错
            writer.Format = BarcodeFormat.QR_CODE;
            //创建编码类型
            QrCodeEncodingOptions encodingOptions = new QrCodeEncodingOptions();
            encodingOptions.DisableECI = true; //设置内容字符编码
            encodingOptions.CharacterSet = "UTF-8";//设置二维码的宽度和高度
            // Width and height set the pixel size of the returned bitmap, and the margin is
            // counted in QR modules.
            encodingOptions.Width = bitmapSize.Width;
            encodingOptions.Height = bitmapSize.Height;
            encodingOptions.Margin = 1;//设置二维码的边际
            encodingOptions.ErrorCorrection = ErrorCorrectionLevel.M;//设置二维码的纠错级别
            encodingOptions.PureBarcode = false;
            writer.Options = encodingOptions;
            string urlStr = SettingConfig.SystemConfigManager().GetAppIntroduceUrl();  //应用下载地址
            // 转换为Base64         
            byte[] bytes = Encoding.Default.GetBytes(QRCodeStr);//备注不能为空
            string base64Str = Convert.ToBase64String(bytes);
            string resultStr = base64Str;
            if (!string.IsNullOrEmpty(urlStr))
            {
                // For example, URL "u" with text "ab" (bytes 0x61 0x62) gives "u?YWI=".
                resultStr = urlStr + "?" + base64Str;
            }
            Bitmap map = writer.Write(resultStr); //生成二维码
            return map;
        }
    }
}

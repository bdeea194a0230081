using System.Collections.Generic;

namespace PDF.Interface
{
    /// <summary>
    /// 扫码签章控件接口（QRCodePDF.V3、QRCodePDF.V4），签章前一次性设置扫码服务参数
    /// </summary>
    public interface IPdfQRCodeV3
    {
        /// <summary>
        /// 设置扫码签章参数（userName、password、accessToken、serviceUrl、signUserId、isSupportContinueSign、keyword等）
        /// </summary>
        /// <param name="dic"></param>
        void SetQRCodeParas(Dictionary<string, string> dic);
    }
}

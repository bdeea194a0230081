/*
 * Declares a remote signing service that can list seal images, check whether a QR code was
 * scanned, and fetch the data to sign, each call reporting a message through lInfo.
 */
using System.Collections.Generic;
using WELRITEC.QRCodePDFService.Model;

namespace WELRITEC.QRCodePDFService
{
    public interface IQRCodePDFService
    {
        /// <summary>
        /// 获取签章图片信息
        /// </summary>
        List<SignImage> GetSignaturePicListInfo(string userName, string accessToken, string certId, out string lInfo);

        /// <summary>
        /// 获取是否已扫码(服务端)默认加签
        /// </summary>
        bool GetQRCodeIsScaned(string userName, string accessToken, string orgCode,
                               string IdNumber, string TId, string actionType,
                               out string lInfo);

        /// <summary>
        /// 获取要签章的签名数据
        /// </summary>
        bool GetSignatureBaseInfo(string userName, string accessToken, string TId, out string signatureSignVal, out string lInfo);
        
        /// <summary>
        /// Sets the base address that each call appends its endpoint name to, so it must be called
        /// before any other method.
        /// </summary>
        void SetServiceUrl(string serviceUrl);
    }
}

/*
 * Contract for a client of a remote signing service. It fetches preferred seal images and image
 * lists, fetches signature values for a transaction ID, fetches a public certificate, and reports
 * back which seal was used. SetServiceUrl must be called before any request method. Each request
 * method returns failure detail through its lInfo out parameter.
 */
using System;
using System.Collections.Generic;
using WELRITEC.SweepCodeSignService.Model;

namespace WELRITEC.SweepCodeSignService.Package
{
    public interface ISweepCodeSignService
    {
        string GetSignaturePicInfo(string userName, string accessToken, string password, out string lInfo);

        List<SignImage> GetSignaturePicListInfo(string userName, string accessToken, string certId, out string lInfo);

        /// <summary>
        /// The MINETIA methods assume a service URL ending where the endpoint name is appended
        /// directly.
        /// </summary>
        List<SignImage> GetSignaturePicListInfoMINETIA(string unifiedTransactionCode, out string lInfo);

        /// <summary>
        /// Returns true only when a non-empty signature value came back in signatureSignVal.
        /// </summary>
        bool GetSignatureBaseInfo(string userName, string accessToken, string password, string TId, out string signatureSignVal, out string lInfo);

        bool GetSignatureValueMINETIA(string TId,  out string signatureSignVal, out string allReturn, out string lInfo);

        List<SignImage> GetSignaturePicListInfo1(string accessToken, string unifiedTransactionCode, String idCard, out string lInfo);

        bool GetSignatureValue1(string accessToken, string TId, string unifiedTransactionCode, String idCard, out string signatureSignVal, out string allReturn, out string caOrgType, out string lInfo);

        /// <summary>
        /// Yields an empty string, not null, when no certificate is obtained.
        /// </summary>
        string GetPubCert(string TId, out string lInfo);
        /// <summary>
        /// 设置地址
        /// </summary>
        /// <param name="serviceUrl"></param>
        void SetServiceUrl(string serviceUrl);

        /// <summary>
        /// The Tid argument is sent under the key TId.
        /// </summary>
        bool SetSealImageListInfo(string accessToken, string unifiedTransactionCode, string sealBelong, string sealToOrgId, string platformCode, string caOrgType, string Tid, string idCard, out string lInfo);
    }
}

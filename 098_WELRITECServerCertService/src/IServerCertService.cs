/*
 * Contract for fetching an encryption public certificate and its serial number; lInfo returns a
 * status message.
 */
namespace WELRITEC.ServerCertService
{
    public interface IServerCertService
    {
        /// <summary>
        /// 获取加密公钥证书和证书序列号
        /// </summary>
        bool GetEncPubCertInfo(string userName, string accessToken, string tenderNoNumber, ref string lInfo, out string encCertSn, out string pubCert);

    }
}

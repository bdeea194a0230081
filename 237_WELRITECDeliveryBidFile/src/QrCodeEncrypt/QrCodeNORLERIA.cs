/*
 * Runs the QR code signing flow for this CA from the user's account details. The code text carries
 * the user name, organization code, ID number and access token. The background thread polls first
 * for the scan and then for the signature and encrypted file path, using those same details plus
 * the password. Each failed round is reported and retried after 5000 ms.
 */
using WELRITEC.SweepCodeService;
using System;
using System.Threading;

namespace WELRITEC.DeliveryBidFile.QrCodeEncrypt
{
    /// <summary>
    /// 中金CA
    /// </summary>
    public class QrCodeNORLERIA:QrCodeEncrypt
    {

        public override void CreateQrCode()
        {
            // The polling thread of the code this one replaces is stopped first.
            if (this._thread != null && this._thread.IsAlive) this._thread.Abort();
            TId = Guid.NewGuid().ToString("N");
            // The password is passed to the service calls below but is not part of the code text.
            string qrcode = string.Format("QRCodeType={0};userName={1};orgCode={2};IdNumber={3};TId={4};signOriVal={5};accessToken={6}", this.QrCodeType, this.UserName, this.OrgCode, this.IdNumber, TId, this.SignOriVal, this.AccessToken);
            OnQrCodeCreated(TId, qrcode);
            this._thread = new Thread(this.GetQrCodeIsScaned) { IsBackground=true};
            this._thread.Start();
        }

        public override void GetQrCodeIsScaned()
        {
            string sign = null;
            // Same timing as the other flows: 3 s to the first check, then 5000 ms between checks
            // until a scan or expiry.
            Thread.Sleep(3000);
            while (true)
            {
                if (IsEffectiveQRCode == false)
                {
                    OnQrCodeScaned(false, "二维码已过期！");
                    return;
                }
                bool isScaned = this._sweepCodeService.GetQRCodeIsScaned(this.UserName, this.Password, this.AccessToken, this.OrgCode, this.IdNumber, this.TId,this.QrCodeType, out sign);
                OnQrCodeScaned(isScaned, sign);
                if (isScaned)
                {

                    break;
                }
                Thread.Sleep(TimeSpan);
            }
            // Data retrieval begins only after a successful scan, on this same thread.
            this.GetSweepCodeEncryptBaseInfo();
        }

        public override void GetSweepCodeEncryptBaseInfo()
        {
            Thread.Sleep(500);
            string returnMsg;
            string signBase64;
            string encFilePathBase64;
            while (true)
            {
                if (IsEffectiveQRCode == false)
                {
                    this.OnGetBaseInfo(false, "", "", "二维码已过期！");
                    return;
                }
                // Sends the same account details as the scan check, with TId read at the moment of
                // the call.
                bool getBaseInfoSuccess = this._sweepCodeService.GetSweepCodeEncryptBaseInfo(this.UserName, this.Password, this.AccessToken, this.OrgCode, this.IdNumber, this.TId, out signBase64, out encFilePathBase64, out returnMsg);
                this.OnGetBaseInfo(getBaseInfoSuccess, signBase64, encFilePathBase64, returnMsg);
                if (getBaseInfoSuccess)
                {
                    break;
                }
                Thread.Sleep(TimeSpan);
            }
        }
    }
}

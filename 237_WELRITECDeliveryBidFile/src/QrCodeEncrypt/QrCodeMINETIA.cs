/*
 * Runs the QR code signing flow for this CA. It builds the code text from the set properties,
 * then, on one background thread, waits for the scan and fetches the signature and encrypted file
 * path, raising the base events each round. Both loops read TId each round rather than a captured
 * copy.
 */
using WELRITEC.DeliveryBidFile.Common;
using WELRITEC.SweepCodeService;
using System;
using System.Threading;

namespace WELRITEC.DeliveryBidFile.QrCodeEncrypt
{
    /// <summary>
    /// 北京CA
    /// </summary>
    public class QrCodeMINETIA : QrCodeEncrypt
    {
        /// <summary>
        /// 创建二维码
        /// </summary>
        public override void CreateQrCode()
        {
            // A fresh TId each call; the scan and data polls both key on it, so the polling
            // thread of the code this one replaces is stopped first.
            if (this._thread != null && this._thread.IsAlive) this._thread.Abort();
            TId = Guid.NewGuid().ToString("N");

            // Fields are joined as semicolon-separated key=value pairs in this fixed order.
            string qrcode = string.Format("QRCodeType={0};signOriVal={1};unifiedTransactionCode={2};TId={3};caOrgType={4};platformCode={5}", this.QrCodeType, this.SignOriVal, this.UnifiedTransactionCode, TId, this.CaOrgType, this.PlatformCode);
            OnQrCodeCreated(TId, qrcode);
            this._thread = new Thread(this.GetQrCodeIsScaned) { IsBackground=true};
            this._thread.Start();
        }

        public override void GetQrCodeIsScaned()
        {
            string signTime = null;
            // Waits 3 s before the first scan check, then 5000 ms between checks.
            Thread.Sleep(3000);
            while (true)
            {
                if (IsEffectiveQRCode == false)
                {
                    OnQrCodeScaned(false, "二维码已过期！");
                    return;
                }
                bool qRCodeIsScanedSuccess = this._sweepCodeService.GetQRCodeIsScanedMINETIA(TId, out signTime);
                OnQrCodeScaned(qRCodeIsScanedSuccess, signTime);
                if (qRCodeIsScanedSuccess)
                {

                    break;
                }
                Thread.Sleep(TimeSpan);
            }
            // Runs on the same background thread, so the data poll starts only after a successful
            // scan.
            this.GetSweepCodeEncryptBaseInfo();
        }

        public override void GetSweepCodeEncryptBaseInfo()
        {
            // A short 500 ms pause after the scan before the first fetch.
            Thread.Sleep(500);
            string userCert;
            string signBase64;
            string encFilePathBase64;
            string returnMsg;
            while (true)
            {
                if (IsEffectiveQRCode == false)
                {
                    this.OnGetBaseInfo(false, "", "", "二维码已过期！");
                    return;
                }

                bool getBaseInfoSuccess = this._sweepCodeService.GetEncSignInfo(this.TId, this.UnifiedTransactionCode, out userCert, out signBase64, out encFilePathBase64, out returnMsg);
                // Every attempt, failed or not, is reported, so listeners see one event per 5000
                // ms round until success or expiry.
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

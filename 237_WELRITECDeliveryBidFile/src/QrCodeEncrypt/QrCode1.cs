/*
 * Builds a QR code string that also carries a login user type. A background thread then polls
 * until the code is reported scanned, and after that until the encryption base data can be
 * fetched, reporting each attempt through the base class events. A new call does not stop the old
 * thread. Each loop captures TId when it starts and quits as soon as TId differs, so only the
 * newest code's results reach listeners.
 */
using WELRITEC.DeliveryBidFile.Common;
using WELRITEC.SweepCodeService;
using WELRITEC.SweepCodeService.Model;
using Newtonsoft.Json;
using System;
using System.Threading;

namespace WELRITEC.DeliveryBidFile.QrCodeEncrypt
{
    public class QrCode1: QrCodeEncrypt
    {
        public override void CreateQrCode()
        {
            TId = Guid.NewGuid().ToString("N");
            string loginUserType = this.LoginUserType;
            // A null or empty LoginUserType is sent as "02".
            if (string.IsNullOrEmpty(loginUserType)) loginUserType = "02";
            string qrcode = string.Format("QRCodeType={0};signOriVal={1};unifiedTransactionCode={2};TId={3};caOrgType={4};platformCode={5};userType={6}", this.QrCodeType, this.SignOriVal, this.UnifiedTransactionCode, TId, this.CaOrgType, this.PlatformCode, loginUserType);
            OnQrCodeCreated(TId, qrcode);
            this._thread = new Thread(this.GetQrCodeIsScaned) { IsBackground=true};
            this._thread.Start();
        }

        public override void GetQrCodeIsScaned()
        {
            string signTime = null;
            // The TId this thread polls for; once a newer code replaces TId this thread stops.
            string tId = TId;
            // The first check comes after 3 s, then one every TimeSpan (5000 ms): for example,
            // polls at 3 s, 8 s and 13 s, not counting call time.
            Thread.Sleep(3000);
            while (true)
            {
                if (tId != TId) return;
                if(IsEffectiveQRCode==false)
                {
                    OnQrCodeScaned(false, "二维码已失效");
                    return;
                }
                bool qRCodeIsScanedSuccess = this._sweepCodeService.GetQRCodeIsScanedMINETIA(tId, out signTime);
                // Checked again after the blocking call, so a result for a replaced code is
                // dropped rather than raised.
                if (tId != TId) return;
                OnQrCodeScaned(qRCodeIsScanedSuccess, signTime);
                if (qRCodeIsScanedSuccess)
                {

                    break;
                }
                Thread.Sleep(TimeSpan);
            }
            if (tId != TId) return;
            this.GetSweepCodeEncryptBaseInfo();
        }

        public override void GetSweepCodeEncryptBaseInfo()
        {
            string returnMsg;
            EncBaseDataInfo baseDataInfo;
            string tId = this.TId;

            Thread.Sleep(500);
            while (true)
            {
                if (tId != this.TId) return;
                if (IsEffectiveQRCode == false)
                {
                    // Expiry goes out through the four-argument GetBaseInfo event, but each fetch
                    // result goes through GetEncBaseInfo, so listeners need both.
                    this.OnGetBaseInfo(false, "", "", "二维码已失效");
                    return;
                }


                bool getBaseInfoSuccess = this._sweepCodeService.GetEncSignInfo(Consts.AccessToken_AppService, tId, this.UnifiedTransactionCode, out baseDataInfo, out returnMsg);
                if (tId != this.TId) return;
                this.OnGetBaseInfo(getBaseInfoSuccess, baseDataInfo);
                if (getBaseInfoSuccess)
                {
                    break;
                }
                Thread.Sleep(TimeSpan);
            }
        }
    }
}

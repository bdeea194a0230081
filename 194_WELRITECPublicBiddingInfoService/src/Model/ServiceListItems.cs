namespace WELRITEC.PublicBiddingInfoService.Model
{
    // Own code: the list items the service hands back and no part declares. No built caller reads
    // a member of them (their screens are not among the parts), so they hold none.

    /// <summary>交易中心（getTradingCenter 的 tradingCenterList 项）</summary>
    public class TradingCenter
    {
    }

    /// <summary>我的待办项目（todoProjectInfoList 项）</summary>
    public class TodoProjectInfo
    {
    }

    /// <summary>缴费记录（getPaymentRecordList 的 PaymentRecord 项）</summary>
    public class PaymentRecord
    {
    }

    /// <summary>印章使用记录（getSignatureRecordList 的 userSealList 项）</summary>
    public class SignatureRecord
    {
    }

    /// <summary>轮播广告（getRoundAdsList 的 RoundAdsList 项）</summary>
    public class RoundAds
    {
    }
}

namespace WELRITEC.PublicBiddingInfoService.Model
{
    // Own code: the list items the service hands back and no part declares. Only the members a
    // screen reads are declared (235's QR-signing management pages read the two record lists).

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
        [Newtonsoft.Json.JsonProperty("orderNo")]
        public string OrderNo { get; set; }

        [Newtonsoft.Json.JsonProperty("orderName")]
        public string OrderName { get; set; }

        [Newtonsoft.Json.JsonProperty("amount")]
        public string Amount { get; set; }

        [Newtonsoft.Json.JsonProperty("payTime")]
        public string PayTime { get; set; }

        [Newtonsoft.Json.JsonProperty("payStatus")]
        public string PayStatus { get; set; }
    }

    /// <summary>印章使用记录（getSignatureRecordList 的 userSealList 项）</summary>
    public class SignatureRecord
    {
        [Newtonsoft.Json.JsonProperty("noticeName")]
        public string NoticeName { get; set; }

        [Newtonsoft.Json.JsonProperty("sealName")]
        public string SealName { get; set; }

        [Newtonsoft.Json.JsonProperty("userName")]
        public string UserName { get; set; }

        [Newtonsoft.Json.JsonProperty("signTime")]
        public string SignTime { get; set; }
    }

    /// <summary>轮播广告（getRoundAdsList 的 RoundAdsList 项）</summary>
    public class RoundAds
    {
    }
}

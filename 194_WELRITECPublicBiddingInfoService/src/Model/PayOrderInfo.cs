namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// No attributes, so the JSON keys are the property names.
    /// </summary>
    public  class PayOrderInfo
    {
        public string OrderNo { get; set; }

        public string PayExtinfoId { get; set; }

        public string PayConfigId { get; set; }

        public string OrderName { get; set; }
    }
}

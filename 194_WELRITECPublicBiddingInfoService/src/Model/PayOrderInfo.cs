namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// No attributes, so the JSON keys are the property names OrderNo and PayExtinfoId.
    /// </summary>
    public  class PayOrderInfo
    {
        public string OrderNo { get; set; }

        public string PayExtinfoId { get; set; }
    }
}

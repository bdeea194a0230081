/*
 * Pairs an envelope type code with that envelope's XML text, one item for each envelope in the
 * list that GetBidEnvelope returns.
 */
namespace WELRITEC.BidOpeningServiceV3.Model
{
    /// <summary>
    /// 获取的信封Xml实体
    /// </summary>
    public class BidEnvelope
    {
        /// <summary>
        /// Uses the same codes as the bidType argument of GetBidEnvelope: 01 business, 02
        /// technical, 03 price.
        /// </summary>
        private string bidType;
        /// <summary>
        /// 信封类型
        /// </summary>
        public string BidType
        {
            get { return bidType; }
            set { bidType = value; }
        }

        private string bidEnvelopeXml;
        /// <summary>
        /// 信封Xml
        /// </summary>
        public string BidEnvelopeXml
        {
            get { return bidEnvelopeXml; }
            set { bidEnvelopeXml = value; }
        }

    }
}

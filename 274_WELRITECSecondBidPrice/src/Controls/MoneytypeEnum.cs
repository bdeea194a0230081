namespace WELRITEC.SecondBidPrice.Controls
{
    /// <summary>
    /// 币种
    /// </summary>
    public class MoneytypeEnum
    {
        public enum Moneytype
        {
            /// <summary>
            /// 人民币
            /// </summary>
            CNY
        }
    }
}

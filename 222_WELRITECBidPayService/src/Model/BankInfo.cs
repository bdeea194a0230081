using Newtonsoft.Json;

namespace WELRITEC.BidPayService.Model
{
    /// <summary>
    /// 银行信息
    /// </summary>
    public class BankInfo
    {
        /// <summary>
        /// 银行英文名
        /// </summary>
        private string bankNameEnglish;

        /// <summary>
        /// 银行英文名
        /// </summary>
        [JsonProperty("bankNameEnglish")]
        public string BankNameEnglish
        {
            // The JSON names on the attributes stay fixed even if the C# properties are renamed.
            get { return bankNameEnglish; }
            // Setters take any string, including null, without checks.
            set { bankNameEnglish = value; }
        }

        /// <summary>
        /// 银行中文名
        /// </summary>
        private string bankName;

        /// <summary>
        /// 银行中文名
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }

        /// <summary>
        /// 银行代码
        /// </summary>
        private string bankCode;

        /// <summary>
        /// 银行代码
        /// </summary>
        [JsonProperty("bankCode")]
        public string BankCode
        {
            get { return bankCode; }
            set { bankCode = value; }
        }

        /// <summary>
        /// 账号类型
        /// </summary>
        private string accountType;

        /// <summary>
        /// 账号类型
        /// </summary>
        public string AccountType
        {
            // AccountType has no JsonProperty attribute, so Newtonsoft.Json reads and writes it
            // under the property name itself, "AccountType", not a camel-case name like the other
            // fields.
            get { return accountType; }
            set { accountType = value; }
        }

        /// <summary>
        /// 卡类型
        /// </summary>
        private string cardType;

        /// <summary>
        /// 卡类型
        /// </summary>
        public string CardType
        {
            // CardType likewise has no attribute and maps to "CardType"; renaming this property
            // changes the JSON field name.
            get { return cardType; }
            set { cardType = value; }
        }
    }
}

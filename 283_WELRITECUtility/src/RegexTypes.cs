namespace WELRITEC.Utility
{
    /// <summary>
    /// Holds the RegexType enum used by TextBoxValidate.Validate.
    /// </summary>
    public class RegexTypes
    {
        public RegexTypes()
        {
        }
        /// <summary>
        /// 正则校验类型
        /// </summary>
        public enum RegexType
        {
            Null = 0,
            Phone = 1,//手机号
            Telephone = 2,//固定电话
            Email = 4,//Email
            ID = 8,//身份证号

            /// <summary>
            /// 手机和固话
            /// </summary>
            PhoneAndTelephone = 16,

            // The names 109's registration checks its contact with: the contact's name must be
            // given, the mail and the ID card number as Email and ID.
            LinkMan = Null,
            Mail = Email,
            IDCard = ID
        }
    }
}

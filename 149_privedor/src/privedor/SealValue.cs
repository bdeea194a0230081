namespace privedor
{
    /// <summary>
    /// 钥匙中的一枚印章：编号、名称、图片（Base64）、类型和签名
    /// </summary>
    public class SealValue
    {
        public string id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        public string type { get; set; }
        public string signature { get; set; }
    }

    /// <summary>
    /// 没有图片或编号的印章：编号、名称、图片
    /// </summary>
    public class SealValueNT
    {
        public string id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
    }
}

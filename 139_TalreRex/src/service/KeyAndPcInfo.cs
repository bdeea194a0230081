namespace TalreRex.service
{
    /// <summary>
    /// 在线记录（UTCListener.Recodonline）报给统计服务器的钥匙信息；属性名即 JSON 键名
    /// </summary>
    internal class keyInfo
    {
        public string certDN { get; set; }
        public string keyDriver { get; set; }
        public string keyID { get; set; }
        public string keyState { get; set; }
        public string proID { get; set; }
    }

    /// <summary>
    /// 在线记录报给统计服务器的计算机信息；属性名即 JSON 键名
    /// </summary>
    internal class pcInfo
    {
        public string clientVersion { get; set; }
        public string macAddress { get; set; }
        public string osPlatForm { get; set; }
        public string userName { get; set; }
        public string talreRexVersion { get; set; }
    }
}

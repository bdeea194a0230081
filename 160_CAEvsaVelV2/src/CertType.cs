namespace CA.EvsaVel.V2
{
    class CertType
    {
        /// <summary>
        /// 加密
        /// </summary>
        public static string Encrypt = "32";

        /// <summary>
        /// 签名
        /// </summary>
        public static string Signature = "192";
    }
}

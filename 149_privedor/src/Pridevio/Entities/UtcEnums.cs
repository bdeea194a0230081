namespace Pridevio.Entities
{
    /// <summary>
    /// 钥匙接口类型、印章签名方式、统计事件
    /// </summary>
    public class UtcEnums
    {
        /// <summary>钥匙接口：PKCS#11（P11、PKCS）或 SKF</summary>
        public enum InterFaceType
        {
            P11,
            SKF,
            PKCS
        }

        /// <summary>印章数据：不加密的印章串或加密的印章串</summary>
        public enum SealSignType
        {
            Default,
            NoEncSealStr,
            EncSealStr
        }

        /// <summary>钥匙业务记录类型</summary>
        public enum BizRecd
        {
            ReAuthTime = 1
        }

        /// <summary>统计事件编号</summary>
        public enum StatisEventNum
        {
            PretreatAuth = 1,
            ImportCert = 2,
            ImportSeal = 3
        }
    }

    /// <summary>
    /// 同 UtcEnums（新名称）
    /// </summary>
    public class PridevioEnums : UtcEnums
    {
    }
}

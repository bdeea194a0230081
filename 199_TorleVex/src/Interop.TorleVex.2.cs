#pragma warning disable 1591

namespace TorleVex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// SEAL_RESULT_TYPE
    /// </summary>
    public enum _SEAL_RESULT_TYPE
    {
        
        /// <summary>
        /// SEAL_RESULT_TYPE_CUSTOM
        /// </summary>
        SEAL_RESULT_TYPE_CUSTOM = 0,
        
        /// <summary>
        /// SEAL_RESULT_TYPE_GM
        /// </summary>
        SEAL_RESULT_TYPE_GM = 1,
        
        /// <summary>
        /// SEAL_RESULT_TYPE_PKCS_7
        /// </summary>
        SEAL_RESULT_TYPE_PKCS_7 = 2,
        
        /// <summary>
        /// SEAL_RESULT_TYPE_AUTO
        /// </summary>
        SEAL_RESULT_TYPE_AUTO = 100,
    }

    /// <summary>
    /// VERSION_TYPE
    /// </summary>
    public enum _VERSION_TYPE
    {
        
        /// <summary>
        /// WEB_SEAL_SINGLE
        /// </summary>
        WEB_SEAL_SINGLE = 1,
        
        /// <summary>
        /// WEB_SEAL_NET
        /// </summary>
        WEB_SEAL_NET = 2,
    }

    /// <summary>
    /// STAMP_TYPE
    /// </summary>
    public enum _STAMP_TYPE
    {

        /// <summary>
        /// STAMP_TYPE_CUSTOM
        /// </summary>
        STAMP_TYPE_CUSTOM = 0,
        
        /// <summary>
        /// 国密印章类型
        /// </summary>
        STAMP_TYPE_GM = 1,

        /// <summary>
        /// STAMP_TYPE_AUTO
        /// </summary>
        STAMP_TYPE_AUTO = 100,
    }

    /// <summary>
    /// 内容编码格式
    /// </summary>
    public enum _CONTENT_ENCODE
    {

        /// <summary>
        /// 内容不编码
        /// </summary>
        ENCODE_NONE = 1,

        /// <summary>
        /// 内容采用Base64编码
        /// </summary>
        ENCODE_BASE64 = 2,
    }

    /// <summary>
    /// 验证类型
    /// </summary>
    public enum _VERIFY_TYPE
    {

        /// <summary>
        /// 印章签名值
        /// </summary>
        VT_SEAL_SIGNATURE = (1 << 0),

        /// <summary>
        /// 印章签名证书
        /// </summary>
        VT_SEAL_ISSUER_CERT = (1 << 1),

        /// <summary>
        /// 印章证书状态
        /// </summary>
        VT_SEAL_STATUS = (1 << 2),

        /// <summary>
        /// 印章有效期
        /// </summary>
        VT_SEAL_DATE = (1 << 3),

        /// <summary>
        /// 时间戳状态
        /// </summary>
        VT_TIMESTAMP_STATUS = (1 << 4),

        /// <summary>
        /// 时间戳签名值
        /// </summary>
        VT_TIMESTAMP_SIGNATURE = (1 << 5),

        /// <summary>
        /// 时间戳签名证书
        /// </summary>
        VT_TIMESTAMP_CERT = (1 << 6),

        /// <summary>
        /// 时间戳签名原文
        /// </summary>
        VT_TIMESTAMP_DIGEST = (1 << 7),

        /// <summary>
        /// 印章结果数据
        /// </summary>
        VT_SEAL_RESULT_SIGNATURE = (1 << 8),
        
        /// <summary>
        /// 印章证书绑定验证
        /// </summary>
        VT_SEAL_CERT_BINDING = (1 << 9),
        
        /// <summary>
        /// 用户证书
        /// </summary>
        VT_USER_CERT = (1 << 12),

        /// <summary>
        /// VT_VERIFY_RESULT
        /// </summary>
        VT_VERIFY_RESULT = 0x7FFFFFFF,
    }

    /// <summary>
    /// The Guid identifies this enum to COM clients, who see only the numbers. The values mirror
    /// _SEAL_RESULT_TYPE one for one.
    /// </summary>
    [Guid("0506F0FE-F663-4D3E-A572-C52519049E3F")]
    public enum SEAL_RESULT_TYPE
    {
        SEAL_RESULT_TYPE_CUSTOM = 0,
        SEAL_RESULT_TYPE_GM = 1,
        SEAL_RESULT_TYPE_PKCS_7 = 2,
        SEAL_RESULT_TYPE_AUTO = 100,
    }

    /// <summary>
    /// There is no member with the value 0, so default(VersionType) matches no name. The values
    /// equal those of _VERSION_TYPE.
    /// </summary>
    [Guid("AE73BCF0-06E4-45C0-BF3E-2C54A9B6CCC3")]
    public enum VersionType
    {
        WEB_SEAL_SINGLE = 1,
        WEB_SEAL_NET = 2,
    }

    /// <summary>
    /// The values equal those of _STAMP_TYPE, including AUTO at 100.
    /// </summary>
    [Guid("1931CF3D-9412-4403-B83D-0E6F3585095B")]
    public enum STAMP_TYPE
    {
        STAMP_TYPE_CUSTOM = 0,
        STAMP_TYPE_GM = 1,
        STAMP_TYPE_AUTO = 100,
    }

    /// <summary>
    /// Each value is a single bit, so checks combine with |; for example, VT_SEAL_SIGNATURE |
    /// VT_SEAL_DATE = 1 | 8 = 9. A value of 0 selects no check. The numbers match _VERIFY_TYPE.
    /// </summary>
    [Guid("D76FF894-AE3B-422C-987C-58886BFD2D75")]
    public enum VERIFY_TYPE
    {
        VT_SEAL_SIGNATURE = (1 << 0),
        VT_SEAL_ISSUER_CERT = (1 << 1),
        VT_SEAL_STATUS = (1 << 2),
        VT_SEAL_DATE = (1 << 3),
        VT_TIMESTAMP_STATUS = (1 << 4),
        VT_TIMESTAMP_SIGNATURE = (1 << 5),
        VT_TIMESTAMP_CERT = (1 << 6),
        VT_TIMESTAMP_DIGEST = (1 << 7),
        VT_SEAL_RESULT_SIGNATURE = (1 << 8),
        VT_SEAL_CERT_BINDING = (1 << 9),
        VT_USER_CERT = (1 << 12),
        /// <summary>
        /// 0x7FFFFFFF is the largest positive int and sets bits 0 to 30. It therefore includes
        /// every check above, as well as bits 10, 11 and 13 to 30, which no member names.
        /// </summary>
        VT_VERIFY_RESULT = 0x7FFFFFFF,
    }
}

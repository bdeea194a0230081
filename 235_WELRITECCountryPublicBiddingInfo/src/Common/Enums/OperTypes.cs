using System;
using System.Runtime.InteropServices;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// Each action takes a separate bit, so a set of allowed actions can be combined with | and
    /// tested with HasFlag.
    /// </summary>
    [Flags]
    [System.Serializable]
    [ComVisible(true)]
    public enum OperTypes
    {
        /// <summary>
        /// 发布
        /// </summary>
        Publish = 0x01,
        /// <summary>
        /// 变更
        /// </summary>
        Change = 0x02,
        /// <summary>
        /// 重发
        /// </summary>
        RePublish = 0x04,
        /// <summary>
        /// 删除
        /// </summary>
        Delete = 0x08,
        /// <summary>
        /// 撤销
        /// </summary>
        Revocation = 0x10,
        /// <summary>
        /// 下载
        /// </summary>
        Download =0x20
    }
}

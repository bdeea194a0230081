/*
 * Holds the models that the two status-polling calls read. GetQRCodeIsScaned maps its reply onto
 * IsScanedStatus. GetExitSignStutas deserializes its Data into ExitInfo and looks only at
 * ExitReason for tool type "01", or at Msg for any other tool type.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.SweepCodeServiceV7.Model
{
    public enum IsScanedStatus
    {
        UnScaned = 0,
        IsScaned = 1,
        /// <summary>
        /// GetQRCodeIsScaned returns only UnScaned or IsScaned, never this value.
        /// </summary>
        CancelScaned = 2
    }
    public class ExitInfo
    {
        /// <summary>
        /// 扫码中心 在线服务唯一标识
        /// </summary>
        [JsonProperty("tid")]
        public String TId { get; set; }

        /// <summary>
        /// 平台编码
        /// </summary>
        [JsonProperty("platformCode")]
        public String PlatformCode { get; set; }

        /// <summary>
        /// 类型，00-用户点击退出，01-用户签章完成退出，02-签章超时退出
        /// </summary>
        [JsonProperty("exitType")]
        public String ExitType { get; set; }

        /// <summary>
        /// 退出，00-不退出，01-退出
        /// </summary>
        [JsonProperty("exit")]
        public String Exit { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        [JsonProperty("msg")]
        public String Msg { get; set; }

        /// <summary>
        /// 退出原因（取消签章，与signType只能2选1， 不能同时有)
        /// </summary>
        [JsonProperty("exitReason")]
        public String ExitReason { get; set; }
        /// <summary>
        /// 接受方App类型
        /// </summary>
        [JsonProperty("appSource")]
        public string AppSource { get; set; }
    }
}

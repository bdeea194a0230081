using System;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 投标工具启动信息（DeliveryBidStartPara-&lt;stageId&gt;.xml，或投标工具的启动参数）
    /// </summary>
    [Serializable]
    public class DeliveryBidStartParaInfo
    {
        /// <summary>
        /// 招标编号
        /// </summary>
        public string TenderNo { get; set; }

        /// <summary>
        /// 招标项目唯一编号
        /// </summary>
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        public string TenderName { get; set; }

        /// <summary>
        /// 投标人（机构名称）
        /// </summary>
        public string DeliveryerMan { get; set; }

        /// <summary>
        /// 投标人机构代码
        /// </summary>
        public string DeliveryerOrgCode { get; set; }

        /// <summary>
        /// 包件编号
        /// </summary>
        public string PackCode { get; set; }

        /// <summary>
        /// 包件名称
        /// </summary>
        public string PackName { get; set; }

        /// <summary>
        /// [包件编号]包件名称
        /// </summary>
        [XmlIgnore]
        public string PackNameWithCode
        {
            get { return string.IsNullOrEmpty(PackCode) ? PackName : string.Format("[{0}]{1}", PackCode, PackName); }
        }

        /// <summary>
        /// 平台编号
        /// </summary>
        public string PlatCode { get; set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        public string BidOpeningTime { get; set; }

        /// <summary>
        /// 最高限价
        /// </summary>
        public string LimitPrice { get; set; }

        /// <summary>
        /// 投标开始时间
        /// </summary>
        public string SubmitStartTime { get; set; }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 阶段ID
        /// </summary>
        public string StageId { get; set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        public string StageType { get; set; }

        /// <summary>
        /// 是否无CA投标
        /// </summary>
        public string ISNoCaTender { get; set; }

        /// <summary>
        /// 投标（bid）或撤标
        /// </summary>
        public string BidOrWithdraw { get; set; }
    }
}

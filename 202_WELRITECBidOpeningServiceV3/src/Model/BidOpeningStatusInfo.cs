/*
 * Describes one pack's opening progress for the calling bidder, as listed by
 * GetBidOpeningStatusInfoList. The meeting, opening, sign-in and decryption states are kept as raw
 * two-character code strings, and the Is... methods turn each code into a boolean by exact,
 * case-sensitive comparison. Per-file detail lives in PackChildStatusList. Because every check is
 * an equality test, a null, empty or unknown code makes each related method return false rather
 * than throw. Only IsPublicSing carries explicit XML and JSON names; the other members serialize
 * under their property names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidOpeningServiceV3.Model
{
    /// <summary>
    /// 获取开标状态集合
    /// </summary>
    public class BidOpeningStatusInfo
    {
        private string packCode;
        /// <summary>
        /// 包件清单编码
        /// </summary>
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }

        private string stageId;
        /// <summary>
        /// 阶段ID
        /// </summary>
        public string StageId
        {
            get { return stageId; }
            set { stageId = value; }
        }

        private string openMeetingStatus;
        /// <summary>
        /// 开会状态
        /// </summary>
        public string OpenMeetingStatus
        {
            get { return openMeetingStatus; }
            set { openMeetingStatus = value; }
        }

        private string bidOpeningStatus;
        /// <summary>
        /// 开标状态,01是已开标，02是未开标
        /// </summary>
        public string BidOpeningStatus
        {
            get { return bidOpeningStatus; }
            set { bidOpeningStatus = value; }
        }

        private string oneKeyOpenBidDate;
        /// <summary>
        /// 一键开标时间，如果未经一键开标的，此值为空
        /// </summary>
        public string OneKeyOpenBidDate
        {
            get { return oneKeyOpenBidDate; }
            set { oneKeyOpenBidDate = value; }
        }

        private string signStatus;
        /// <summary>
        /// 投标人签到状态（00是未签到，01是已签到）
        /// </summary>
        public string SignStatus
        {
            get { return signStatus; }
            set { signStatus = value; }
        }

        private string decryptionStartStatus;
        /// <summary>
        /// 文件解密开始状态(00代表还未开始，01代表已开始解密流程)
        /// </summary>
        public string DecryptionStartStatus
        {
            get { return decryptionStartStatus; }
            set { decryptionStartStatus = value; }
        }

        private string decryptionStatus;
        /// <summary>
        /// 投标人解密的状况 （00代表未解密 01 为解密成功，02代表解密失败）
        /// </summary>
        public string DecryptionStatus
        {
            get { return decryptionStatus; }
            set { decryptionStatus = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a freshly built instance can be iterated at once. The setter
        /// still accepts null, and iterating the property after that throws.
        /// </summary>
        private List<PackChildStatus> packChildStatusList = new List<PackChildStatus>();
        /// <summary>
        /// 包件下加密文件的状态信息
        /// </summary>
        public List<PackChildStatus> PackChildStatusList
        {
            get { return packChildStatusList; }
            set { packChildStatusList = value; }
        }

        /// <summary>
        /// 现场开标会议是否已开始
        /// </summary>
        /// <returns></returns>
        public bool IsOpenMeetingStart()
        {
            // Meeting codes are 01 for started and 02 for ended. Any other value, for example 00
            // or null, makes both IsOpenMeetingStart and IsOpenMeetingEnd return false.
            return openMeetingStatus == "01";
        }


        /// <summary>
        /// 现场开标会议是否已结束
        /// </summary>
        /// <returns></returns>
        public bool IsOpenMeetingEnd()
        {
            return openMeetingStatus == "02";
        }

        /// <summary>
        /// 投标人签到是否已签到
        /// </summary>
        /// <returns></returns>
        public bool IsSignComplete()
        {
            return signStatus == "01";
        }

        /// <summary>
        /// 文件解密是否已开始
        /// </summary>
        /// <returns></returns>
        public bool IsDecryptionStart()
        {
            return decryptionStartStatus == "01";
        }

        /// <summary>
        /// 投标人是否未解密
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierNoDecrypt()
        {
            // Only 00 counts as not decrypted. An empty string is a different value, so it returns
            // false here and also from the success and failure checks below.
            return decryptionStatus == "00";
        }

        /// <summary>
        /// 投标人解密是否成功
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierDecryptSucceed()
        {
            return decryptionStatus == "01";
        }

        /// <summary>
        /// 投标人是否解密失败
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierDecryptFail()
        {
            // Both 02 and 03 count as failure at pack level. PackChildStatus keeps a narrow check
            // for 02 alone and a separate wider check that matches this one.
            return decryptionStatus == "02" || decryptionStatus == "03";
        }

        /// <summary>
        /// 开标是否结束
        /// </summary>
        /// <returns></returns>
        public bool BidOpeningIsOver()
        {
            // Returns true only for 01, which the BidOpeningStatus comment calls opened; the test
            // data's 02 therefore yields false.
            return bidOpeningStatus == "01";
        }

        /// <summary>
        /// 是否是公共的签到方式（"1"：公共；"0":非公共）
        /// </summary>
        [XmlElement("isPublicSing")]
        [JsonProperty("isPublicSing")]
        public string IsPublicSing { get; set; }
    }
}

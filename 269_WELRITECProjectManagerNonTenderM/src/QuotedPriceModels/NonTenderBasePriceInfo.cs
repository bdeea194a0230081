/*
 * Models the supplier-side quotation data of a non-tender purchase: the quote header with its line
 * items and files, buyer contact details, negotiation report files, quoting rounds and the history
 * of quote changes. Wire values are kept as strings, mostly two-digit codes such as "00" and "01".
 * Get-only *Str and formatting properties turn those codes and timestamps into display text.
 * BasePriceInfo ties the pieces together by holding a SubjectInfo list and a FilesInfo. The round
 * label in NonTenderStageInfo relies on its own digit-to-Chinese-numeral converter. Some classes
 * map only JSON names; others map both JSON and XML names.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels
{
    /// <summary>
    /// 供应商报价主体部分
    /// </summary>
    public class BasePriceInfo
    {
        /// <summary>
        /// 供应商Id
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string SupplierId { get; set; }
        /// <summary>
        /// 报价Id
        /// </summary>
        [XmlElement("offerId")]
        [JsonProperty("offerId")]
        public string OfferId { get; set; }
        /// <summary>
        /// 包Id
        /// </summary>
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// 轮次Id
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string stageId { get; set; }
        /// <summary>
        /// 采购编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// 采购方式
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// 报价截止时间
        /// </summary>
        [XmlElement("quoteEndTime")]
        [JsonProperty("quoteEndTime")]
        public string QuoteEndTime { get; set; }
        /// <summary>
        /// QuoteEndTime分钟
        /// </summary>
        public string QuoteEndTimeToMinute
        {
            get
            {
                // A null or empty QuoteEndTime yields "" without parsing. Any other value goes to
                // DateTime.Parse, which throws FormatException when the text is not a date, so
                // reading this property can fail.
                if (!string.IsNullOrEmpty(QuoteEndTime))
                {
                    // Re-formats to minute precision in yyyy-MM-dd HH:mm form, dropping any
                    // seconds in the source value.
                    var toDay = DateTime.Parse(QuoteEndTime).ToString("yyyy-MM-dd HH:mm");
                    return toDay;
                }
                return "";
            }
        }
        /// <summary>
        /// 报价有效期
        /// </summary>
        [XmlElement("quoteValidity")]
        [JsonProperty("quoteValidity")]
        public string QuoteValidity { get; set; }
        /// <summary>
        /// QuoteValidity的天
        /// </summary>
        public string QuoteValidityToDay
        {
            get
            {
                // Same guard as the quote end time: empty input gives "" and unparsable input
                // throws from DateTime.Parse.
                if (!string.IsNullOrEmpty(QuoteValidity))
                {
                    // Keeps only the date part; any time of day carried in QuoteValidity is
                    // discarded.
                    var toDay = DateTime.Parse(QuoteValidity).ToString("yyyy-MM-dd");
                    return toDay;
                }
                return "";
            }
        }
        /// <summary>
        /// 是否含运输费用  00否  01是
        /// </summary>
        [XmlElement("isContainsFreight")]
        [JsonProperty("isContainsFreight")]
        public string IsContainsFreight { get; set; }
        /// <summary>
        /// Translates the freight flag: "00" gives 否 and "01" gives 是. Null, empty or unknown codes
        /// show 暂无信息, so a missing flag is never shown as either answer.
        /// </summary>
        public string IsContainsFreightStr
        {
            get
            {
                switch (IsContainsFreight)
                {
                    case "00":
                        return "否";
                    case "01":
                        return "是";
                    default:
                        return "暂无信息";
                }
            }
        }
        /// <summary>
        /// 总报价（小写，单位为元）
        /// </summary>
        [XmlElement("offerTotal")]
        [JsonProperty("offerTotal")]
        public string OfferTotal { get; set; }
        /// <summary>
        /// 总报价（大写，单位为元）
        /// </summary>
        [XmlElement("offerTotalChinese")]
        [JsonProperty("offerTotalChinese")]
        public string OfferTotalChinese { get; set; }
        /// <summary>
        /// 是否上传报价文件  00否 01是 
        /// </summary>
        [XmlElement("isUploadReplyFile")]
        [JsonProperty("isUploadReplyFile")]
        public string IsUploadReplyFile { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        [XmlElement("payType")]
        [JsonProperty("payType")]
        public string PayType { get; set; }
        /// <summary>
        /// PayType转化为汉字
        /// </summary>
        public string PayTypeStr
        {
            get
            {
                // Codes "00" to "02" each have their own text. "03", null and every unrecognised
                // code all reach 其他, so the display cannot tell them apart.
                switch (PayType)
                {
                    case "00":
                        return "货到验收后付款";
                    case "01":
                        return "质保金";
                    case "02":
                        return "货到付款";
                    case "03":
                        return "其他";
                    default:
                        return "其他";
                }
            }
        }
        /// <summary>
        /// 货币
        /// </summary>
        [XmlElement("currency")]
        [JsonProperty("currency")]
        public string Currency { get; set; }
        /// <summary>
        /// Currency转化成汉字
        /// </summary>
        public string CurrencyStr
        {
            get
            {
                // Unlike the freight and status mappers, the fallback here is not a blank or
                // placeholder. A null or unknown currency code displays as 人民币, the same as "00".
                switch (Currency)
                {
                    case "00":
                        return "人民币";
                    case "01":
                        return "美元";
                    case "02":
                        return "欧元";
                    default:
                        return "人民币";
                }

            }
        }
        /// <summary>
        /// 使用状态00 未报价 01 已报价 02 撤销报价
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// 是否被淘汰01：淘汰02：未淘汰
        /// </summary>
        [XmlElement("isEliminated")]
        [JsonProperty("isEliminated")]
        public string IsEliminated { get; set; }
        /// <summary>
        /// 报价明细主体部分
        /// </summary>
        [JsonProperty("offerDetailList")]
        public List<SubjectInfo> SubjectInfoList { get; set; }
        /// <summary>
        /// 文件信息
        /// </summary>
        public FilesInfo FileInfos { get; set; }
    }
    /// <summary>
    /// 采购人联系人
    /// </summary>
    public class LinkerInfo
    {
        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("linkerTel")]
        public string LinkerTel { get; set; }
        /// <summary>
        /// 联系人邮箱
        /// </summary>
        [JsonProperty("linkerEmail")]
        public string LinkerEmail { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        /// <summary>
        /// 采购方名称
        /// </summary>
        [JsonProperty("projectBuyersName")]
        public string ProjectBuyersName { get; set; }
        /// <summary>
        /// 采购编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
    }
    /// <summary>
    /// 谈判报告文件
    /// </summary>
    public class NegotiateFile
    {
        /// <summary>
        /// Both serializers ignore Index, so it is never read from or written to the payload and
        /// stays null unless code sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string Index { get; set; }
        /// <summary>
        /// 谈判报告明细Id
        /// </summary>
        [XmlElement("reportDetailId")]
        [JsonProperty("reportDetailId")]
        public string ReportDetailId { get; set; }
        /// <summary>
        /// 报告文件Id
        /// </summary>
        [XmlElement("reportFileId")]
        [JsonProperty("reportFileId")]
        public string reportFileId { get; set; }
        /// <summary>
        /// PDF文件名称
        /// </summary>
        [XmlElement("pdfName")]
        [JsonProperty("pdfName")]
        public string PdfName { get; set; }
        /// <summary>
        /// PDF文件地址
        /// </summary>
        [XmlElement("pdfUrl")]
        [JsonProperty("pdfUrl")]
        public string PdfUrl { get; set; }
        [XmlElement("exchangeStatus")]
        [JsonProperty("exchangeStatus")]
        public string ExchangeStatus { get; set; }
        /// <summary>
        /// 是否签章 01 已签章，02未签章
        /// </summary>
        [XmlElement("isFinishSignature")]
        [JsonProperty("isFinishSignature")]
        public string IsFinishSignature { get; set; }

        /// <summary>
        /// Only "01" counts as signed. "02", null and any other value all display 未签章.
        /// </summary>
        public string SignatureStatusStr
        {
            get
            {
                if (IsFinishSignature == "01")
                    return "已签章";
                return "未签章";
            }
        }

    }
    /// <summary>
    /// 文件信息
    /// </summary>
    public class FilesInfo
    {
        /// <summary>
        /// Unlike NegotiateFile.Index, this Index is part of both the JSON and XML payloads under
        /// the name index.
        /// </summary>
        [XmlElement("index")]
        [JsonProperty("index")]
        public string Index { get; set; }
        [XmlElement("buyersName")]
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        /// <summary>
        /// 文件上传时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 报价时间的 时分
        /// </summary>
        [JsonIgnore]
        public string CreateTimeToMinutes
        {
            get
            {
                // Like the other time formatters, null or empty input returns an empty string. An
                // unparsable CreateTime makes this getter throw when it is read.
                if (string.IsNullOrEmpty(CreateTime))
                    return "";
                // Truncates to minute precision in yyyy-MM-dd HH:mm form, matching
                // BasePriceInfo.QuoteEndTimeToMinute. Being JsonIgnore and get-only, the result
                // never enters the JSON, and XmlSerializer skips it for lack of a setter.
                var MiniteTime = DateTime.Parse(CreateTime).ToString("yyyy-MM-dd HH:mm");
                return MiniteTime;
            }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [XmlElement("createUser")]
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// 文件ID
        /// </summary>
        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }
        /// <summary>
        /// 文件标题（文件名）
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }
        [XmlElement("fileName")]
        [JsonProperty("fileName")]
        public string FileName { get; set; }
        /// <summary>
        /// Marked XmlIgnore only: FilePath is left out of XML, but JSON still writes and reads it
        /// under the key FilePath, since no JsonProperty renames it.
        /// </summary>
        [XmlIgnore]
        public string FilePath { get; set; }
        /// <summary>
        /// 文件地址
        /// </summary>
        [XmlElement("fileUrl")]
        [JsonProperty("fileUrl")]
        public string FileUrl { get; set; }
        /// <summary>
        /// 明细Id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 电子签章状态01 已签章  02 未签章
        /// </summary>
        [XmlElement("signatureStatus")]
        [JsonProperty("signatureStatus")]
        public string SignatureStatus { get; set; }

        [XmlElement("extend")]
        [JsonProperty("extend")]
        public string Extend { get; set; }
        /// <summary>
        /// 电子签章状态01 已签章  02 未签章
        /// </summary>
        [JsonIgnore]
        public string SignatureStatusStr
        {
            get
            {
                // Reads SignatureStatus, not the separate isFinishSignature field below. Only "01"
                // shows as signed; everything else, null included, shows 未签章.
                if (SignatureStatus == "01")
                    return "已签章";
                return "未签章";
            }
        }
        [XmlElement("remark")]
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 是否已报价
        /// </summary>
        [XmlElement("isFinishSignature")]
        [JsonProperty("isFinishSignature")]
        public string isFinishSignature { get; set; }
    }
    /// <summary>
    /// 轮次信息
    /// </summary>
    public class NonTenderStageInfo
    {
        /// <summary>
        /// 轮次Id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 包Id
        /// </summary>
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 采购Id
        /// </summary>
        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// 轮次Id
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string stageId { get; set; }
        /// <summary>
        /// 轮次序号
        /// </summary>
        [XmlElement("stageNo")]
        [JsonProperty("stageNo")]
        public string StageNo { get; set; }

        /// <summary>
        /// The isLast check comes first, so a round flagged "01" reads 最终轮 whatever its StageNo.
        /// Otherwise StageNo is spelled out in Chinese numerals, so "12" gives 第十二轮.
        /// </summary>
        public string StageNoStr
        {
            get
            {
                if (!String.IsNullOrEmpty(isLast) && isLast == "01")
                {
                    return "最终轮";
                }
                else
                {
                    // StageNo must be a digit string here. Null throws inside NumToChinese and a
                    // non-digit character throws FormatException. An empty string yields 第轮,
                    // because the converter returns "" for it.
                    return "第" + NumToChinese(StageNo) + "轮";
                }       
            }
        }
        /// <summary>
        ///第几轮报价开始时间
        /// </summary>
        [XmlElement("quoteStartTime")]
        [JsonProperty("quoteStartTime")]
        public string QuoteStartTime { get; set; }
        /// <summary>
        /// 第几轮报价截止时间
        /// </summary>
        [XmlElement("quoteEndTime")]
        [JsonProperty("quoteEndTime")]
        public string QuoteEndTime { get; set; }
        /// <summary>
        /// 是否为当前轮次 02 无效 01 有效
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// 是否最后一轮00 否  01 是
        /// </summary>
        [XmlElement("isLast")]
        [JsonProperty("isLast")]
        public string isLast { get; set; }
        /// <summary>
        /// Spells a decimal digit string in Chinese numerals by splitting it into four-digit groups
        /// from the left, with the leftover length going to the first group. Each group is read
        /// digit by digit with 十/百/千 place units and then receives its 万/亿/万亿 group unit. Trace
        /// "10000": the groups are "1" and "0000". The first group gives 一 plus 万, and the all-zero
        /// second group adds nothing, so the result is 一万. Input longer than 16 digits needs a
        /// fifth group unit and throws IndexOutOfRangeException.
        /// </summary>
        public string NumToChinese(string x)
        {
            string[] NumChar = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
            string[] UnitMulti = { "", "十", "百", "千" };
            string[] UnitVule = { "", "万", "亿", "万亿" };
            string strRtn = "";
            int intGet4 = 0;
            // intLen is the length of the leading partial group, 0 when the length is a multiple
            // of four; intLen4 is the group count. Length 5 gives intLen 1 and two groups; length
            // 8 gives intLen 0 and two full groups.
            int intLen = x.Length % 4;
            int intLen4 = 0;
            if (intLen > 0)
                intLen4 = x.Length / 4 + 1;
            else
                intLen4 = x.Length / 4;
            // i counts groups down from the highest, so i - 1 indexes UnitVule for the group just
            // read. intGet4 advances through x by each group's length.
            for (int i = intLen4; i > 0; i--)
            {
                int intLoop = 4;
                // Only the first, leftmost group can be shorter than four digits.
                if (i == intLen4 && intLen != 0)
                    intLoop = intLen;
                string strTemp = x.Substring(intGet4, intLoop);
                int intTempLen = strTemp.Length;
                for (int j = 0; j < intTempLen; j++)
                {
                    int intX = Convert.ToInt32(strTemp.Substring(j, 1));
                    // A zero writes 零 only when the next digit in the same group is non-zero and
                    // the output does not already end in 零. Runs of zeros therefore collapse and
                    // trailing zeros vanish: "101" gives 一百零一 and "10" gives 十.
                    if (intX == 0)
                    {
                        if (j < intTempLen - 1 && Convert.ToInt32(strTemp.Substring(j + 1, 1)) > 0 && !strRtn.EndsWith(NumChar[intX]))
                            strRtn += NumChar[intX];
                    }
                    else
                    {
                        // Drops the 一 before 十 when a 1 sits in the tens place and either starts
                        // the output or follows 零, so "12" gives 十二 rather than 一十二. In "112" the
                        // tens 1 follows 百 and is kept, giving 一百一十二.
                        if (!((intX == 1 && (strRtn.EndsWith(NumChar[0]) | strRtn.Length == 0)) && j == intTempLen - 2))
                            strRtn += NumChar[intX];
                        // The place unit is appended even when the digit was dropped above, which
                        // is how 十 survives in 十二.
                        strRtn += UnitMulti[intTempLen - j - 1];
                    }
                }
                intGet4 += intLoop;
                // A lower group gets its 万/亿 unit only when its value is non-zero. The leading
                // group always gets its unit, which is empty when there is just one group.
                if (i < intLen4)
                {
                    if (Convert.ToInt32(strTemp) != 0)
                        strRtn += UnitVule[i - 1];
                }
                else
                    strRtn += UnitVule[i - 1];
            }
            return strRtn;
        }
    }
    /// <summary>
    /// 报价修改记录
    /// </summary>
    public class PriceRecords
    {
        /// <summary>
        /// Index has no JsonProperty, so JSON keys it by the property name Index.
        /// </summary>
        public string Index { get; set; }
        /// <summary>
        /// 报价修改记录Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 包Id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// 供应商Id
        /// </summary>
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SpplierName { get; set; }
        /// <summary>
        /// 轮次Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 使用状态00 未报价 01 已报价 02 撤销报价
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// UseStatus转化
        /// </summary>
        public string UseStatusStr
        {
            get
            {
                // Codes outside "00" to "02", null included, map to an empty string.
                switch (UseStatus)
                {
                    case "00":
                        return "未报价";
                    case "01":
                        return "报价";
                    case "02":
                        return "撤销报价";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 报价IP
        /// </summary>
        [JsonProperty("offerIp")]
        public string OfferIp { get; set; }
        /// <summary>
        /// 报价浏览器
        /// </summary>
        [JsonProperty("offerBrowser")]
        public string OfferBrowser { get; set; }
    }


}

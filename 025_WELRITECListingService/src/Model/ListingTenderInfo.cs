/*
 * Carries one listing project as returned by the service, with each property bound to a JSON and
 * an XML element of the same camel-case name. Every value, including prices, dates and status, is
 * kept as the server's string without parsing or checking, so a missing element just leaves its
 * property null. GetListingTenderInfoList fills a list of these from the listingTenderInfoList
 * part of the reply.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ListingService.Model
{
    /// <summary>
    /// 开标项目
    /// </summary>
    public class ListingTenderInfo
    {
        /// <summary>
        /// packId and tenderNo match the names of the packId and tenderNo arguments that the other
        /// listing-service calls send.
        /// </summary>
        private string packId;             //产品Id
        private string packCode;           //产品编号
        private string listingPerson;      //开标人
        private string tenderNo;           //项目编号
        private string tenderName;         //项目名称
        private string listingStartDate;   //开标时间
        private string listingEndDate;     //公告截止时间
        /// <summary>
        /// startingPrice and bidPriceRange stay strings, so any arithmetic on them needs a parse by
        /// the caller, and bidUnit is a separate string that nothing here applies to them.
        /// </summary>
        private string startingPrice;      //起始价
        private string bidPriceRange;      //价格幅度
        private string bidUnit;            //金额单位
        /// <summary>
        /// Holds the code as text, such as "4", not as a number, and a value outside the listed
        /// codes is not rejected here.
        /// </summary>
        private string status;             //竞价状态（1报名审核中 2审核通过 3审核不通过 4开标中 5已开标 6已流标 7已推迟 8中止竞价）
        private string tenderNoNumber;          //唯一编号
        /// <summary>
        /// Both service-fee fields are passed through as the server's strings, with no conversion
        /// to bool or to a code here.
        /// </summary>
        private string isSaleBidServicefee;     //是否支付投标服务费
        private string bidServicePayStatus;     //投标服务费支付状态


        /// <summary>
        /// 唯一编号
        /// </summary>
        [XmlElement("tenderNoNumber"), JsonProperty("tenderNoNumber")]
        public string TenderNoNumber
        {
            get { return tenderNoNumber; }
            set { tenderNoNumber = value; }
        }

        /// <summary>
        /// 是否支付投标服务费
        /// </summary>
        [XmlElement("isSaleBidServicefee"), JsonProperty("isSaleBidServicefee")]
        public string IsSaleBidServicefee
        {
            get { return isSaleBidServicefee; }
            set { isSaleBidServicefee = value; }
        }

        /// <summary>
        /// 投标服务费支付状态
        /// </summary>
        [XmlElement("bidServicePayStatus"), JsonProperty("bidServicePayStatus")]
        public string BidServicePayStatus
        {
            get { return bidServicePayStatus; }
            set { bidServicePayStatus = value; }
        }

        /// <summary>
        /// 竞价状态（1报名审核中 2审核通过 3审核不通过 4开标中 5已开标 6已流标 7已推迟 8中止竞价）
        /// </summary>
        [XmlElement("status"), JsonProperty("status")]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 产品Id
        /// </summary>
        [XmlElement("packId"), JsonProperty("packId")]
        public string PackId
        {
            get { return packId; }
            set { packId = value; }
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        [XmlElement("packCode"), JsonProperty("packCode")]
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }

        /// <summary>
        /// 开标人
        /// </summary>
        [XmlElement("listingPerson"), JsonProperty("listingPerson")]
        public string ListingPerson
        {
            get { return listingPerson; }
            set { listingPerson = value; }
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("tenderNo"), JsonProperty("tenderNo")]
        public string TenderNo
        {
            get { return tenderNo; }
            set { tenderNo = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("tenderName"), JsonProperty("tenderName")]
        public string TenderName
        {
            get { return tenderName; }
            set { tenderName = value; }
        }

        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement("listingStartDate"), JsonProperty("listingStartDate")]
        public string ListingStartDate
        {
            get { return listingStartDate; }
            set { listingStartDate = value; }
        }

        /// <summary>
        /// 公告截止时间
        /// </summary>
        [XmlElement("listingEndDate"), JsonProperty("listingEndDate")]
        public string ListingEndDate
        {
            get { return listingEndDate; }
            set { listingEndDate = value; }
        }

        /// <summary>
        /// 起始价
        /// </summary>
        [XmlElement("startingPrice"), JsonProperty("startingPrice")]
        public string StartingPrice
        {
            get { return startingPrice; }
            set { startingPrice = value; }
        }

        /// <summary>
        /// 价格幅度
        /// </summary>
        [XmlElement("bidPriceRange"), JsonProperty("bidPriceRange")]
        public string BidPriceRange
        {
            get { return bidPriceRange; }
            set { bidPriceRange = value; }
        }

        /// <summary>
        /// 金额单位
        /// </summary>
        [XmlElement("bidUnit"), JsonProperty("bidUnit")]
        public string BidUnit
        {
            get { return bidUnit; }
            set { bidUnit = value; }
        }
    }
}

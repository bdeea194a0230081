/*
 * Holds one bid as returned by the server, mapped from JSON by Newtonsoft using camelCase names.
 * It adds two read-only display properties computed from the stored strings: the price in units of
 * ten thousand for yuan bids, and the bid time cut to whole seconds.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;

namespace WELRITEC.InquireComparePriceService.Model
{
    /// <summary>
    /// 询比价竞价信息 获取我的报价列表信息（逆向竞拍）返回结果
    /// </summary>
    public class InquireCompareBidPriceInfo
    {

        private string bidPrice;
        /// <summary>
        /// BidPrice
        /// </summary>
        [JsonProperty("bidPrice")]
        public string BidPrice
        {
            get { return bidPrice; }
            set { bidPrice = value; }
        }

        /// <summary>
        /// When currency is CNY or empty, the price is converted to decimal and divided by 10000,
        /// so "1234567" becomes "123.4567". Any other currency returns the price text unchanged. A
        /// non-numeric price in the CNY branch makes Convert.ToDecimal throw.
        /// </summary>
        public string BidPriceTenthousand
        {
            get { 
        
                //如果是人名币那么就让 报价/10000
                if (currency == "CNY" || string.IsNullOrEmpty(currency))
                {
                    return (Convert.ToDecimal(bidPrice) / 10000).ToString();
                }
                else {
                    //否则就直接显示原价即可
                    return bidPrice.ToString();
                }
            }
        }

        private string currency;
        /// <summary>
        /// Currency
        /// </summary>
        [JsonProperty("currency")]
        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        private string reviewCurrency;

        private string currentExchangeRate;

        private string bidPriceDateTime;
        /// <summary>
        /// BidPriceDateTime
        /// </summary>
        [JsonProperty("bidPriceDateTime")]
        public string BidPriceDateTime
        {
            get { return bidPriceDateTime; }
            set { bidPriceDateTime = value; }
        }

        //只显示年月日 时分秒
        //去掉毫秒
        public string BidPriceDateTimeTominute {
            // DateTime.Parse reads the text using the current culture, and the format string drops
            // fractional seconds. A null or unparseable bidPriceDateTime throws when this property
            // is read.
            get {
                return System.DateTime.Parse(bidPriceDateTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
        
        }

        /// <summary>
        /// SubjectInfo comes from the ProjectService model namespace.
        /// </summary>
        private List<SubjectInfo> subjectInfoList;
        /// <summary>
        /// SubjectInfoList
        /// </summary>
        [JsonProperty("subjectInfoList")]
        public List<SubjectInfo> SubjectInfoList
        {
            get { return subjectInfoList; }
            set { subjectInfoList = value; }

        }

        private List<WELRITEC.BaseModel.AttachmentFile> attachmentFileList;

        [JsonProperty("attachmentFileList")]
        public List<WELRITEC.BaseModel.AttachmentFile> AttachmentFileList
        {
            get { return attachmentFileList; }
            set { attachmentFileList = value; }
        }
        
    }
}

/*
 * Builds sample multi-round quote records for display without calling the service. Each call
 * returns a new list of ten SecondBidPriceItem objects. They share the same tender, pack, stage,
 * state and price XML, and differ only in the numbered pack name. The embedded XML has the
 * bidPriceList layout that SaveSecondPriceXML writes: one priceItem followed by item elements
 * directly under bidPrice, with no listOtherItem wrapper.
 */
using System;
using System.Collections.Generic;
using WELRITEC.SecondBidPriceService.Model;
using WELRITEC.BaseModel;

namespace WELRITEC.SecondBidPrice.TestData
{
    //短论报价测试数据
    public class SecondPriceItemData
    {
        /// <summary>
        /// A field rather than a local variable; each call replaces it with a new list of ten
        /// items.
        /// </summary>
        private List<SecondBidPriceItem> secondPriceList=new List<SecondBidPriceItem>();

        /// <summary>
        /// 获取投标报价数据单价项
        /// </summary>
        /// <returns></returns>
        public List<SecondBidPriceItem> GetSecondPriceItemData()
        {
            // The previous list is replaced, so lists returned by earlier calls are not changed by
            // this call.
            secondPriceList = new List<SecondBidPriceItem>();
            for (int i = 0; i < 10; i++)
            {
                SecondBidPriceItem item = new SecondBidPriceItem();
                // The same price XML is used for all ten records: one total price item and four
                // other items, each with empty value fields.
                item.BidPriceItemXML = "<?xml version=\"1.0\" encoding=\"utf-8\"?><bidPriceList xmlns=\"http://www.e-bidding.org\"><bidPrice><priceItem><valueAlign>MiddleLeft</valueAlign><id><![CDATA[]]></id><name><![CDATA[合计]]></name><unit><![CDATA[万元]]></unit><currencyName><![CDATA[美元]]></currencyName><value><![CDATA[904680000]]></value><contentValue><![CDATA[小写：90468万元大写：玖万零肆佰陆拾捌元整]]></contentValue><hasCapitalprice>false</hasCapitalprice><sortNo>0</sortNo></priceItem><item><valueAlign>MiddleLeft</valueAlign><id><![CDATA[]]></id><name><![CDATA[交货时间]]></name><unit><![CDATA[]]></unit><value><![CDATA[]]></value><contentValue><![CDATA[]]></contentValue><hasCapitalprice>false</hasCapitalprice><sortNo>0</sortNo></item><item><valueAlign>MiddleLeft</valueAlign><id><![CDATA[]]></id><name><![CDATA[交货地点]]></name><unit><![CDATA[]]></unit><value><![CDATA[]]></value><contentValue><![CDATA[]]></contentValue><hasCapitalprice>false</hasCapitalprice><sortNo>0</sortNo></item><item><valueAlign>MiddleLeft</valueAlign><id><![CDATA[]]></id><name><![CDATA[生成地址]]></name><unit><![CDATA[]]></unit><value><![CDATA[]]></value><contentValue><![CDATA[]]></contentValue><hasCapitalprice>false</hasCapitalprice><sortNo>0</sortNo></item><item><valueAlign>MiddleLeft</valueAlign><id><![CDATA[]]></id><name><![CDATA[联系人]]></name><unit><![CDATA[]]></unit><value><![CDATA[]]></value><contentValue><![CDATA[]]></contentValue><hasCapitalprice>false</hasCapitalprice><sortNo>0</sortNo></item></bidPrice></bidPriceList>";
                item.OfferContent = "";
                item.OfferCreateDateTime = "2019-1-9";
                item.OfferDateTime = "";
                item.OfferEndDateTime = "2019-2-12";
                item.OfferState = "00";
                // Every record is at round "1".
                item.OfferTimes =Convert.ToString( 1);
                item.OfferTitle = "多轮报价";
                item.PackCode = "001";
                // The suffix is i + 1, so the first record's pack name ends in 1 and the last ends
                // in 10.
                item.PackName = "演示工程标段" + (i + 1).ToString();
                // An empty list rather than null, so callers can loop over attachments without a
                // null check.
                item.SecondBidPriceAttFiles = new List<AttachmentFile>();
                item.StageIds = "001";
                item.StageType = "01";
                item.TenderName = "演示工程";
                item.TenderNo = "2019001";
                item.TenderNoNumber = "02342354234";
                secondPriceList.Add(item);
            }
            return secondPriceList;
        }
    }
}

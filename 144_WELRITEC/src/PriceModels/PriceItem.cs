using System;
using System.Drawing;
using System.Xml.Serialization;
using Comm.Library.XML;
using Newtonsoft.Json;

namespace WELRITEC.PriceModels
{
    /// <summary>
    /// 描述工程量清单报价与工程量清单报价汇总的的子项（一个底数及其子底数项）
    /// </summary>
    [XmlType("priceItem")]
    public class PriceItem : ICloneable
    {
        /// <summary>
        /// 值的对齐方式
        /// </summary>
        [XmlElement("valueAlign"), JsonProperty("valueAlign")]
        public ContentAlignment ValueAlign;

        /// <summary>
        /// 临时存放值
        /// </summary>
        private CData priceType1;


        /// <summary>
        /// 浅复制
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies references, so the clone shares every CData instance and the
            // private temporary value with this item; replacing a property on the clone leaves the
            // original untouched, but changing a shared CData object in place shows up in both.
            return (PriceItem)this.MemberwiseClone();
        }

        /// <summary>
        /// 此条内容的编号/ID
        /// </summary>
        [XmlElement("id"), JsonProperty("id")]
        public CData Id { get; set; }

        /// <summary>
        /// 是否为工程量清单报价费用项代码(true)或报价表固有常规费用项代码(false)
        /// </summary>
        [XmlElement("isPriceItem"), JsonProperty("isPriceItem")]
        public CData IsPriceItem { get; set; }

        /// <summary>
        /// 报价表类型：工程量清单报价(priceSheet)或工程量清单报价汇(priceSummary)
        /// </summary>
        [XmlElement("priceType"), JsonProperty("priceType")]
        public CData PriceType { get; set; }

        /// <summary>
        /// 自定义代码 当 isPriceItem 为 true 时才有意义
        /// </summary>
        [XmlElement("code"), JsonProperty("code")]
        public CData Code { get; set; }

        /// <summary>
        /// 自定义名称 当 isPriceItem 为 true 时才有意义
        /// </summary>
        [XmlElement("name"), JsonProperty("name")]
        public CData Name { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement("unit"), JsonProperty("unit")]
        public CData Unit { get; set; }

        /// <summary>
        /// 当单位为值时，代表值得货币类型代码
        /// </summary>
        [XmlElement("currencyCode"), JsonProperty("currencyCode")]
        public CData CurrencyCode { get; set; }

        /// <summary>
        /// 当单位为值时，代表值得货币类型
        /// </summary>
        [XmlElement("currencyName"), JsonProperty("currencyName")]
        public CData CurrencyName { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [XmlElement("value"), JsonProperty("value")]
        public CData Value { get; set; }

        /// <summary>
        /// 值的类型
        /// </summary>
        [XmlElement("valueType"), JsonProperty("valueType")]
        public CData ValueType { get; set; }

        /// <summary>
        /// 值的编辑类型
        /// </summary>
        [XmlElement("editType"), JsonProperty("editType")]
        public CData EditType { get; set; }

        /// <summary>
        /// 值得格式化类型
        /// </summary>
        [XmlElement("valueFormat"), JsonProperty("valueFormat")]
        public CData ValueFormat { get; set; }

        /// <summary>
        /// 值的自定义OPTION   当valueFormat是 Option时使用此值
        /// </summary>
        [XmlElement("valueOption"), JsonProperty("valueOption")]
        public CData ValueOption { get; set; }


        /// <summary>
        /// 是否存在有大写的值 当valueType是 number时使用此值
        /// </summary>
        [XmlElement("hasCapitalprice"), JsonProperty("hasCapitalprice")]
        public bool HasCapitalPrice { get; set; }

        /// <summary>
        /// 是否是必填项
        /// </summary>
        [XmlElement("isMust"), JsonProperty("isMust")]
        public string IsMust { get; set; }

        /// <summary>
        /// 备注及说明
        /// </summary>
        [XmlElement("memo"), JsonProperty("memo")]
        public string Memo { get; set; }

        /// <summary>
        /// 是否计入合计（01 计入）
        /// </summary>
        [XmlElement("joinTotal"), JsonProperty("joinTotal")]
        public CData JoinTotal { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        [XmlElement("sortNo"), JsonProperty("sortNo")]
        public int SortNo { get; set; }

        /// <summary>
        /// 判断是否固定写为 元|万元
        /// </summary>
        public bool IsCNYByUnit()
        {
            // Only the exact units "元" and "万元" count; any other spelling, surrounding spaces or
            // an empty unit returns false.
            return this.Unit == (CData)"元" || this.Unit == (CData)"万元";
        }

        /// <summary>
        /// 内容值
        /// </summary>
        [XmlElement("contentValue"), JsonProperty("contentValue")]
        public CData ContentValue { get; set; }

        /// <summary>
        /// 保存的数据类型类型
        /// </summary>
        [XmlElement("dataType"), JsonProperty("dataType")]
        public CData DataType { get; set; }

        /// <summary>
        /// 单位 //当单位为值时，代表具体得货币单位
        /// </summary>
        [XmlElement("currencyUnit"), JsonProperty("currencyUnit")]
        public CData CurrencyUnit { get; set; }

        /// <summary>
        /// 判断值类型是否为 字符串
        /// </summary>
        public bool VTIsString()
        {
            // An empty or missing ValueType counts as string, so string is the fallback type for
            // items that never had a type set.
            return string.IsNullOrEmpty((string)ValueType) || ValueType.Value.Equals("string");
        }

        /// <summary>
        /// 设置值类型 为 string
        /// </summary>
        public void SetVTIsString()
        {
            ValueType = (CData)"string";
        }

        /// <summary>
        /// 判断值类型是否为 number
        /// </summary>
        public bool VTIsNumber()
        {
            // Unlike the string check, an empty ValueType is never number; only the exact
            // lowercase text "number" matches.
            return !string.IsNullOrEmpty((string)ValueType) && ValueType.Value.Equals("number");
        }

        /// <summary>
        /// 设置值类型 为 number
        /// </summary>
        public void SetVTIsNumber()
        {
            ValueType = (CData)"number";
        }

        /// <summary>
        /// 判断值类型是否为 money
        /// </summary>
        public bool VTIsMoney()
        {
            // Only the exact lowercase text "money" matches, and an empty ValueType is never
            // money.
            return !string.IsNullOrEmpty((string)ValueType) && ValueType.Value.Equals("money");
        }

        /// <summary>
        /// 设置值类型 为 money
        /// </summary>
        public void SetVTIsMoney()
        {
            ValueType = (CData)"money";
        }

        /// <summary>
        /// 值里面的可选项
        /// </summary>
        [XmlElement("valueOptions"), JsonProperty("valueOptions")]
        public CData ValueOptions { get; set; }


        /// <summary>
        /// 前台Json传入的表示出来，后台没有用到(需要的话可以转换为ValueType)
        /// </summary>
        public string ItemType { get; set; }


        /// <summary>
        /// 获取 IsMust 是否为  true 
        /// </summary>
        public bool GetIsMust()
        {
            // Only the exact lowercase text "true" marks the item as required; "True", "1", null
            // or empty all mean not required.
            return !string.IsNullOrEmpty(IsMust) && IsMust.Equals("true");
        }




        /// <summary>
        /// Text fields get empty CData so comparisons and casts on them have a value to work on,
        /// but fields such as ValueType, CurrencyCode, CurrencyUnit and DataType stay null until
        /// set or deserialised.
        /// </summary>
        public PriceItem()
        {
            this.Id = (CData)"";
            this.Name = (CData)"";
            this.Unit = (CData)"";
            this.Value = (CData)"";
            this.ContentValue = (CData)"";
            this.SortNo = 0;
            this.Code = (CData)"";
            // Values are left-aligned and vertically centred unless the loaded data supplies
            // another alignment.
            this.ValueAlign = ContentAlignment.MiddleLeft;
        }



        /// <summary>
        /// 设置所有单价类型为默认常规类型
        /// </summary>
        public void SetToDefPriceUnit()
        {
            // Only the code and unit are set, so CurrencyName keeps whatever it held before and
            // may not match CNY.
            CurrencyCode = (CData)"CNY";
            CurrencyUnit = (CData)"元";
        }
    }
}

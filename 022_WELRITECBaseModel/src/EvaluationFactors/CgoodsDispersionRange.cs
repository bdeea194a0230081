/*
 * Describes the goods-type dispersion setup for XML, with a supplier count and a list of
 * difference conditions. It also defines the condition item that CdispersionRange uses too. Each
 * condition item stores a compare type, a deviation percent, an inclusive flag and a remove-low
 * value, all as strings. CompareType folds numeric codes or names into one of three names. Include
 * uses the same "大于"/"大于等于" mapping as the other inclusive flags.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 8.3.4货物类离散度动态比例
    /// </summary>
    public class CgoodsDispersionRange 
    {

        /// <summary>
        /// 供应商数量
        /// </summary>
        private string supplierNum = "";

        /// <summary>
        /// 供应商数量
        /// </summary>
        [XmlElement("supplierNum")]
        public string SupplierNum
        {
            // Stored as text with no parsing or check.
            get { return supplierNum; }
            set { supplierNum = value; }
        }

        /// <summary>
        /// 差值条件
        /// </summary>
        private List<CspecimenFilterConditionItem> specimenFilterConditionItemList = null;

        /// <summary>
        /// 差值条件
        /// </summary>
        [XmlArray("specimenFilterConditionItemList")]
        public List<CspecimenFilterConditionItem> SpecimenFilterConditionItemList
        {
            // Starts null and is omitted from XML until assigned, so callers must check before
            // iterating.
            get { return specimenFilterConditionItemList; }
            set { specimenFilterConditionItemList = value; }
        }

        /// <summary>
        /// 得分或无该类信息得分
        /// </summary>
        private string defaultScore = "";

    }
    
    /// <summary>
    /// XmlType names each element inside specimenFilterConditionItemList as
    /// specimenFilterConditionItem.
    /// </summary>
    [XmlType("specimenFilterConditionItem")]
    public class CspecimenFilterConditionItem
    {
        /// <summary>
        /// 差值条件
        /// </summary>
        private string compareType = "";

        /// <summary>
        /// 差值条件
        /// </summary>
        [XmlElement("compareType")]
        public string CompareType
        {
            get { return compareType; }
            set
            {
                // There is no lowercasing here, so matching is exact, and "second_first" stores
                // "". A null value falls to default and stores "" rather than throwing.
                switch (value)
                {
                    // Codes 1–3 and 4–6 collapse onto the same three names: "1" and "4" give
                    // "SECOND_FIRST", "2" and "5" give "THIRD_SECOND", and "3" and "6" give
                    // "THIRD_FIRST". The code that was set cannot be recovered from the stored
                    // name.
                    case "1":
                        compareType = "SECOND_FIRST";
                        break;
                    case "2":
                        compareType = "THIRD_SECOND";
                        break;
                    case "3":
                        compareType = "THIRD_FIRST";
                        break;
                    case "4":
                        compareType = "SECOND_FIRST";
                        break;
                    case "5":
                        compareType = "THIRD_SECOND";
                        break;
                    case "6":
                        compareType = "THIRD_FIRST";
                        break;
                    // Accepting the names themselves lets a value written to XML read back
                    // unchanged on the next load.
                    case "SECOND_FIRST":
                        compareType = "SECOND_FIRST";
                        break;
                    case "THIRD_SECOND":
                        compareType = "THIRD_SECOND";
                        break;
                    case "THIRD_FIRST":
                        compareType = "THIRD_FIRST";
                        break;
                    default:
                        compareType = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 偏差比
        /// </summary>
        private string deviationPercent = "";

        /// <summary>
        /// 偏差比
        /// </summary>
        [XmlElement("deviationPercent")]
        public string DeviationPercent
        {
            get { return deviationPercent; }
            set { deviationPercent = value; }
        }

        /// <summary>
        /// 是否包含
        /// </summary>
        private string include = "";

        /// <summary>
        /// 是否包含
        /// </summary>
        [XmlElement("include")]
        public string Include
        {
            get { return include; }
            set
            {
                // Unlike CompareType, this setter lowercases first, so a null value throws a
                // NullReferenceException here.
                switch (value.ToLower())
                {

                    case "大于":
                        this.include = "false";
                        break;
                    case "大于等于":
                        this.include = "true";
                        break;
                    case "false":
                        this.include = "false";
                        break;
                    case "true":
                        this.include = "true";
                        break;
                    default:
                        this.include = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 是否去低
        /// </summary>
        private string isRemoveLow = "";

        /// <summary>
        /// 是否去低
        /// </summary>
        [XmlElement("isRemoveLow")]
        public string IsRemoveLow
        {
            // Stored as given, with no mapping to "true"/"false" as Include does, so any text is
            // kept.
            get { return isRemoveLow; }
            set { isRemoveLow = value; }
        }

    }
}

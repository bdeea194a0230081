/*
 * Holds a dispersion-based dynamic ratio setup that is serialized to XML. It covers a supplier
 * count, up and down float percents, a list of difference conditions, second-versus-first and
 * average deviation thresholds, and a default score, all as strings. Each of the four inclusive
 * flags uses the same mapping: "大于等于" or "true" stores "true", "大于" or "false" stores "false", and
 * any other text stores "". No setter validates numbers or relates one field to another.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 8.3.3离散度动态比例
    /// </summary>
    public class CdispersionRange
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
            // The supplier count is kept as text. Nothing here parses it or checks that it is
            // positive.
            get { return supplierNum; }
            set { supplierNum = value; }
        }

        /// <summary>
        /// 包含上浮比例
        /// </summary>
        private string includeUpFloatPercent = "";

        /// <summary>
        /// 包含上浮比例
        /// </summary>
        [XmlElement("includeUpFloatPercent")]
        public string IncludeUpFloatPercent
        {
            get { return includeUpFloatPercent; }
            set
            {
                // Lowercasing only affects the English cases. A null value throws a
                // NullReferenceException before the switch is reached.
                switch (value.ToLower())
                {

                    // The cases are listed false-first here, the opposite order to
                    // CavgFloatRangeItem, but the outcome is the same: "大于" stores "false" and
                    // "大于等于" stores "true".
                    case "大于":
                        this.includeUpFloatPercent = "false";
                        break;
                    case "大于等于":
                        this.includeUpFloatPercent = "true";
                        break;
                    case "false":
                        this.includeUpFloatPercent = "false";
                        break;
                    case "true":
                        this.includeUpFloatPercent = "true";
                        break;
                    // Unrecognized text, such as "小于", clears the flag to "" instead of keeping
                    // the prior value.
                    default:
                        this.includeUpFloatPercent = "";
                        break;
                }

            }
        }

        /// <summary>
        /// 上浮比例
        /// </summary>
        private string upFloatPercent = "";

        /// <summary>
        /// 上浮比例
        /// </summary>
        [XmlElement("upFloatPercent")]
        public string UpFloatPercent
        {
            // Read back exactly as set. Whether the edge counts is decided only by
            // IncludeUpFloatPercent.
            get { return upFloatPercent; }
            set { upFloatPercent = value; }
        }

        /// <summary>
        /// 包含下浮比例
        /// </summary>
        private string includeDownFloatPercent = "";

        /// <summary>
        /// 包含下浮比例
        /// </summary>
        [XmlElement("includeDownFloatPercent")]
        public string IncludeDownFloatPercent
        {
            get { return includeDownFloatPercent; }
            set
            {
                // The down-float flag also uses the "大于"/"大于等于" labels rather than "小于" ones, so
                // "小于等于" here stores "".
                switch (value.ToLower())
                {

                    case "大于":
                        this.includeDownFloatPercent = "false";
                        break;
                    case "大于等于":
                        this.includeDownFloatPercent = "true";
                        break;
                    case "false":
                        this.includeDownFloatPercent = "false";
                        break;
                    case "true":
                        this.includeDownFloatPercent = "true";
                        break;
                    default:
                        this.includeDownFloatPercent = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 下浮比例
        /// </summary>
        private string downFloatPercent = "";

        /// <summary>
        /// 下浮比例
        /// </summary>
        [XmlElement("downFloatPercent")]
        public string DownFloatPercent
        {
            // Stored as raw text and paired with IncludeDownFloatPercent. No sign or range is
            // enforced.
            get { return downFloatPercent; }
            set { downFloatPercent = value; }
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
            // Starts null, and the list is not written to XML while null, so consumers must handle
            // a missing list.
            get { return specimenFilterConditionItemList; }
            set { specimenFilterConditionItemList = value; }
        }

        /// <summary>
        /// 包含次一标幅度
        /// </summary>
        private string includeHeightSecondFirstDeviationPercent = "";

        /// <summary>
        /// 包含次一标幅度
        /// </summary>
        [XmlElement("includeHeightSecondFirstDeviationPercent")]
        public string IncludeHeightSecondFirstDeviationPercent
        {
            get { return includeHeightSecondFirstDeviationPercent; }
            set
            {
                // Same mapping as the other inclusive flags. For example, "大于等于" stores "true",
                // "FALSE" stores "false" after lowercasing, and "" stores "".
                switch (value.ToLower())
                {

                    case "大于":
                        this.includeHeightSecondFirstDeviationPercent = "false";
                        break;
                    case "大于等于":
                        this.includeHeightSecondFirstDeviationPercent = "true";
                        break;
                    case "false":
                        this.includeHeightSecondFirstDeviationPercent = "false";
                        break;
                    case "true":
                        this.includeHeightSecondFirstDeviationPercent = "true";
                        break;
                    default:
                        this.includeHeightSecondFirstDeviationPercent = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 次一标幅度
        /// </summary>
        private string heightSecondFirstDeviationPercent = "";

        /// <summary>
        /// 次一标幅度
        /// </summary>
        [XmlElement("heightSecondFirstDeviationPercent")]
        public string HeightSecondFirstDeviationPercent
        {
            // This threshold is kept as text, independent of the difference conditions in
            // SpecimenFilterConditionItemList.
            get { return heightSecondFirstDeviationPercent; }
            set { heightSecondFirstDeviationPercent = value; }
        }

        /// <summary>
        /// 包含与均价偏移比
        /// </summary>
        private string includeHeightAvgDeviationPercent = "";

        /// <summary>
        /// 包含与均价偏移比
        /// </summary>
        [XmlElement("includeHeightAvgDeviationPercent")]
        public string IncludeHeightAvgDeviationPercent
        {
            get { return includeHeightAvgDeviationPercent; }
            set
            {
                // Uses the same mapping again, so a value read back from XML as "true" or "false"
                // passes through unchanged on the next load.
                switch (value.ToLower())
                {

                    case "大于":
                        this.includeHeightAvgDeviationPercent = "false";
                        break;
                    case "大于等于":
                        this.includeHeightAvgDeviationPercent = "true";
                        break;
                    case "false":
                        this.includeHeightAvgDeviationPercent = "false";
                        break;
                    case "true":
                        this.includeHeightAvgDeviationPercent = "true";
                        break;
                    default:
                        this.includeHeightAvgDeviationPercent = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 与均价偏移比
        /// </summary>
        private string heightAvgDeviationPercent = "";

        /// <summary>
        /// 与均价偏移比
        /// </summary>
        [XmlElement("heightAvgDeviationPercent")]
        public string HeightAvgDeviationPercent
        {
            // Kept as text, paired with IncludeHeightAvgDeviationPercent for whether the edge
            // counts.
            get { return heightAvgDeviationPercent; }
            set { heightAvgDeviationPercent = value; }
        }

        /// <summary>
        /// 得分或无该类信息得分
        /// </summary>
        private string defaultScore = "";

        /// <summary>
        /// 得分或无该类信息得分
        /// </summary>
        [XmlElement("defaultScore")]
        public string DefaultScore
        {
            // The score is stored as text with no numeric default. An unset value serializes as an
            // empty element.
            get { return defaultScore; }
            set { defaultScore = value; }
        }

    }
}

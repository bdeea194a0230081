/*
 * Plain data holders for the data-check screen. DataCheckResultModel nodes form a tree through
 * their child list and Id/PId strings, and each node carries a CheckResultTypeEnum result.
 * PriceShowModel carries one row of price display.
 */
using System.Collections.Generic;

namespace WELRITEC.BidFileDataCheckV2.Common 
{
    public class DataCheckResultModel
    {
        public DataCheckResultModel()
        {
        }
        /// <summary>
        /// The child list is created empty, so children can be added without a null check; it is a
        /// public field, not a property.
        /// </summary>
        public List<DataCheckResultModel> ChildDataChakResultList = new List<DataCheckResultModel>();
        public string Id { get; set; }
        public string PId { get; set; }
        public string ItemName { get; set; }
        public string ItemImageName { get; set; }
        public string CheckResult { get; set; }
        public string CheckResultImageName { get; set; }
        public string CheckResultForceColor { get; set; }
        public CheckResultTypeEnum ResultType { get; set; }
    }
    public class PriceShowModel
    {
        public string SortNo { get; set; }
        public string Name { get; set; }
        public bool IsPriceItem { get; set; }
        public string Value { get; set; }
    }
}

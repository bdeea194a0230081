using WELRITEC.BidFileDataCheckV2.Model;
using System.Collections.Generic;

namespace WELRITEC.BidFileDataCheckV2.Common
{
    /// <summary>
    /// 检测结果模型
    /// </summary>
    public class DataCheckResultModel
    {
        public string Id { get; set; }

        public string PId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 项目图标名
        /// </summary>
        public string ItemImageName { get; set; }

        /// <summary>
        /// 检测结果
        /// </summary>
        public string CheckResult { get; set; }

        /// <summary>
        /// 检测结果图标名
        /// </summary>
        public string CheckResultImageName { get; set; }

        /// <summary>
        /// 检测结果颜色
        /// </summary>
        public string CheckResultForceColor { get; set; }

        /// <summary>
        /// The values are distinct bits (1, 2, 4 up to 0x40), so several results can be OR-ed into
        /// one value, e.g. DATA_LOSS | PDF_FILE_LOSS = 12.
        /// </summary>
        public CheckResultTypeEnum ResultType { get; set; }

        /// <summary>
        /// 子级
        /// </summary>
        public List<DataCheckResultModel> ChildDataChakResultList = new List<DataCheckResultModel>();
    }

    /// <summary>
    /// 检测结果类型
    /// </summary>
    public enum CheckResultTypeEnum
    {
        /// <summary>
        /// 未添加水印
        /// </summary>
        WITHOUT_WATER_MARK = 1,
        /// <summary>
        /// 未补录投标报价
        /// </summary>
        WITHOUT_SIGN = 2,
        /// <summary>
        /// 数据丢失
        /// </summary>
        DATA_LOSS = 4,
        /// <summary>
        /// PDF表格丢失
        /// </summary>
        PDF_FILE_LOSS = 8,
        /// <summary>
        /// 数据未填写
        /// </summary>
        DATA_NOT_FILLED = 0x00000010,
        /// <summary>
        /// 数据未导入
        /// </summary>
        DATA_NOT_IMPORT = 0x00000020,
        /// <summary>
        /// 无法合并
        /// </summary>
        UNABLED_COMBINE_ATTACHED_LOSS = 0x00000040
    }


}

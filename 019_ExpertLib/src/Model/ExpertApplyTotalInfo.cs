using System.Collections.Generic;
using WELRITEC.ExpertLibraryService.Model;

namespace ExpertLib.Model
{
    /// <summary>
    /// 专家抽取申请的全部内容（temp\ExpertApplyTotalInfo\expertApplyTotalInfo.xml，压缩后随申请上传）
    /// </summary>
    public class ExpertApplyTotalInfo
    {
        /// <summary>
        /// 招标项目
        /// </summary>
        public BidProjectInfo BidProjectInfo { get; set; }

        /// <summary>
        /// 抽取申请
        /// </summary>
        public ExtractApplyInfo ExtractApplyInfo { get; set; }

        /// <summary>
        /// 回避单位
        /// </summary>
        public List<AvoidCompanySetting> AvoidCompanySettingList { get; set; }

        /// <summary>
        /// 抽取条件
        /// </summary>
        public List<ExtractConditionSetting> EextractConditionSettingList { get; set; }
    }
}

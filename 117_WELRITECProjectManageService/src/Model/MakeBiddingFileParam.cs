using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 编制文件入参
    /// </summary>
    public class MakeBiddingFileParam
    {
        /// <summary>
        /// 文件审查方式 00合格制 01 有限制经评审的最低投标价法
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fileQualificationType")]
        public string FileQualificationType { get; set; }

        /// <summary>
        /// 文件类型 00 招标文件  01 投标文件 02 勘察设计文件
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// 标段id 数据字段基本信息中包含
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 招标文件模版
        /// </summary>
        [Newtonsoft.Json.JsonProperty("procfileId")]
        public string ProcfileId { get; set; }

        /// <summary>
        /// 包件及阶段list
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packageStage")]
        public List<PackageInfoMakeFileParam> PackageStage { get; set; }
    }

    /// <summary>
    /// 包件及阶段
    /// </summary>
    public class PackageInfoMakeFileParam
    {
        /// <summary>
        /// 包件ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
    }
}

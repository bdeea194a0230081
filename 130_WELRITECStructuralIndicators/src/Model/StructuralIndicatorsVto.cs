using System.Collections.Generic;
using WELRITEC.BiddingService.Model;

namespace WELRITEC.StructuralIndicators.Model
{
    /// <summary>
    /// 评审指标编辑器（FrmMain）的启动参数。
    /// Written from its callers (140's FrmMaterialsForm, 039's chapters and FrmFrame; no part declares it): the
    /// parameters of FrmMain's constructor, with its defaults.
    /// </summary>
    public class StructuralIndicatorsVto
    {
        /// <summary>
        /// 编辑目录（评审因素文件所在目录）
        /// </summary>
        public string filePath { get; set; }

        /// <summary>
        /// 评审因素模板目录
        /// </summary>
        public string factorTemplatePath { get; set; }

        /// <summary>
        /// 标段/标包的显示名称
        /// </summary>
        public string packNameConstValue { get; set; }

        public bool isPack { get; set; } = true;

        public bool isShowDefaultIndicatorsTemplate { get; set; }

        /// <summary>
        /// 服务器接受的文件ID
        /// </summary>
        public string fileId { get; set; } = "";

        /// <summary>
        /// 工程专业类型
        /// </summary>
        public string professionalTypeCode { get; set; } = "";

        /// <summary>
        /// 是否资审
        /// </summary>
        public bool isPrequalification { get; set; }

        /// <summary>
        /// 是否显示评标点
        /// </summary>
        public bool isShowEvlPoint { get; set; } = true;

        public string accessToken { get; set; } = "";

        /// <summary>
        /// 投标人资格条件集合
        /// </summary>
        public List<QueryAllBulletinPackInfoVo> bidderQualificationList { get; set; }

        /// <summary>
        /// 单文件导入按钮是否显示
        /// </summary>
        public bool isSingleFileImportVisisble { get; set; } = true;
    }
}

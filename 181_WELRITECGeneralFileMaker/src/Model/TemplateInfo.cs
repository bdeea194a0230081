namespace WELRITEC.GeneralFileMaker.Model
{
    /// <summary>
    /// 模板信息：模板库中的一项（目录 dir、模板文件、网络模板 netTemplate/netSort ...）
    /// </summary>
    public class TemplateInfo
    {
        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 模板路径
        /// </summary>
        public string TemplatePath { get; set; }
    }
}

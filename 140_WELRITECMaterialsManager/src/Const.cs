/*
 * Holds process-wide static values for the current template: path, type, industry, professional
 * type and their codes, file id and title. It also holds fixed names and a relative tool path. The
 * static fields start empty and any code can overwrite them, so readers see the last value
 * written.
 */
using System;

namespace WELRITEC.MaterialsManager
{
    public class Const
    {
        public static string templatePath = String.Empty;
        public static string templateType = String.Empty;
        public static string templateTypeCode = String.Empty;
        public static string industryType = String.Empty;
        public static string industryTypeCode = String.Empty;
        public static string professionalType = String.Empty;
        public static string professionalTypeCode = String.Empty;
        public static string fileID = String.Empty;//文件的fileID

        /// <summary>
        /// Unlike the fields above, Title has no initializer and is null until set.
        /// </summary>
        public static string Title { get; set; }
        public const string CheckExePath = @"utils\welritec_fbjc\BookMarkMonitoringTool.exe";
        public const string Const_Chapters = "Chapters";
        public const string Const_evaluationindex = "evaluationindex";
        public const string Const_evaluationIndex_qualification = "evaluationindex_qualification";
        public const string Const_tenderdocument = "tenderdocument";
        public const string LocalTemplateShareName = "LocalTemplateShareName";
        /// <summary>
        /// 判断配置里是否是单文件本地优先，已下载了的本地ESL文件扩展名
        /// </summary>
        public const string LocalSigleExtendName = "ESL";
        /// <summary>
        /// 判断配置里是否是单文件本地优先，已下载了的本地EFL文件扩展名
        /// </summary>
        public const string LocalMultiExtendName = "EFL";
    }
}

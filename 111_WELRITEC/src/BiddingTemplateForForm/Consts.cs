/*
 * Holds the launch settings as mutable static strings, which MakeStrToDic in Program and
 * FrmForFormEdit fill from the key=value startup argument, plus fixed folder and material names.
 * The material names are lower-case so they can be matched against a lower-cased templateTypeCode.
 */
using System;

namespace WELRITEC.BiddingTemplateForForm
{
    public class Consts
    {
        public static String templatePath = string.Empty;//范本路径
        public static String templateType = string.Empty;//范本类型名称
        /// <summary>
        /// Starts empty, so until a templatetypecode key is parsed no material branch in Program or
        /// FrmForFormEdit matches and no editor opens.
        /// </summary>
        public static String templateTypeCode = string.Empty;//范本类型代码
        public static String industryType = string.Empty;//专业类型
        public static String industryTypeCode = string.Empty;//专业类型代码
        public static String professionalType = string.Empty;//子类型
        public static String professionalTypeCode = string.Empty;//子类型代码
        public static String fileID = string.Empty;//文件ID

        #region 常量

        /// <summary>反斜杠</summary>
        public static readonly String CONST_BACKSLASH = "\\";

        /// <summary>章节对应文件夹</summary>
        public static readonly String CONST_CHAPTER_FOLDER = "Chapters";

        /// <summary>投标文件格式</summary>
        public static readonly String CONST_BIDDINGFILE_MATERIAL = "biddingfile";

        /// <summary>评标指标</summary>
        public static readonly String CONST_EVALUATIONINDEX_MATERIAL = "evaluationindex";

        /// <summary>废标条款</summary>
        public static readonly String CONST_INVALIDCLAUSE_MATERIAL = "invalidclause";

        /// <summary>招标文件</summary>
        public static readonly String CONST_TENDERDOCUMENT_MATERIAL = "tenderdocument";
        #endregion
    }
}

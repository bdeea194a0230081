/*
 * Declares the shared enums for tags, bill tree nodes, industries, information sections,
 * operations, platforms, pricing steps, signature uses, subject categories and template sources.
 * InformationType and OperTypes give every member its own bit, so values combine with bitwise OR;
 * the rest are plain ordinals, some starting at 1 so that zero names no member.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.BiddingFileMaker.Common
{
    public enum BiddingFileFormatTagType
    {
        TenderStruct = 0,
        TenderStructText = 1,
        BidOpeningList = 2
    }

    /// <summary>
    /// Numbering starts at 1, so default(BillTreeNodeType) is 0 and matches no member; the same
    /// holds for IndustryTypeEnum and SignControlEnum.
    /// </summary>
    public enum BillTreeNodeType
    {
        Project = 1,
        Single = 2,
        Unit = 3,
        item = 4
    }

    public enum EvaluationMethodTagType
    {
        Text = 0,
        Factors = 1,
        InvalidConditions = 2,
        Steps = 3
    }

    public enum IndustryTypeEnum
    {
        Project = 1,
        Goods = 2,
        Services = 3,
        Others = 4
    }

    /// <summary>
    /// Each of the 16 members is a different single bit from 0x1 to 0x8000, so a set of sections
    /// fits in one int, e.g. BASIC_INFOMATION | OPENING_LIST = 0x5.
    /// </summary>
    public enum InformationType
    {
        /// <summary>
        /// 招标信息
        /// </summary>
        BASIC_INFOMATION = 0x1,
        /// <summary>
        /// 评标办法
        /// </summary>
        ASSESSMENT_APPROACH = 0x2,
        /// <summary>
        /// 开标一览表
        /// </summary>
        OPENING_LIST = 0x4,
        /// <summary>
        /// 清标报告文件
        /// </summary>
        BILL = 0x8,
        /// <summary>
        /// 附件文件夹
        /// </summary>
        ATTATCHMENTFOLDER = 0x10,
        /// <summary>
        /// 附件目录
        /// </summary>
        ATTATCHMENT = 0x20,
        /// <summary>
        /// 技术标准和要求
        /// </summary>
        TECHNOLOGYSTANDARD = 0x40,
        /// <summary>
        /// Each attachment member takes the bit just above its section, e.g. 0x40 then 0x80;
        /// PROJECTBUSINESSREQUIRES and LANDLISTINGTEMPLATE follow the same pattern.
        /// </summary>
        TECHNOLOGYSTANDARDATTATCHMENT = 0x80,
        /// <summary>
        /// 项目用途和商务要求
        /// </summary>
        PROJECTBUSINESSREQUIRES = 0x100,
        PROJECTBUSINESSREQUIRESATTATCHMENT = 0x200,
        /// <summary>
        /// 土地出让招标情况表
        /// </summary>
        LANDLISTINGTEMPLATE = 0x400,
        LANDLISTINGTEMPLATEATTATCHMENT = 0x800,
        /// <summary>
        /// 招投标业务资料文件夹
        /// </summary>
        BUSINESSDOCFOLDER = 0x1000,
        /// <summary>
        /// 招投标业务资料表
        /// </summary>
        BUSINESSDOC = 0x2000,
        /// <summary>
        /// 招投标文件基本信息表
        /// </summary>
        TENDERSTRUCT = 0x4000,
        /// <summary>
        /// 技术条款定义
        /// </summary>
        TECHNOLOGY = 0x8000
    }

    [Flags, Serializable, ComVisible(true)]
    public enum OperTypes
    {
        /// <summary>
        /// Delete | Apply gives 3, a value with both bits set.
        /// </summary>
        Delete = 1,
        Apply = 2
    }

    public enum PlatformType
    {
        /// <summary>
        /// Zero, so an unassigned PlatformType field holds WELRITEC.
        /// </summary>
        WELRITEC = 0,
        HBZBT = 1,
        KLMY = 2,
        NMDL = 3,
        ZTLB = 4,
        MELTANOR = 5,
        PRIRILOR = 6,
        RALVOBEX = 7,
        HN = 8,
        HNZHL = 9,
        ZHZH = 10,
        HLJEC = 11,
        GARRONIA = 12,
        SOLVORIO = 13,
        /// <summary>
        /// 14 is skipped, so (PlatformType)14 is a valid value with no name and ToString returns
        /// "14".
        /// </summary>
        PRIVITO = 15,
        MELNEVIK = 16,
        IXMELIA = 17,
        GDTNEW = 18
    }

    public enum PriceStepType
    {
        SelectStyleForm = 0,
        BidOpeningListForm = 1,
        MulBidOpeningListEditForm = 2,
        MulBidOpeningListViewForm = 3
    }

    /// <summary>
    /// 电子签章控件用途
    /// </summary>
    public enum SignControlEnum
    {
        DataDetect = 1,
        GeneralPDF = 2,
        UploadFile = 3
    }

    /// <summary>
    /// 投标报价和开标一览表默认的物资分类
    /// </summary>
    public enum SubjectTypeEnum
    {
        /// <summary>
        /// Implicit values are 0, 1 and 2, so an unassigned field reads Default.
        /// </summary>
        Default,
        Equipment,
        Material
    }

    /// <summary>
    /// 清标模板文件来源
    /// </summary>
    public enum TemplateFileSourceEnum
    {
        LocalFile,
        MaterialsLib
    }
}

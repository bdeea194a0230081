using System.Collections.Generic;

namespace WELRITEC.QualificationModels.StructModel
{
    /*以下为业务状态逻辑操作完成接口*****************/

    /// <summary>
    /// 结构类型的数据集合接口
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// This flag records unsaved changes to the collection. Whoever edits the collection must
        /// set it, and whoever saves must clear it.
        /// </summary>
        bool isChange { get; set; }
        /// <summary>
        /// 数据工作目录
        /// </summary>
        string workPath { get; set; }

        /// <summary>
        /// 结构类型
        /// </summary>
        string TType { get; }

        /// <summary>
        /// 序列化时名字
        /// </summary>
        string TypeSerializeName { get; }

        /// <summary>
        /// This holds the records of the collection, typed as IStructModel so that mixed record
        /// types share one list.
        /// </summary>
        List<WELRITEC.QualificationModels.BidFileModel.IStructModel> Qualifications { get; set; }

        /// <summary>
        /// This holds the records that are referenced, kept separate from Qualifications.
        /// </summary>
        List<WELRITEC.QualificationModels.BidFileModel.IStructModel> QualificationRefs { get; set; }

        /// <summary>
        /// This signature name is read-only and comes from the implementing type.
        /// </summary>
        string QuaSignName { get;  }

        /// <summary>
        /// 原材料文件
        /// </summary>
        string QuaName { get; set; }

        /// <summary>
        /// 配置文件
        /// </summary>
        string ConfigXmlName { get; }

        /// <summary>
        /// 库文件名
        /// </summary>
        string BidLibraryFileName { get; }

        /// <summary>
        /// This file identifier is read-only and fixed by the implementing type.
        /// </summary>
        string FileId { get; }

        /// <summary>
        /// This is the file name used for the Word output.
        /// </summary>
        string DocFileName { get; }

        /// <summary>
        /// This is the file name used for the PDF output.
        /// </summary>
        string PdfFileName { get;}

        /// <summary>
        /// 信息分类
        /// </summary>
        StructCategoryInfo CategoryType { get; }

        /// <summary>
        /// 章节类型
        /// </summary>
        string ChapterType { get; }

        /// <summary>
        /// This is the display form information attached to the collection.
        /// </summary>
        WELRITEC.QualificationModels.BidFile.ViewModel.FormInfos FormInfos { get; set; }

        /// <summary>
        /// 经验库同步委托
        /// </summary>
        WELRITEC.QualificationModels.BidFile.ViewModel.UpdateDelegateClass.upDateDelegate UpDate { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        string TemplateType { get; set; }

        /// <summary>
        /// 表达类型--2019/8/28增加标定载入表达
        /// </summary>
        string FrmType { get; set; }
    }

    /// <summary>
    /// 文件分类
    /// </summary>
    [System.Flags]
    public enum StructCategoryInfo
    {
        /// <summary>
        /// 资质
        /// </summary>
        QUALIFICATION = 0,

        /// <summary>
        /// 业绩
        /// </summary>
        PERFORMANCE = 1,

        /// <summary>
        /// 基本信息
        /// </summary>
        BIDDER_BASIC_INFO = 2,

        /// <summary>
        /// 营业执照
        /// </summary>
        BUSINESS_LICENSE = 4,
        
        /// <summary>
        /// 财务报告
        /// </summary>
        FINANCIAL_REPORY = 8,

        /// <summary>
        /// 项目主管列表
        /// </summary>
        PROJECT_LEADER = 16,

        /// <summary>
        ///委托人
        /// </summary>
        AGENCY = 32,

        /// <summary>
        /// 法定代表人
        /// </summary>
        LEGAL_PERSON = 64,

        /// <summary>
        /// 公司基本信息
        /// </summary>
        COMPANY_BASIC_INFO = 128,

        // The names the library (162) uses for three of them.
        AgencyInfo = AGENCY, LegalPersonInfo = LEGAL_PERSON, CompanyBasicInfo = COMPANY_BASIC_INFO
    }
}

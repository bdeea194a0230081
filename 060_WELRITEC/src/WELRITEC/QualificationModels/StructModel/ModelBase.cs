using System.Collections.Generic;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructModel
{
    /// <summary>
    /// 资质章节模型基类：章节的库文件、表单配置和文档名由子类给出，
    /// 表单配置在 QuaModelConsts.BidQuaFormConfigPath\QuaSignName\ConfigXmlName。
    /// </summary>
    public abstract class ModelBase : IModel
    {
        public bool isChange { get; set; }

        public string workPath { get; set; }

        public virtual string TType
        {
            get { return ChapterType; }
        }

        /// <summary>
        /// 库文件的根节点名
        /// </summary>
        public virtual string TypeSerializeName
        {
            get { return "Qualifications"; }
        }

        public abstract List<IStructModel> Qualifications { get; set; }

        public abstract List<IStructModel> QualificationRefs { get; set; }

        public virtual string QuaSignName
        {
            get { return "Qualification"; }
        }

        public string QuaName { get; set; }

        public virtual string ConfigXmlName
        {
            get { return QuaSignName + "Frm.xml"; }
        }

        public abstract string BidLibraryFileName { get; }

        public virtual string FileId
        {
            get { return QuaSignName; }
        }

        public abstract string DocFileName { get; }

        public abstract string PdfFileName { get; }

        public virtual StructCategoryInfo CategoryType
        {
            get { return StructCategoryInfo.QUALIFICATION; }
        }

        public abstract string ChapterType { get; }

        public abstract FormInfos FormInfos { get; set; }

        public abstract UpdateDelegateClass.upDateDelegate UpDate { get; set; }

        public string TemplateType { get; set; }

        public string FrmType { get; set; }
    }

    /// <summary>
    /// 业绩章节模型基类：所有业绩章节同存于 Performance 文件夹，按 ChapterType 区分。
    /// </summary>
    public abstract class PerformanceModelBase : ModelBase
    {
        /// <summary>
        /// 业绩表单配置文件名
        /// </summary>
        protected abstract string PerformanceConfigXmlName { get; }

        public override string ConfigXmlName
        {
            get { return PerformanceConfigXmlName; }
        }

        public override string QuaSignName
        {
            get { return "Performance"; }
        }

        public override string TypeSerializeName
        {
            get { return "Performances"; }
        }

        public override StructCategoryInfo CategoryType
        {
            get { return StructCategoryInfo.PERFORMANCE; }
        }

        /// <summary>
        /// 是否带货物清单
        /// </summary>
        public virtual bool IsHaveGoodsList
        {
            get { return false; }
        }

        /// <summary>
        /// 业绩状态（状态码，显示名）
        /// </summary>
        public Dictionary<string, string> PerformanceStatusAndName { get; set; }

        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        /// <summary>
        /// 章节的业绩、可引用的业绩（050的业绩章节窗体及其引用窗体读写）
        /// </summary>
        public List<StructBaseModel.Performance> PerformanceList { get; set; }

        public List<StructBaseModel.Performance> PerformanceRefList { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate { get; set; }
    }
}

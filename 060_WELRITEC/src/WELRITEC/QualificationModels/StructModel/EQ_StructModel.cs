/*
 * Defines a fixed set of bid-document chapter models, each a thin subclass that only pins down
 * string identifiers and file names for one chapter. The first group derives from
 * PerformanceModelBase and covers eight kinds of performance record. The second derives from
 * ModelBase and covers nine kinds of qualification record. Every class follows one naming scheme:
 * ChapterType is "EQ_" plus the class name without its "Model" suffix, and the .xml, .docx and
 * .pdf names share one stem, so a new chapter should follow the same pattern. No class adds logic
 * of its own, and instances share no state, because every added member is either a constant or a
 * per-instance auto-property.
 */
using System.Collections.Generic;
using Comm.Library;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.Res;
using Comm.Library.Log;
using WELRITEC.QualificationModels.BidFileModel;

using WELRITEC.QualificationModels.BidFile.ViewModel;

namespace WELRITEC.QualificationModels.StructModel
{
    #region 业绩
    /// <summary>
    /// Engineering-consulting performance chapter. Every override returns a literal, so all
    /// instances resolve to the same chapter key and the same files.
    /// </summary>
    public class EQ_EngineeringConsultModel : PerformanceModelBase
    {
        /// <summary>
        /// Chapter key, equal to the class name minus "Model": EQ_EngineeringConsultModel gives
        /// "EQ_EngineeringConsult". Changing either the class name or this literal on its own
        /// breaks that correspondence.
        /// </summary>
        public override string ChapterType
        {
            get
            {
                return "EQ_EngineeringConsult";
            }
        }

        /// <summary>
        /// Protected, so only PerformanceModelBase and its subclasses can read it. The name carries
        /// a "Frm" suffix that the library file name below does not have.
        /// </summary>
        protected override string PerformanceConfigXmlName
        {
            get
            {
                return "EngineeringConsultFrm.xml";
            }
        }
        
        /// <summary>
        /// Library file name is the FileId stem plus ".xml": "EngineeringConsultPerformance"
        /// becomes "EngineeringConsultPerformance.xml".
        /// </summary>
        public override string BidLibraryFileName
        {
            get
            {
                return "EngineeringConsultPerformance.xml";
            }
        }

        /// <summary>
        /// Shared stem for the library, Word and PDF names in this class. Renaming a file means
        /// changing this literal and the matching file-name literals together.
        /// </summary>
        public override string FileId
        {
            get 
            { 
                return "EngineeringConsultPerformance"; 
            }
        }
        /// <summary>
        /// Word output name, built from the FileId stem plus ".docx".
        /// </summary>
        public override string DocFileName
        {
            get
            {
                return "EngineeringConsultPerformance.docx";
            }
        }
        /// <summary>
        /// PDF output name, built from the same stem plus ".pdf". It therefore sits beside the
        /// .docx with only the extension differing.
        /// </summary>
        public override string PdfFileName
        {
            get
            {
                return "EngineeringConsultPerformance.pdf";
            }
        }
    }

    /// <summary>
    /// Information-service performance chapter. It has the same shape as the engineering-consulting
    /// model and differs only in its literals.
    /// </summary>
    public class EQ_InformationServiceModel : PerformanceModelBase
    {
        public override string ChapterType
        {
            get
            {
                return "EQ_InformationService";
            }
        }
 
        /// <summary>
        /// Form configuration name with the "Frm" suffix: "InformationServiceFrm.xml" against
        /// library "InformationServicePerformance.xml".
        /// </summary>
        protected override string PerformanceConfigXmlName
        {
            get
            {
                return "InformationServiceFrm.xml";
            }
        }
        
        public override string BidLibraryFileName
        {
            get
            {
                return "InformationServicePerformance.xml";
            }
        }

        /// <summary>
        /// Stem "InformationServicePerformance" is reused for the .xml, .docx and .pdf names in
        /// this class.
        /// </summary>
        public override string FileId
        {
            get 
            { 
                return "InformationServicePerformance"; 
            }
        }
        public override string DocFileName
        {
            get
            {
                return "InformationServicePerformance.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "InformationServicePerformance.pdf";
            }
        }
    }
    /// <summary>
    /// Operation-achievements performance chapter. Unlike most performance models here, its stem
    /// "OperationAchievements" has no "Performance" suffix.
    /// </summary>
    public class EQ_OperationAchievementsModel : PerformanceModelBase
    {
        public override string ChapterType
        {
            get
            {
                return "EQ_OperationAchievements";
            }
        }
 
        /// <summary>
        /// Configuration name without a "Frm" suffix, written as "OperationAchievements.xml".
        /// </summary>
        protected override string PerformanceConfigXmlName
        {
            get
            {
                return "OperationAchievements.xml";
            }
        }
        
        public override string BidLibraryFileName
        {
            get
            {
                return "OperationAchievements.xml";
            }
        }

         /// <summary>
         /// FileId "OperationAchievements" is the stem behind the .docx and .pdf names below.
         /// </summary>
         public override string FileId
        {
            get 
            { 
                return "OperationAchievements"; 
            }
        }
         public override string DocFileName
         {
             get
             {
                 return "OperationAchievements.docx";
             }
         }
         public override string PdfFileName
         {
             get
             {
                 return "OperationAchievements.pdf";
             }
         }
    }

    /// <summary>
    /// Operation-performance chapter. The stem "OperationPerformance" is the FileId and the base of
    /// all three file names.
    /// </summary>
    public class EQ_OperationPerformanceModel : PerformanceModelBase
    {
        public override string ChapterType
        {
            get
            {
                return "EQ_OperationPerformance";
            }
        }
 
        /// <summary>
        /// Differs from the library name "OperationPerformance.xml" only by the "Frm" infix.
        /// </summary>
        protected override string PerformanceConfigXmlName
        {
            get
            {
                return "OperationPerformanceFrm.xml";
            }
        }
        
        public override string BidLibraryFileName
        {
            get
            {
                return "OperationPerformance.xml";
            }
        }

        public override string FileId
        {
            get 
            { 
                return "OperationPerformance"; 
            }
        }
        public override string DocFileName
        {
            get
            {
                return "OperationPerformance.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "OperationPerformance.pdf";
            }
        }
    }

    /// <summary>
    /// Procurement performance chapter. Of the eight performance models in this file, it is the
    /// only one that overrides IsHaveGoodsList.
    /// </summary>
    public class EQ_ProcurementModel : PerformanceModelBase
        {
            public override string ChapterType
            {
                get
                {
                    return "EQ_Procurement";
                }
            }
 
            /// <summary>
            /// Form configuration "ProcurementFrm.xml", read through the protected
            /// PerformanceConfigXmlName override.
            /// </summary>
            protected override string PerformanceConfigXmlName
            {
                get
                {
                    return "ProcurementFrm.xml";
                }
            }
        
            public override string BidLibraryFileName
            {
                get
                {
                    return "ProcurementPerformance.xml";
                }
            }

            /// <summary>
            /// Stem "ProcurementPerformance", shared by the library, Word and PDF names below.
            /// </summary>
            public override string FileId
            {
                get 
                { 
                    return "ProcurementPerformance"; 
                }
            }
            public override string DocFileName
            {
                get
                {
                    return "ProcurementPerformance.docx";
                }
            }
            public override string PdfFileName
            {
                get
                {
                    return "ProcurementPerformance.pdf";
                }
            }

            /// <summary>
            /// Always true, turning on the goods-list flag for this chapter. The other seven
            /// performance models here keep the base value.
            /// </summary>
            public override bool IsHaveGoodsList { get { return true; } }
        }

        /// <summary>
        /// Production performance chapter, built to the same literal pattern as its siblings.
        /// </summary>
        public class EQ_ProductionModel : PerformanceModelBase
        {
            public override string ChapterType
            {
                get
                {
                    return "EQ_Production";
                }
            }
 
            protected override string PerformanceConfigXmlName
            {
                get
                {
                    return "ProductionFrm.xml";
                }
            }
        
            public override string BidLibraryFileName
            {
                get
                {
                    return "ProductionPerformance.xml";
                }
            }

            /// <summary>
            /// Stem "ProductionPerformance" feeds the .xml, .docx and .pdf names of this class.
            /// </summary>
            public override string FileId
            {
                get 
                { 
                    return "ProductionPerformance"; 
                }
            }
            public override string DocFileName
            {
                get
                {
                    return "ProductionPerformance.docx";
                }
            }
            public override string PdfFileName
            {
                get
                {
                    return "ProductionPerformance.pdf";
                }
            }
        }

        /// <summary>
        /// Supervision performance chapter, built to the same literal pattern.
        /// </summary>
        public class EQ_SupervisionModel : PerformanceModelBase
        {
            public override string ChapterType
            {
                get
                {
                    return "EQ_Supervision";
                }
            }
 
            protected override string PerformanceConfigXmlName
            {
                get
                {
                    return "SupervisionFrm.xml";
                }
            }
        
            public override string BidLibraryFileName
            {
                get
                {
                    return "SupervisionPerformance.xml";
                }
            }

            /// <summary>
            /// Stem "SupervisionPerformance", reused by the three file-name overrides.
            /// </summary>
            public override string FileId
            {
                get 
                { 
                    return "SupervisionPerformance"; 
                }
            }
            public override string DocFileName
            {
                get
                {
                    return "SupervisionPerformance.docx";
                }
            }
            public override string PdfFileName
            {
                get
                {
                    return "SupervisionPerformance.pdf";
                }
            }
        }

        /// <summary>
        /// Survey-design performance chapter, the last of the eight PerformanceModelBase subclasses
        /// in this file.
        /// </summary>
        public class EQ_SurveyDesignModel : PerformanceModelBase
        {
            public override string ChapterType
            {
                get
                {
                    return "EQ_SurveyDesign";
                }
            }
 
            protected override string PerformanceConfigXmlName
            {
                get
                {
                    return "SurveyDesignFrm.xml";
                }
            }
        
            public override string BidLibraryFileName
            {
                get
                {
                    return "SurveyDesignPerformance.xml";
                }
            }

            /// <summary>
            /// Stem "SurveyDesignPerformance", reused by the three file-name overrides.
            /// </summary>
            public override string FileId
            {
                get 
                { 
                    return "SurveyDesignPerformance"; 
                }
            }
            public override string DocFileName
            {
                get
                {
                    return "SurveyDesignPerformance.docx";
                }
            }
            public override string PdfFileName
            {
                get
                {
                    return "SurveyDesignPerformance.pdf";
                }
            }
        }
            #endregion
    #region 资信

    /// <summary>
    /// 基本信息
    /// </summary>
    public class EQ_QualificationModel : ModelBase
    {
        /// <summary>
        /// QuaSignName, library stem and output stem are all "Qualification". FileId is not
        /// overridden in this class, unlike seven of the other eight qualification models, so
        /// ModelBase decides its value.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "Qualification";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "Qualification.xml";
            }
        }

        public override string DocFileName
        {
            get
            {
                return "Qualification.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "Qualification.pdf";
            }
        }

        /// <summary>
        /// The chapter key "EQ_Qualification" is the class name minus "Model", like every other
        /// chapter key in this file.
        /// </summary>
        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification";
            }
        }
        /// <summary>
        /// This property and the three after it override ModelBase members as auto-properties. Each
        /// instance keeps its own list, form info and delegate, and each is null until a caller
        /// assigns it.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        /// <summary>
        /// Because this is a plain settable property, assigning a delegate replaces any earlier one
        /// rather than adding to it.
        /// </summary>
        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// CCC qualification chapter. QuaSignName, FileId and the file stems are all
    /// "QualificationCCC", and ChapterType inserts an underscore: "EQ_Qualification_CCC".
    /// </summary>
    public class EQ_Qualification_CCCModel : ModelBase
    {
        public override string QuaSignName
        {
            get
            {
                return "QualificationCCC";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationCCC.xml";
            }
        }
         /// <summary>
         /// This FileId equals QuaSignName. The same holds in every qualification model here that
         /// overrides FileId.
         /// </summary>
         public override string FileId
        {
            get
            {
                return "QualificationCCC";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationCCC.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationCCC.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_CCC";
            }
        }
        /// <summary>
        /// Per-instance storage, null until assigned, like the matching members in every ModelBase
        /// subclass in this file.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// 产品认证
    /// </summary>
    public class EQ_Qualification_CPRZModel : ModelBase
    {
        /// <summary>
        /// Sign name, FileId and file stems all read "QualificationCPRZ", and the chapter key is
        /// "EQ_Qualification_CPRZ".
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "QualificationCPRZ";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationCPRZ.xml";
            }
        }

        public override string FileId
        {
            get
            {
                return "QualificationCPRZ";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationCPRZ.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationCPRZ.pdf";
            }
        }
        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_CPRZ";
            }
        }
        /// <summary>
        /// Independent per-instance auto-properties. Nothing here links these lists to those of any
        /// other model.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// The GJ_GCJX chapter keeps the underscore from its class name in every identifier:
    /// "QualificationGJ_GCJX" and "EQ_Qualification_GJ_GCJX".
    /// </summary>
    public class EQ_Qualification_GJ_GCJXModel : ModelBase
    {
        public override string QuaSignName
        {
            get
            {
                return "QualificationGJ_GCJX";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationGJ_GCJX.xml";
            }
        }

        public override string FileId
        {
            get
            {
                return "QualificationGJ_GCJX";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationGJ_GCJX.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationGJ_GCJX.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_GJ_GCJX";
            }
        }
        /// <summary>
        /// These four overrides have no initializers, so a reader must expect null before the first
        /// assignment.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// The QTRY_JX chapter uses stem "QualificationQTRY_JX" for the sign name, FileId and all three
    /// file names.
    /// </summary>
    public class EQ_Qualification_QTRY_JXModel : ModelBase
    {
        public override string QuaSignName
        {
            get
            {
                return "QualificationQTRY_JX";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationQTRY_JX.xml";
            }
        }

        public override string FileId
        {
            get
            {
                return "QualificationQTRY_JX";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationQTRY_JX.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationQTRY_JX.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_QTRY_JX";
            }
        }
        /// <summary>
        /// Same per-instance storage pattern as the other qualification models: plain get/set with
        /// no validation.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// 各级奖项
    /// </summary>
    public class EQ_Qualification_GJ_JXModel : ModelBase
    {
        /// <summary>
        /// Stem "QualificationGJ_JX" is distinct from the GJ_GCJX stem, so the two chapters map to
        /// separate .xml, .docx and .pdf files.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "QualificationGJ_JX";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationGJ_JX.xml";
            }
        }

        public override string FileId
        {
            get
            {
                return "QualificationGJ_JX";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationGJ_JX.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationGJ_JX.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_GJ_JX";
            }
        }
        /// <summary>
        /// The lists are replaced wholesale through the setter. The property itself performs no
        /// copy or merge.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// Declared internal, unlike its public siblings, so it can only be referenced from within the
    /// same assembly. It still follows the "QualificationHBTX" and "EQ_Qualification_HBTX" naming.
    /// </summary>
    internal class EQ_Qualification_HBTXModel : ModelBase
    {
        public override string QuaSignName
        {
            get
            {
                return "QualificationHBTX";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationHBTX.xml";
            }
        }

        public override string FileId
        {
            get
            {
                return "QualificationHBTX";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationHBTX.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationHBTX.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_HBTX";
            }
        }
        /// <summary>
        /// Per-instance auto-properties, null until set, matching the other ModelBase subclasses.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// The HYPM chapter uses stem "QualificationHYPM" and key "EQ_Qualification_HYPM".
    /// </summary>
    public class EQ_Qualification_HYPMModel : ModelBase
    {
        public override string QuaSignName
        {
            get
            {
                return "QualificationHYPM";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationHYPM.xml";
            }
        }

        public override string FileId
        {
            get
            {
                return "QualificationHYPM";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationHYPM.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationHYPM.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_HYPM";
            }
        }
        /// <summary>
        /// Plain overrides with backing storage. A new ModelBase subclass copies these four lines.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }

    /// <summary>
    /// 项目经理资质
    /// </summary>
    public class EQ_Qualification_JLZZModel : ModelBase
    {
        /// <summary>
        /// Stem "QualificationJLZZ" for sign name and files. Like EQ_QualificationModel, it does
        /// not override FileId, so ModelBase supplies that value.
        /// </summary>
        public override string QuaSignName
        {
            get
            {
                return "QualificationJLZZ";
            }
        }
        public override string BidLibraryFileName
        {
            get
            {
                return "QualificationJLZZ.xml";
            }
        }
        public override string DocFileName
        {
            get
            {
                return "QualificationJLZZ.docx";
            }
        }
        public override string PdfFileName
        {
            get
            {
                return "QualificationJLZZ.pdf";
            }
        }

        public override string ChapterType
        {
            get
            {
                return "EQ_Qualification_JLZZ";
            }
        }
        /// <summary>
        /// The last of the nine qualification models. These four members carry the same
        /// per-instance, null-until-assigned storage as the rest.
        /// </summary>
        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate
        { get; set; }
    }
    #endregion


}

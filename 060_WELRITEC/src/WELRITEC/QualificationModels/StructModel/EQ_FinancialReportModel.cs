using System.Collections.Generic;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructModel
{
    /// <summary>
    /// 财务报告章节：库文件 Finance\Finance.xml，表单配置 Finance\FinanceFrm.xml
    /// </summary>
    public class EQ_FinancialReportModel : ModelBase
    {
        public override string QuaSignName { get { return "Finance"; } }

        public override string BidLibraryFileName { get { return "Finance.xml"; } }

        public override string DocFileName { get { return "Finance.docx"; } }

        public override string PdfFileName { get { return "Finance.pdf"; } }

        public override string ChapterType { get { return "EQ_FinancialReport"; } }

        public override string TypeSerializeName { get { return "Finances"; } }

        public override StructCategoryInfo CategoryType { get { return StructCategoryInfo.FINANCIAL_REPORY; } }

        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate { get; set; }
    }
}

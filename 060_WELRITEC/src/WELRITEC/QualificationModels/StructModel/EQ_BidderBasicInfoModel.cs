using System.Collections.Generic;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructModel
{
    /// <summary>
    /// 投标人基本情况章节：库文件 BidderBasicInfo\BidderBasicInfo.xml，表单配置 BidderBasicInfo\BidderBasicInfoFrm.xml
    /// </summary>
    public class EQ_BidderBasicInfoModel : ModelBase
    {
        public override string QuaSignName { get { return "BidderBasicInfo"; } }

        public override string BidLibraryFileName { get { return "BidderBasicInfo.xml"; } }

        public override string DocFileName { get { return "BidderBasicInfo.docx"; } }

        public override string PdfFileName { get { return "BidderBasicInfo.pdf"; } }

        public override string ChapterType { get { return "EQ_BidderBasicInfo"; } }

        public override string TypeSerializeName { get { return "BidderBasicInfos"; } }

        public override StructCategoryInfo CategoryType { get { return StructCategoryInfo.BIDDER_BASIC_INFO; } }

        public override List<IStructModel> Qualifications { get; set; }

        public override List<IStructModel> QualificationRefs { get; set; }

        public override FormInfos FormInfos { get; set; }

        public override UpdateDelegateClass.upDateDelegate UpDate { get; set; }
    }
}

using WELRITEC.BidQualificationService.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidQualification.View
{
    /// <summary>
    /// 投标人基本情况卡片（一般）：the chapter's card configuration (the card lines of its form configuration), as
    /// QuaCardMain shows every chapter's record.
    /// </summary>
    public class BidderBasicInfoCard : QuaCardMain<BidderBasicInfo>
    {
        public BidderBasicInfoCard(IStructModel bidderBasicInfo, IModel model, IBLL bll) : base(bidderBasicInfo, model, bll)
        {
        }
    }

    /// <summary>投标人基本情况卡片（施工）</summary>
    public class BidderBasicInfoCardToConstruction : BidderBasicInfoCard
    {
        public BidderBasicInfoCardToConstruction(IStructModel bidderBasicInfo, IModel model, IBLL bll) : base(bidderBasicInfo, model, bll)
        {
        }
    }

    /// <summary>投标人基本情况卡片（生产）</summary>
    public class BidderBasicInfoCardToProduction : BidderBasicInfoCard
    {
        public BidderBasicInfoCardToProduction(IStructModel bidderBasicInfo, IModel model, IBLL bll) : base(bidderBasicInfo, model, bll)
        {
        }
    }

    /// <summary>投标人基本情况卡片（勘察设计）</summary>
    public class BidderBasicInfoCardToSurveyDesign : BidderBasicInfoCard
    {
        public BidderBasicInfoCardToSurveyDesign(IStructModel bidderBasicInfo, IModel model, IBLL bll) : base(bidderBasicInfo, model, bll)
        {
        }
    }
}

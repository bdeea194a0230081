using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// 资质证书章节（EQ_Qualification）的业务类：QuaMainFrm 按章节类型 + "BLL" 创建；全部行为来自基类。
    /// </summary>
    public class EQ_QualificationBLL : BLLBase
    {
        public EQ_QualificationBLL(ModelBase t)
            : base(t)
        {
        }
    }
}

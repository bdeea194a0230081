using WELRITEC.QualificationModels.StructModel;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// 资信等级章节（EQ_Qualification_ZXDJ）的业务类：QuaMainFrm 按章节类型 + "BLL" 创建；全部行为来自基类。
    /// </summary>
    public class EQ_Qualification_ZXDJBLL : BLLBase
    {
        public EQ_Qualification_ZXDJBLL(ModelBase t)
            : base(t)
        {
        }
    }
}

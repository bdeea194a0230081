using WELRITEC.QualificationModels.BidFileModel.CommonHelper;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 视图接口
    /// </summary>
    internal interface IView<T>
    {
        /// <summary>回传事件</summary>
        event ReturnStructFromBid<T> ReturnStructFromBid;
        /// <summary>回传单个结构体信息</summary>
        event ReturnStruct EventReturnStructModel;
    }
}

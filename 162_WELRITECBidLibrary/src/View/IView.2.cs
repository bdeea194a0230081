using static WELRITEC.QualificationModels.BidFileModel.CommonHelper;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 界面与回调事件接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    interface IView<T>
    {
        /// <summary>
        /// 回调 参数类型为自身
        /// </summary>
        event ReturnStructFromBid<T> ReturnStructFromBid;

        /// <summary>
        /// 回调 参数类型为模型
        /// </summary>
        event ReturnStruct EventReturnStructModel;
    }
}

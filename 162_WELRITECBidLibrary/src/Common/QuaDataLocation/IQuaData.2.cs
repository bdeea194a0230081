using WELRITEC.BaseModel;
using WELRITEC.QualificationModels.StructModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    /// <summary>
    /// One data store per record type T, hiding whether records are local or in the cloud.
    /// </summary>
    public interface IQuaData<T>
    {
        /// <summary>
        /// 结构名称
        /// </summary>
        string StructName
        {
            get;
        }

        /// <summary>
        /// 提交数据/修改数据
        /// </summary>
        /// <param name="submitData">提交的数据</param>
        /// <param name="oldData">修改前数据</param>
        /// <param name="folderName"></param>
        /// <param name="msg">提示消息</param>
        /// <param name="path">路径</param>
        /// <returns></returns>
        bool SubmitOrModifyData(Form form,T submitData, T oldData, string folderName, out string msg, string path="");

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <param name="articleType">访问类型（01.业绩       02.人员    03.通用机械  04.材料设备  05.不合格产品  06.资格文件  07.专用机械）</param>
        /// <param name="path">路径</param>
        /// <param name="typeSerializeName">类型</param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="pageNumber">页数</param>
        /// <param name="searchWords">查询字符串</param>
        /// <param name="mtType">默认空，区分人员和机械社保(人员：personnel 机械:mechanical)</param>
        /// <returns></returns>
        List<T> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "",string mtType="");

        /// <summary>
        /// 投标前自检的列表请求
        /// </summary>
        /// <param name="articleType">访问类型（01.业绩       02.人员    03.通用机械  04.材料设备  05.不合格产品  06.资格文件  07.专用机械）</param>
        /// <param name="path">路径</param>
        /// <param name="typeSerializeName">类型</param>
        /// <param name="pageInfo">分页信息</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="pageNumber">页数</param>
        /// <param name="searchWords">查询字符串</param>
        /// <param name="mtType">默认空，区分人员和机械社保(人员：personnel 机械:mechanical)</param>
        /// <returns></returns>
        List<T> GetDataListForCheck(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", string mtType = "");

        /// <summary>
        /// 获取数据详情
        /// </summary>
        /// <param name="getData"></param>
        /// <returns></returns>
        T GetDataDetail(T getData);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="data">要删除的数据</param>
        /// <param name="list">对应类型数据</param>
        /// <param name="model">模型</param>
        /// <returns></returns>
        bool DeleteData(T data,ref List<T> list,IModel model);

        /// <summary>
        /// 类型：确认
        /// </summary>
        bool ConfirmQualification(string fileRelationId);
    }
}

using WELRITEC.QualificationModels.StructModel;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseModel;

namespace WELRITEC.BidLibrary.Common.QuaDataLocation
{
    /// <summary>
    /// 数据接口
    /// </summary>
    public interface IQuaData<T>
    {
        /// <summary>结构体名称</summary>
        string StructName { get; }
        /// <summary>保存/修改数据</summary>
        /// <param name="form">窗体对象</param>
        /// <param name="submitData">提交或则修改的数据</param>
        /// <param name="oldData">旧数据</param>
        /// <param name="folderName">文件夹名称</param>
        /// <param name="msg">返回信息</param>
        /// <param name="path">Xml路径</param>
        /// <returns></returns>
        bool SubmitOrModifyData(Form form, T submitData, T oldData, string folderName,out string msg, string path = "");
        /// <summary>获取数据列表</summary>
        /// <param name="articleType">文章类型</param>
        /// <param name="path">路径</param>
        /// <param name="typeSerializeName">结构体类型名称</param>
        /// <param name="pageInfo">信息</param>
        /// <param name="pageSize">每页条目数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="searchWords">搜索关键字</param>
        /// <param name="mtType">报表类型</param>
        /// <returns></returns>
        List<T> GetDataList(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "", 
            string mtType="");
        /// <summary>标书检测列表获取数据</summary>
        /// <param name="articleType">文章类型</param>
        /// <param name="path">路径</param>
        /// <param name="typeSerializeName">结构体类型名称</param>
        /// <param name="pageInfo">信息</param>
        /// <param name="pageSize">每页条目数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="searchWords">搜索关键字</param>
        /// <param name="mtType">报表类型</param>
        /// <returns></returns>
        List<T> GetDataListForCheck(string articleType, string path, string typeSerializeName, ref PageInfo pageInfo, string pageSize = "", string pageNumber = "", string searchWords = "",
            string mtType = "");
        /// <summary>获取数据详情</summary>
        /// <param name="getData">数据详情</param>
        /// <returns></returns>
        T GetDataDetail(T getData);
        /// <summary>删除数据</summary>
        /// <param name="data">结构体数据</param>
        /// <param name="list">列表数据</param>
        /// <param name="model">结构体模型</param>
        /// <returns></returns>
        bool DeleteData(T data, ref List<T> list, IModel model);
        /// <summary>确认资质</summary>
        /// <param name="fileRelationId">关联Id</param>
        /// <returns></returns>
        bool ConfirmQualification(string fileRelationId);
    }
}

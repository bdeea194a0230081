using WELRITEC.BidQualificationService.Model;
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidQualificationService
{
    /// <summary>
    /// Paged, per-user searches over four kinds of company credentials. Every argument, page
    /// numbers included, travels as text. Each method reports its outcome two ways: a null list
    /// means the call failed and lInfo carries the message, while an empty list means the search
    /// succeeded but matched nothing. size returns the total record count across all pages, not the
    /// count of the returned page. Only the performance search also takes a start and end time.
    /// </summary>
    public interface IBidQualificationService
    {
        /// <summary>
        /// 查询用户资质信息
        /// </summary>
        /// <param name="quaType">资质类型0：企业认证 1：企业资质 2：企业业绩 3：财务报表</param>
        /// <param name="searchWord">搜索项</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="page">页码</param>
        /// <param name="size">返回 总记录数</param>
        /// <param name="lInfo">返回 错误信息</param>
        /// <returns>null:获取失败 count=0说明没有资质信息</returns>
        List<WELRITEC.BidQualificationService.Model.Qualification> GetQualificationList(string userId, string accessToken, string password,
            string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo);

        /// <summary>
        /// 查询用户企业业绩
        /// </summary>
        /// <param name="searchWord">搜索项</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="page">页码</param>
        /// <param name="size">返回 总记录数</param>
        /// <param name="lInfo">返回 错误信息</param>
        /// <returns>null:获取失败 count=0说明没有企业业绩</returns>
        List<WELRITEC.BidQualificationService.Model.Performance> GetPerformanceList(string userId, string accessToken, string password,
            string searchWord, string pageSize, string page, string startTime, string endTime, ref string size, ref string lInfo);

        /// <summary>
        /// 查询用户财务信息
        /// </summary>
        /// <param name="searchWord">搜索项</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="page">页码</param>
        /// <param name="size">返回 总记录数</param>
        /// <param name="lInfo">返回 错误信息</param>
        /// <returns>null:获取失败 count=0说明没有财务信息</returns>
        List<WELRITEC.BidQualificationService.Model.Finance> GetFinanceList(string userId, string accessToken, string password,
            string searchWord, string pageSize, string page, ref string size, ref string lInfo);

        /// <summary>
        /// 查询用户企业认证
        /// </summary>
        /// <param name="searchWord">搜索项</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="page">页码</param>
        /// <param name="size">返回 总记录数</param>
        /// <param name="lInfo">返回 错误信息</param>
        /// <returns>null:获取失败 count=0说明没有企业认证</returns>
        List<WELRITEC.BidQualificationService.Model.BusinessLicense> GetBusinessLicenseList(string userId, string accessToken, string password,
            string searchWord, string pageSize, string page, ref string size, ref string lInfo);
    }
}

/*
 * Declares a contract for fetching six kinds of record lists. Each call takes the same user id,
 * access token and password, a search word, and the page size and page number as strings. Two
 * extra strings, size and lInfo, come back through ref parameters, so callers must assign both
 * before each call, as C# requires for ref arguments.
 */
using System.Collections.Generic;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidQualificationService
{
    /// <summary>
    /// Paging values are typed as strings, so parsing and range checks on pageSize and page are
    /// left to implementations.
    /// </summary>
    public interface IBidQualificationService
    {
        /// <summary>
        /// 获取资质信息
        /// </summary>
        List<Qualification> GetQualificationList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo);

        /// <summary>
        /// 获取业绩信息
        /// </summary>
        List<Performance> GetPerformanceList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, string startTime, string endTime, string chapterType, ref string size, ref string lInfo);

        /// <summary>
        /// 获取财务信息
        /// </summary>
        List<Finance> GetFinanceList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, ref string size, ref string lInfo);


        /// <summary>
        /// Takes exactly the parameters of GetFinanceList, with no quaType filter.
        /// </summary>
        List<BusinessLicense> GetBusinessLicenseList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, ref string size, ref string lInfo);

        /// <summary>
        /// Like GetQualificationList, this takes a quaType filter ahead of the search word.
        /// </summary>
        List<ProjectLeader> GetProjectLeaderList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo);

        /// <summary>
        /// Takes the same parameter list as GetProjectLeaderList, quaType included.
        /// </summary>
        List<BidderBasicInfo> GetBidderBasicInfoList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo);
    }
}

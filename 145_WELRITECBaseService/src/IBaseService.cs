/*
 * Contract for the base service: server time with different fallbacks, the tool update version
 * record, and dictionary tree lists. BaseServiceFactory supplies its implementation.
 */
using WELRITEC.BaseService.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.BaseService
{
    public interface IBaseService
    {
        DateTime GetServerTime();

        /// <summary>
        /// 获取通用系统时间，请求带上登录令牌（主程序借此保持令牌有效）
        /// </summary>
        DateTime GetServerTime(string accessToken);

        /// <summary>
        /// Unlike GetServerTime, failures in the implementation fall back to GetNTSCTime rather
        /// than to the local clock.
        /// </summary>
        DateTime GetServerTimeOrCTSCTime();

        DateTime GetNTSCTime();

        /// <summary>
        /// 获取最新的工具版本信息
        /// </summary>
        /// <param name="version">当前版本号</param>
        /// <returns></returns>
        VersionInfo GetToolUpdateVersionInfo(string version);

        List<Dictionary> GetDictionaryTreeListByType(string username, string accessToken, string password, string dictionaryType, string parentId, string level);
    }
}

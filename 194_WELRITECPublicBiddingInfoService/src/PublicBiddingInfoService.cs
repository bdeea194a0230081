/*
 * Wraps remote service operations for projects, dictionaries, bulletins, bidding files, packs, bid
 * records, sign-up audits, bid opening, fees, winning suppliers, evaluation results and archiving.
 * Most methods follow one path. They take a base URL from SettingConfig.SystemConfigManager() and
 * append '?' plus an operation name. They format credentials and arguments into an '&'-prefixed
 * query fragment and send both through HttpWebRequestUtils.RequestString. They read the reply with
 * JsonResultPack (status, Msg, named data values) and turn one named value into model objects with
 * JsonResolveTool.Deserialize. These methods read and write no fields, so calls share no state,
 * can come in any order, and each caller passes credentials every time.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace WELRITEC.PublicBiddingInfoService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;

    /// <summary>
    /// 公共库-项目信息
    /// </summary>
    public partial class PublicBiddingInfoService : IPublicBiddingInfoService
    {

        #region 我的项目
        /// <summary>
        /// 获取项目信息列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="searchKey"></param>
        /// <param name="totalCount"></param>
        ///<param name="lInfo"></param>
        /// <returns></returns>
        public List<TenderProjectP> GetMyProjectList(string username, string accessToken, string password, string pageNo, string pageSize, string searchKey, out string totalCount, ref string lInfo)
        {
            // totalCount is an out parameter and must be assigned on every path, so it starts
            // empty. It stays empty when the request fails, or when parsing throws before the
            // total is read further down.
            totalCount = "";
            // The operation name goes after '?' on the URL. The keyValues fragment below begins
            // with '&' so that it continues the same query, the way PayBulltinOrderByEBank joins
            // them by plain concatenation.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getMyTenderProjectPageList";
            // Only the search text is escaped here. A null searchKey becomes "", and characters
            // such as spaces or '&' are percent-encoded, so "road & bridge" goes out as
            // keyWord=road%20%26%20bridge instead of splitting into a stray parameter. The
            // server-side name is keyWord, not searchKey. The other values are inserted exactly as
            // passed.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&pageNo={3}&pageSize={4}&keyWord={5}", username, accessToken, password, pageNo, pageSize, Uri.EscapeDataString(searchKey ?? ""));
            // The code reads message only when RequestString returns true, and errormsg only when
            // it returns false.
            string message, errormsg;
            // The bool from RequestString chooses between parsing the reply and copying the
            // request's error text back to the caller.
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The empty list made here is replaced by the result of Deserialize, so the
                    // caller receives whatever Deserialize produces for the tenderProjectList
                    // value.
                    List<TenderProjectP> iList = new List<TenderProjectP>();
                    // This method does not consult RetIsOk before reading data. The list and total
                    // are taken from the reply whatever its status, and anything the parser cannot
                    // handle surfaces as an exception caught below.
                    string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("tenderProjectList");
                    iList = JsonResolveTool.Deserialize<List<TenderProjectP>>(dataKeyValue);
                    // The total is returned as the raw string under the totalCount data key, so
                    // callers convert it themselves. It is read after the list, so if
                    // deserializing the list throws, totalCount remains "".
                    totalCount = JsonResultPack.GetInstance(message).GetDataKeyValue("totalCount");
                    return iList;
                }
                catch (Exception ex)
                {
                    // lInfo is left alone on this path. After an exception the caller gets null,
                    // and lInfo still holds whatever value it passed in.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // When the request itself fails, the transport's error text replaces the caller's
                // lInfo and null signals the failure.
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        /// 获取取字典信息列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="dictionaryType"></param>
        /// <param name="parentId"></param>
        /// <param name="level"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<DictionaryData> GetDictionaryDataList(string username, string accessToken, string password, string dictionaryType, string parentId, string level, ref string lInfo)
        {
            // Dictionary data comes from the base service URL, not the project service URL used by
            // the project methods, so a change to either setting affects different methods.
            string url = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?getDictionaryTreeListByType";
            // dictionaryType, parentId and level are inserted as given. Empty strings are sent as
            // empty parameters, for example parentId= with nothing after it.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&dictionaryType={3}&parentId={4}&level={5}", username, accessToken, password, dictionaryType, parentId, level);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Only a reply whose status is OK is searched for dictionaryTreeList. Any
                    // other status makes the server's Msg the result text, and it is logged.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        List<DictionaryData> iList = new List<DictionaryData>();
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("dictionaryTreeList");
                        iList = JsonResolveTool.Deserialize<List<DictionaryData>>(dataKeyValue);
                        return iList;
                    }
                    else
                    {
                        // JsonResultPack.GetInstance is called again for each value read from the
                        // same message. The status, Msg and data values all come from the one
                        // reply string.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Parse or deserialize failures end here. The caller sees null with lInfo
                    // unchanged, the same as a non-OK reply except that lInfo was not updated.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }


        /// <summary>
        /// 保存或者修改项目基本信息时调用该服务唯一校验项目编号以及项目编号之前的序号是否存在
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool isUniqueTenderProjec(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderName, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // The project service checks uniqueness of a project number together with its sequence
            // number. tenderId, tenderName and stageType travel with it so the server can judge
            // the record being saved or edited.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?isUniqueTenderProject";
            // Eight values are formatted into the fragment in the order of the placeholders {0} to
            // {7}. Adding a parameter means adding both a placeholder and an argument in the same
            // position.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&tenderNo={4}&tenderName={5}&tenderNoNumber={6}&stageType={7}", userName, accessToken, password, tenderId, tenderNo, tenderName, tenderNoNumber, stageType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {

                // This method has no try block. If JsonResultPack cannot read the reply, the
                // exception reaches the caller instead of turning into false as it does in the
                // other boolean methods.
                if (JsonResultPack.GetInstance(message).RetIsOk())
                {

                    // On an OK reply the server's Msg is still copied out, so the caller has text
                    // to show for both outcomes.
                    lInfo = JsonResultPack.GetInstance(message).Msg;
                    return true;
                }
                else
                {
                    // On a non-OK reply a progress marker and then the whole raw response are
                    // written to the log, more than the other methods record.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(message);
                    // A false return can mean either a non-OK reply (lInfo holds the server's Msg)
                    // or a failed request (lInfo holds the transport error). lInfo is the only way
                    // to tell them apart.
                    lInfo = JsonResultPack.GetInstance(message).Msg;
                    return false;
                }
            }
            else
            {

                // A transport failure also yields false, so a caller that only checks the bool
                // cannot distinguish "not unique" from "could not ask".
                lInfo = errormsg;
                return false;
            }
        }

        /// <summary>
        /// 获取指定项目信息详情
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public TenderProjectInfo GetTenderProjectDetail(string username, string accessToken, string password, string tenderNo, ref string lInfo)
        {
            // Details are looked up by tenderNo alone. The project service locates the record from
            // the number and the credentials.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getTenderProjectDetail";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}", username, accessToken, password, tenderNo);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The value under tenderProjectDetailList is deserialized into one
                        // TenderProjectInfo, so the reply must carry a single object under that
                        // key for this call to succeed. A JSON array there would fail and fall
                        // into the catch.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("tenderProjectDetailList");
                        TenderProjectInfo tenderProjectInfo = JsonResolveTool.Deserialize<TenderProjectInfo>(dataKeyValue);
                        // The server's Msg is copied out on success as well as on failure, so
                        // lInfo reflects the last reply either way.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return tenderProjectInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading the details gives null without updating lInfo.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {

                // A request failure gives null with the transport's error in lInfo.
                lInfo = errormsg;
                return null;
            }
        }

        #endregion

        #region 招标文件
        /// <summary>
        /// 获取项目公告列表-0招标文件，1答疑澄清
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="bulletinType"></param>
        /// <returns></returns>
        public List<BulletinInfodD> GetBulletinInfoList(string username, string accessToken, string password, string tenderNo, string bulletinType, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Bulletin lists come from the bulletin service URL, a separate setting from the
            // project service.
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getProjectBulletinList";
            // bulletinType, tenderNoNumber and stageType are passed through as strings unchanged,
            // so they must already be the codes the server expects.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&bulletinType={4}&tenderNoNumber={5}&stageType={6}", username, accessToken, password, tenderNo, bulletinType, tenderNoNumber, stageType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Data is read only after an OK status. A non-OK reply returns null with the
                    // server's Msg in lInfo.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        List<BulletinInfodD> iList = new List<BulletinInfodD>();
                        // bulletinInfoList is the data key for this operation. A reply that lacks
                        // it leaves the outcome to what GetDataKeyValue and Deserialize do with a
                        // missing value.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("bulletinInfoList");
                        iList = JsonResolveTool.Deserialize<List<BulletinInfodD>>(dataKeyValue);
                        return iList;
                    }
                    else
                    {
                        // The Msg is both returned through lInfo and logged, so failures show in
                        // the log even when the caller ignores lInfo.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged with the exception object, and the method returns
                    // null.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        /// 根据标包<see cref="PackBulletin"/>
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken"></param>
        /// <param name="password">用户密码，用BASE64加密</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="bulletinType">公告类型（0.招标文件；1.澄清与修改）</param>
        /// <param name="tenderNoNumber">项目序号</param>
        /// <param name="stageType">获取的阶段类型（01表示获取基本信息中的最新的允许信息；02表示获取上架信息；03表示获取交易信息）</param>
        /// <returns></returns>
        public List<PackBulletin> GetBulletinPackList(string username, string accessToken, string password, string tenderNo, string bulletinType, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // This takes the same inputs as GetBulletinInfoList but calls getBulletinPackList. The
            // reply is read from packBulletinList into PackBulletin items instead of flat
            // bulletins.
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getBulletinPackList";
            // The fragment is identical to the one in GetBulletinInfoList, so both operations get
            // the same stage and type filters.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&bulletinType={4}&tenderNoNumber={5}&stageType={6}", username, accessToken, password, tenderNo, bulletinType, tenderNoNumber, stageType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The same status gate as the other bulletin calls: only an OK reply is
                    // deserialized.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        List<PackBulletin> iList = new List<PackBulletin>();
                        // The key read here is packBulletinList. GetBiddingFilePackList reads this
                        // same key name from a different operation.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("packBulletinList");
                        iList = JsonResolveTool.Deserialize<List<PackBulletin>>(dataKeyValue);
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        /// 根据公告ID获取服务器公告信息<see cref="BulletinInfodD"/>
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken"></param>
        /// <param name="password">用户密码，用BASE64加密</param>
        /// <param name="bulletinId">公告id</param>
        /// <returns></returns>
        public BulletinInfodD GetBulletinInfo(string username, string accessToken, string password, string bulletinId, ref string lInfo)
        {
            // A single bulletin is fetched by bulletinId alone, with no project number or stage.
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?getBulletinInfoById";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}", username, accessToken, password, bulletinId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // bulletinInfo is read as one object, not a list, and the Msg is copied
                        // out on success too.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("bulletinInfo");
                        BulletinInfodD bulletinInfodD = JsonResolveTool.Deserialize<BulletinInfodD>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return bulletinInfodD;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        ///  删除公告信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool DelBulletin(string username, string accessToken, string password, string bulletinId, ref string lInfo)
        {
            // Deletion is sent to the bulletin service by bulletinId. No project or stage is
            // needed in the query.
            string url = SettingConfig.SystemConfigManager().GetBulletinServiceUrl() + "?deleteBulletinById";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}", username, accessToken, password, bulletinId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Success is judged only by the reply status. No data value is read, so the
                    // reply body beyond status and Msg does not matter here.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // On success lInfo receives the server's Msg, which callers can show as
                        // confirmation.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception gives false without touching lInfo, so a caller may see a stale
                    // message next to the false result.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }

        /// <summary>
        /// 进入网银支付 查询我的订单列表
        /// 跳转网银支付页
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="payModeId"></param>
        /// <param name="orderNo"></param>
        /// <param name="payExtinfoId"></param>
        public void PayBulltinOrderByEBank(string username, string accessToken, string password, string payModeId, string orderNo, string payExtinfoId)
        {
            // The pay bulletin service URL is used here. The query carries the payment mode, the
            // order number and an extra payment info id.
            string url = SettingConfig.SystemConfigManager().GetPayBulletinServiceUrl() + "?bulletinPay";
            // The values are inserted unescaped, exactly as they arrive, into the URL that is
            // opened below.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&payModeId={3}&orderNo={4}&payExtinfoId={5}", username, accessToken, password, payModeId, orderNo, payExtinfoId);
            // No request is sent and no reply is parsed. The full URL, query included, is handed
            // to Process.Start to be opened outside this process. There is no return value and no
            // lInfo, and any exception Process.Start raises reaches the caller.
            Process.Start(url + keyValues);
        }

        #endregion

        #region 招标文件
        /// <summary>
        /// 获取项目招标文件列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public List<BiddingFileInfo> GetProjectBiddingFileInfoList(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Bidding file lists come from the bidding file service URL, another separate setting.
            string url = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?getProjectBiddingFileInfoList";
            // The list is filtered by project number, sequence number and stage type. No file type
            // is sent here, unlike GetBiddingFilePackList.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&stageType={5}", username, accessToken, password, tenderNo, tenderNoNumber, stageType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Only an OK reply is deserialized. Any other status returns null and records
                    // the server's Msg.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        List<BiddingFileInfo> iList = new List<BiddingFileInfo>();
                        // biddingFileInfoList holds the list, which is deserialized into
                        // BiddingFileInfo items.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("biddingFileInfoList");
                        iList = JsonResolveTool.Deserialize<List<BiddingFileInfo>>(dataKeyValue);
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // A deserialize or parse failure yields null, logged with the exception.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        /// 根据标包<see cref="PackBiddingFile"/>
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken"></param>
        /// <param name="password">用户密码，用BASE64加密</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="tenderNoNumber">项目序号</param>
        /// <param name="stageType">获取的阶段类型（01表示获取基本信息中的最新的允许信息；02表示获取上架信息；03表示获取交易信息）</param>
        /// <returns></returns>
        public List<PackBiddingFile> GetBiddingFilePackList(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Per-pack bidding files come from the same bidding file service, through the
            // getBiddingFilePackList operation.
            string url = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?getBiddingFilePackList";
            // biddingFileType is fixed to 01 at the end of the query, so callers cannot request
            // another file type through this method.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&stageType={5}&biddingFileType=01", username, accessToken, password, tenderNo, tenderNoNumber, stageType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The usual status gate: only OK replies reach the deserializer.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        List<PackBiddingFile> iList = new List<PackBiddingFile>();
                        // The data key read is packBulletinList, and its items are deserialized as
                        // PackBiddingFile. The reply for this operation must use that key name for
                        // a list to come back.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("packBulletinList");
                        iList = JsonResolveTool.Deserialize<List<PackBiddingFile>>(dataKeyValue);
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        /// 根据招标文件ID获取招标文件信息<see cref="BiddingFileInfoP"/>
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken"></param>
        /// <param name="password">用户密码，用BASE64加密</param>
        /// <param name="biddingFileId">招标文件id</param>
        /// <returns></returns>
        public BiddingFileInfoP GetBiddingFileInfoById(string username, string accessToken, string password, string biddingFileId, ref string lInfo)
        {
            // One bidding file's details are fetched by its id alone.
            string url = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?getBiddingFileInfoById";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&biddingFileId={3}", username, accessToken, password, biddingFileId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The new instance made here is immediately replaced by Deserialize's
                        // result, so a caller can still receive null if Deserialize yields null.
                        BiddingFileInfoP biddingFileInfoP = new BiddingFileInfoP();
                        // biddingFileInfo is read as a single object, not a list.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("biddingFileInfo");
                        biddingFileInfoP = JsonResolveTool.Deserialize<BiddingFileInfoP>(dataKeyValue);
                        return biddingFileInfoP;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }



        /// <summary>
        ///  获取下载路径
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken"></param>
        /// <param name="password">密码，使用BASE64进行加密</param>
        /// <param name="lInfo">服务返回消息</param>
        /// <returns>招标文件下载路径</returns>
        public string GetBiddingFileDownURL(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string stageType, string mode, string accessType, ref string lInfo)
        {
            // The download URL is requested from the bidding file service, with pack codes, a mode
            // and an access type alongside the project keys.
            string url = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?getBiddingFileDownURL";
            // Nine values fill placeholders {0} to {8}. packCodes is passed as one string, so any
            // list of codes must already be joined in the form the server expects.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&stageType={6}&mode={7}&accessType={8}", userName, accessToken, password, tenderNo, tenderNoNumber, packCodes, stageType, mode, accessType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The biddingFile value is deserialized into BiddingFileDown, and only its
                        // BiddingFileDownURL property is passed back.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("biddingFile");
                        BiddingFileDown biddingFileDown = JsonResolveTool.Deserialize<BiddingFileDown>(dataKeyValue);
                        // If Deserialize yields null, reading the property throws. The catch then
                        // returns null, which looks the same to the caller as a failed request
                        // except that lInfo is unchanged.
                        return biddingFileDown.BiddingFileDownURL;
                    }
                    else
                    {
                        // A non-OK reply gives null and the server's Msg, so a null URL always
                        // comes with a reason in lInfo except after an exception.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }



        /// <summary>
        /// 根据id删除招标文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="biddingFileId">招标文件id</param>
        /// <returns></returns>
        public bool DeleteBiddingFileById(string userName, string accessToken, string password, string biddingFileId, ref string tmpInfo)
        {
            // Deletes a bidding file by id through the bidding file service.
            string url = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?deleteBiddingFileById";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&biddingFileId={3}", userName, accessToken, password, biddingFileId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Once the status is OK, the method still reads biddingFile and deserializes
                    // it. If that step throws, the catch returns false even though the server
                    // reported success.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("biddingFile");
                        BiddingFileDown biddingFileDown = JsonResolveTool.Deserialize<BiddingFileDown>(dataKeyValue);
                        // The deserialized object does not affect the result. Reaching this line
                        // is what makes the method return true.
                        return true;
                    }
                    else
                    {
                        // This method reports through tmpInfo, which plays the part lInfo plays in
                        // the other methods.
                        tmpInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(tmpInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions give false and leave tmpInfo as the caller passed it.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                // A transport failure puts errormsg into tmpInfo.
                tmpInfo = errormsg;
                return false;
            }
        }

        #endregion

        #region 标包服务


        /// <summary>
        /// 获取交易中心列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNo"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TradingCenter> GetTradingCenter(string username, string accessToken, string password, string pageSize, string pageNo, out string totalCount, ref string lInfo)
        {
            // The out total is cleared first so that every exit path leaves it assigned. It is ""
            // whenever no total could be read.
            totalCount = "";
            // Trading centres are paged from the project service. pageSize comes before pageNo in
            // both the signature and the query.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getTradingCenter";
            // Only credentials and paging values are sent, so every caller gets the same list,
            // split into pages.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&pageSize={3}&pageNo={4}", username, accessToken, password, pageSize, pageNo);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Unlike GetMyProjectList, this paged call checks the status before reading
                    // the list and the total.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        List<TradingCenter> iList = new List<TradingCenter>();
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("tradingCenterList");
                        iList = JsonResolveTool.Deserialize<List<TradingCenter>>(dataKeyValue);
                        // The total is read after the list, so if deserializing the list throws,
                        // totalCount remains "".
                        totalCount = JsonResultPack.GetInstance(message).GetDataKeyValue("totalCount");
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }

        }

        /// <summary>
        /// 获取标包信息列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="searchKey"></param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TenderPack> GetTenderPackPageList(string username, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string pageNo, string pageSize, string searchKey, out string totalCount, ref string lInfo)
        {
            totalCount = "";
            // Packs are listed from the project service for one project, given by id, number and
            // sequence, with paging and a search text.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getTenderPackPageList";
            // searchKey is made null-safe and percent-escaped as in GetMyProjectList, but here it
            // is sent under the name searchKey rather than keyWord.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&tenderNo={4}&tenderNoNumber={5}&pageNo={6}&pageSize={7}&searchKey={8}", username, accessToken, password, tenderId, tenderNo, tenderNoNumber, pageNo, pageSize, Uri.EscapeDataString(searchKey ?? ""));
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // No RetIsOk check comes first. The pack list value, the Msg and the total are
                    // all read whatever the reply's status.
                    string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("tenderPackList");
                    // lInfo is set from the reply on every successful request. On a non-OK reply
                    // the caller therefore still receives the server's message, while the list is
                    // whatever Deserialize makes of tenderPackList.
                    lInfo = JsonResultPack.GetInstance(message).Msg;
                    totalCount = JsonResultPack.GetInstance(message).GetDataKeyValue("totalCount");
                    // Deserialize runs last, after lInfo and totalCount are set. If it throws, the
                    // caller gets null, but those two values are already filled from the reply.
                    return JsonResolveTool.Deserialize<List<TenderPack>>(dataKeyValue);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }

        }


        /// <summary>
        /// 保存标包信息并返回生成的标包ID及结果标包的ID
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="tenderPack"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SaveTenderPack(string username, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, TenderPack tenderPack, ref string lInfo)
        {
            // Saves a pack through the project service. The whole TenderPack object travels as one
            // query value.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?saveTenderPack";
            // The TenderPack is serialized to JSON, and a null result becomes "". It is then
            // percent-escaped so its quotes, braces and any '&' stay inside the single tenderPack
            // parameter. For example, a name "A&B" would otherwise end the parameter at the '&'.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&tenderNo={4}&tenderNoNumber={5}&tenderPack={6}", username, accessToken, password, tenderId, tenderNo, tenderNoNumber, Uri.EscapeDataString(JsonResolveTool.Serialize(tenderPack) ?? ""));
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Only the status decides success. Any ids the server creates are not read
                    // from the reply here, only its Msg.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The server's Msg is returned on success so the caller can show the
                        // outcome text.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }

        }

        /// <summary>
        /// 保存标包信息时调用该服务唯一标包id
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType">阶段类型（01-最新备案信息；02-上架信息；03-已开标交易信息）</param>
        /// <param name="stageId">阶段ID在stageType为01时为基本信息ID，为02时为项目上架信息ID，为03时为项目交易ID</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool IsUniqueTenderPack(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string packId, string packCode, string stageType, string stageId, ref string lInfo)
        {
            // Checks that a pack is unique within a project stage. stageId is read according to
            // stageType, as the parameter notes describe.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?isUniqueTenderPack";
            // Ten values map to placeholders {0} to {9} in signature order. packId and packCode
            // are sent as given, and empty values are sent as empty parameters.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&tenderNo={4}&tenderNoNumber={5}&packId={6}&packCode={7}&stageType={8}&stageId={9}", userName, accessToken, password, tenderId, tenderNo, tenderNoNumber, packId, packCode, stageType, stageId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // A true result means the server reported OK for the uniqueness check. A false
                    // result with the server's Msg means it did not.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }

        /// <summary>
        /// 项目进入下一阶段时判断标包是否填写标包信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="stageType">阶段类型（01-最新备案信息；02-上架信息；03-已开标交易信息）</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool CheckTenderProjectPack(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Checks, before a project moves to its next stage, whether its packs have been filled
            // in.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?checkTenderProjectPack";
            // The query carries only the credentials and tenderId. The server looks up the pack
            // state from the project id.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}", userName, accessToken, password, tenderId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // An OK status returns true with the server's Msg in lInfo. Any other status
                    // returns false with its Msg logged.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }

        /// <summary>
        /// 根据标包ID删除标包信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool DeleteTenderPackById(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string packId, string stageType, ref string lInfo)
        {
            // Deletes one pack through the project service by packId, within the project and
            // stage.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?deleteTenderPackById";
            // In this fragment stageType fills placeholder {6} and packId fills {7}, although
            // packId comes before stageType in the signature. The order of the arguments to
            // string.Format is what matters, not the order of the parameters.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&tenderNo={4}&tenderNoNumber={5}&stageType={6}&packId={7}", userName, accessToken, password, tenderId, tenderNo, tenderNoNumber, stageType, packId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Success is judged by the reply status alone.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }


        /// <summary>
        /// 根据项目编号和项目序号删除项目基本信息
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <returns></returns>
        public bool DeleteTenderProjectById(string userName, string accessToken, string password, string tenderId, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Deletes a project's base information through the project service, by id, number,
            // sequence and stage.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?deleteTenderProjectById";
            // All four project keys and the stage are sent together, so the server can match the
            // exact record.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&tenderNo={4}&tenderNoNumber={5}&stageType={6}", userName, accessToken, password, tenderId, tenderNo, tenderNoNumber, stageType);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // An OK status returns true with the server's Msg. Any other status returns
                    // false and logs that Msg.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }
        /// <summary>
        /// 我的待办项目
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="roleType">项目角色</param>
        /// <param name="projectType">01未发布 02已发布</param>
        /// <param name="totalCount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TodoProjectInfo> GetMyTodoProjectList(string username, string accessToken, string password, string pageNo, string pageSize, string roleType, string projectType, out string totalCount, ref string lInfo)
        {
            // Thread.Sleep(0) only gives up the rest of the current thread's time slice. It adds
            // no real delay.
            Thread.Sleep(0);
            string message = File.ReadAllText(Application.GetApplicationStarupPath() + "\\res\\Data\\todoProjectInfoList.xml", Encoding.Default);
            // The total and the to-do list both come from the file's content, and no status is
            // checked. The same file gives the same result for any paging or role values passed
            // in.
            totalCount = JsonResultPack.GetInstance(message).GetDataKeyValue("totalCount");
            string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("todoProjectInfoList");

            return JsonResolveTool.Deserialize<List<TodoProjectInfo>>(dataKeyValue);
        }

        /// <summary>
        /// 删除标包信息时调用该服务判断该标包下是否已经有关联业务（已经绑定了供应商的标包不允许删除）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool DeleteTenderPackById(string userName, string accessToken, string password, string tenderId, string packId, ref string lInfo)
        {
            // This calls the same deleteTenderPackById operation as the nine-argument overload
            // above, but sends only tenderId and packId. C# chooses between the two overloads by
            // their different argument lists.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?deleteTenderPackById";
            // The shorter fragment has no number, sequence or stage, so the server must identify
            // the pack from the two ids alone.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderId={3}&packId={4}", userName, accessToken, password, tenderId, packId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Same outcome rules as the other boolean calls: true with Msg on OK, false
                    // with Msg logged otherwise.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }
        #endregion

        #region 投标信息   
        /// <summary>
        /// 根据标段编号统计投标信息
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <returns></returns>
        public List<SupplierBidInfoProject> GetProjectBidRecordInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo)
        {

            // Bid records for one pack in a stage come from the bid info service, a separate
            // setting.
            string url = SettingConfig.SystemConfigManager().GetBidInfoServiceUrl() + "?getProjectBidRecordInfoList";
            // packCode and stageId narrow the statistics to one pack at one stage, along with the
            // project number and sequence.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageType={6}&stageId={7}", userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageType, stageId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // Only an OK reply is deserialized, and its Msg is copied out on success too.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("supplierBidInfoProjectList");
                        List<SupplierBidInfoProject> supplierBidInfoProjectList = JsonResolveTool.Deserialize<List<SupplierBidInfoProject>>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return supplierBidInfoProjectList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // From this method on, the failure paths return a new empty list instead
                        // of null, so callers can iterate without a null check. Only the success
                        // path returns Deserialize's result directly.
                        return new List<SupplierBidInfoProject>();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // An exception still gives an empty list. lInfo is left as it was, so an empty
                    // result with an old lInfo can mean either "no records" or "could not read".
                    return new List<SupplierBidInfoProject>();
                }
            }
            else
            {
                lInfo = errormsg;
                // A transport failure gives an empty list together with the error text.
                return new List<SupplierBidInfoProject>();
            }


        }


        /// <summary>
        /// 根据项目阶段ID获取名单报名申请列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ApplyInfo> GetProjectApplyInfoList(string userName, string accessToken, string password, string stageId, ref string lInfo)
        {
            // Sign-up applications for one stage come from the apply info service, with stageId as
            // the only filter.
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getProjectApplyInfoList";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&stageId={3}", userName, accessToken, password, stageId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The list is read from the applyInfo key. GetApplyInfoById reads that
                        // same key name as a single object.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("applyInfo");
                        List<ApplyInfo> supplierBidInfoProjectList = JsonResolveTool.Deserialize<List<ApplyInfo>>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return supplierBidInfoProjectList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // A non-OK reply gives an empty list with the server's Msg in lInfo.
                        return new List<ApplyInfo>();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return new List<ApplyInfo>();
                }
            }
            else
            {
                lInfo = errormsg;
                return new List<ApplyInfo>();
            }

        }


        /// <summary>
        ///  获取名单审核信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="signUpId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public ApplyInfo GetApplyInfoById(string userName, string accessToken, string password, string signUpId, ref string lInfo)
        {
            // Fetches one sign-up record by signUpId from the apply info service.
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfoById";
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&signUpId={3}", userName, accessToken, password, signUpId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // applyInfo is deserialized as a single ApplyInfo here, not as a list.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("applyInfo");
                        ApplyInfo applyInfo = JsonResolveTool.Deserialize<ApplyInfo>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return applyInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // Failures return an empty ApplyInfo rather than null, so callers must use
                        // lInfo, not a null test, to detect them.
                        return new ApplyInfo();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // This is the only catch that copies the exception message into lInfo, so a
                    // parse failure here is visible to the caller as text.
                    lInfo = ex.Message;
                    return new ApplyInfo();
                }
            }
            else
            {
                lInfo = errormsg;
                // A transport failure also gives an empty ApplyInfo, with the transport error in
                // lInfo.
                return new ApplyInfo();
            }

        }

        /// <summary>
        /// 名单报名审核提交
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="signUpId"></param>
        /// <param name="auditStatus"></param>
        /// <param name="auditOption"></param>
        /// <param name="packids"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool AuditApplyInfoById(string userName, string accessToken, string password, string signUpId, string auditStatus, string auditOption, string packids, ref string lInfo)
        {
            // Submits an audit decision for one sign-up through the apply info service.
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?auditApplyInfoById";
            // auditStatus, auditOption and packids go into the query as plain strings. packids is
            // one string, so several pack ids must already be joined in the server's expected
            // form.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&signUpId={3}&auditStatus={4}&auditOption={5}&packids={6}", userName, accessToken, password, signUpId, auditStatus, auditOption, packids);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The status alone decides the result, and lInfo gets the server's Msg either
                    // way.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }

        }
        #endregion

        #region 开标
        /// <summary>
        ///  获取开标结果
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="stageId"></param>
        /// <param name="openBidStartDate">开标开始时间</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TBOpenBidSupplier> GetProjectOpenBidResult(string userName, string password, string stageId, out string openBidStartDate, ref string lInfo)
        {
            // Bid opening results for a stage come from the bid opening service. This query
            // carries no accessToken, only the user name, password and stageId.
            string url = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getProjectOpenBidResult";
            // Three values fill placeholders {0} to {2}, in the order user name, password, stage.
            string keyValues = string.Format("&userName={0}&password={1}&stageId={2}", userName, password, stageId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The supplier list is read from tBOpenBidSupplierList and deserialized as
                        // TBOpenBidSupplier items.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("tBOpenBidSupplierList");
                        List<TBOpenBidSupplier> supplierBidInfoProjectList = JsonResolveTool.Deserialize<List<TBOpenBidSupplier>>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        // The opening start time is returned as the raw string under
                        // openBidStartDate. It is read after the list and the Msg, so if anything
                        // earlier throws, the catch sets it instead.
                        openBidStartDate = JsonResultPack.GetInstance(message).GetDataKeyValue("openBidStartDate");
                        return supplierBidInfoProjectList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // As an out parameter, openBidStartDate must be assigned on every exit, so
                        // each failure path sets it to "".
                        openBidStartDate = "";
                        return new List<TBOpenBidSupplier>();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // After an exception the caller gets an empty list and an empty start date,
                    // and lInfo is unchanged.
                    openBidStartDate = "";
                    return new List<TBOpenBidSupplier>();
                }
            }
            else
            {
                lInfo = errormsg;
                openBidStartDate = "";
                return new List<TBOpenBidSupplier>();
            }
        }
        #endregion

        #region 保证金缴纳查询
        /// <summary>
        /// 查询阶段中招标文件费用列表
        /// </summary> 
        /// <param name="userName">用户名</param>
        /// <param name="password">用户密码，用BASE64加密</param>
        /// <param name="stageId">阶段ID</param>
        /// <param name="lInfo">服务器消息</param>
        public List<BidDocPayInfo> GetProjectBidDocPayInfoList(string userName, string password, string stageId, ref string lInfo)
        {
            // Fee records for a stage come from the pay service, again without an accessToken.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getProjectBidDocPayInfoList";
            // Only the user name, password and stageId are sent.
            string keyValues = string.Format("&userName={0}&password={1}&stageId={2}", userName, password, stageId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // bidDocPayInfoList is deserialized as BidDocPayInfo items, and the Msg is
                        // copied out on success.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("bidDocPayInfoList");
                        List<BidDocPayInfo> iList = JsonResolveTool.Deserialize<List<BidDocPayInfo>>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // A non-OK reply gives an empty list, not null.
                        return new List<BidDocPayInfo>();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return new List<BidDocPayInfo>();
                }
            }
            else
            {
                lInfo = errormsg;
                return new List<BidDocPayInfo>();
            }
        }


        /// <summary>
        /// 查询费用详情
        /// </summary> 
        /// <param name="userName">用户名</param>
        /// <param name="password">用户密码，用BASE64加密</param>
        /// <param name="payDocId">费用ID</param>
        /// <param name="lInfo">服务器消息</param>
        public BidDocPayInfo GetBidDocPayInfoByPayDocId(string userName, string password, string payDocId, ref string lInfo)
        {
            // Fetches one fee record by payDocId from the pay service.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getBidDocPayInfoByPayDocId";
            string keyValues = string.Format("&userName={0}&password={1}&payDocId={2}", userName, password, payDocId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // bidDocPayInfo is read as a single object.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("bidDocPayInfo");
                        BidDocPayInfo bidDocPayInfo = JsonResolveTool.Deserialize<BidDocPayInfo>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return bidDocPayInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // Failures return a new BidDocPayInfo rather than null, so an object with
                        // no data plus a message in lInfo marks a failed lookup.
                        return new BidDocPayInfo();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return new BidDocPayInfo();
                }
            }
            else
            {
                lInfo = errormsg;
                return new BidDocPayInfo();
            }
        }
        #endregion

        #region 获取中标供应商名单<see cref="SupplierInfo"/>
        /// <summary>
        /// 获取中标供应商名单
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<SupplierEvaluationResult> GetWinningBiddingSupplierList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo)
        {
            // Winning suppliers for one pack at a stage come from the winning bidder service.
            string url = SettingConfig.SystemConfigManager().GetWinningBidderInfoServiceUrl() + "?getWinningBiddingSupplierList";
            // The fragment carries the project number, sequence, pack code, stage type and stage
            // id, all unescaped.
            string keyValues = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageType={6}&stageId={7}", userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageType, stageId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The supplierInfoList value is deserialized into SupplierEvaluationResult
                        // items, not SupplierInfo.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("supplierInfoList");
                        List<SupplierEvaluationResult> iList = JsonResolveTool.Deserialize<List<SupplierEvaluationResult>>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // A non-OK reply gives an empty list with the server's Msg.
                        return new List<SupplierEvaluationResult>();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return new List<SupplierEvaluationResult>();
                }
            }
            else
            {
                lInfo = errormsg;
                return new List<SupplierEvaluationResult>();
            }
        }

        /// <summary>
        /// 上传确认的中标供应商
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="supplierList">中标供应商列表，以JSON字符串提交</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool UploadConfirmWinningBidder(string userName, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, List<SupplierInfo> supplierList, ref string lInfo)
        {
            // Sends the confirmed winners to the winning bidder service without an accessToken.
            string url = SettingConfig.SystemConfigManager().GetWinningBidderInfoServiceUrl() + "?uploadConfirmWinningBidder";
            // The whole supplierList is serialized to one JSON text, and a null result becomes "".
            // It is then percent-escaped into the single supplierList parameter. For example,
            // [{"x":1}] goes out as %5B%7B%22x%22%3A1%7D%5D, so its commas, quotes and braces
            // cannot break the query.
            string keyValues = string.Format("&userName={0}&password={1}&tenderNo={2}&tenderNoNumber={3}&packCode={4}&stageType={5}&stageId={6}&supplierList={7}", userName, password, tenderNo, tenderNoNumber, packCode, stageType, stageId, Uri.EscapeDataString(JsonResolveTool.Serialize(supplierList) ?? ""));
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The server's status decides the result. No data is read back from the upload
                    // reply.
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {

                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = errormsg;
                return false;
            }
        }
        #endregion

        #region 公共库-流标失败确认
        /// <summary>
        /// Fetches evaluation results for a stage and an evaluation step from the bid evaluation
        /// service, without an accessToken. Success returns the deserialized
        /// supplierEvaluationResultList items. A non-OK reply, an exception or a failed request
        /// each returns a new empty list, with lInfo updated on the first and last of these.
        /// </summary>
        public List<SupplierEvaluationStep> GetProjectBidEvaluationResult(string userName, string password, string stageId, string stepId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetBidEvaluationServiceUrl() + "?getProjectBidEvaluationResult";
            // stepId selects the evaluation step within the stage, and both ids are sent
            // unescaped.
            string keyValues = string.Format("&userName={0}&password={1}&stageId={2}&stepId={3}", userName, password, stageId, stepId);
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The key supplierEvaluationResultList is deserialized as
                        // SupplierEvaluationStep items.
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("supplierEvaluationResultList");
                        List<SupplierEvaluationStep> iList = JsonResolveTool.Deserialize<List<SupplierEvaluationStep>>(dataKeyValue);
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog(lInfo);
                        // A non-OK reply gives an empty list and logs the server's Msg.
                        return new List<SupplierEvaluationStep>();
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return new List<SupplierEvaluationStep>();
                }
            }
            else
            {
                lInfo = errormsg;
                return new List<SupplierEvaluationStep>();
            }
        }
        #endregion

        #region  公共库-项目归档
        /// <summary>
        /// 项目归档
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">TOKEN</param>
        /// <param name="password">密码，使用BASE64进行加密</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="tenderNoNumber">项目序号</param>
        /// <param name="lInfo">服务返回消息</param>
        /// <returns></returns>
        public bool ProjectArchive(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            // Archiving goes to the project archive service URL, a separate setting from the
            // project service.
            var url = SettingConfig.SystemConfigManager().GetProjectArchiveServiceUrl() + "?projectArchive";
            // The fragment is built with string interpolation instead of string.Format, but it has
            // the same leading '&' and the same unescaped values.
            var keyValues = $"&userName={username}&accessToken={accessToken}&password={password}&tenderNo={tenderNo}&tenderNoNumber={tenderNoNumber}";
            // The target URL and a start marker are logged before the request, so each archive
            // attempt leaves a trace even if the request fails.
            LogHelper.WriteLog(url);
            LogHelper.WriteLog("开始请求接口：projectArchive，项目归档");
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The full reply is logged before its status is checked, so every response
                    // reaches the log, successful or not.
                    LogHelper.WriteLog($"接口返回结果：{message}");
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // Success returns true without touching lInfo, unlike most boolean methods
                        // above, which pass back the server's Msg.
                        return true;
                    }
                    else
                    {
                        // A non-OK reply copies the server's Msg out and logs it with the
                        // operation name.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog("获取接口（projectArchive）失败" + lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading the reply gives false, with lInfo unchanged.
                    LogHelper.WriteLog("获取开标项目列表（projectArchive）：", ex);
                    return false;
                }
            }
            else
            {
                // A transport failure gives false with errormsg in lInfo.
                lInfo = errormsg;
                return false;
            }
        }
        /// <summary>
        /// 获取（${stageType}）阶段的所有归档列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param> 
        /// <returns></returns>
        public List<ProjectArchiveFileInfo> GetProjectFileArchiveInfoList(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string tenderNoNumber, ref string lInfo)
        {
            // Archive file lists come from the project archive service, keyed by project number,
            // id, pack id, pack code and sequence.
            var url = SettingConfig.SystemConfigManager().GetProjectArchiveServiceUrl() + "?getProjectFileArchiveInfoList";
            // All eight values are interpolated unescaped into one fragment in the order the
            // server receives them.
            var keyValues = $"&userName={username}&accessToken={accessToken}&password={password}&tenderNo={tenderNo}&tenderId={tenderId}&packId={packId}&packCode={packCode}&tenderNoNumber={tenderNoNumber}";
            LogHelper.WriteLog(url);
            LogHelper.WriteLog("开始请求接口：getProjectFileArchiveInfoList，获取归档信息列表");
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The whole reply is logged before it is parsed, as in ProjectArchive.
                    LogHelper.WriteLog($"接口返回结果：{message}");
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // The empty list is replaced by Deserialize's result for
                        // projectArchiveFileInfoList.
                        List<ProjectArchiveFileInfo> iList = new List<ProjectArchiveFileInfo>();
                        string dataKeyValue = JsonResultPack.GetInstance(message).GetDataKeyValue("projectArchiveFileInfoList");
                        iList = JsonResolveTool.Deserialize<List<ProjectArchiveFileInfo>>(dataKeyValue);
                        return iList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog("获取接口（getProjectFileArchiveInfoList）失败，获取归档信息列表：" + lInfo);
                        // This archive list returns null on a non-OK reply, unlike the empty lists
                        // returned by the bid and fee methods above.
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception gives null without updating lInfo.
                    LogHelper.WriteLog("获取开标项目列表（getProjectFileArchiveInfoList）：", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errormsg;
                return null;
            }
        }

        /// <summary>
        /// 归档文件
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderId"></param>
        /// <param name="packId"></param>
        /// <param name="packCode"></param>
        /// <param name="id"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ArchiveProjectFile(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string id, string tenderNoNumber, ref string lInfo)
        {
            // Archives one file, given by id, under a project pack through the project archive
            // service.
            var url = SettingConfig.SystemConfigManager().GetProjectArchiveServiceUrl() + "?archiveProjectFile";
            // id identifies the file entry and goes into the same interpolated fragment as the
            // project and pack keys.
            var keyValues = $"&userName={username}&accessToken={accessToken}&password={password}&tenderNo={tenderNo}&tenderId={tenderId}&packId={packId}&packCode={packCode}&id={id}&tenderNoNumber={tenderNoNumber}";
            LogHelper.WriteLog(url);
            LogHelper.WriteLog("开始请求接口：archiveProjectFile，归档文件");
            string message, errormsg;
            if (HttpWebRequestUtils.RequestString(url, keyValues, out message, out errormsg))
            {
                try
                {
                    // The reply is logged in full before its status is read.
                    LogHelper.WriteLog($"接口返回结果：{message}");
                    if (JsonResultPack.GetInstance(message).RetIsOk())
                    {
                        // True here means only that the server reported OK, and lInfo is left
                        // unchanged on this path.
                        return true;
                    }
                    else
                    {
                        // A non-OK reply copies the server's Msg out and logs it under this
                        // operation's name.
                        lInfo = JsonResultPack.GetInstance(message).Msg;
                        LogHelper.WriteLog("获取接口（ArchiveProjectFile）返回信息失败" + lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions give false and are logged with the exception object.
                    LogHelper.WriteLog("获取归档文件（ArchiveProjectFile）：", ex);
                    return false;
                }
            }
            else
            {
                // A transport failure gives false with errormsg copied to lInfo.
                lInfo = errormsg;
                return false;
            }
        }
        #endregion
    }
}

/*
 * Wraps the remote expert library service: each public method formats the credentials and its own
 * values into a parameter string, sends it through HttpWebRequestUtils.RequestString, and unpacks
 * the JSON reply with JsonResultPack and JsonResolveTool into a return value and ref outputs. Most
 * methods build their base URL with readExpertService, which reads the service config file again
 * on every call; getExpertProjectNumber instead uses the URL from SettingConfig. Results share one
 * shape: true or data when RetIsOk passes, and false or an empty value otherwise, with Info
 * holding either the transport message or the server Msg. Only server-side errors are logged here,
 * with the raw reply. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using WELRITEC.ExpertLibraryService.Model;
using WELRITEC.ExpertLibrary.Model;

using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.BaseLibrary;
using Comm.Library; 

namespace WELRITEC.ExpertLibraryService
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and a new instance from the
    /// factory loses nothing.
    /// </summary>
    public class ExpertLibraryService : IExpertLibraryService
    {
        #region 读取所需的配置文件

        /// <summary>
        /// 读取ExpertService的IP/域名和端口信息
        /// </summary>
        /// <returns></returns>
        public string readExpertService()
        {
            // Runs on every service call, so each request pays one file load, and an edit to the
            // host value takes effect on the next call without a restart.
            XmlDocument xdoc = new XmlDocument();
            XmlDeclaration xdec = xdoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xdoc.AppendChild(xdec);
            xdoc.Load(Application.GetServiceConfigFile());   //加载配置文件serviceConfig.xml
            // Takes the host attribute of the first services/expertService node; a missing node or
            // attribute makes this line throw instead of returning a partial URL.
            string serviceUrl = xdoc.SelectNodes("services/expertService")[0].Attributes["host"].Value.ToString();
            // No separator is inserted, so the host value must already end with one: a host of X/
            // gives X/expertService.do, while a host of X gives XexpertService.do.
            serviceUrl += "expertService.do";    //文件头部分
            return serviceUrl;
        }

        #endregion

        #region 消息传递接口

        /// <summary>
        /// 17.1. 获取专家库服务概览信息接口
        /// Servlet.do?fun=getExpertOverView&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx
        /// </summary>
        /// 　　Return Code: 00(“返回概览信息成功”)
        ///                  04(“返回概览信息失败！[具体原因]”) 　　(具体原因如：内部错误、)
        public bool getExpertOverView(string userName, string accessToken, string password, string orgCode,
                                      ref string extractFailApply, ref string extractSuccessBidProject, ref string extractSuccessApply,
                                      ref string enablePrintingApply, ref string enablePrintingBidProject, ref string Info)
        {
            // The function name follows the question mark as a bare token, and the parameter
            // string below starts with & so that it continues this query.
            string requestUrl = readExpertService() + "?getExpertOverView";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}";

            // string.Format fills the placeholders by index and inserts each value as given; a
            // null argument formats as empty, so a null orgCode ends the string with &orgCode=.
            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode);

            string returnStr = "";

            // RequestString fills returnStr and Info; when it reports failure, this method returns
            // false with Info holding the transport message and every ref output left as the
            // caller passed it.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                // RetIsOk separates a reply that reports success from one that arrived but carries
                // an error code; both branches overwrite Info with the server Msg.
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;   //专家库概览数据
                    // Data is read as a flat JSON object of string values, and each of the five
                    // keys below must be present, because the Dictionary indexer throws
                    // KeyNotFoundException on a missing key.
                    Dictionary<string, string> data = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonData);
                    // Info is assigned only after Data has been deserialized, so an exception
                    // while reading Data leaves Info holding the RequestString message.
                    Info = JsonResultPack.GetInstance(returnStr).Msg;

                    extractFailApply = data["extractFailApply"];
                    extractSuccessBidProject = data["extractSuccessBidProject"];
                    extractSuccessApply = data["extractSuccessApply"];
                    enablePrintingApply = data["enablePrintingApply"];
                    enablePrintingBidProject = data["enablePrintingBidProject"];
                    return true;
                }
                else
                {
                    // This server-error branch is the only one that logs: it writes a progress
                    // marker, then the raw reply, so the returned code and reason can be read
                    // later.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertOverView）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 17.2. 专家申请/取消申请、电子抽取接口
        /// Servlet.do?fun=expertApply&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&
        /// relationId=xxx&submitType=xxx&applyType=xxx
        /// </summary>
        /// 　　Return Code: 00(“操作成功”)
        ///                  01(“操作失败！[具体原因]”)
        public bool expertApply(string userName, string accessToken, string password, string orgCode,
                                string relationId, string submitType, string applyType, ref string Info)
        {
            // Follows the same request pattern as getExpertOverView and adds relationId,
            // submitType and applyType; the reply's Data is never read, only its status and Msg.
            string requestUrl = readExpertService() + "?expertApply";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&relationId={4}&submitType={5}&applyType={6}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, relationId, submitType, applyType);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    Info = jrp.Msg;
                    return true;
                }
                else
                {
                    // On an error reply, Info takes the server's reason so the caller can show why
                    // the apply or extract action was refused.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（expertApply）");
                    LogHelper.WriteLog(returnStr);
                    Info = jrp.Msg;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 17.3. 获取抽取专家库专家数量接口
        /// Servlet.do?fun=getExpertNumber&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&
        /// 　　　  queryMajorCode=xxx&queryAreaCode=xxx
        /// </summary>
        /// 　　Return Code: 00(“获取抽取专家库专家数量成功”)
        ///                  04(“获取抽取专家库专家数量失败！[具体原因]”) 　　(具体原因如：招标服务商无关联专家库、参数错误)
        public string getExpertNumber(string userName, string accessToken, string password, string orgCode,
                                      string queryMajorCode, string queryAreaCode, ref string Info)
        {
            // The count is returned as the server's string rather than a number, and an empty
            // string marks every failure path, so callers must check for "" before parsing and
            // read Info for the reason.
            string requestUrl = readExpertService() + "?getExpertNumber";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&queryMajorCode={4}&queryAreaCode={5}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, queryMajorCode, queryAreaCode);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;
                    Dictionary<string, string> data = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonData);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    // The count key must exist in Data or the indexer throws; for example, Data of
                    // {"count":"12"} returns "12".
                    return data["count"];
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertNumber）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 17.7. 查询项目列表接口
        /// Servlet.do?fun=getProjectInfoListByType&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&
        /// 　　　queryConditions=xxx&queryStartTime=xxx&queryEndTime=xxx&pageNo=xxx&pageSize=xxx&type=xxx
        /// </summary>
        /// 　　　type：1为专家抽取进度查询，包含extractSuccessProject、extractFailProject页签 
        ///            2为抽取结果打印，包含extractSuccessProject、extractFailProject页签 
        ///            3为抽取结果查询（电子专家抽取），包含extractSuccessProject、extractFailProject页签 
        ///            4为招标结果打印，包含bidSuccessProject、WinningFailProject页签
        /// 
        ///  Return Code: 00(“获取项目列表成功！”)
        ///               04(“获取项目列表失败！[具体原因]”)  　　　　　 (具体原因如：内部错误、参数错误等)
        public ApplySituationProjectView getProjectInfoListByType(string userName, string accessToken, string password, string orgCode,
                                              string type, string queryConditions, string queryStartTime, string queryEndTime,
                                              string pageNo, string pageSize, ref string Info)
        {
            string requestUrl = readExpertService() + "?getProjectInfoListByType";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}" +
                              "&queryConditions={4}&queryStartTime={5}&queryEndTime={6}&pageNo={7}&pageSize={8}&type={9}";

            // type is the fifth parameter of the method but fills placeholder {9}, the last field
            // of the query; any added field needs its argument position kept in step with its
            // placeholder number.
            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, queryConditions, queryStartTime, queryEndTime,
                                               pageNo, pageSize, type);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonApplySituationProject = jrp.GetDataKeyValue("applySituationProjectInfoList");   //只意为“申请情况”项目信息
                    string jsonData = jrp.Data;
                    // The whole Data object is deserialized into the view, so its contents come
                    // from whichever keys of Data match ApplySituationProjectView.
                    ApplySituationProjectView applySituationProject = JsonResolveTool.Deserialize<ApplySituationProjectView>(jsonData);   //只意为“申请情况”项目信息
                    Info = JsonResultPack.GetInstance(returnStr).Msg;

                    return applySituationProject;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getProjectInfoListByType）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    // Both failure paths return a new empty view instead of null, so callers can
                    // use the result without a null check and must rely on Info to learn that the
                    // call failed.
                    return new ApplySituationProjectView();
                }
            }
            else
            {
                return new ApplySituationProjectView();
            }
        }

        /// <summary>
        /// 17.8. 专家申请按钮接口
        /// Servlet.do?fun=submitApplyInfo&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&applyId=xxx
        /// </summary>
        /// Return Code: 00(“操作成功”)
        ///              01(“操作失败！[具体原因]”)
        public bool submitApplyInfo(string userName, string accessToken, string password, string orgCode, string applyId, ref string Info)
        {
            // Sends only the credentials and applyId; success is decided by the reply status
            // alone, and Data is not read.
            string requestUrl = readExpertService() + "?submitApplyInfo";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&applyId={4}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, applyId);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    Info = jrp.Msg;
                    return true;
                }
                else
                {
                    // The error reply's Msg replaces the transport message in Info, so the caller
                    // sees the server's stated reason.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（submitApplyInfo）");
                    LogHelper.WriteLog(returnStr);
                    Info = jrp.Msg;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取专家申请信息（用于招标公告上的参数显示）
        /// Servlet.do?fun=getExpertApplyInfo&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&applyId=xxx
        /// </summary>
        /// Return Code: 00(“返回项目信息成功”)
        ///              34(“获取抽取结果失败！[具体原因]”)
        public bool getExpertApplyInfo(string userName, string accessToken, string password, string orgCode, string applyId,
                                       ref BidProjectInfo bidProjectInfo, ref ExtractApplyInfo extractApplyInfo,
                                       ref List<ExtractConditionSetting> extractConditionSettingList,
                                       ref List<AvoidCompanySetting> avoidCompanySettingList,
                                       ref AuditstatusInfo auditstatusInfo, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExpertApplyInfo";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&applyId={4}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, applyId);

            string returnStr = "";

            // On a transport failure all five ref outputs keep the caller's values; only the
            // server-error branch below resets them.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    // Each section of Data is fetched by key as its own JSON string and
                    // deserialized separately, so the five keys map one to one onto the five ref
                    // outputs in the same order.
                    string jsonBidProjectInfo = jrp.GetDataKeyValue("bidProjectInfo");
                    string jsonExtractApplyInfo = jrp.GetDataKeyValue("extractApplyInfo");
                    string jsonExtractConditionSettingList = jrp.GetDataKeyValue("extractConditionSettingList");
                    string jsonAvoidCompanySettingList = jrp.GetDataKeyValue("avoidCompanySettingList");
                    string jsonAuditstatusInfo = jrp.GetDataKeyValue("auditstatusInfo");
                    bidProjectInfo = JsonResolveTool.Deserialize<BidProjectInfo>(jsonBidProjectInfo);
                    extractApplyInfo = JsonResolveTool.Deserialize<ExtractApplyInfo>(jsonExtractApplyInfo);
                    extractConditionSettingList = JsonResolveTool.Deserialize<List<ExtractConditionSetting>>(jsonExtractConditionSettingList);
                    avoidCompanySettingList = JsonResolveTool.Deserialize<List<AvoidCompanySetting>>(jsonAvoidCompanySettingList);
                    auditstatusInfo = JsonResolveTool.Deserialize<AuditstatusInfo>(jsonAuditstatusInfo);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertApplyInfo）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    // Every output, auditstatusInfo included, is reset on server error.
                    auditstatusInfo = new AuditstatusInfo();
                    bidProjectInfo = new BidProjectInfo();
                    extractApplyInfo = new ExtractApplyInfo();
                    extractConditionSettingList = new List<ExtractConditionSetting>();
                    avoidCompanySettingList = new List<AvoidCompanySetting>();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取专家抽取结果信息（用于电子抽取上的数据显示）
        /// Servlet.do?fun=getExtractDetails&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&applyID=xxx
        /// </summary>
        /// Return Code: 00(“返回抽取结果信息成功”)
        ///              33(“获取抽取结果失败！[具体原因]”)
        public bool getExtractDetails(string userName, string accessToken, string password, string orgCode, string applyID,
                                  ref ExtractProjectInfo extractProjectInfo, ref List<ExtractDetails> extractDetailsList, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExtractDetails";  //头部分
            // The parameter applyID is sent under the key applyId, the same key the other
            // apply-based calls use.
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&applyId={4}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, applyID);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonExtractDetails = jrp.GetDataKeyValue("extractDetails");

                    // The extractProjectInfo section is read into jsonExtractConditionSetting and
                    // deserialized as ExtractProjectInfo below.
                    string jsonExtractConditionSetting = jrp.GetDataKeyValue("extractProjectInfo");

                    extractDetailsList = JsonResolveTool.Deserialize<List<ExtractDetails>>(jsonExtractDetails);
                    extractProjectInfo = JsonResolveTool.Deserialize<ExtractProjectInfo>(jsonExtractConditionSetting);

                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return true;
                }
                else
                {   
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExtractDetails）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    // A server error leaves both outputs as new empty objects, while a transport
                    // failure returns earlier and leaves them as the caller passed them.
                    extractDetailsList = new List<ExtractDetails>();
                    extractProjectInfo = new ExtractProjectInfo();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取专家抽取结果详情
        /// Servlet.do?fun=getExtractExpertData&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&applyId=xxx
        /// </summary>
        /// Return Code: 00(返回抽取专家信息成功)
        ///              12(“抽取失败”)
        public bool getExtractExpertData(string userName, string accessToken, string password, string orgCode, string applyId,
                                  ref string isGetExpertData, ref string opinion, 
                                  ref ExtractExpertProjectInfo extractExpertProjectInfo, ref List<ExtractExpertDetails> extractExpertDetailsList, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExtractExpertData";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&applyId={4}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, applyId);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;  //json格式的【数据】
                    isGetExpertData = jrp.GetDataKeyValue("isGetExpertData"); //抽取是否获取到专家，1为获取到专家，0为未获取到专家
                    opinion = jrp.GetDataKeyValue("opinion"); //抽取未获取到专家原因 isGetExpertData为1时，该值为空
                    string jsonExtractExpertDetails = jrp.GetDataKeyValue("extractExpertDetailList"); //未抽取到专家则无专家数据
                    // The detail list is replaced only when the key yields a non-null value, so
                    // when no experts were drawn the caller's list stays as passed in; pass an
                    // empty list if an empty result is wanted.
                    if (jsonExtractExpertDetails != null)
                    {
                        extractExpertDetailsList = JsonResolveTool.Deserialize<List<ExtractExpertDetails>>(jsonExtractExpertDetails);
                    }
                    string jsonExtractExpertProjectInfo = jrp.GetDataKeyValue("extractExpertProjectInfo"); //未抽取到专家则无专家数据
                    // Project info has no such guard and is assigned whatever the deserializer
                    // returns for this key, even when no experts were drawn.
                    extractExpertProjectInfo = JsonResolveTool.Deserialize<ExtractExpertProjectInfo>(jsonExtractExpertProjectInfo);

                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExtractExpertData）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    // isGetExpertData and opinion are not reset here and keep the caller's values
                    // on a server error; on a transport failure all four outputs keep them.
                    extractExpertDetailsList = new List<ExtractExpertDetails>();
                    extractExpertProjectInfo = new ExtractExpertProjectInfo();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 开通专家申请服务接口
        /// Servlet.do?fun=applyExpertLibraryService&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&orgName=xxx&expertLibraryID=xxx
        /// </summary>
        /// Return Code: 00(“返回项目信息成功”)
        ///              〖其他〗(“抽取失败！[具体原因]”)
        public bool applyExpertLibraryService(string userName, string accessToken, string password, string orgCode, string orgName,
                                  string expertLibraryID, string serviceStartTime, string serviceEndTime, string contactInformation,
                                  string contacts, ref string Info)
        {
            string requestUrl = readExpertService() + "?applyExpertLibraryService";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&orgName={4}&expertLibraryID={5}" + 
                              "&serviceStartTime={6}&serviceEndTime={7}&contactInformation={8}&contacts={9}";

            // Ten values fill placeholders {0} to {9} in order: the four credential fields,
            // orgName, expertLibraryID, the service start and end times, then contactInformation
            // and contacts.
            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, orgName, expertLibraryID,
                              serviceStartTime, serviceEndTime, contactInformation, contacts);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（applyExpertLibraryService）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取专家库服务状态
        /// Servlet.do?fun=getExpertLibraryServiceStatus&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&expertLibraryID=xxx
        /// </summary>
        /// Return Code: 00(“返回项目信息成功”)
        ///              〖其他〗(“抽取失败！[具体原因]”)
        public bool getExpertLibraryServiceStatus(string userName, string accessToken, string password, string orgCode, string expertLibraryID,
                                      ref LibraryServiceStatus libraryServiceStatus, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExpertLibraryServiceStatus";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&expertLibraryID={4}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, expertLibraryID);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;  //json格式的【数据】
                    // Only the libraryServiceStatus section of Data is deserialized; on an error
                    // reply the output becomes a new empty status, and a transport failure leaves
                    // it untouched.
                    string jsonLibraryServiceStatus = jrp.GetDataKeyValue("libraryServiceStatus");  
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    libraryServiceStatus = JsonResolveTool.Deserialize<LibraryServiceStatus>(jsonLibraryServiceStatus);
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertLibraryServiceStatus）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    libraryServiceStatus = new LibraryServiceStatus();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 通过项目抽取编号获取抽取项目信息
        /// Servlet.do?fun=getExpertExtractCondition&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&conditioncode=xxx
        /// </summary>
        /// Return Code: 00(“返回项目信息成功”)
        ///              〖其他〗(“抽取失败！[具体原因]”)
        public ExtractConditionSetting getExpertExtractCondition(string userName, string accessToken, string password, string orgCode, string applyId, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExpertExtractCondition";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&conditioncode={4}";

            // The argument named applyId is sent under the query key conditioncode.
            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, applyId);

            string returnStr = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonExtractCondition = jrp.GetDataKeyValue("extractCondition");
                    // Only the extractCondition section of Data is deserialized into the returned
                    // setting.
                    ExtractConditionSetting extractCondition = JsonResolveTool.Deserialize<ExtractConditionSetting>(jsonExtractCondition);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;

                    return extractCondition;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertExtractCondition）");
                    LogHelper.WriteLog(returnStr);
                    Info = JsonResultPack.GetInstance(returnStr).Msg;
                    // Both failure paths return a new empty ExtractConditionSetting rather than
                    // null, so callers can use the result without a null check and must look at
                    // Info to tell failure apart.
                    return new ExtractConditionSetting();
                }
            }
            else
            {
                return new ExtractConditionSetting();
            }
        }

        /// <summary>
        /// 获取项目编号
        /// Servlet.do?fun=getExpertProjectNumber&userName=xxx&password=xxx&accessToken=xxx
        /// </summary>
        public Boolean getExpertProjectNumber(string userName, string accessToken, string password, ref string projectNumber, ref string Info)
        {
            // This method skips readExpertService and targets ctenderProjectInfoHS.do on the URL
            // from SettingConfig, and it sends no orgCode.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "ctenderProjectInfoHS.do?getExpertProjectNumber";  //头部分
            string parmaStr = string.Format("&userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            string returnStr = "";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;
                    Dictionary<string, string> projectInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonData);
                    // Data must hold a projectNumber key or the indexer throws.
                    projectNumber = projectInfo["projectNumber"];
                    Info = jrp.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertProjectNumber）");
                    LogHelper.WriteLog(returnStr);
                    Info = jrp.Msg;
                    // projectNumber is cleared only on a server error; after a transport failure
                    // it keeps the caller's value.
                    projectNumber = "";
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取专家抽取申请提醒天数
        /// Servlet.do?fun=getExpertTipsDays&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx
        /// </summary>
        public Boolean getExpertTipsDays(string userName, string accessToken, string password, string orgCode, ref string tipsDays, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExpertTipsDays";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}";
            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode);
            string returnStr = "";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;
                    Dictionary<string, string> tipsDaysData = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonData);
                    // The day count stays a string; for example, Data of {"tipsDays":"3"} yields
                    // "3", which the caller parses if it needs a number.
                    tipsDays = tipsDaysData["tipsDays"];
                    Info = jrp.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertTipsDays）");
                    LogHelper.WriteLog(returnStr);
                    Info = jrp.Msg;
                    // tipsDays is emptied only on an error reply; a transport failure returns
                    // false with tipsDays unchanged.
                    tipsDays = "";
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取专家终端信息
        /// Servlet.do?fun=getExpertTerminalData&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx
        /// </summary>
        public Boolean getExpertTerminalData(string userName, string accessToken, string password, string orgCode, ref List<ExpertTerminal> ExpertTerminalList, ref string Info)
        {
            string requestUrl = readExpertService() + "?getExpertTerminalData";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}";
            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode);
            string returnStr = "";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out Info))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);
                if (jrp.RetIsOk())
                {
                    // Only the expertTerminalList section of Data is deserialized into the list;
                    // an error reply replaces it with an empty list, and a transport failure
                    // leaves it as passed in.
                    string jsonExpertTerminalList = jrp.GetDataKeyValue("expertTerminalList");
                    Info = jrp.Msg;

                    ExpertTerminalList =  JsonResolveTool.Deserialize<List<ExpertTerminal>>(jsonExpertTerminalList);
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（getExpertExtractCondition）");
                    LogHelper.WriteLog(returnStr);
                    Info = jrp.Msg;
                    ExpertTerminalList = new List<ExpertTerminal>();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 17.13专家申请撤回
        /// http://ip:port/信息服务/expertService.do?fun=expertApplyRetract&userName=xxx&password=xxx&accessToken=xxx&orgCode=xxx&applyId=xxx
        /// </summary>
        /// 　　Return Code: 00(“撤回成功”)
        ///                  01(“撤回失败：[具体原因]”)
        public bool expertApplyRetract(string userName, string accessToken, string password, string orgCode, string applyId, ref string retractOpinion, ref string Info)
        {
            string requestUrl = readExpertService() + "?expertApplyRetract";  //头部分
            string parmaStr = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&applyId={4}";

            parmaStr = string.Format(parmaStr, userName, password, accessToken, orgCode, applyId);

            string returnStr = "";
            // RequestString writes its message to this local rather than to Info, and Info is
            // copied from it only when the transport failure path is reached.
            string requestInfo;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, parmaStr, out returnStr, out requestInfo))     //向消息服务器发送信息
            {
                JsonResultPack jrp = JsonResultPack.GetInstance(returnStr);   //code = 00:请求成功
                if (jrp.RetIsOk())
                {
                    string jsonData = jrp.Data;
                    // Data is read as flat string pairs, and retractSuccess must be present or the
                    // indexer throws; for example, Data of {"retractSuccess":"00"} leads to a
                    // return of true.
                    Dictionary<string, string> retractData = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonData);
                    string retractSuccess = retractData["retractSuccess"];
                    // A retractSuccess of "00" means the retraction happened; any other non-empty
                    // value means it was refused and retractOpinion gives the reason. Info is
                    // set to the server message before either branch returns.
                    Info = jrp.Msg;
                    if (!string.IsNullOrEmpty(retractSuccess))    
                    {
                        if (retractSuccess == "00")   //撤回成功
                        {
                            return true;
                        }
                        else
                        {
                            // retractOpinion is written only on a refusal, so on success or an
                            // empty flag it keeps the caller's value; a refusal whose Data lacks a
                            // retractOpinion key throws here.
                            retractOpinion = retractData["retractOpinion"];  //撤回未成功的原因会显示在下方
                            return false;
                        }
                    }
                    // This is reached only when retractSuccess is null or empty; the method then
                    // keeps the server message in Info and returns false.
                    Info = jrp.Msg;
                    return false;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（expertApplyRetract）");
                    LogHelper.WriteLog(returnStr);
                    Info = jrp.Msg;
                    return false;
                }
            }
            // This point is reached only after a transport failure.
            Info = requestInfo;
            return false;
        }

        #endregion
    }
}

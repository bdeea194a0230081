/*
 * Calls a remote endpoint for objections and complaints raised by bidders, with one HTTP post per
 * method, all under a single base address read from configuration. Each method joins that address
 * with its method path, form-encodes its arguments through FormValue, posts them, logs the request
 * URL and raw reply, and reads the JSON reply envelope. Outcomes come back through the return
 * value and ref arguments: lInfo gets the server message or the transport error, and pageInfo and
 * relationId carry paging data and an attachment relation id. That id is read from a
 * fileRelationId field, the same form key SubmitComplaintsObjection posts.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ComplaintsObjectionModels;
using Comm.Library;
using WELRITEC.JsonHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using Comm.Net.HttpWebRequestV2;
using Comm.Net.Base;

namespace WELRITEC.ComplaintsObjectionService
{
    /// <summary>
    /// Holds no fields, so nothing carries over between calls; the base address is looked up from
    /// configuration again on every call.
    /// </summary>
    public class ComplaintsObjectionService : IComplaintsObjectionService
    {

        #region IComplaintsObjectionService 成员

        /// <summary>
        /// 获取投诉异议列表(供应商/投标人)
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <param name="accessToken">用户登录凭证</param>
        /// <param name="tenderNoNumber">标书编号</param>
        /// <param name="keyWord">查询关键字(异议投诉编号，供应商/投标人，项目名称，标段/包件编号，标段/包件名称)</param>
        /// <param name="pageSize">每页显示条数</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="pageInfo">返回数据总条数</param>
        /// <param name="lInfo">返回数据说明</param>
        /// <returns></returns>
        public List<ComplaintsObjectionInfo> GetComplaintsObjectionList(string userName, string accessToken, string tenderNoNumber, string keyWord, string pageSize, string pageNo, ref PageInfo pageInfo, ref string lInfo)
        {
            //建立请求URL
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(), "listBidderRaiseObjectionPages");

            // Every value passes through FormValue, so a keyWord of "a&b" is sent as "a%26b" and
            // cannot split into an extra field, and a null argument is sent as an empty value.
            string postData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&keyWord={3}&pageSize={4}&pageNo={5}",
                FormValue(userName),
                FormValue(accessToken),
                FormValue(tenderNoNumber),
                FormValue(keyWord),
                FormValue(pageSize),
                FormValue(pageNo));
            LogHelper.WriteLog("投标人提出的异议投诉列表-请求Url：" + url);
            // pResult receives the reply body and pErr the failure text; when RequestString
            // returns false, only pErr is used, it becomes lInfo, and pageInfo is left as it was.
            string pResult, pErr;
            //发送HTTP请求并获取返回结果
            if (HttpWebRequestV2.RequestString(url, postData, out pResult, out pErr))
            {
                LogHelper.WriteLog("投标人提出的异议投诉列表-返回结果：" + pResult);
                // Exceptions while reading the reply, such as a body that is not a valid envelope
                // or records that do not deserialize, are logged and end in a null result; lInfo
                // may then still hold the value it had on entry.
                try
                {
                    try
                    {
                        // GetInstance is called afresh for each field read rather than kept in a
                        // local, and RetIsOk decides between reading the data and just passing on
                        // the server's message.
                        if (JsonResultPack.GetInstance(pResult).RetIsOk())
                        {
                            //解析服务端处理结果
                            string data = JsonResultPack.GetInstance(pResult).GetDataKeyValue("records");
                            //解析服务端返回数据
                            List<ComplaintsObjectionInfo> cObjectionList = JsonResolveTool.Deserialize<List<ComplaintsObjectionInfo>>(data);
                            LogHelper.WriteLog("获取供应商问题/投标人提出问信息列表：getObjectionList：" + pResult);

                            // Paging figures come from the data object's current, pages, size and
                            // total keys and are stored as returned, overwriting whatever the
                            // caller put in pageInfo.
                            pageInfo.CurrentPage = JsonResultPack.GetInstance(pResult).GetDataKeyValue("current");
                            pageInfo.Pages = JsonResultPack.GetInstance(pResult).GetDataKeyValue("pages");
                            pageInfo.PageSize = JsonResultPack.GetInstance(pResult).GetDataKeyValue("size");
                            pageInfo.Total = JsonResultPack.GetInstance(pResult).GetDataKeyValue("total");
                            // On success lInfo also gets the server message rather than being left
                            // alone.
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            return cObjectionList;
                        }
                        else
                        {
                            // A refusal from the server returns null with its message in lInfo;
                            // pageInfo is not touched, so its values are still the ones the caller
                            // passed in.
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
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
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = pErr;
                return null;
            }
        }

        /// <summary>
        /// 投标人提出异议或者投诉(点击申请)
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <param name="accessToken">用户登录凭证</param>
        /// <param name="tenderNoNumber">标书编号</param>
        /// <param name="relationId">附件Id</param>
        /// <param name="lInfo">返回数据说明</param>
        /// <returns></returns>
        public bool ApplySubmitComplaintsObjection(string userName, string accessToken, string tenderNoNumber, string stageIds, ref string relationId, ref string lInfo)
        {
            //建立请求URL
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(), "applyRaiseObjection");

            // Unlike the list call, no keyword or paging values are sent; stageIds goes as one
            // encoded value next to the tender number.
            string postData = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}", FormValue(userName), FormValue(accessToken), FormValue(tenderNoNumber), FormValue(stageIds));
            LogHelper.WriteLog("投标人提出异议投诉申请-请求Url：" + url);
            string pResult, pErr;
            //发送HTTP请求并获取返回结果
            if (HttpWebRequestV2.RequestString(url, postData, out pResult, out pErr))
            {
                LogHelper.WriteLog("投标人提出异议投诉申请-返回结果：" + pResult);
                try
                {
                    try
                    {
                        if (JsonResultPack.GetInstance(pResult).RetIsOk())
                        {
                            // The raw Data text is kept as the fallback id. For example, Data of
                            // {"fileRelationId":"7"} ends as "7", while {"other":"x"} parses but
                            // lacks the key, so relationId stays that whole JSON text.
                            relationId = JsonResultPack.GetInstance(pResult).Data;

                            // Data that does not parse as a string map, or parses to null, leaves
                            // the raw data text as the id.
                            Dictionary<string, string> dic = null;
                            // The parse has its own try so that a Data value that is not a map
                            // does not reach the outer handlers, which would clear relationId and
                            // report failure.
                            try
                            {
                                dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(relationId);
                            }
                            catch (Exception)
                            {
                                dic = null;
                            }
                            if (dic != null && dic.ContainsKey("fileRelationId")) relationId = dic["fileRelationId"];
                            LogHelper.WriteLog("投标人提出异议投诉申请：" + pResult);

                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            return true;
                        }
                        else
                        {
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            // Each failure path sets relationId to an empty string, so the caller
                            // is never left holding an id from an earlier call.
                            relationId = "";
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception thrown after relationId was taken from Data still clears it
                        // here, so a partly read reply never yields an id together with false.
                        LogHelper.WriteLog("异常", ex);
                        relationId = "";
                        return false;
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    relationId = "";
                    return false;
                }
            }
            else
            {
                lInfo = pErr;
                relationId = "";
                return false;
            }
        }

        /// <summary>
        /// 点击提交后基本信息存入数据库中
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <param name="accessToken">用户登录凭证</param>
        /// <param name="tenderNoNumber">标书编号</param>
        /// <param name="stageIds">标段id</param>
        /// <param name="complaintsObjection">异议投诉信息实体类</param>
        /// <param name="fileRelationId">附件Id</param>
        /// <param name="lInfo">返回数据说明</param>
        /// <returns></returns>
        public bool SubmitComplaintsObjection(string userName, string accessToken, string tenderNoNumber, string stageIds, ComplaintsObjectionInfo complaintsObjection, string fileRelationId, ref string lInfo)
        {
            //建立请求URL
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(), "confirmRaiseObjectionComplete");

            // Placeholders {0} to {19} must stay in step with the twenty arguments below. Most
            // come from complaintsObjection, but stageIds, tenderNoNumber and fileRelationId come
            // from the parameters. The entity is read here, outside any try, so a null
            // complaintsObjection throws to the caller before any request is sent.
            string postData = string.Format("&userName={0}&accessToken={1}&objectionId={2}&address={3}&grantauthPerson={4}&grantauthPersonEmail={5}&grantauthPersonPhone={6}&legalPerson={7}&legalPersonEmail={8}&legalPersonPhone={9}&objectionMode={10}&objectionType={11}&objectionbasicfactsContent={12}&stageIds={13}&supplierName={14}&tenderName={15}&tenderNo={16}&tenderNoNumber={17}&fileRelationId={18}&title={19}",
                FormValue(userName),
                FormValue(accessToken),
                FormValue(complaintsObjection.ObjectionId),
                FormValue(complaintsObjection.Address),
                FormValue(complaintsObjection.GrantauthPerson),
                FormValue(complaintsObjection.GrantauthPersonEmail),
                FormValue(complaintsObjection.GrantauthPersonPhone),
                FormValue(complaintsObjection.LegalPerson),
                FormValue(complaintsObjection.LegalPersonEmail),
                FormValue(complaintsObjection.LegalPersonPhone),
                FormValue(complaintsObjection.ObjectionMode),
                FormValue(complaintsObjection.ObjectionType),
                FormValue(complaintsObjection.ObjectionbasicfactsContent),
                FormValue(stageIds),
                FormValue(complaintsObjection.SupplierName),
                FormValue(complaintsObjection.TenderName),
                FormValue(complaintsObjection.TenderNo),
                FormValue(tenderNoNumber), 
                FormValue(fileRelationId),
                FormValue(complaintsObjection.Title)
                );
            LogHelper.WriteLog("供应商提出问题-请求Url：" + url);
            string pResult, pErr;
            //发送HTTP请求并获取返回结果
            if (HttpWebRequestV2.RequestString(url, postData, out pResult, out pErr))
            {
                LogHelper.WriteLog("供应商提出问题-返回结果：" + pResult);
                try
                {
                    try
                    {
                        // Success carries no data to read; only the server message is copied to
                        // lInfo.
                        if (JsonResultPack.GetInstance(pResult).RetIsOk())
                        {
                            LogHelper.WriteLog("提交异议投诉：CreatQuestion：" + pResult);
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            return true;
                        }
                        else
                        {
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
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
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return true;
                }
            }
            else
            {
                lInfo = pErr;
                return false;
            }
        }

        /// <summary>
        /// 查询详情
        /// </summary>
        /// <param name="loginAccount">用户登录名</param>
        /// <param name="accessToken">用户登录凭证</param>
        /// <param name="Id">异议投诉Id</param>
        /// <param name="lInfo">返回数据说明</param>
        /// <returns></returns>
        public ComplaintsObjectionInfo GetRaiseObjectionInfoByObjectionId(string loginAccount, string accessToken, string Id, ref string lInfo)
        {
            //建立请求URL
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(), "getRaiseObjectionInfoByObjectionId");

            // loginAccount is posted under the userName key, the same key the other calls use, and
            // Id goes under objectionId.
            string postData = string.Format("&userName={0}&accessToken={1}&objectionId={2}", FormValue(loginAccount), FormValue(accessToken), FormValue(Id));
            LogHelper.WriteLog("获取投诉异议详情-请求Url：" + url);
            string pResult, pErr;
            //发送HTTP请求并获取返回结果
            if (HttpWebRequestV2.RequestString(url, postData, out pResult, out pErr))
            {
                LogHelper.WriteLog("获取投诉异议详情-返回结果：" + pResult);
                try
                {
                    try
                    {
                        if (JsonResultPack.GetInstance(pResult).RetIsOk())
                        {
                            // Here the whole Data text is one entity, unlike the list call, which
                            // reads the records field from inside the data object.
                            string data = JsonResultPack.GetInstance(pResult).Data;
                            ComplaintsObjectionInfo complaintsObjectionInfo = JsonResolveTool.Deserialize<ComplaintsObjectionInfo>(data);

                            // Deserialization runs before this logging and the message copy, so a
                            // reply whose data does not fit the entity leaves lInfo unchanged and
                            // returns null through the catch below.
                            LogHelper.WriteLog("获取投诉异议详情：" + pResult);
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            return complaintsObjectionInfo;
                        }
                        else
                        {
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            // A refusal yields null with the server message in lInfo.
                            return null;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("异常", ex);
                        return null;
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = pErr;
                return null;
            }

        }

         /// <summary>
        /// 本方法是通过ObjectionId撤销已经提出来的投诉/异议
        /// </summary>
         /// <param name="loginAccount">用户登录名</param>
         /// <param name="accessToken">用户登录凭证</param>
         /// <param name="Id">异议投诉Id</param>
         /// <param name="lInfo">返回数据说明</param>
         /// <returns></returns>
        public bool RecallRaiseObjectionByObjectionId(string loginAccount, string accessToken, string Id, ref string lInfo)
        {
            //建立请求URL
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidderRaiseObjectionUrl(), "recallRaiseObjectionByObjectionId");

            // Same body as the detail request; only the endpoint path differs, so the id alone
            // decides which objection is withdrawn.
            string postData = string.Format("&userName={0}&accessToken={1}&objectionId={2}", FormValue(loginAccount), FormValue(accessToken), FormValue(Id));
            LogHelper.WriteLog("撤销投诉异议-请求Url：" + url);
            string pResult, pErr;
            //发送HTTP请求并获取返回结果
            if (HttpWebRequestV2.RequestString(url, postData, out pResult, out pErr))
            {
                LogHelper.WriteLog("撤销投诉异议-返回结果：" + pResult);
                try
                {
                    try
                    {
                        // A successful recall returns true without reading any data; the server
                        // message goes to lInfo.
                        if (JsonResultPack.GetInstance(pResult).RetIsOk())
                        {
                            LogHelper.WriteLog("投标人提出异议投诉申请：" + pResult);
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
                            LogHelper.WriteLog(lInfo);
                            return true;
                        }
                        else
                        {
                            lInfo = JsonResultPack.GetInstance(pResult).Msg;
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
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = pErr;
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Converts any value to text and percent-encodes it for a form body. Convert.ToString
        /// turns null into an empty string, so a null argument posts as key= with nothing after it.
        /// For example, "a b&amp;c" becomes "a+b%26c".
        /// </summary>
        private static string FormValue(object value)
        {
            return System.Net.WebUtility.UrlEncode(Convert.ToString(value));
        }
    }
}

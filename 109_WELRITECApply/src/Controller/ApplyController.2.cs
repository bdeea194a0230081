/*
 * Acts as the single access point for signup operations. Each remote method joins the configured
 * apply base URL with a service method name and formats an ampersand-led parameter string carrying
 * the user name and token. It hands both to the common service proxy, which returns a string, a
 * flag or a typed list and reports errors through the ref MessageInfo. The other methods either
 * read or write settings in Config\Apply.config beside the assembly and turn them into flags,
 * numbers or an AttachmentStyle, or compare signup times with the global server time. The private
 * constructor creates both the proxy and the config reader, so every method is usable as soon as
 * Instance first returns.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ApplyModels;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.BaseModel;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using System.IO;
using WELRITEC.GlobalTimer;
using WELRITEC.Apply.Common;
using Comm.Net.Base;
using Comm.Library.Log;

namespace WELRITEC.Apply.Controller
{
    /// <summary>
    /// 报名控制
    /// </summary>
    class ApplyController
    {
        private static readonly object _obj = new Object();
        private static ApplyController instance = null;

        /// <summary>
        /// 获取报名附件是否可以不上传或必须上传
        /// </summary>
        public enum AttachmentStyle
        {
            /// <summary>
            /// unknown has the value 0 and is never returned by WantAttachment; notAttachment is
            /// pinned to 4, so no member has the value 3.
            /// </summary>
            unknown,
            /// <summary>
            /// 必须上传
            /// </summary>
            mustAttachment,
            /// <summary>
            /// 必须上传还是可以不上传
            /// </summary>
            canUploadAttachment,
            /// <summary>
            /// 不上传附件
            /// </summary>
            notAttachment = 4
        }

        public static ApplyController Instance
        {
            get
            {
                // The null test is repeated inside the lock, so concurrent first calls create
                // only one instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ApplyController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Created once in the constructor and used by every remote call in this class.
        /// </summary>
        private readonly ICommonServiceNormal commonServiceNormal;

        /// <summary>
        /// 获取配置文件
        /// </summary>
        private GetConfigFile getConfigFile = null;

        /// <summary>
        /// 创建GetConfigFile实例
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is built from the folder holding this assembly, not the working directory;
            // calling the method again replaces the reader with a new one on the same file.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\Apply.config"));  //用来获取配置文件的值
        }

        private ApplyController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();

            // Runs after the proxy is created, so the config getters work as soon as Instance
            // returns.
            NewConfigFileClass();
        }

        /// <summary>
        /// 报名
        /// </summary>
        /// <param name="tenderNoNumber">标段号</param>
        /// <param name="stageIds"></param>
        /// <param name="linerName">联系人</param>
        /// <param name="linerPhone">联系电话</param>
        /// <param name="linerEmail">联系人邮箱</param>
        /// <param name="linerId">联系人身份证号</param>
        /// <param name="signLinker">报名联系人</param>
        /// <param name="signLinkerPhone">报名联系人电话</param>
        /// <param name="signLinkerEmail">报名联系人邮箱</param>
        /// <param name="signLinkerId">报名联系人身份证号</param>
        /// <param name="id"></param>
        /// <param name="jointBidding">联合投标 0否 1是</param>
        /// <param name="jointBiddingSuppliers">联合投标单位</param>
        /// <param name="messageInfo">出错信息</param>
        public string Apply(string tenderNoNumber, string stageIds, string linerName, string linerPhone, string linerEmail, string linerId,
            string signLinker, string signLinkerPhone, string signLinkerEmail, string signLinkerId, string id,
            string jointBidding, string jointBiddingSuppliers, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            string result;

            // Joins the apply base URL with the method name applySubmitSignupInfo.
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "applySubmitSignupInfo");
            // Placeholders follow the argument list below, not the method's parameter order: {4}
            // to {7} take the liner fields, {8} to {10} take id, jointBidding and
            // jointBiddingSuppliers, and {11} to {14} take the signLinker fields.
            string parameter = string.Format(@"&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&linker={4}&linkerPhone={5}&linkerEmail={6}&linkerId={7}&id={8}&jointBidding={9}&jointBiddingSuppliers={10}&signLinker={11}&signLinkerPhone={12}&signLinkerEmail={13}&signLinkerId={14}",
                MembershipConst.UserName,//账号
                MembershipConst.TokenID,//访问令牌
                tenderNoNumber, //标段号
                stageIds,
                linerName,//联系人
                linerPhone,//联系电话
                linerEmail,//联系邮箱
                linerId,//联系人身份证
                id,
                jointBidding,
                jointBiddingSuppliers,
                signLinker,//报名联系人
                signLinkerPhone,//报名联系人电话
                signLinkerEmail,//报名联系人邮箱
                signLinkerId//报名联系人身份证号
                );
            // The extra argument names the fileRelationId key; the string the proxy returns and
            // any error written into messageInfo go straight back to the caller.
            result = commonServiceNormal.GetResultString(serviceUrl, parameter, "fileRelationId", ref messageInfo);

            return result;
        }

        /// <summary>
        /// 报名提示是否显示
        /// </summary>
        internal bool GetTipIsShow()
        {
            string showTip = getConfigFile.GetAppSettingsKeyValue("showTip");
            // Only the text true, in any letter case, counts; any other value, including empty,
            // gives false.
            return showTip.ToLower() == "true";
        }

        /// <summary>
        /// 确认报名
        /// </summary>
        /// <param name="fileRelationId"></param>
        /// <param name="stageIds"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal bool ConfirmApply(string fileRelationId, string stageIds, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            bool result;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "confirmCompleteSignupApply");
            // The tender number comes from the shared ApplyConsts pack list rather than from a
            // parameter, so that list must be set before confirming.
            string parameter = string.Format(@"&userName={0}&accessToken={1}&tenderNoNumber={2}&fileRelationId={3}&stageIds={4}",
                MembershipConst.UserName,//账号
                MembershipConst.TokenID,//访问令牌
                ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber, //标段号
                fileRelationId,//报名文件关联id
                stageIds
                );
            result = commonServiceNormal.GetResult(serviceUrl, parameter, ref messageInfo);

            return result;
        }

        /// <summary>
        /// 确认联合投标报名
        /// </summary>
        /// <param name="fileRelationId"></param>
        /// <param name="stageIds"></param>
        /// <param name="jointBidding"></param>
        /// <param name="departIds"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal bool ConfirmApply(string fileRelationId, string stageIds, string jointBidding, string departIds, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            bool result;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "confirmCompleteSignupApply");
            // Same endpoint as the shorter overload, with jointBidding and departIds added for
            // joint bids.
            string parameter = string.Format(@"&userName={0}&accessToken={1}&tenderNoNumber={2}&fileRelationId={3}&stageIds={4}&jointBidding={5}&departIds={6}",
               MembershipConst.UserName,//账号
                MembershipConst.TokenID,//访问令牌
                ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber, //标段号
                fileRelationId,//报名文件关联id
                stageIds,
                jointBidding,
                departIds
                );
            result = commonServiceNormal.GetResult(serviceUrl, parameter, ref messageInfo);

            return result;
        }

        /// <summary>
        /// 取得报名状态
        /// </summary>
        /// <param name="bulletinId">公告id</param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<ApplyModel> GetApplyStatus(string bulletinId, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            List<ApplyModel> result;

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "getSignupInfoByBulletinId");
            string parameter = string.Format(@"&userName={0}&accessToken={1}&bulletinId={2}",
                MembershipConst.UserName,//账号
                MembershipConst.TokenID,//访问令牌
                bulletinId //公告id
                );
            // The proxy deserializes the response into a list of ApplyModel for the given
            // bulletin.
            result = commonServiceNormal.GetResult<List<ApplyModel>>(serviceUrl, parameter, ref messageInfo);

            return result;
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="departName"></param>
        /// <param name="realName"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageInfo"></param>
        /// <returns></returns>
        public List<JointUserListModel> GetListUserByDepartRoleName(string departName, string realName, string pageSize, string pageNo, ref PageInfo pageInfo, ref WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            string retCode = "";
            // Uses a different base URL from the other calls and sends only the access token,
            // without the user name.
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetListUserByDepartRoleNameUrl(), "listUserByDepartRoleNamePages");
            // departRoleName is always the literal 12; the name filters and paging values are
            // passed through as given.
            string param = string.Format(@"&accessToken={0}&departRoleName={1}&departName={2}&realName={3}&pageSize={4}&pageNo={5}",
                MembershipConst.TokenID
                , "12"
                , departName
                , realName
                , pageSize
                , pageNo
                );
            // The proxy fills pageInfo, which goes back to the caller; retCode is filled too but
            // is discarded.
            List<JointUserListModel> result = commonServiceNormal.GetResult<List<JointUserListModel>>(serviceUrl, param, ref pageInfo, ref retCode, ref messageInfo);
            return result;
        }


        /// <summary>
        /// 报名附件存放路径
        /// </summary>
        /// <returns></returns>
        internal string GetApplyAttachmentPath()
        {
            // Unlike GetLocalProjectPath, the result carries no trailing separator.
            string path = Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), "AAP");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 获取附件容量上限
        /// </summary>
        /// <returns></returns>
        internal decimal GetAttachmentFileSize()
        {
            decimal result;
            // TryParse overwrites this anyway, setting it to 0 when parsing fails.
            result = default(decimal);
            string attachmentFileSize = getConfigFile.GetAppSettingsKeyValue("attachmentFileSize");
            // Parsing uses the current culture; for example 10.5 yields 10.5, while non-numeric or
            // empty text yields 0.
            if (decimal.TryParse(attachmentFileSize, out result))
            {
            }
            return result;
        }

        /// <summary>
        /// 获取附件云片验证类型
        /// </summary>
        /// <returns></returns>
        internal string GetValidType()
        {
            return getConfigFile.GetAppSettingsKeyValue("validType");
        }

        /// <summary>
        /// 获取报名上传附件的类型
        /// </summary>
        /// <returns></returns>
        internal string GetAttachmentType()
        {
            return getConfigFile.GetAppSettingsKeyValue("attachmentFileType");
        }

        /// <summary>
        /// 报名时是否需要填写投标联系人
        /// </summary>
        /// <returns></returns>
        internal bool GetApplyHavebidContact()
        {
            string result = getConfigFile.GetAppSettingsKeyValue("applyHavebidContact");
            // Same rule as GetTipIsShow: only true, ignoring case, turns the bid contact fields
            // on.
            return result.ToLower() == "true";

        }

        /// <summary>
        /// 报名附件可存放个数
        /// </summary>
        /// <returns></returns>
        internal int GetAttachmentFileCount()
        {
            int result = 0;
            string attachmentFileCount = getConfigFile.GetAppSettingsKeyValue("attachmentFileCount");
            // For example 5 yields 5, while 5.0 or an empty value yields 0, because int.TryParse
            // rejects decimals.
            if (int.TryParse(attachmentFileCount, out result))
            {
            }
            return result;
        }

        /// <summary>
        /// 获取报名附件是否必须上传
        /// </summary>
        /// <returns></returns>
        internal AttachmentStyle WantAttachment()
        {
            string result = getConfigFile.GetAppSettingsKeyValue("attachmentStyle");
            // For example 02 yields canUploadAttachment and 03 yields notAttachment; 00, 01 and
            // any other text fall through to mustAttachment.
            switch (result)
            {
                case "00":
                    break;
                case "01":
                    break;
                case "02":
                    return AttachmentStyle.canUploadAttachment;
                case "03":
                    return AttachmentStyle.notAttachment;
                default:
                    break;
            }
            return AttachmentStyle.mustAttachment;
        }

        /// <summary>
        /// 是否可以上传附件
        /// </summary>
        /// <returns></returns>
        internal bool CanUploadAttachment()
        {
            bool result = false;
            string canUploadAttachment = getConfigFile.GetAppSettingsKeyValue("canUploadAttachment");
            // Only true, in any letter case, sets the flag.
            if (canUploadAttachment.ToLower() == "true")
                result = true;
            return result;
        }

        /// <summary>
        /// 报名页面设置弹窗提示要点不在显示
        /// </summary>
        internal void SetTipNotShow()
        {
            // Writes the value that GetTipIsShow treats as false.
            getConfigFile.SetAppSetting("showTip", "false");
        }

        /// <summary>
        /// 报名是否已经过了申请时间
        /// </summary>
        /// <returns></returns>
        internal bool IsOverEndTime(string applyTime)
        {
            bool flag = false;
            try
            {
                DateTime date;
                // An unparsable time leaves flag false, so a missing end time reads as not yet
                // over.
                if (DateTime.TryParse(applyTime, out date))
                {
                    // Only a time strictly earlier than the server time counts as over; an equal
                    // time does not.
                    if (date.CompareTo(GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // TryParse itself does not throw, so this guards the server time read and the
                // comparison; any failure is logged and the answer stays false.
                LogHelper.WriteLog("招标公告-判断报名是否超过时间失败2", ex);
            }
            return flag;
        }

        /// <summary>
        /// 报名是否已经开始报名
        /// </summary>
        /// <param name="signupStartTime"></param>
        /// <returns></returns>
        internal bool IsStartApply(string signupStartTime)
        {
            bool flag = false;
            try
            {
                DateTime date;
                if (DateTime.TryParse(signupStartTime, out date))
                {
                    // Same strict comparison as IsOverEndTime: a start time earlier than the
                    // server time means signup has begun, while an equal or unparsable time gives
                    // false.
                    if (date.CompareTo(GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("报名-判断是否开始报名失败", ex);
            }
            return flag;
        }

        /// <summary>
        /// 报名中是否有 联合投标
        /// </summary>
        /// <returns></returns>
        internal string GetIsHasJointBidding()
        {
            // Returned as raw text; this class does not interpret it, and the same holds for
            // JointBiddingType below.
            return getConfigFile.GetAppSettingsKeyValue("IsHasJointBidding");
        }

        /// <summary>
        /// 报名中 联合投标方式
        /// </summary>
        /// <returns></returns>
        internal string GetJointBiddingType()
        {
            return getConfigFile.GetAppSettingsKeyValue("JointBiddingType");
        }

        /// <summary>
        /// 上传附件前是否需要弹窗提示
        /// </summary>
        /// <returns></returns>
        internal string NeedUpLoadAttachmentFileTip()
        {
            // Only the config read is guarded; on any exception it is logged and an empty string
            // is returned in place of the setting.
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("needUpLoadAttachmentFileTip");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取报名-上传附件前是否需要弹窗提示的配置项发生错误", ex);
                return "";
            }
        }
    }
}

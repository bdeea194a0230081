/*
 * Wraps the remote sign-up service for a tender. Apply submits contact details and returns the
 * relation id read from the response, ConfirmApply completes the sign-up, and GetApplyStatus lists
 * existing sign-ups for a bulletin. Every request builds a query string from the logged-in account
 * and access token and sends it through the service proxy created in the constructor, which also
 * loads Apply.config beside the assembly. The remaining members read display and attachment rules
 * from that config or compare times against the global server clock.
 */
using WELRITEC.ApplyModels;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.Apply.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.GlobalTimer;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;


namespace WELRITEC.Apply.Controller
{
    internal class ApplyController
    {
        private static readonly Object _obj = new Object();
        private static ApplyController instance = null;
        //委托调用webservice
        private readonly ICommonServiceNormal commonServiceNormal = null;
        WELRITEC.GetProjectConfigFile.GetConfigFile getConfigFile = null;

        public static ApplyController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Builds the instance on first access; the constructor is private, so this
                        // is the only way to get a controller.
                        instance = new ApplyController();
                    }
                }
                return instance;
            }
        }

        public void NewConfigFileClass()
        {
            // Resolves Config\Apply.config against the folder holding this assembly, not the
            // working directory, so the file is found whatever folder the program starts in.
            // Calling it again replaces the reader.
            this.getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\Apply.config"));
        }

        private ApplyController()
        {
            this.commonServiceNormal = ServiceProxyFactory.Create();
            // Every setting getter below reads through getConfigFile, so the config has to be
            // loaded during construction.
            this.NewConfigFileClass();
        }

        public string Apply(string tenderNoNumber, string stageIds, string linerName, string linerPhone, string linerEmail, string linerId, string id, ref MessageInfo messageInfo)
        {
            string relationFileId = null;
            string applySignUpURL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "applySubmitSignupInfo");
            // The login name and token come from the membership session at call time; the caller's
            // values fill the remaining placeholders in order.
            string applySignUpParmas = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}&linker={4}&linkerPhone={5}&linkerEmail={6}&linkerId={7}&id={8}",
                WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, tenderNoNumber, stageIds, linerName, linerPhone, linerEmail, linerId, id);
            // The result is the fileRelationId field of the response, the same name the confirm
            // and upload requests send; messageInfo is passed by ref so the proxy can report the
            // outcome.
            relationFileId = this.commonServiceNormal.GetResultString(applySignUpURL, applySignUpParmas, "fileRelationId", ref messageInfo);
            return relationFileId;
        }

        /// <summary>
        /// 报名弹出是否弹出
        /// </summary>
        /// <returns></returns>
        internal bool GetTipIsShow()
        {
            string tipShow = this.getConfigFile.GetAppSettingsKeyValue("showTip");
            // The comparison ignores case, so "True" also shows the tip; any other value hides it.
            // SetTipNotShow writes "false" to this same key.
            return tipShow.ToLower() == "true" ? true : false;
        }

        internal bool ConfirmApply(string fileRelationId, string stageIds, ref MessageInfo messageInfo)
        {
            bool isSignUp = false;
            string confirmApplyURL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "confirmCompleteSignupApply");
            string confirmApplyParams = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&fileRelationId={3}&stageIds={4}",
                WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber, fileRelationId, stageIds);
            isSignUp = this.commonServiceNormal.GetResult(confirmApplyURL, confirmApplyParams, ref messageInfo);
            return isSignUp;
        }

        /// <summary>
        /// Sends the same request as the overload above, adding jointBidding and departIds.
        /// </summary>
        internal bool ConfirmApply(string fileRelationId, string stageIds, string jointBidding, string departIds, ref MessageInfo messageInfo)
        {
            bool isSignUp = false;
            string confirmApplyURL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "confirmCompleteSignupApply");
            string confirmApplyParams = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&fileRelationId={3}&stageIds={4}&jointBidding={5}&departIds={6}",
                WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, ApplyConsts.Instance._tenderProjectPacks.TenderNoNumber, fileRelationId, stageIds, jointBidding, departIds);
            isSignUp = this.commonServiceNormal.GetResult(confirmApplyURL, confirmApplyParams, ref messageInfo);
            return isSignUp;
        }

        internal List<ApplyModel> GetApplyStatus(string bulletinId, ref MessageInfo messageInfo)
        {
            List<ApplyModel> listApplyModel = null;
            string confirmApplyURL = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "getSignupInfoByBulletinId");
            string confirmApplyParams = string.Format("&userName={0}&accessToken={1}&bulletinId={2}",
            WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, bulletinId);
            // The response is deserialized straight into a list of ApplyModel.
            listApplyModel = this.commonServiceNormal.GetResult<List<ApplyModel>>(confirmApplyURL, confirmApplyParams, ref messageInfo);
            return listApplyModel;
        }

        /// <summary>
        /// 提供对委托关系的用户进行选择。
        /// </summary>
        /// <param name="departName">部门名称</param>
        /// <param name="realName">用户名称</param>
        /// <param name="pageSize">每页的记录数</param>
        /// <param name="pageNo">当前页数</param>
        /// <param name="pageInfo">返回列表的分页对象</param>
        /// <param name="messageInfo"></param>
        /// <returns>返回某个部门下符合条件的用户</returns>
        public List<JointUserListModel> GetListUserByDepartRoleName(string departName, string realName, string pageSize, string pageNo, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            string defVal = "";
            // departRoleName is always sent as the fixed value "12"; only department name, real
            // name and paging come from the caller. Unlike the sign-up calls, no userName is sent.
            string paramsValue = string.Format("&accessToken={0}&departRoleName={1}&departName={2}&realName={3}&pageSize={4}&pageNo={5}"
                , WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,"12" ,departName, realName
                , pageSize, pageNo);
            string funcName = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetListUserByDepartRoleNameUrl(), "listUserByDepartRoleNamePages");
            // defVal is a throwaway ref argument; pageInfo receives the paging data returned with
            // the list.
            List<JointUserListModel> listJointUserListModel = this.commonServiceNormal.GetResult<List<JointUserListModel>>(funcName, paramsValue,ref pageInfo, ref defVal, ref messageInfo);
            return listJointUserListModel;
        }



        /// <summary>
        /// 获取报名附件存储路径
        /// </summary>
        /// <returns>报名附件存储路径</returns>
        internal string GetApplyAttachmentPath()
        {
            // Attachments are kept in an AAP subfolder of the project data path, created on first
            // use.
            string applyAttachPath = Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), @"AAP");
            if (!Directory.Exists(applyAttachPath))
            {
                Directory.CreateDirectory(applyAttachPath);
            }
            return applyAttachPath;
        }

        internal decimal GetAttachmentFileSize()
        {
            decimal fileSize = 0;
            string outFileSize = this.getConfigFile.GetAppSettingsKeyValue("attachmentFileSize");
            // When the setting is missing or not numeric, TryParse leaves fileSize at 0, so the
            // method returns 0.
            if (decimal.TryParse(outFileSize, out fileSize))
            { 
            
            }
            return fileSize;
        }

        internal string GetValidType()
        {
            string validTypeStr = this.getConfigFile.GetAppSettingsKeyValue("validType");
            return validTypeStr;
        }

        internal string GetAttachmentType()
        {
            string attachmentType = this.getConfigFile.GetAppSettingsKeyValue("attachmentFileType");
            return attachmentType;
        }

        internal int GetAttachmentFileCount()
        {
            int attachmetCount = 0;
            string outCount = this.getConfigFile.GetAppSettingsKeyValue("attachmentFileCount");
            // As with the file size, an unparseable attachmentFileCount yields 0.
            if(int.TryParse(outCount,out attachmetCount))
            {
            
            }
            return attachmetCount;
        }

        /// <summary>
        /// The members have the values 0, 1, 2 and 4; WantAttachment never returns unknown.
        /// </summary>
        public enum AttachmentStyle
        {
            unknown = 0,
            mustAttachment = 1,
            canUploadAttachment = 2,
            notAttachment = 4,
        }

        /// <summary>
        /// 是否需要附件
        /// </summary>
        internal ApplyController.AttachmentStyle WantAttachment()
        {
            string attachmentStyle = this.getConfigFile.GetAppSettingsKeyValue("attachmentStyle");
            // "00" and "01" both map to mustAttachment, "02" to canUploadAttachment and "03" to
            // notAttachment; any other value, including null or empty, falls back to
            // mustAttachment.
            switch (attachmentStyle)
            {
                case "00"://必须
                    return ApplyController.AttachmentStyle.mustAttachment;
                case "01":
                    return ApplyController.AttachmentStyle.mustAttachment;
                case "02"://会显示选择文件按钮
                    return ApplyController.AttachmentStyle.canUploadAttachment;
                case "03":
                    return ApplyController.AttachmentStyle.notAttachment;
                default:
                    return ApplyController.AttachmentStyle.mustAttachment;
            }
        }

        internal bool CanUploadAttachment()
        {
            bool canUpload = false;
            string canAttachment = this.getConfigFile.GetAppSettingsKeyValue("canUploadAttachment");
            // Only a case-insensitive "true" enables upload; anything else keeps the default of
            // false.
            if (canAttachment.ToLower() == "true")
            {
                canUpload = true;
            }
            return canUpload;
        }

        internal void SetTipNotShow()
        {
            // Persists the choice through the config reader, so GetTipIsShow returns false from
            // then on.
            this.getConfigFile.SetAppSetting("showTip", "false");
        }

        /// <summary>
        /// 检查是否现在已经结束时间了
        /// </summary>
        /// <param name="applyTime"></param>
        /// <returns></returns>
        internal bool IsOverEndTime(string applyTime)
        {
            bool isOverEndTime = false;
            try
            {
                DateTime outApplyTime;
                // An unparseable time gives false rather than an error; the catch only logs and
                // also leaves false.
                if (DateTime.TryParse(applyTime, out outApplyTime))
                {
                    // CompareTo is negative only when the given time is earlier than the server
                    // time, so a passed deadline returns true, while a deadline equal to the
                    // server time still counts as not over.
                    if (outApplyTime.CompareTo(WELRITEC.GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        isOverEndTime = true;

                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("招标公告-判断报名是否超过时间失败2", exp);

            }
            return isOverEndTime;
        }

        internal bool IsStartApply(string signupStartTime)
        {
            bool isStartApply = false;
            try
            {
                DateTime outStartApplyTime;
                // Uses the same test as IsOverEndTime: sign-up has started once the start time is
                // strictly earlier than the server clock. For example, a start one minute before
                // server time returns true, and one a minute after returns false.
                if (DateTime.TryParse(signupStartTime, out outStartApplyTime))
                {
                    if (outStartApplyTime.CompareTo(WELRITEC.GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        isStartApply = true;

                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("报名-判断是否开始报名失败", exp);

            }
            return isStartApply;
        }

        internal string GetIsHasJointBidding()
        {
            //获取配置文件中是否是联合体投标
            return this.getConfigFile.GetAppSettingsKeyValue("IsHasJointBidding");
        }
    }
}

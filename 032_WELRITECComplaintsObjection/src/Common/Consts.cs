/*
 * Serves as the settings hub for the complaints and objection module. A lazily created singleton
 * loads the module's own config file from a Config folder beside the assembly and wraps its
 * app-settings keys in small readers, some typed and some returning the raw string. Static members
 * give the current language, membership service, tender pack, upload metadata and the no-CA flag.
 * Instance methods rely on the config reader built in the private constructor, so callers must
 * reach them through Instance. ISNoCaTender, and therefore GetNeedSign, read _tenderProjectPacks,
 * which must be assigned beforehand.
 */
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.PDFSignModels;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.ComplaintsObjection.Common
{
    /// <summary>
    /// 公共信息类
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private Consts()
        {
            // The config reader is created here, so every instance method that reads a setting
            // works as soon as Instance has returned the object.
            NewConfigFileClass();
        }
        /// <summary>
        /// Shared lock object, used only to serialise the first creation of the singleton.
        /// </summary>
        private static readonly object obj = new object();
        private static Consts instance = null;
        /// <summary>
        /// 创建实例
        /// </summary>
        /// <returns></returns>
        public static Consts Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists.
                // The inner check stops a second thread that waited on the lock from building
                // another instance.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 标段信息
        /// </summary>
        public static TenderProjectPacks _tenderProjectPacks;

        /// <summary>
        /// 多语言对象
        /// </summary>
        static LangHelper langHelper;

        /// <summary>
        /// 获取本地化字符串
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            string lang = SettingConfig.SystemConfigManager().GetLanguage();
            // The helper is created with the module's resource name on the first call and the same
            // object is returned afterwards.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.ComplaintsObjection");
            return langHelper;
        }

        public static string language
        {
            get
            {
                // Read from the system config on every access rather than cached, so a language
                // change is seen by the next read.
                return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }



        /// <summary>
        /// 配置文件
        /// </summary>
        GetConfigFile getConfigFile;

        /// <summary>
        /// 获取评标办法配置字符串
        /// </summary>
        /// <returns></returns>
        public string GettenderMethodString()
        {
            // Returns the raw setting. GetTenderMethod parses it.
            return getConfigFile.GetAppSettingsKeyValue("tenderMethod");
        }

        /// <summary>
        /// 获取要展示的评标办法
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetTenderMethod()
        {
            try
            {
                // The setting is a comma-separated list of "name|code" pairs.
                string value = GettenderMethodString();
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(value))
                {
                    // Each comma-separated item must hold exactly one '|'. Items with none or
                    // several are skipped silently.
                    string[] strings = value.Split(',');
                    foreach (string item in strings)
                    {
                        string[] nameAndValue = item.Split('|');
                        if (nameAndValue.Length == 2)
                        {
                            // Keyed by the part after '|' and mapped to the part before it, so
                            // "A|01,B|02" gives {"01":"A","02":"B"}. A repeated code makes Add
                            // throw, which the catch below turns into a null result.
                            dictionary.Add(nameAndValue[1], nameAndValue[0]);
                        }
                    }
                }
                // An empty or missing setting gives an empty dictionary, not null.
                return dictionary;
            }
            catch (Exception ex)
            {
                // Any failure, including a duplicate code, is logged and yields null, so callers
                // must handle both null and empty.
                LogHelper.WriteLog("项目上下文-获取项目类型失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 只能填写数字，表示第1个分组的截标时间到投示截至时间，填写0表示第1个分组不限制，如： 0
        /// </summary>
        /// <returns></returns>
        internal string GetGroupDeadline1()
        {
            // Returned unparsed; the numeric-only rule in the summary is not enforced here. The
            // same holds for the other group and prequalification getters below.
            return getConfigFile.GetAppSettingsKeyValue("groupDeadline1");
        }

        /// <summary>
        /// 只能填写数字，表示第1个分组的截标时间到回复投诉的时间，填写0表示第1个分组不限制，如： 0
        /// </summary>
        /// <returns></returns>
        internal string GetGroupResponseTime1()
        {
            return getConfigFile.GetAppSettingsKeyValue("groupResponseTime1");
        }

        /// <summary>
        /// 只能填写数字，表示第2个分组的截标时间到投示截至时间，填写0表示第2个分组不限制，如： 0
        /// </summary>
        /// <returns></returns>
        internal string GetGroupDeadline2()
        {
            return getConfigFile.GetAppSettingsKeyValue("groupDeadline2");
        }

        /// <summary>
        /// 只能填写数字，表示第2个分组的截标时间到回复投诉的时间，填写0表示第2个分组不限制，如： 0
        /// </summary>
        /// <returns></returns>
        internal string GetGroupResponseTime2()
        {
            return getConfigFile.GetAppSettingsKeyValue("groupResponseTime2");
        }

        /// <summary>
        ///  只能填写数字，表示第3个分组的截标时间到投示截至时间，填写0表示第3个分组不限制，如： 0
        /// </summary>
        /// <returns></returns>
        internal string GetGroupDeadline3()
        {
            return getConfigFile.GetAppSettingsKeyValue("groupDeadline3");
        }

        /// <summary>
        /// 只能填写数字，表示第3个分组的截标时间到回复投诉的时间，填写0表示第3个分组不限制，如： 0
        /// </summary>
        /// <returns></returns>
        internal string GetGroupResponseTime3()
        {
            return getConfigFile.GetAppSettingsKeyValue("groupResponseTime3");
        }

        /// <summary>
        /// 只能填写数字，表示截标后多少天递交资格预审材料，默认为 0
        /// </summary>
        /// <returns></returns>
        internal string GetPrequalificationEndTime()
        {
            return getConfigFile.GetAppSettingsKeyValue("prequalificationEndTime");
        }

        public static IMemberShip MeberShip
        {
            get
            {
                // Fetched from the membership library on every access, never cached in this class.
                return Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 获得本地工程文件存储目录
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            // The trailing separator lets callers append a file name directly, and the folder is
            // created if it does not exist, so callers can write into it straight away.
            // The account's folder (Application, as 196's TenderInfoController): ApplicationConsts' guest fallback asks WMI,
            // which Mono lacks.
            string localProjDir = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath() + Path.DirectorySeparatorChar;
            if (!Directory.Exists(localProjDir)) Directory.CreateDirectory(localProjDir);
            return localProjDir;
        }

        /// <summary>
        /// 判断当前阶段是否为投标阶段
        /// </summary>
        /// <returns></returns>
        public bool StageTypeBid(TenderProjectPacks tenderProjectPacks)
        {
            // True only when QualificationMethod is "00". Within that, a pack with IsStartTwoStage
            // "01" also needs ProjectContext.StageType "00", while any other IsStartTwoStage value
            // is accepted outright.
            if (tenderProjectPacks.QualificationMethod == "00")
            {
                if (tenderProjectPacks.IsStartTwoStage == "01")
                {
                    if (ProjectContext.StageType == "00")
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 显示同错误原因
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <returns></returns>
        public bool ShowTCYY(TenderProjectPacks tenderProjectPacks)
        {
            // Same test as StageTypeBid except that a pack with QualificationMethod "00" that is
            // not two-stage ("01") returns false. This method is true only in the "00"/"01"/stage
            // "00" case.
            if (tenderProjectPacks.QualificationMethod == "00")
            {
                if (tenderProjectPacks.IsStartTwoStage == "01")
                {
                    if (ProjectContext.StageType == "00")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static UploadFileInfo _UploadFileInfo
        {
            get
            {
                // A new object is built on every read from the current login account and stage.
                // Callers get a snapshot and changing it does not affect later reads.
                UploadFileInfo uploadFileInfo = new UploadFileInfo();
                // Requires a logged-in account. Both account fields come from the same
                // LoginAccount object.
                uploadFileInfo.AccessToken = MeberShip.LoginAccount.AccessToken;
                uploadFileInfo.UserName = MeberShip.LoginAccount.LoginAccount;
                uploadFileInfo.StageType = ProjectContext.StageType;
                uploadFileInfo.OrgCode = "";
                uploadFileInfo.Mode = "00";
                uploadFileInfo.OpenStageType = "";
                uploadFileInfo.UseStatus = "01";
                return uploadFileInfo;
            }

        }

        public void NewConfigFileClass()
        {
            // The config path is the assembly's own directory plus a Config subfolder, so the file
            // must be deployed beside the module's DLL. Calling this again replaces the reader
            // used by every getter.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Config\WELRITEC.ComplaintsObjection.config"));
        }

        /// <summary>
        /// 获得是否需要签章
        /// </summary>
        /// <returns></returns>
        internal NeedSignType GetNeedSign()
        {
            // A no-CA tender skips the config entirely and never needs signing.
            if (ISNoCaTender)
            {
                return NeedSignType.DoNotNeedSign;
            }
            // Fallback kept when the setting cannot be converted.
            NeedSignType needSign = NeedSignType.NotOpenPDFsign;
            try
            {
                // Convert.ToInt32 returns 0 for a null string and throws for non-numeric text,
                // which the catch logs and the fallback absorbs. The enum cast accepts any
                // integer, including one with no named member.
                needSign = (NeedSignType)Convert.ToInt32(getConfigFile.GetAppSettingsKeyValue("needSign"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异议-获取是否需要签章失败", ex);
            }

            return needSign;
        }

        /// <summary>
        /// 非CA从标 
        /// </summary>
        public static bool ISNoCaTender
        {
            get
            {
                // Dereferences _tenderProjectPacks, so it must be set before this is read. Null,
                // empty or any value other than "01" counts as false, and the comparison is
                // case-sensitive.
                if (!string.IsNullOrEmpty(_tenderProjectPacks.ISNoCaTender))
                {
                    return _tenderProjectPacks.ISNoCaTender.Equals("01");
                }
                return false;
            }
        }

        /// <summary>
        /// 获得是否需要弹出异议截图提示
        /// </summary>
        /// <returns></returns>
        internal bool GetHasPutComplaintsTip()
        {
            string hasPutComplaintsTipStr = getConfigFile.GetAppSettingsKeyValue("hasPutComplaintsTip");
            // Only "true" in any letter case enables the tip. Missing, empty or any other text
            // gives false.
            if (!string.IsNullOrEmpty(hasPutComplaintsTipStr) && (hasPutComplaintsTipStr.ToLower() == "true"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取倒计时
        /// </summary>
        /// <returns></returns>
        internal int GetCountDown()
        {
            // Default of 60 is used when the setting is absent or not an integer.
            int countDown = 60;
            try
            {
                string countDownStr = getConfigFile.GetAppSettingsKeyValue("countDown");
                // A failed TryParse leaves countDown at 0, which is why the else branch resets it
                // to 60. For example, "abc" gives 60 and "30" gives 30. A negative number parses
                // and is returned as it is.
                if (int.TryParse(countDownStr, out countDown))
                {

                }
                else
                {
                    countDown = 60;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from reading the config are logged and the default of 60 is still
                // returned.
                LogHelper.WriteLog("异议-获取倒计时失败", ex);
            }
            return countDown;
        }

        /// <summary>
        /// 获得异议提示
        /// </summary>
        /// <returns></returns>
        internal string GetComplaintsTip()
        {
            // No try/catch here, so a failure in the config reader reaches the caller. This also
            // applies to the other unwrapped getters in this class.
            return getConfigFile.GetAppSettingsKeyValue("ComplaintsTip");
        }

        /// <summary>
        /// 异议获取是否有撤回异议功能配置
        /// </summary>
        /// <returns></returns>
        internal string GetHasNotWithdrewConfig()
        {
            try
            {
                // Unlike GetComplaintsTip, a read failure is logged and turned into an empty
                // string. Callers therefore cannot tell a failure apart from an empty setting.
                return getConfigFile.GetAppSettingsKeyValue("hasNotWithdrew");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异议获取是否有撤回异议功能配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 投标截止校验时间
        /// </summary>
        /// <returns></returns>
        internal string GetIsVerifySubmitEndTime()
        {
            // The flag is returned as raw text; deciding what counts as enabled is left to the
            // caller.
            return getConfigFile.GetAppSettingsKeyValue("isVerifySubmitEndTime");
        }


        /// <summary>
        /// 中标公示下浮截止校验时间
        /// </summary>
        /// <returns></returns>
        internal string GetIsVerifyWinBidReleaseTime()
        {
            return getConfigFile.GetAppSettingsKeyValue("isVerifyWinBidReleaseTime");
        }

        /// <summary>
        /// 中标候选人公式截止校验时间
        /// </summary>
        /// <returns></returns>
        internal string GetIsVerifyCandidateBulletin()
        {
            return getConfigFile.GetAppSettingsKeyValue("isVerifyCandidateBulletin");
        }

        /// <summary>
        /// 异议是否能恢复上次提交的信息
        /// </summary>
        /// <returns></returns>
        internal string GetIsRecoverSubmitInfo()
        {
            return getConfigFile.GetAppSettingsKeyValue("isRecoverSubmitInfo");
        }

        /// <summary>
        /// 异议是否需要问题类型—投诉
        /// </summary>
        /// <returns></returns>
        internal string GetIsNeedComplaint()
        {
            try
            {
                // A read failure is logged and returns an empty string, the same pattern as the
                // withdraw setting.
                return getConfigFile.GetAppSettingsKeyValue("isNeedComplaint");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异议获取是否需要问题类型—投诉", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取是否需要受理函功能配置
        /// </summary>
        /// <returns></returns>
        internal string GetIsNeedAcceptanceletter()
        {
            try
            {
                // An exception becomes an empty string after logging, so callers should treat
                // empty as the feature being off or unset.
                return getConfigFile.GetAppSettingsKeyValue("isNeedAcceptanceletter");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否需要受理函功能配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取是否需要开标异议时间限制功能配置
        /// </summary>
        /// <returns></returns>
        internal string HasOpeningObjectionTimeLimit()
        {
            try
            {
                // Returns the raw flag text. A failure is logged and returns an empty string.
                return getConfigFile.GetAppSettingsKeyValue("hasOpeningObjectionTimeLimit");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("是否需要开标异议时间限制功能配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取上传附件文件前是否需要弹窗提示
        /// </summary>
        /// <returns></returns>
        internal string NeedUpLoadAttachmentFileTip()
        {
            try
            {
                // Raw setting text, with an empty string returned after a logged failure. This is
                // the same contract as the other wrapped getters.
                return getConfigFile.GetAppSettingsKeyValue("needUpLoadAttachmentFileTip");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传附件前是否需要弹窗提示的配置项发生错误", ex);
                return "";
            }
        }
    }

}

/*
 * Reports an app activity event (on, off or login) to a remote user-activity service and logs the
 * outcome. A single shared instance is created lazily, and the constructor fetches the common
 * service. SetAppActivity gathers a hashed device id, the logged-in account's name, org code and
 * company name, the platform type, the client version and the OS version. It builds a form-style
 * parameter string from these and sends it to the configured activity URL. It then checks the JSON
 * reply. All exceptions are caught and logged, so callers never see a failure.
 */
using System;
using System.Xml;
using Comm.Library.SystemUtils;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.JsonHelper;
using License;
using Comm.Library;
using WELRITEC.Membership.Common;
using Comm.Library.Log;
using WELRITEC.ServiceProxy;
using WELRITEC.Membership.Interface;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.Membership.Controller
{
    /// <summary>
    /// 添加活动记录控制器
    /// </summary>
    public class AppActivityController
    {
        /// <summary>
        /// Lock object that serializes creation of the shared instance.
        /// </summary>
        private static readonly object _obj = new object();
        private static AppActivityController instance = null;
        //服务对象
        private static ICommonServiceNormal commonService = null;

        public static AppActivityController Instance
        {
            get
            {
                // Outer null check skips the lock once the instance exists.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Inner check stops a thread that waited on the lock from creating a
                        // second instance after another thread already did.
                        if (instance == null)
                        {
                            instance = new AppActivityController();
                        }
                    }
                }

                return instance;
            }
        }

        private AppActivityController()
        {
            commonService = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 记录活动记录 [已登录成功]
        /// </summary>
        /// <param name="type"></param>
        public void SetAppActivity(AppActivityType type)
        {
            try
            {
                string errMsg = "";


                MessageInfo m = new MessageInfo();

                //获取机器码
                String machineCode = SystemInfo.GetBaseBoardDiskId();
                // Tries to widen the id to board/disk plus MAC plus main disk; if any of the three
                // calls throws, machineCode keeps the single board/disk id read above.
                try
                {
                    //如果组合不同硬件判断是否相同的方法失败，保留使用一个硬件获取机器码
                    machineCode = SystemInfo.GetBaseBoardDiskId() + SystemInfo.GetMACId() + SystemInfo.GetMainHardDiskId();
                }
                catch
                {

                }
                // The id that is sent is the StrToMD5 result of whichever string was kept, not the
                // raw hardware values.
                machineCode = LicenseHelper.StrToMD5(machineCode);

                //获取登录工号
                string callNumber = null;
                string officeCode = null;
                string officeName = null;
                string coordinate = null;
                // With no logged-in account, userName, orgCode and companyName stay null, and
                // String.Format writes null arguments as empty text; coordinate is never set, so
                // it is always empty.
                if (Membership.GetIMemberShip().LoginAccount != null)
                {
                    callNumber = Membership.GetIMemberShip().LoginAccount.LoginAccount;
                    officeCode = Membership.GetIMemberShip().LoginAccount.OrgCode;
                    officeName = Membership.GetIMemberShip().LoginAccount.CompanyName;
                }

                //获取登录平台
                String platformId = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
                //终端    
                string terminalId = "TBGJwin";
                //程序版本
                String toolVersion = GetLocalVersion();
                //操作系统版本
                String deviceSystem = Environment.OSVersion.VersionString;

                string activityType_Str = "";
                // Maps the enum to the service's code: On to "01", Off to "00", Login to "02"; any
                // other value leaves the code empty, and the request is still sent.
                switch (type)
                {
                    case AppActivityType.On:
                        activityType_Str = "01";
                        break;
                    case AppActivityType.Off:
                        activityType_Str = "00";
                        break;
                    case AppActivityType.Login://登录由组件完成
                        activityType_Str = "02";
                        break;
                }

                // Every field is written as "&name=value"; position is always passed as an empty
                // string.
                string dataParam = String.Format("&deviceId={0}&userName={1}&platformId={2}&toolId={3}&toolVersion={4}&deviceSystem={5}" +
                                       "&activityType={6}&orgCode={7}&companyName={8}&coordinate={9}&position={10}",
                                       machineCode, callNumber, platformId, terminalId, toolVersion, deviceSystem, activityType_Str, officeCode, officeName, coordinate, "");


                String url = SettingConfig.SystemConfigManager().GetUserActivetyServiceUrl() + "?userLoginOrLogout";

                string rspStr;
                // Only a true result leads to parsing rspStr; a false result is only logged.
                if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, dataParam, out rspStr, out errMsg))
                {
                    try
                    {
                        // An exception while parsing or reading the reply is caught below and
                        // logged as "request succeeded but setting failed".
                        if (JsonResultPack.GetInstance(rspStr).RetIsOk())
                        {
                            LogHelper.WriteLog(string.Format("设置活动记录{0}成功", activityType_Str));
                        }
                        else
                        {
                            LogHelper.WriteLog(string.Format("设置活动记录{0}接口返回失败", activityType_Str));
                            LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                            LogHelper.WriteLog(rspStr);
                            // The server's message is copied into the local errMsg only and is not
                            // returned to the caller.
                            errMsg = JsonResultPack.GetInstance(rspStr).Msg;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(string.Format("设置活动记录{0}接口请求成功，但是设置失败", activityType_Str));
                        LogHelper.WriteLog("异常", ex);
                    }
                }
                else
                {
                    LogHelper.WriteLog(string.Format("设置活动记录{0}接口请求失败", activityType_Str));
                }
            }
            catch (Exception ex)
            {
                // Outer catch swallows any failure from gathering the data or from the request, so
                // activity logging never interrupts the caller.
                LogHelper.WriteLog("记录活动失败", ex);

            }
        }

        /// <summary>
        /// 获取版本
        /// </summary>
        /// <returns></returns>
        private static string GetLocalVersion()
        {
            // Reads the <Version><Local> text from version.client in the startup root; if the file
            // is missing, is not valid XML or lacks that node, the resulting exception is logged
            // and an empty string is returned.
            string localversion = string.Empty;
            XmlDocument doc = new XmlDocument();
            try
            {
                string filename = System.IO.Path.Combine(BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), "version.client");
                doc.Load(filename);
                if (!string.IsNullOrEmpty(doc.InnerXml))
                {
                    XmlNode localNode = doc.SelectSingleNode("//Version/Local");
                    localversion = localNode.InnerXml;
                    XmlNode nameNode = doc.SelectSingleNode("//Version/Application/Name");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                localversion = string.Empty;
            }
            return localversion;
        }
    }
}

/*
 * Holds the tool's fixed registry paths, component identifiers, display labels and result words,
 * plus a lazily built singleton that reads the tool's configuration file. Building the singleton
 * creates the static GetConfigFile reader, so Instance must be touched before getConfigFile is
 * used. HasNetFrameWorkCheck and HasMinDiskSize each read one key through GetAppSettingsKeyValue.
 * Each keeps the raw text in a public field and turns it into a yes/no answer. When the read
 * throws, each logs the error and answers false.
 */
using System;
using System.IO;
using System.Reflection;

using Comm.Library.Log;

using WELRITEC.GetProjectConfigFile;

namespace EnvironmentalMonitoringTool
{
    public class Consts
    {
        /// <summary>
        /// Bare brace-form identifiers like this one suit the three-argument CheckRegistredOcx,
        /// which puts CLSID\ in front of the value itself.
        /// </summary>
        public const string CLSID_DSOFRAMER = "{00460182-9E5E-11d5-B7C8-B8269041DD57}";
        public const string FILENAME_DSOFRAMER   = @"dsoframer.ocx";
        public const string CLSID_DSOFILE   = @"{58968145-CF05-4341-995F-2EE093F6ABA3}";


        public const string FILENAME_DSOFILE     = @"dsofile.dll";


        [Obsolete("此接口已经废弃，后续将获取配置文件信息获取")]
        public const string CLSID_EVSAVEL_CA = @"{39e08d82-c8ac-4934-be07-f6e816fd47a1}";
        /// <summary>
        /// These values already carry the TypeLib\ prefix and name a path under HKEY_CLASSES_ROOT,
        /// which is the form the one-argument CheckRegistredOcx opens exactly as given.
        /// </summary>
        public const string CLSID_BEIJING_CA = @"TypeLib\{B8490A7B-56F2-482F-A71D-3D5B26DC61BB}";
        public const string CLSID_EVTALIN_PDF  = @"TypeLib\{56D5F3FB-843C-4587-B648-F4CA5DEFBCC3}";
        public const string CLSID_GARVADEX_PDF = @"TypeLib\{37B21D02-C1CC-4378-87F1-10138A9C4BFF}";

        public const string OFFICE_REG_VER_KEY = @"SOFTWARE\Microsoft\Office";
        public const string WPS_REG_VER_KEY = @"Software\Kingsoft\Office\6.0\common";
        public const string WPS_VERSION = "PersonalVersionNumber";


        /// <summary>
        /// Labels come in pairs for most checks: the full check name, and a shorter _PREFIX form
        /// naming the same subject.
        /// </summary>
        public const string TEXT_NETWORK = "网络连接检测";
        public const string TEXT_NETWORK_PREFIX = "网络";
        public const string TEXT_RPC     = "RPC服务检测";
        public const string TEXT_RPC_PREFIX = "RPC服务";
        public const string TEXT_DSO_FRAMER = "dsoframer.ocx控件检测";
        public const string TEXT_DSO_FRAMER_PREFIX = "dsoframer.ocx控件";
        public const string TEXT_DSO_FILE = "dsofile.ocx控件检测";
        public const string TEXT_DSO_FILE_PREFIX = "dsofile.ocx控件";
        public const string TEXT_OFFICE  = "office版本检测";
        public const string TEXT_WPS  = "wps版本检测";
        public const string TEXT_EVSAVEL_CA  = "CA驱动检测";
        public const string TEXT_EVSAVEL_CA_PREFIX = "CA驱动";
        public const string TEXT_BEIJING_CA = "北京CA环境检测";
        public const string TEXT_BEIJING_CA_PREFIX = "北京CA工具";
        public const string TEXT_EVTALIN_PDF  = "签章驱动检测";
        public const string TEXT_EVTALIN_PDF_PREFIX = "签章驱动";
        public const string TEXT_GARVADEX_PDF = "点聚签章环境检测";
        public const string TEXT_GARVADEX_PDF_PREFIX = "点聚签章工具";
        public const string TEXT_HTML_TO_WORD = "PDF转换检测";
        public const string TEXT_HTML_TO_WORD_PREFIX = "PDF转换";

        /// <summary>
        /// Result words come in positive and negative pairs for each kind of check, followed by
        /// three progress messages.
        /// </summary>
        public const string RESULT_CONNECTED = "已连接";
        public const string RESULT_NOT_CONNECTED = "未连接";
        public const string RESULT_STARTED = "已启动";
        public const string RESULT_NOT_STARTED = "未启动";
        public const string RESULT_REGISTERED = "已注册";
        public const string RESULT_UNREGISTERED = "未注册";
        public const string RESULT_INSTALLED = "已安装";
        public const string RESULT_NOT_INSTALLED = "未安装";
        public const string RESULT_SUCCESS = "成功";
        public const string RESULT_FAIL = "失败";
        public const string MESSAGE_COMPLETE = "已优化完毕";
        public const string MESSAGE_DETECTION = "检测中……";
        public const string MESSAGE_NOT_DETECTION = "未检测";

        /// <summary>
        /// One reader is shared by all callers; it is assigned in the private constructor and
        /// replaced each time NewConfigFileClass runs.
        /// </summary>
        public static GetConfigFile getConfigFile;


        private static readonly object _obj = new object();

        private static Consts instance = null;
        public static Consts Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test under _obj stops two threads that both saw null from each
                // constructing one.
                if (instance == null)
                {
                    lock (_obj)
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
        /// Holds the raw text from the most recent HasNetFrameWorkCheck or HasMinDiskSize call; it
        /// is empty until those run and is overwritten on every call.
        /// </summary>
        public String hasNetFrameWorkCheck = "";
        public String minDiskSize = "";

        private Consts()
        {
            NewConfigFileClass();
        }

        public void NewConfigFileClass()
        {
              // The path is built from the directory of the assembly itself rather than the
              // working directory, so an assembly in X:\App reads
              // X:\App\Template\EnvironmentalMonitoring\EnvironmentalMonitoringTool.config.
              getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Template\EnvironmentalMonitoring\EnvironmentalMonitoringTool.config"));
        } 
        /// <summary>
        /// 获取环境检测工具配置文件中hasNetFrameWorkCheck的值
        /// 如果存在且值不为 "00" 则返回true 
        /// </summary>
        /// <returns></returns>
        public bool HasNetFrameWorkCheck()
        {
            try
            {
                hasNetFrameWorkCheck = getConfigFile.GetAppSettingsKeyValue("hasNetFrameWorkCheck");
                if (string.IsNullOrEmpty(hasNetFrameWorkCheck))
                {
                    return false;
                }
                // Only "00" turns the check off; "01" and any other non-empty text such as "1" or
                // "yes" turn it on, so the "01" branch gives the same answer as the final return.
                if(hasNetFrameWorkCheck.Equals("00"))
                {
                    return false;
                }
                if (hasNetFrameWorkCheck.Equals("01"))
                {
                    return true;
                }
                return true;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("读取是否检测.Net FreameWork配置发生错误",ex);
                return false;
            }
            
        }
        /// <summary>
        /// 获取环境检测工具配置文件中minDiskSize的值
        /// 如果存在且值不为空则返回true 
        /// </summary>
        /// <returns></returns>
        public bool HasMinDiskSize()
        {
            try
            {
                // Only presence is tested here; whether the text is a number is left to
                // CheckFreeDiskSpace, which falls back to 2 when parsing fails.
                minDiskSize = getConfigFile.GetAppSettingsKeyValue("minDiskSize");
                if (string.IsNullOrEmpty(minDiskSize))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取磁盘空间的最小值（GB）配置发生错误", ex);
                return false;
            }
        }  

       
    }
}

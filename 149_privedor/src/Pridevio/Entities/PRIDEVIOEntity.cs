/*
 * Holds the data shapes and process-wide state of a key client. Static classes such as
 * PridevioEUkey, PridevioECfg, UTCORGN, UC_CtrlUI and PridevioSeal_RS keep one current value per
 * process, so every caller reads and overwrites the same key, configuration, seal selection and
 * tool flags. Their Clear-style methods reset part of that state. The instance classes are plain
 * carriers: result envelopes (CloudResult, PridevioResult, and BPCPROResult<T> wrapping a
 * BPCData<T> page), device, certificate, seal and version records, and the remote-signing replies.
 * None of them checks the values stored in it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Pridevio.Entities
{
    /// <summary>
    /// All members are static, so one copy is shared by every caller in the process, and a later
    /// write replaces an earlier one.
    /// </summary>
    public class PRIDEVIOEntity
    {
        public static String originName
        {
            get;
            set;
        }

        /// <summary>
        /// OCX进程是否重启
        /// </summary>
        public static string chkold
        {
            get;
            set;
        }

        /// <summary>
        /// Resets only chkold, and sets it to the empty string rather than null. originName and the
        /// three error fields keep their values.
        /// </summary>
        public static void CleanEntity()
        {
            chkold = "";
        }

        /// <summary>最近一次请求的返回码（出错提示框显示）</summary>
        public static string errorCode { get; set; }

        /// <summary>出错提示框的标题：错误信息的第一行</summary>
        public static string errMsgTip { get; set; }

        /// <summary>出错提示框的处理方法：错误信息的第二行</summary>
        public static string HowDo { get; set; }
    }

    /// <summary>
    /// 从B2返回用的数据结构
    /// </summary>
    public class CloudResult
    {
        /// <summary>
        /// Unlike PridevioResult, code is an int here. success is a string rather than a bool as in
        /// BPCPROResult, so a success check compares text.
        /// </summary>
        public int code
        {
            get;
            set;
        }

        public string message
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as object. When Json.NET fills it, a JSON object or array arrives as a JObject or
        /// JArray and has to be converted again to a concrete type.
        /// </summary>
        public object data
        {
            get;
            set;
        }

        public string success
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 从B2返回用的数据结构
    /// </summary>
    public class PridevioResult
    {
        /// <summary>
        /// Code is a string here, so a numeric reply code is compared as text. The untyped Result
        /// behaves like CloudResult.data.
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public object Result
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 从B2返回用的数据结构
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PridevioResult<T>
    {
        /// <summary>
        /// Generic twin of PridevioResult with the same property names. Result is typed as T, so a
        /// deserializer can build the concrete payload directly instead of leaving it as a plain
        /// object.
        /// </summary>
        public string Code
        {
            get;
            set;
        }
        public string Message
        {
            get;
            set;
        }
        public T Result
        {
            get;
            set;
        }
    }

    public class USPnDevice
    {
        /// <summary>
        /// Mixes public fields (DriverDLL through ClassGuid) with auto-properties. ClassGuid is a
        /// Guid value, so it is Guid.Empty until assigned, Id starts at 0 and DriverIsAvailbale
        /// starts false.
        /// </summary>
        public string DriverDLL;
        public string PNPDeviceID;
        public string Name;
        public string Description;
        public string Service;
        public string Status;
        public Guid ClassGuid;
        public int Id { get; set; }
        public string VID { get; set; }
        public string PID { get; set; }
        public string Vendor { get; set; }
        public Boolean DriverIsAvailbale { get; set; }
        public string DriverUrl { get; set; }
    }
    /// <summary>
    /// Every hardware value, versions and free memory included, is a string, so any size or version
    /// comparison needs parsing first.
    /// </summary>
    public class HWInfo
    {
        /// <summary>
        /// CSPNAME
        /// </summary>
        public string cspname
        {
            get;
            set;
        }
        /// <summary>
        /// 固件版
        /// </summary>
        public string firversion
        {
            get;
            set;
        }

        /// <summary>
        /// 剩余获取容量
        /// </summary>
        public string freeprimemory
        {
            get;
            set;
        }

        /// <summary>
        /// 剩余可用容量
        /// </summary>
        public string freepubmemory
        {
            get;
            set;
        }

        /// <summary>
        /// 硬件版本
        /// </summary>
        public string hardver
        {
            get;
            set;
        }

        /// <summary>
        /// 厂ID
        /// </summary>
        public string manuid
        {
            get;
            set;
        }
        /// <summary>
        /// 钥匙型号
        /// </summary>
        public string model
        {
            get;
            set;
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public string serialnumber
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 当前钥匙信息
    /// </summary>
    public static class PridevioEUkey
    {
        /// <summary>
        /// These properties describe the single key the process is working with. Reading a second
        /// key overwrites them, and Clear resets most of them.
        /// </summary>
        public static string KeyId
        {
            get;
            set;
        }
        /// <summary>
        /// 用户PIN码
        /// </summary>
        public static string KeyPin
        {
            get;
            set;
        }
        public static string KeyCsp
        {
            get;
            set;
        }

        /// <summary>
        /// Slot object from Net.Pkcs11Admin. It is null after Clear, so code that uses it after a
        /// Clear must check for null first.
        /// </summary>
        public static Net.Pkcs11Admin.Pkcs11Slot p11slot
        {
            get;
            set;
        }

        /// <summary>
        /// 证书信息
        /// </summary>
        public static PridevioECert Cert
        {
            get;
            set;
        }
        /// <summary>
        /// 印章信息
        /// </summary>
        public static PridevioESeal Seal
        {
            get;
            set;
        }
        /// <summary>
        /// 鉴权信息
        /// </summary>
        public static PridevioEAuth Auth
        {
            get;
            set;
        }

        /// <summary>
        /// 组件信息
        /// </summary>
        public static PridevioEWare Ware
        {
            get;
            set;
        }

        /// <summary>
        /// 版本信息
        /// </summary>
        public static VerInfo VInfo
        {
            get;
            set;
        }
        /// <summary>
        /// PKCS显示的信息
        /// </summary>
        public static List<Net.Pkcs11Admin.Pkcs11CertificateInfo> x509cers
        {
            // Clear does not touch x509cers or VInfo, so a list read earlier stays until it is
            // assigned again.
            get;
            set;
        }

        /// <summary>
        /// Strings become string.Empty rather than null, while object references become null. After
        /// Clear, KeyId is "" but Cert is null, so the emptiness check differs by member.
        /// </summary>
        public static void Clear()
        {
            KeyId = string.Empty;
            KeyPin = string.Empty;
            KeyCsp = string.Empty;
            Cert = null;
            Seal = null;
            Auth = null;
            Ware = null;
            p11slot = null;
        }
    }

    public class UTCBPCURL
    {
        /// <summary>
        /// The three values match the property names groupid, platformcode and platformoldcode of
        /// GroupList and ProList. They are static but not readonly, so any code can reassign them.
        /// </summary>
        public static string gID = "groupid";
        public static string pCode = "platformcode";
        public static string pOldCode = "platformoldcode";
    }

    /// <summary>
    /// 返回获取的产品数据
    /// </summary>
    public class ProList
    {
        /// <summary>
        /// 平台类型
        /// </summary>
        public int platformid { get; set; }
        /// <summary>
        /// 平台名称
        /// </summary>
        public string platformname { get; set; }
        /// <summary>
        /// 旧的平台
        /// </summary>
        public string platformoldcode { get; set; }
        /// <summary>
        /// 国产化平台
        /// </summary>
        public string platformcode { get; set; }
        /// <summary>
        /// 下一级分组
        /// </summary>
        public string grouplist { get; set; }
        /// <summary>
        /// 项目
        /// </summary>
        public string projectlist { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string updatetime { get; set; }

        /// <summary>
        /// Resets six of the seven properties: platformid to 0 and the strings to empty.
        /// projectlist keeps its value.
        /// </summary>
        public void Clear()
        {
            platformname = string.Empty;
            platformoldcode = string.Empty;
            platformcode = string.Empty;
            platformid = 0;
            updatetime = string.Empty;
            grouplist = string.Empty;
        }
    }

    public class GroupList
    {
        public int groupid { get; set; }
        public string groupname { get; set; }
        public string projectlist { get; set; }
        public string updatetime { get; set; }

        /// <summary>
        /// Resets all four properties: groupid to 0 and the three strings to empty.
        /// </summary>
        public void Clear()
        {
            groupname = string.Empty;
            groupid = 0;
            updatetime = string.Empty;
            projectlist = string.Empty;
        }
    }



    /// <summary>
    /// B2返回的数据结构
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BPCPROResult<T>
    {
        /// <summary>
        /// success here is a bool, unlike the string success in CloudResult.
        /// </summary>
        public bool success { get; set; }
        public BPCData<T> data { get; set; }
        public string message { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Sets success to false and drops the data page. message and code keep their values.
        /// </summary>
        public void Clear()
        {
            success = false;
            data = null;
        }
    }
    /// <summary>
    /// B2处理返回的数据内容
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BPCData<T>
    {
        /// <summary>
        /// total is text, not a number. datas stays null until set, so a missing page shows as null
        /// while an empty page shows as an empty list.
        /// </summary>
        public string total { get; set; }
        public List<T> datas { get; set; }
    }

    /// <summary>
    /// 相关控件组件
    /// </summary>
    public class PridevioEWare
    {
        public String VID
        {
            get;
            set;
        }

        public String PID
        {
            get;
            set;
        }

        public String CspName
        {
            get;
            set;
        }

        public String LibraryName
        {
            get;
            set;
        }

        public Boolean DriverIsAvailable
        {
            get;
            set;
        }

        public int InitTime
        {
            get;
            set;
        }

        public string DriverUrl
        {
            get;
            set;
        }

        public string UseBC
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 证书信息
    /// </summary>
    public class PridevioECert
    {
        /// <summary>
        /// Holds the subject as one string. The validity window follows as int Unix seconds.
        /// </summary>
        public string CertDN
        {
            get;
            set;
        }

        /// <summary>
        /// Unix seconds held in an int, so the range ends at int.MaxValue, 2147483647 seconds after
        /// the epoch. The same holds for ExpireUnixTime and the PridevioEAuth times.
        /// </summary>
        public int StartUnixTime
        {
            get;
            set;
        }

        /// <summary>
        /// Example: an expiry of 1700000000 is in seconds and fits the int. The same moment in
        /// milliseconds, 1700000000000, would not fit.
        /// </summary>
        public int ExpireUnixTime
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The validity bounds here are strings, unlike the int Unix seconds in PridevioECert.
    /// </summary>
    public class PridevioEX509Cert
    {
        public string SerialNumber
        {
            get;
            set;
        }

        public string IssuerName
        {
            get;
            set;
        }

        public string SubjectName
        {
            get;
            set;
        }

        public string NotBefore
        {
            get;
            set;
        }

        public string NotAfter
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 授权信息
    /// </summary>
    public class PridevioEAuth
    {
        /// <summary>
        /// AuthTime is a string next to the int StartUnixTime and ExpireUnixTime, so the same
        /// period can be held in two forms that are not kept in step.
        /// </summary>
        public Boolean IsAuth
        {
            get;
            set;
        }

        public string AuthName
        {
            get;
            set;
        }

        public string AuthTime
        {
            get;
            set;
        }

        public int StartUnixTime
        {
            get;
            set;
        }

        public int ExpireUnixTime
        {
            get;
            set;
        }

        public Boolean isNeedRewrite
        {
            get;
            set;
        }

        public Boolean isAuthEnc
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 印章数据结构
    /// </summary>
    public class PridevioESeal
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Id
        {
            // All four seal members are strings, so seal data that is binary must arrive already
            // encoded as text.
            get;
            set;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 印章数据
        /// </summary>
        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// 印章数据证书签名信息
        /// </summary>
        public string Signature
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 印章基础数据
    /// </summary>
    public class PridevioESealParm
    {
        /// <summary>
        /// 标识ID
        /// </summary>
        [JsonProperty("sealID")]
        public string SealId
        {
            // Json.NET reads and writes this as "sealID", and SealName and SealType map the same
            // way. Signature has no attribute, so it uses its own name "Signature"; Json.NET also
            // matches names case-insensitively when reading.
            get;
            set;
        }

        /// <summary>
        /// 印章名称
        /// </summary>
        [JsonProperty("sealName")]
        public string SealName
        {
            get;
            set;
        }

        /// <summary>
        /// 印章类型
        /// </summary>
        [JsonProperty("sealType")]
        public string SealType
        {
            get;
            set;
        }

        /// <summary>
        /// 印章操作证书签名
        /// </summary>
        public string Signature
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Key客户端启动相关配置
    /// </summary>
    public static class PridevioECfg
    {
        /// <summary>
        /// 服务器主机名
        /// </summary>
        public static string HostName
        {
            // Static configuration shared by the process. HostName stays null until set.
            get;
            set;
        }

        /// <summary>
        /// 是否需要鉴权
        /// </summary>
        public static bool IsNeedChkAuth
        {
            // Defaults to false until something sets it to true.
            get;
            set;
        }

        /// <summary>
        /// 云服务器返回的信息
        /// </summary>
        public static Dictionary<string, string> obJson
        {
            // Starts null, so a dictionary must be assigned before any lookup. Reading a missing
            // key through the indexer throws KeyNotFoundException.
            get;
            set;
        }
    }

    /// <summary>
    /// 版本信息
    /// </summary>
    public class VerInfo
    {
        /// <summary>
        /// 内部版本号，与Lic使用，用于控制对方客户端是否使用新功能
        /// </summary>
        public string devVer
        {
            // All version fields are strings, so the true/false in IsRleaseVer and the day count
            // in licTime are text that a reader must parse.
            get;
            set;
        }

        /// <summary>
        /// 与Lic使用，根据内部版本号结合LicTime安装客户端起开的时间来判断用户是否使用以及使用时长是否合适
        /// 0 表示一直可以，其他数字就表示当前版本使用天数
        /// </summary>
        public string licTime
        {
            get;
            set;
        }

        /// <summary>
        /// 部署编号，这个编号用于计算版本（客户端可能位于各个Domain中）
        /// </summary>
        public string verNum
        {
            get;
            set;
        }

        /// <summary>
        /// 是否正式环境，正式环境是True，内测环境false
        /// </summary>
        public string IsRleaseVer
        {
            get;
            set;
        }


    }

    /// <summary>
    /// 统一管理原始调用者EXE名称
    /// </summary>
    public static class UTCORGN
    {
        /// <summary>
        /// 当前OCX调用者OCX的名称，即浏览器进程名，这样用于在B2判断当前OCX版本是否为最新
        /// </summary>
        public static string OriginNameID
        {
            get;
            set;
        }

        /// <summary>
        /// 清理发起者名称
        /// </summary>
        internal static void cleanUTCORGN()
        {
            // An empty string, not null, marks "no caller". The method is internal, so only code
            // in this assembly can reset it.
            OriginNameID = "";
        }
    }

    public static class UC_CtrlUI
    {
        /// <summary>
        /// The client's tool list; until the program reads its own (a hidden value, not decoded here)
        /// it is the empty list, no tool turned on.
        /// </summary>
        public static PRIDEVIO_UIControl uc_ctrl { get; set; } = new PRIDEVIO_UIControl();
    }

    /// <summary>
    /// 相关控制接口
    /// </summary>
    public class PRIDEVIO_UIControl
    {
        /// <summary>
        /// Each control is a string that stays null until set, so a tool check must handle null as
        /// well as the stored text.
        /// </summary>
        public string AllFunc { get; set; }
        public string UTCBPCService { get; set; }
        public string SealInfo { get; set; }
        public string CertInfo { get; set; }
        public string LicFunc { get; set; }
        public string LicFunc_AllLic { get; set; }
        public string ToolUI { get; set; }
        public string Tool_PDF { get; set; }
        public string Tool_Office { get; set; }
        public string Tool_QRCode { get; set; }
    }
    /// <summary>
    ///静态变量 
    /// </summary>
    public static class PridevioSeal_RS
    {
        /// <summary>
        /// 当前选中的印章标识
        /// </summary>
        public static String SelectSeal
        {
            get;
            set;
        }

        /// <summary>
        /// 维护的印章Dictionary
        /// </summary>
        public static Dictionary<int, string> PridevioSeals
        {
            // Has no initializer, so PridevioSeals is null until a dictionary is assigned. Its
            // keys are ints and its values are strings.
            get;
            set;
        }

        /// <summary>
        /// Empties the existing dictionary in place rather than replacing it, so every other
        /// reference to that dictionary sees it empty too. PridevioSeals must be assigned first,
        /// because calling Clear on null throws NullReferenceException.
        /// </summary>
        public static void CleanDic()
        {
            PridevioSeals.Clear();
        }
    }
    /// <summary>
    /// Envelope for a remote signing step: code is an int, and data nests the digest and qrId.
    /// </summary>
    public class RemoteSigRet
    {
        public int code { get; set; }
        public string message { get; set; }
        public RemoteSigRet_Data data { get; set; }
    }
    /// <summary>
    /// Same code and message as RemoteSigRet, but the payload is a single string in result.
    /// </summary>
    public class RemoteSigResult
    {
        public int code { get; set; }
        public string message { get; set; }
        public string result { get; set; }
    }
    public class RemoteSigRet_Data
    {
        public string digest { get; set; }
        public string qrId { get; set; }
    }
    /// <summary>
    /// Every field, sigState included, is a string.
    /// </summary>
    public class RemoteSigRet_Qrinf
    {
        public string fileName { get; set; }
        public string sigPos { get; set; }
        public string keyId { get; set; }
        public string kqrId { get; set; }
        public string fileId { get; set; }
        public string sigState { get; set; }
        public string fqrId { get; set; }
    }

}

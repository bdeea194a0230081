/*
 * Holds plain data shapes and process-wide static state for key handling and login: the inserted
 * key's ID, PIN and PKCS#11 slot, daemon and key-event values, an access token pair, and the error
 * and flag codes. Apart from CleanAll, which resets a key record, the types only store property
 * values. The static classes keep a single copy of their values for the whole process, so a write
 * from any caller is what every later reader gets.
 */
using Net.Pkcs11Admin;
using System.Collections.Generic;

namespace TalreRex.Entities
{
    /// <summary>
    /// A new instance starts with null strings; after CleanAll the strings are empty instead, so
    /// code that checks for null behaves differently before and after a reset.
    /// </summary>
    class UC_KeyInfo_Entify
    {
        public UC_KeyInfo_Entify(){ }
        public string KeyID { get; set; }
        public bool IsInsertKey { get; set; }
        public string KeyPin { get; set; }
        public Pkcs11Slot slot { get; set; }

        /// <summary>
        /// Returns the record to its not-inserted state: strings become empty rather than null, the
        /// flag false, and the slot reference is dropped.
        /// </summary>
        public void CleanAll()
        {
            this.KeyID = string.Empty;
            this.IsInsertKey = false;
            this.KeyPin = string.Empty;
            this.slot = null;
        }
    }

    /// <summary>
    /// Static, so UIList and UserLogined exist once per process and stay null until assigned.
    /// </summary>
    static class UC_Daemon_Info
    {
        public static string UIList { get; set; }
        public static string UserLogined { get; set; }
    }

    class UC_KeyInfo_Count
    {
        public UC_KeyInfo_Count() { }
        public int KeyCount { get; set; }
    }

    /// <summary>
    /// Process-wide key event state: the last USB device list and a counter, starting as null and
    /// 0.
    /// </summary>
    static class UC_Key_Event
    {
        public static List<Pridevio.Entities.USPnDevice> usbdev { get; set; }
        public static int keyDealCount { get; set; }
    }

    /// <summary>
    /// Both values are kept as strings, so whoever needs the expiry as a number or date must parse
    /// it.
    /// </summary>
    class ResultToken
    {
        public string expire_time { get; set; }
        public string access_token { get; set; }
    }

    /// <summary>
    /// Error codes with their user-facing messages, held in Description attributes; where a message
    /// has a second line of guidance, it follows \r\n.
    /// </summary>
    class PRIDEVIOErrs
    {
        #region
        /*
            0x06000000,操作成功

            0x06000001,错误的JSON数据格式
            0x06000002,函数名称不正确
            0x06000003,请求超时
            0x06000004,用户取消了操作
            0x06000005,参数不正确
            0x06000006,您的产品已经过期
            0x06000007,本次请求被阻止
            0x06000008,本次访问已经过期
            0x06000009,访问限制
            0x06000010,版本不正确
            0x06000011,网络连接中断

            0x06000012,离线客户端信息不存在
            0x06000013,没有检查到版本号信息
            0x06000014,域名解析失败
            0x06000015,暂未开放此接口的访问限制
            0x06000016,请先联网并开放电子印章使用限制
            0x06000017,请先通过右下角托盘打开客户端，并且登录电子钥匙
            0x06000018,您的钥匙序列号异常，请联系管理员进行确认
            0x06000019,您在制作的新的电子印章，请确认此钥匙是否为空
            0x06000020,错误的返回值，请检查后台配置

            0x06002000,请购买后使用
            0x06002001,您的电子钥匙可能使用错了，请确认
            0x06002002,您访问的平台可能不正确，请确认
            0x06002003,您的电子钥匙不能用于本项目，请联系管理员进行处理
            0x06002004,您的计算机时间可能不准确
            0x0600200S,资质判断通过
        */
        #endregion

        internal enum ErrCode
        {
            /// <summary>
            /// Numbering starts at 0 and the following E members count up by one, so E0x06000010
            /// equals 10 and E0x06000020 equals 20.
            /// </summary>
            [System.ComponentModel.Description("0x06000000")]
            E0x06000000 = 0,

            [System.ComponentModel.Description("错误的JSON数据格式\r\n请确认传入的数据是否正确")]
            E0x06000001,
            [System.ComponentModel.Description("函数名称不正确\r\n请求报文不正确，请联系服务QQ100000000进行检查")]
            E0x06000002,
            [System.ComponentModel.Description("请求超时\r\n重启优泰Office签章客户端后重试")]
            E0x06000003,
            [System.ComponentModel.Description("用户取消了操作\r\n请重试，程序执行请不要中断")]
            E0x06000004,
            [System.ComponentModel.Description("参数不正确\r\n请确认输入的数据是否正确")]
            E0x06000005, 
            [System.ComponentModel.Description("您的产品已经过期\r\n请联系服务QQ100000000进行升级签章工具")]
            E0x06000006,                     
            [System.ComponentModel.Description("本次请求被阻止\r\n请刷新页面并重试，如果无法解决请确认客户端版本安装的是否正确")]
            E0x06000007, 
            [System.ComponentModel.Description("本次访问已经过期\r\n请刷新页面并重试")]
            E0x06000008,            
            [System.ComponentModel.Description("访问限制\r\n请勿重复访问")]
            E0x06000009, 

            [System.ComponentModel.Description("版本不正确\r\n当前版本为：?，请升级到最新版本：?")]
            E0x06000010,            
            [System.ComponentModel.Description("网络连接中断\r\n请连接内网或者外网网路")]
            E0x06000011,            
            [System.ComponentModel.Description("离线客户端信息不存在\r\n检查版本号失败，请确认当前安装的优泰签章工具版本是否为最新版本")]
            E0x06000012,     
            [System.ComponentModel.Description("没有检查到版本号信息\r\n请确认当前安装的优泰签章工具版本是否为最新版本")]
            E0x06000013,
            [System.ComponentModel.Description("域名解析失败\r\n请连接内网或者外网网路")]
            E0x06000014,
            [System.ComponentModel.Description("暂未开放此接口的访问限制")]
            E0x06000015,
            [System.ComponentModel.Description("请先联网并开放电子印章使用限制")]
            E0x06000016,
            [System.ComponentModel.Description("请先通过右下角托盘打开客户端，并且登录电子钥匙")]
            E0x06000017,
            [System.ComponentModel.Description("您的钥匙序列号异常，请联系管理员进行确认")]
            E0x06000018,
            [System.ComponentModel.Description("您在制作的新的电子印章，请确认此钥匙是否为空")]
            E0x06000019,
            [System.ComponentModel.Description("错误的返回值，请检查后台配置")]
            E0x06000020,

            /// <summary>
            /// From here the members take explicit values starting at 602000, well clear of the 0
            /// to 20 range above.
            /// </summary>
            [System.ComponentModel.Description("请购买后使用")]
            B0x06002000 = 602000,
            [System.ComponentModel.Description("您的电子钥匙可能使用错了，请确认")]
            B0x06002001 = 602001,
            [System.ComponentModel.Description("您访问的平台可能不正确，请确认")]
            B0x06002002 = 602002,
            [System.ComponentModel.Description("您的电子钥匙不能用于本项目，请联系管理员进行处理")]
            B0x06002003 = 602003,
            [System.ComponentModel.Description("您的计算机时间可能不准确")]
            B0x06002004 = 602004,
                        
            /// <summary>
            /// Shares value 0 with E0x06000000, so converting 0 to ErrCode or to a member name
            /// cannot tell the two apart.
            /// </summary>
            [System.ComponentModel.Description("资质判断通过")]
            B0x0600200S = 0
        }

        /// <summary>
        /// Format string for the version mismatch message: {0} takes the current version and {1}
        /// the newest, filling the slots that E0x06000010 shows as question marks; e.g.
        /// string.Format(vererror, "1.0", "2.0").
        /// </summary>
        internal const string vererror = "版本不正确\r\n当前版本为：{0}，请升级到最新版本：{1}";
    }

    class PRIDEVIOFlags
    {
        /// <summary>
        /// OFF is 0 and ON is 1 by default numbering.
        /// </summary>
        internal enum SetCode
        {
            OFF, ON
        }
    }
}

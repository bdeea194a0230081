/*
 * Turns failures into messages shown to the user. The two GetLoginError overloads map a PKCS#11
 * return value (CKR, from Net.Pkcs11Interop.Common) from a key login to text, and pass only the
 * wrong-PIN case on to UTCENUM.codeStr, with either a key list or a string. The ErrCode enum lists
 * the error codes, with each text kept in a System.ComponentModel Description attribute that can
 * be read through reflection. The codes fall into a newer E03xxxxxx group and an older E0x030000xx
 * group. The format constants are templates with one number slot.
 */
using System;
using System.Collections.Generic;
using Net.Pkcs11Interop.Common;
using System.Web;
using System.ComponentModel;
using TorbeRio;

namespace Pridevio.Entities
{
    public class PridevioErrs
    {
        /// <summary>
        /// {0} takes the remaining PIN tries. For example, string.Format(WrongPinFT, 3) puts 3 into
        /// the first line, and \r\n splits the message line from the hint line.
        /// </summary>
        internal const String WrongPinFT = "钥匙密码错误,剩余次数：{0}次\r\n请确认钥匙PIN码后重试";
        /// <summary>
        /// {0} takes the free space in KB, so 12 gives a first line ending in 12KB.
        /// </summary>
        internal const String FillMemorry = "钥匙内存不足,剩余空间：{0}KB\r\n请尝试较小的数据或者联系服务QQ123456789协助清理不需要的数据";
        /// <summary>
        /// Has no placeholder, so it is used as it is.
        /// </summary>
        internal const String ParamInvalidFmt = "接口参数格式不正确";

        /// <summary>
        /// The checks run in a fixed order and the first match wins. Only CKR_PIN_INCORRECT defers
        /// to UTCENUM.codeStr, passing on the optional keys list, which is null when omitted. Any
        /// other value, CKR_OK included, returns the generic retry message.
        /// </summary>
        public static string GetLoginError(CKR rv, List<string> keys = null)
        {
            if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
            {
                return "电子钥匙已经登录了，请拔插电子钥匙重试";
            }
            if (rv == CKR.CKR_PIN_INCORRECT)
            {
                return UTCENUM.codeStr(rv, keys);
            }
            if (rv == CKR.CKR_PIN_LOCKED)
            {
                return "电子钥匙已经被锁";
            }
            if (rv == CKR.CKR_PIN_LEN_RANGE)
            {
                return "密码过长或者过短";
            }
            return "登录失败，请拔插电子钥匙并重新尝试";
        }

        /// <summary>
        /// Follows the same order as the other overload, but the wrong-PIN text is the Message of
        /// the result UTCENUM.codeStr gives for hver. The length case uses different wording from
        /// the other overload.
        /// </summary>
        public static string GetLoginError(CKR rv, string hver)
        {
            if (rv == CKR.CKR_USER_ALREADY_LOGGED_IN)
            {
                return "电子钥匙已经登录了，请拔插电子钥匙重试";
            }
            if (rv == CKR.CKR_PIN_INCORRECT)
            {
                return UTCENUM.codeStr(rv, hver).Message;
            }
            if (rv == CKR.CKR_PIN_LOCKED)
            {
                return "电子钥匙已经被锁";
            }
            if (rv == CKR.CKR_PIN_LEN_RANGE)
            {
                return "密码长度不对";
            }
            return "登录失败，请拔插电子钥匙并重新尝试";
        }

        /// <summary>
        /// 错误列表
        /// </summary>
        public enum ErrCode
        {
            /// <summary>
            /// 异常错误
            /// </summary>
            [Description("异常错误")]
            E03400000,
            /// <summary>
            ///初始化端口失败
            /// </summary>
            [Description("初始化端口失败")]
            E03400001,
            /// <summary>
            ///认证失败
            /// </summary>
            [Description("认证失败")]
            E03400002,
            ///<summary>
            ///读卡失败
            ///</summary>
            [Description("读卡失败")]
            E03400003,
            /// <summary>
            ///具体错误描述以错误信息为准
            ///</summary>
            [Description("异常")]
            E03300000,
            ///<summary>
            ///没有读取到钥匙相关信息
            ///请稍等后重试，如果问题仍未解决，请检查钥匙是否插入或重新拔插钥匙后重试
            ///</summary>
            [Description("没有读取到钥匙相关信息\r\n请稍等后重试，如果问题仍未解决，请检查钥匙是否插入或重新拔插钥匙后重试")]
            E03300001,

            /// <summary>
            /// Members without a summary still carry their text in Description. Most texts hold two
            /// lines split by \r\n: the problem first, then the next step.
            /// </summary>
            [Description("电子钥匙读取失败\r\n请拔出钥匙，重新插入后再试一次")]
            E03300002,
            ///<summary>
            ///未检测到证书
            ///</summary>
            [Description("未获取到证书,请确认钥匙是否插入电子钥匙，如果正确插入需要确认钥匙内是否有证书或证书已过期")]
            E03300003,
            ///<summary>
            ///获取到证书发生异常
            ///</summary>
            [Description("获取到证书发生异常,请检查一下电子钥匙驱动是否安装")]
            E03300004,

            [Description("尚未加载完毕，请重试")]
            E03300005,

            [Description("您的电子钥匙不为空")]
            E03300006,

            [Description("您的电子印章标识异常，请联系管理员查看")]
            E03300007,

            // 以下是V3.0 |V4.0旧的错误处理方式代码

            [Description("0x03000000")]
            E0x03000000,

            /// <summary>
            /// Enum values are implicit and start at 0, so a member's name is not its number.
            /// E03400000 is 0, E03300000 is 4 and E0x03000000 is 12; from here on, E0x030000nn
            /// equals 12 + nn, so E0x03000015 is 27. Inserting or reordering members shifts every
            /// later value.
            /// </summary>
            [Description("缺少参数或参数格式错误\r\n请确认输入数据是否正确")]
            E0x03000001,

            [Description("查找不到任何数据\r\n请联系联系服务QQ123456789确认钥匙是否有签章数据")]
            E0x03000002,

            [Description("数据没有写入到电子钥匙\r\n请尝试重新写入")]
            E0x03000003,

            [Description("证书过期\r\n请联系服务QQ123456789咨询证书续期")]
            E0x03000004,

            [Description("PIN码修改失败\r\n请确保原PIN码正确并且可以登录")]
            E0x03000005,

            [Description("没有读取到钥匙相关信息\r\n请检查钥匙是否插入或重新拔插钥匙后重试")]
            E0x03000006,

            [Description("获取签章数据失败了\r\n请重启辅助控件并重新拔插电子钥匙")]
            E0x03000007,

            /// <summary>
            /// WrongPinFT repeats this text with a count of remaining tries added. The two are
            /// separate strings and do not stay in step on their own.
            /// </summary>
            [Description("钥匙密码错误\r\n请确认钥匙PIN码后重试")]
            E0x03000008,

            [Description("未检测到电子钥匙\r\n请检查电子钥匙驱动或者安印辅助控件是否安装或者损坏")]
            E0x03000009,

            [Description("获取签章数据失败\r\n请点击“更多帮助”查找解决方法")]
            E0x03000010,

            [Description("电子钥匙登录失败\r\n请拔插电子钥匙并重新尝试")]
            E0x03000011,

            [Description("证书不存在或者证书没有准备好\r\n请重新尝试，如果仍然无法获取，请拔插电子钥匙再次尝试，请联系服务QQ123456789解决")]
            E0x03000012,

            [Description("签章数据超过使用期限\r\n请联系服务QQ123456789咨询相关续期操作")]
            E0x03000013,

            [Description("删除签章数据失败\r\n请点击“更多帮助”查找解决方法")]
            E0x03000014,

            /// <summary>
            /// FillMemorry carries the same hint with a {0}KB count added.
            /// </summary>
            [Description("钥匙内存不足\r\n请尝试较小的数据或者联系服务QQ123456789协助清理不需要的数据")]
            E0x03000015,
            [Description("出现了一个未知异常\r\n请联系服务QQ123456789进行处理")]
            E0x03000016,
            [Description("操作失败了\r\n请检查网络")]
            E0x03000017,

            [Description("删除章数据失败\r\n请点击“更多帮助”查找解决方法")]
            E0x03000018,

            [Description("删除证数据失败\r\n请点击“更多帮助”查找解决方法")]
            E0x03000019,

            [Description("该钥匙所属平台不存在\r\n请更换电子钥匙，或者联系服务QQ123456789进行处理")]
            E0x03000020,

            [Description("无法使用的电子钥匙\r\n请确认电子钥匙来源是否正确")]
            E0x03000021,

            /// <summary>
            /// For CKR_PIN_LOCKED, GetLoginError returns its own locked-key text rather than this
            /// Description, so editing this entry does not change that message.
            /// </summary>
            [Description("钥匙被锁定\r\n请联系安印客服服务QQ123456789进行解锁")]
            E0x03000022,

            [Description("签章数据解析失败\r\n请确认是否有管理员权限，或者更换一台电脑进行尝试")]
            E0x03000023,
            [Description("钥匙没有有效的签章数据\r\n请更换其他钥匙或者联系服务QQ123456789进行写入签章数据")]
            E0x03000024,
            [Description("指定的项目没有有效的签章数据，不能在该平台使用\r\n请联系服务QQ123456789进行处理")]
            E0x03000025,

            [Description("获取钥匙数据出现异常\r\n电子钥匙驱动可能出现问题，请重新拔插电子钥匙重新确认")]
            E0x03000026,

            [Description("电子钥匙登录异常\r\n无法获取到具体的错误信息，请联系服务QQ123456789进行处理")]
            E0x03000027,

            [Description("更新签章属性配置数据失败\r\n需要检查日志")]
            E0x03000028,

            [Description("对应的签章数据已经存在\r\n无法重复操作")]
            E0x03000029,

            [Description("要写入的签章数据不符合标准\r\n签章数据异常，请检查后重新操作")]
            E0x03000030,
            [Description("登录出现异常无法获取钥匙信息\r\n需要拔插钥匙重新尝试")]
            E0x03000031,
            [Description("钥匙信息获取不完整\r\n请拔插钥匙后重新尝试")]
            E0x03000032,
            [Description("钥匙硬件信息为空,无法获取到钥匙容器\r\n请联系管理员并检查钥匙驱动")]
            E0x03000033,
            [Description("钥匙信息未获取到\r\n请拔插电子钥匙或重新安装驱动并重试")]
            E0x03000034,
            [Description("钥匙信息为空\r\n电子钥匙当前不可用，请检查驱动")]
            E0x03000035,
            [Description("容器中数据为空，没有查看到钥匙证书等信息\r\n请检查电子钥匙驱动是否安装成功")]
            E0x03000036,
            [Description("没有获取到证书信息\r\n请确认钥匙中是否有证书")]
            E0x03000037,
            [Description("找不到属性配置数据\r\n请新增")]
            E0x03000038,
            [Description("配置属性的数据不正确\r\n确认是否有此数据")]
            E0x03000039,
            [Description("签章数据结构不正确无法解析\r\n需要查看日志")]
            E0x03000040,

            [Description("操作证书的时候，设置算法失败\r\n请检查电子钥匙驱动或者重新安装客户端")]
            E0x03000041,


            [Description("没有读取到钥匙，CSP设置失败\r\n请检查电子钥匙驱动或者重新安装客户端")]
            E0x03000042,

            [Description("导入证书失败\r\n请检查电子钥匙驱动或者重新安装客户端")]
            E0x03000043,

            [Description("印章数据需要是json数组格式\r\n请检查参数是否正确")]
            E0x03000044,

            [Description("导入印章数据不完整\r\n请联系管理员")]
            E0x03000045,

            [Description("没有权限生成密钥对\r\n请联系管理员")]
            E0x03000046,

            [Description("证书链不完整\r\n请联系管理员，确认证书是否正常")]
            E0x03000047,

            [Description("证书容器获取失败\r\n请联系管理员")]
            E0x03000048,

            [Description("证书库访问失败\r\n请联系管理员并检查电子钥匙驱动是否正常")]
            E0x03000049,

            [Description("该钥匙不适用于当前平台\r\n请联系管理员进行写入正确的签章数据后可正常使用")]
            E0x03000050,

            [Description("P10生成失败\r\n请检查电子钥匙驱动是否异常")]
            E0x03000051,

            [Description("容器生成失败\r\n请联系管理员协助检查钥匙是否出现问题")]
            E0x03000052,

            [Description("此证书已经存在钥匙中\r\n请更换DN")]
            E0x03000053,

            /// <summary>
            /// GetLoginError has two wordings of its own for CKR_PIN_LEN_RANGE, separate from this
            /// one.
            /// </summary>
            [Description("PIN码太长或者太短\r\n请重新输入")]
            E0x03000054,

            [Description("信息检查失败\r\n请检查网络")]
            E0x03000055,

            [Description("配置选项异常\r\n请重新安装安印客户端")]
            E0x03000056,

            /// <summary>
            /// The seconds rule here matches the int Unix seconds used for certificate and auth
            /// times in the entity classes.
            /// </summary>
            [Description("时间格式不正确\r\n时间戳固定为秒，请检查")]
            E0x03000057,

            [Description("签章数据有效期不正确\r\n请拔插电子钥匙后重新尝试")]
            E0x03000058,

            [Description("导入证书类型选择不正确\r\n请确认签章工具安装的是否正确")]
            E0x03000059,

            [Description("存在已经过期的证书，无法使用\r\n您可能需要更新证书")]
            E0x03000060,

            [Description("获取服务器信息失败\r\n请联系服务QQ123456789进行处理")]
            E0x03000061,

            [Description("云存储中没有数据存在\r\n请从电子钥匙中获取相关数据")]
            E0x03000062,

            [Description("参数格式不正确\r\n请检查参数")]
            E0x03000063,

            [Description("SOPIN错误\r\n请拔插钥匙尝试是否可以恢复")]
            E0x03000064,

            [Description("已经存在证书\r\n无法重复写入")]
            E0x03000065,

            /// <summary>
            /// This is the last member, with value 78 by the 12 + nn rule, so a member added after
            /// it gets 79.
            /// </summary>
            [Description("初始化失败\r\n检查电子钥匙是否插好")]
            E0x03000066
        }


    }
}

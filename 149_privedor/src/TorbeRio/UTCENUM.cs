/*
 * Turns error codes into Return objects carrying user-facing messages, and reads string values
 * from the INI-format file SYVIVO in the Windows system directory. Error codes are the strings
 * DES() produces from CODECLA members: an enum member's EnumDescriptionAttribute text, or its name
 * when it has none. Each codeStr overload compares its input against one or more of those strings.
 * When nothing matches, the string-returning overload gives null and the others return a Return
 * with its fields left null. The wrong-PIN overloads may create a privedor.Service to fetch the
 * remaining PIN attempts, and the profile readers go through TorbeRio.IniFile.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TorbeRio
{
    /// <summary>
    /// 公用静态文件,系统错误提示信息
    /// 使用方法示例:Return r = UTCENUM.codeStr(CODECLA.E0x03000001.DES());
    /// </summary>
    public static class UTCENUM
    {
        /// <summary>
        /// The Win32 call fills lpReturnedString from an INI-format file and falls back to
        /// lpDefault when the section or key is absent.
        /// </summary>
        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            // Callers in this class ignore the returned int and read the value from
            // lpReturnedString instead.
            return TorbeRio.IniFile.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }
        /// <summary>
        /// Extension method on any enum. It returns the Description of the member's first
        /// EnumDescriptionAttribute, or the member name when the member has no such attribute.
        /// </summary>
        public static string DES(this Enum value)
        {
            // A null boxed enum is rejected with an ArgumentException whose message is the word
            // value.
            if (value == null)
            {
                throw new ArgumentException("value");
            }

            // ToString gives the member name, which is then used to look up the field. A value
            // that matches no single named member, such as an undefined number or a flags
            // combination, gives text that GetField cannot find, so the next line throws
            // NullReferenceException.
            string description = value.ToString();

            // Only attributes declared directly on the field are read, because inherit is false,
            // and only the first one found is used.
            EnumDescriptionAttribute[] attributes = (EnumDescriptionAttribute[])value.GetType().GetField(description).GetCustomAttributes(typeof(EnumDescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)

                description = attributes[0].Description;

            return description;
        }

        /// <summary>
        /// 返回具体的Return描述
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="e">具体异常</param>
        /// <returns></returns>
        public static Return codeStr(string code, Exception e)
        {
            Return rm = new Return();
            // Only E0x03000000 is handled here: Code is copied and Message becomes the exception's
            // own message. Any other code returns an empty Return. code must not be null, and for
            // the matching case neither may e, since both are dereferenced.
            if (code.Equals(CODECLA.E0x03000000.DES()))
            {
                rm.Code = code;
                rm.Message = e.Message;
            }
            return rm;
        }

        /// <summary>
        /// 根据key读取profile文件里面的值
        /// </summary>
        /// <param name="lApp">类型,例如:appFile,digest</param>
        /// <param name="keyStr">读取里面对应的值的K，,例如根据文件名fileName，摘要：DigestValue</param>
        /// <returns></returns>
        public static string readEncProfile(string lApp, string keyStr)
        {
            // Looks up the entry whose section and key are both lApp, in SYVIVO under the Windows
            // system directory.
            try
            {
                StringBuilder temp = new StringBuilder(1024);
                temp.Append("1");
                // nSize is 255 although temp's capacity is 1024, so the lookup is limited by the
                // 255 passed here.
                GetPrivateProfileString(lApp, lApp, "", temp, 255, Environment.SystemDirectory + "\\SYVIVO");
                if (temp.Length > 0)
                {
                    // The split strips a {"..."} wrapper, with empty pieces removed. A stored
                    // {"abc"} gives abc, and text without the markers comes back whole. If nothing
                    // but markers remains, the array is empty and lApps[0] throws
                    // IndexOutOfRangeException.
                    var lApps = temp.ToString().Split(new string[] { "{\"", "\"}" }, StringSplitOptions.RemoveEmptyEntries);
                    return lApps[0];
                }
            }
            catch (Exception e)
            {
                // Whatever the lookup or the split raised is rethrown, so failures reach the
                // caller instead of turning into null.
                throw e;
            }
            // null is returned only when the buffer holds no text after the lookup.
            return null;
        }

        /// <summary>
        /// 根据key读取profile文件里面的值
        /// </summary>
        /// <param name="lApp">类型,例如:appFile,digest</param>
        /// <param name="keyStr">读取里面对应的值的K，,例如根据文件名fileName，摘要：DigestValue</param>
        /// <returns></returns>
        public static string readProfile(string lApp, string keyStr)
        {
            try
            {
                StringBuilder temp = new StringBuilder(1024);
                temp.Append("1");
                // Same lookup and unwrapping as readEncProfile, but the section is lApp and the
                // key is keyStr, as in readProfile("appFile", "fileName").
                GetPrivateProfileString(lApp, keyStr, "", temp, 255, Environment.SystemDirectory + "\\SYVIVO");
                if (temp.Length > 0)
                {
                    var lApps = temp.ToString().Split(new string[] { "{\"", "\"}" }, StringSplitOptions.RemoveEmptyEntries);
                    return lApps[0];
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return null;
        }
        /// <summary>
        /// 返回具体的Return描述
        /// </summary>
        /// <param name="code">错误码</param>
        /// <returns></returns>
        public static string codeStr(Net.Pkcs11Interop.Common.CKR code, System.Collections.Generic.List<string> keys)
        {
            Return rm = new Return();
            // Only CKR_PIN_INCORRECT, the PKCS#11 wrong-PIN result, produces text. Every other CKR
            // value returns null.
            if (code == Net.Pkcs11Interop.Common.CKR.CKR_PIN_INCORRECT)
            {
                // Only the first entry of keys is inspected. A non-null but empty list makes
                // keys[0] throw ArgumentOutOfRangeException.
                if (keys != null)
                {
                    // When the first entry contains the library name tested here, the text also
                    // reports the remaining PIN attempts, taken from a new privedor.Service's
                    // ReadPinCount. Otherwise, or when keys is null, only the plain wrong-PIN text
                    // and the retry advice are returned.
                    if (keys[0].Contains("ngp11v211.dll"))
                    {
                        privedor.Service server = new privedor.Service();
                        return ("钥匙密码错误,剩余次数：" + server.ReadPinCount() + "次" + "\r\n请确认钥匙PIN码后重试");
                    }
                    else
                    {
                        return ("钥匙密码错误" + "\r\n请确认钥匙PIN码后重试");
                    }
                }
                else
                {
                    return ("钥匙密码错误" + "\r\n请确认钥匙PIN码后重试");
                }
            }
            return null;
        }

        /// <summary>
        /// 返回具体的Return描述
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="keys">app类型，用于确定是否能获取到剩余次数</param>
        /// <returns></returns>
        public static Return codeStr(string code, System.Collections.Generic.List<string> keys)
        {
            Return rm = new Return();
            // String-code counterpart of the CKR overload above. It matches E0x03000008, sets
            // Code, and builds the same wrong-PIN Message by the same first-entry rule. Any other
            // code returns an empty Return.
            if (code.Equals(CODECLA.E0x03000008.DES()))
            {
                rm.Code = code;
                if (keys != null)
                {
                    // As above, an empty keys list throws ArgumentOutOfRangeException before any
                    // Message is set.
                    if (keys[0].Contains("ngp11v211.dll"))
                    {
                        privedor.Service server = new privedor.Service();
                        rm.Message = "钥匙密码错误,剩余次数：" + server.ReadPinCount() + "次" + "\r\n请确认钥匙PIN码后重试";
                    }
                    else
                    {
                        rm.Message = "钥匙密码错误" + "\r\n请确认钥匙PIN码后重试";
                    }
                }
                else
                {
                    rm.Message = "钥匙密码错误" + "\r\n请确认钥匙PIN码后重试";
                }
            }
            return rm;
        }

        /// <summary>
        /// 返回具体的Return描述
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="hver">硬件版本信息 用于确定是否能获取到剩余次数</param>
        /// <returns></returns>
        public static Return codeStr(Net.Pkcs11Interop.Common.CKR code, string hver)
        {
            Return rm = new Return();
            // Here the choice rests on the hardware version string instead of a library list. hver
            // is lower-cased before the substring test, so the match ignores case.
            if (code == Net.Pkcs11Interop.Common.CKR.CKR_PIN_INCORRECT)
            {
                // Null or empty hver falls back to the plain wrong-PIN message. Code is never set
                // in this overload, and a CKR value other than CKR_PIN_INCORRECT returns a Return
                // with both Code and Message null.
                if (!string.IsNullOrEmpty(hver))
                {
                    if (hver.ToLower().Contains("feitian"))
                    {
                        privedor.Service server = new privedor.Service();
                        rm.Message = "钥匙密码错误,剩余次数：" + server.ReadPinCount() + "次" + "\r\n请确认钥匙PIN码后重试";
                    }
                    else
                    {
                        rm.Message = "钥匙密码错误" + "\r\n请确认钥匙PIN码后重试";
                    }
                }
                else
                {
                    rm.Message = "钥匙密码错误" + "\r\n请确认钥匙PIN码后重试";
                }
            }
            return rm;
        }

        /// <summary>
        /// 返回具体的Return描述
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="msg">钥匙剩余空间</param>
        /// <returns></returns>
        public static Return codeStr(string code, string msg)
        {
            Return rm = new Return();
            // Only E0x03000015 is handled. msg is inserted as the remaining key space followed by
            // KB, so msg "12" makes the second line begin 剩余空间：12KB, followed by advice to try
            // smaller data. msg is not checked.
            if (code.Equals(CODECLA.E0x03000015.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙内存不足" + "\r\n剩余空间：" + msg + "KB,请尝试较小的数据或者联系服务QQ10000000协助清理不需要的数据";
            }
            return rm;
        }

        /// <summary>
        /// 返回具体的Return描述
        /// </summary>
        /// <param name="code">错误码</param>
        /// <returns></returns>
        public static Return codeStr(string code)
        {
            // Each supported code gets a two-line Message: the problem, then CRLF, then what the
            // user should try. The checks are separate if statements rather than else-if, so every
            // comparison runs and each calls DES() again. If two members shared a description, the
            // later block's text would win.
            Return rm = new Return();
            // E0x03000000, E0x03000008 and E0x03000015 have no block here. They are handled by the
            // overloads taking an exception, a key list and a size string respectively.
            if (code.Equals(CODECLA.E0x03000001.DES()))
            {
                rm.Code = code;
                rm.Message = "缺少参数或参数格式错误" + "\r\n请确认输入数据是否正确";
            }
            if (code.Equals(CODECLA.E0x03000002.DES()))
            {
                rm.Code = code;
                rm.Message = "查找不到任何数据" + "\r\n请联系联系服务QQ10000000确认钥匙是否有签章数据";
            }
            // E0x03000003 through E0x03000007 cover data not written to the key, expired
            // certificates, a failed PIN change and failures reading key or seal data.
            if (code.Equals(CODECLA.E0x03000003.DES()))
            {
                rm.Code = code;
                rm.Message = "数据没有写入到电子钥匙" + "\r\n请尝试重新写入";
            }
            if (code.Equals(CODECLA.E0x03000004.DES()))
            {
                rm.Code = code;
                rm.Message = "证书过期" + "\r\n请联系服务QQ10000000咨询证书续期";
            }
            if (code.Equals(CODECLA.E0x03000005.DES()))
            {
                rm.Code = code;
                rm.Message = "PIN码修改失败" + "\r\n请确保原PIN码正确并且可以登录";
            }
            if (code.Equals(CODECLA.E0x03000006.DES()))
            {
                rm.Code = code;
                rm.Message = "没有读取到钥匙相关信息" + "\r\n请检查钥匙是否插入或重新拔插钥匙后重试";
            }
            if (code.Equals(CODECLA.E0x03000007.DES()))
            {
                rm.Code = code;
                rm.Message = "获取签章数据失败了" + "\r\n请重启辅助控件并重新拔插电子钥匙";
            }
            if (code.Equals(CODECLA.E0x03000009.DES()))
            {
                rm.Code = code;
                rm.Message = "未检测到电子钥匙" + "\r\n请检查电子钥匙驱动或者云签辅助控件是否安装或者损坏";
            }
            // E0x03000010 and E0x03000014 send the user to the "more help" option instead of a
            // service contact.
            if (code.Equals(CODECLA.E0x03000010.DES()))
            {
                rm.Code = code;
                rm.Message = "获取签章数据失败" + "\r\n请点击“更多帮助”查找解决方法";
            }
            if (code.Equals(CODECLA.E0x03000011.DES()))
            {
                rm.Code = code;
                rm.Message = "电子钥匙登录失败" + "\r\n请拔插电子钥匙并重新尝试";
            }
            if (code.Equals(CODECLA.E0x03000012.DES()))
            {
                rm.Code = code;
                rm.Message = "证书不存在或者证书没有准备好" + "\r\n请重新尝试，如果仍然无法获取，请拔插电子钥匙再次尝试，请联系服务QQ10000000解决";
            }
            if (code.Equals(CODECLA.E0x03000013.DES()))
            {
                rm.Code = code;
                rm.Message = "签章数据超过使用期限" + "\r\n请联系服务QQ10000000咨询相关续期操作";
            }
            if (code.Equals(CODECLA.E0x03000014.DES()))
            {
                rm.Code = code;
                rm.Message = "删除签章数据失败" + "\r\n请点击“更多帮助”查找解决方法";
            }
            if (code.Equals(CODECLA.E0x03000016.DES()))
            {
                rm.Code = code;
                rm.Message = "出现了一个未知异常" + "\r\n请联系服务QQ10000000进行处理";
            }
            if (code.Equals(CODECLA.E0x03000017.DES()))
            {
                rm.Code = code;
                rm.Message = "操作失败了" + "\r\n请检查网络";
            }
            if (code.Equals(CODECLA.E0x03000018.DES()))
            {
                rm.Code = code;
                rm.Message = "删除章数据失败" + "\r\n请点击“更多帮助”查找解决方法";
            }
            if (code.Equals(CODECLA.E0x03000019.DES()))
            {
                rm.Code = code;
                rm.Message = "删除证数据失败" + "\r\n请点击“更多帮助”查找解决方法";
            }
            // E0x03000020 through E0x03000025 reject keys whose platform is missing, or which are
            // unusable or locked. They also cover seal data that cannot be parsed or is not valid
            // for the project.
            if (code.Equals(CODECLA.E0x03000020.DES()))
            {
                rm.Code = code;
                rm.Message = "该钥匙所属平台不存在" + "\r\n请更换电子钥匙，或者联系服务QQ10000000进行处理";
            }
            if (code.Equals(CODECLA.E0x03000021.DES()))
            {
                rm.Code = code;
                rm.Message = "无法使用的电子钥匙" + "\r\n请确认电子钥匙来源是否正确";
            }
            if (code.Equals(CODECLA.E0x03000022.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙被锁定" + "\r\n请联系云签客服服务QQ10000000进行解锁";
            }
            if (code.Equals(CODECLA.E0x03000023.DES()))
            {
                rm.Code = code;
                rm.Message = "签章数据解析失败" + "\r\n请确认是否有管理员权限，或者更换一台电脑进行尝试";
            }
            if (code.Equals(CODECLA.E0x03000024.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙没有有效的签章数据" + "\r\n请更换其他钥匙或者联系服务QQ10000000进行写入签章数据";
            }
            if (code.Equals(CODECLA.E0x03000025.DES()))
            {
                rm.Code = code;
                rm.Message = "指定的项目没有有效的签章数据，不能在该平台使用" + "\r\n请联系服务QQ10000000进行处理";
            }
            if (code.Equals(CODECLA.E0x03000026.DES()))
            {
                rm.Code = code;
                rm.Message = "获取钥匙数据出现异常" + "\r\n电子钥匙驱动可能出现问题，请重新拔插电子钥匙重新确认";
            }
            if (code.Equals(CODECLA.E0x03000027.DES()))
            {
                rm.Code = code;
                rm.Message = "电子钥匙登录异常" + "\r\n无法获取到具体的错误信息，请联系服务QQ10000000进行处理";
            }
            if (code.Equals(CODECLA.E0x03000028.DES()))
            {
                rm.Code = code;
                rm.Message = "更新签章属性配置数据失败" + "\r\n需要检查日志";
            }
            if (code.Equals(CODECLA.E0x03000029.DES()))
            {
                rm.Code = code;
                rm.Message = "对应的签章数据已经存在" + "\r\n无法重复操作";
            }
            if (code.Equals(CODECLA.E0x03000030.DES()))
            {
                rm.Code = code;
                rm.Message = "要写入的签章数据不符合标准" + "\r\n签章数据异常，请检查后重新操作";
            }
            // E0x03000031 sets Code only, so Message stays null for it.
            if (code.Equals(CODECLA.E0x03000031.DES()))
            {
                rm.Code = code;
            }
            // E0x03000032 through E0x03000037 report incomplete or empty key, container and
            // certificate information, and point the user at the key driver.
            if (code.Equals(CODECLA.E0x03000032.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙信息获取不完整" + "\r\n请拔插钥匙后重新尝试";
            }
            if (code.Equals(CODECLA.E0x03000033.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙硬件信息为空,无法获取到钥匙容器" + "\r\n请联系管理员并检查钥匙驱动";
            }
            if (code.Equals(CODECLA.E0x03000034.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙信息未获取到" + "\r\n请拔插电子钥匙或重新安装驱动并重试";
            }
            if (code.Equals(CODECLA.E0x03000035.DES()))
            {
                rm.Code = code;
                rm.Message = "钥匙信息为空" + "\r\n电子钥匙当前不可用，请检查驱动";
            }
            if (code.Equals(CODECLA.E0x03000036.DES()))
            {
                rm.Code = code;
                rm.Message = "容器中数据为空，没有查看到钥匙证书等信息" + "\r\n请检查电子钥匙驱动是否安装成功";
            }
            if (code.Equals(CODECLA.E0x03000037.DES()))
            {
                rm.Code = code;
                rm.Message = "没有获取到证书信息" + "\r\n请确认钥匙中是否有证书";
            }
            if (code.Equals(CODECLA.E0x03000038.DES()))
            {
                rm.Code = code;
                rm.Message = "找不到属性配置数据" + "\r\n请新增";
            }
            if (code.Equals(CODECLA.E0x03000039.DES()))
            {
                rm.Code = code;
                rm.Message = "配置属性的数据不正确" + "\r\n确认是否有此数据";
            }
            if (code.Equals(CODECLA.E0x03000040.DES()))
            {
                rm.Code = code;
                rm.Message = "签章数据结构不正确无法解析" + "\r\n需要查看日志";
            }
            // E0x03000041 through E0x03000053 cover certificate and key-pair work on the key. They
            // include algorithm and CSP setup, certificate import, the JSON-array seal format,
            // permissions, the certificate chain and store, P10 and container creation, and
            // certificates already present.
            if (code.Equals(CODECLA.E0x03000041.DES()))
            {
                rm.Code = code;
                rm.Message = "操作证书的时候，设置算法失败" + "\r\n请检查电子钥匙驱动或者重新安装客户端";
            }
            if (code.Equals(CODECLA.E0x03000042.DES()))
            {
                rm.Code = code;
                rm.Message = "没有读取到钥匙，CSP设置失败" + "\r\n请检查电子钥匙驱动或者重新安装客户端";
            }
            if (code.Equals(CODECLA.E0x03000043.DES()))
            {
                rm.Code = code;
                rm.Message = "导入证书失败" + "\r\n请检查电子钥匙驱动或者重新安装客户端";
            }
            if (code.Equals(CODECLA.E0x03000044.DES()))
            {
                rm.Code = code;
                rm.Message = "印章数据需要是json数组格式" + "\r\n请检查参数是否正确";
            }
            if (code.Equals(CODECLA.E0x03000045.DES()))
            {
                rm.Code = code;
                rm.Message = "导入印章数据不完整" + "\r\n请联系管理员";
            }
            if (code.Equals(CODECLA.E0x03000046.DES()))
            {
                rm.Code = code;
                rm.Message = "没有权限生成密钥对" + "\r\n请联系管理员";
            }
            if (code.Equals(CODECLA.E0x03000047.DES()))
            {
                rm.Code = code;
                rm.Message = "证书链不完整" + "\r\n请联系管理员，确认证书是否正常";
            }
            if (code.Equals(CODECLA.E0x03000048.DES()))
            {
                rm.Code = code;
                rm.Message = "证书容器获取失败" + "\r\n请联系管理员";
            }
            if (code.Equals(CODECLA.E0x03000049.DES()))
            {
                rm.Code = code;
                rm.Message = "证书库访问失败" + "\r\n请联系管理员并检查电子钥匙驱动是否正常";
            }
            if (code.Equals(CODECLA.E0x03000050.DES()))
            {
                rm.Code = code;
                rm.Message = "该钥匙不适用于当前平台" + "\r\n请联系管理员进行写入正确的签章数据后可正常使用";
            }
            if (code.Equals(CODECLA.E0x03000051.DES()))
            {
                rm.Code = code;
                rm.Message = "P10生成失败" + "\r\n请检查电子钥匙驱动是否异常";
            }
            if (code.Equals(CODECLA.E0x03000052.DES()))
            {
                rm.Code = code;
                rm.Message = "容器生成失败" + "\r\n请联系管理员协助检查钥匙是否出现问题";
            }
            if (code.Equals(CODECLA.E0x03000053.DES()))
            {
                rm.Code = code;
                rm.Message = "此证书已经存在钥匙中" + "\r\n请更换DN";
            }
            if (code.Equals(CODECLA.E0x03000054.DES()))
            {
                rm.Code = code;
                rm.Message = "PIN码太长或者太短" + "\r\n请重新输入";
            }
            if (code.Equals(CODECLA.E0x03000055.DES()))
            {
                rm.Code = code;
                rm.Message = "信息检查失败" + "\r\n请检查网络";
            }
            if (code.Equals(CODECLA.E0x03000056.DES()))
            {
                rm.Code = code;
                rm.Message = "配置选项异常" + "\r\n请重新安装云签客户端";
            }
            // E0x03000057 tells the user that timestamps must be given in seconds.
            if (code.Equals(CODECLA.E0x03000057.DES()))
            {
                rm.Code = code;
                rm.Message = "时间格式不正确" + "\r\n时间戳固定为秒，请检查";
            }
            if (code.Equals(CODECLA.E0x03000058.DES()))
            {
                rm.Code = code;
                rm.Message = "签章数据有效期不正确" + "\r\n请拔插电子钥匙后重新尝试";
            }
            // A code that matches no block returns a Return with Code and Message both null. A
            // null code throws at the first Equals.
            return rm;
        }

    }
}

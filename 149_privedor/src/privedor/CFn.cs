/*
 * Static helper routines in a class marked obsolete. They call a method in an assembly loaded from
 * disk by reflection, turn an enum error value into a Return with a hex code and a description,
 * read values from an INI-style profile through TorbeRio.IniFile, and test whether a JSON result
 * carries Code "0". The methods share no state.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Text;
using TorbeRio;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using Net.Pkcs11Admin;
using Newtonsoft.Json;

namespace PriveDor
{
    [Obsolete]
    public class CFn
    {
        #region 通用反射
        /// <summary>
        /// 通用反射 [反射.Dll中任意命名空间的类的类方法]
        /// </summary>
        /// <param name="assemblyFilePath">Dll路径[.Dll的绝对路径]</param>
        /// <param name="className">反射类全路径[命名空间.类名]</param>
        /// <param name="method">反射类方法</param>
        /// <param name="types">参数类型数组</param>
        /// <param name="paras">多参数赋值[参数赋值的数组]</param>
        /// <returns>最终方法的返回值</returns>
        public static object CommonReflect(string assemblyFilePath, string className, string method, Type[] types = null, object[] paras = null)
        {
            object obr = null;
            try
            {
                // Loads the assembly from the path and finds the type by its full name and the
                // method by name and parameter types. It then creates an instance with the type's
                // parameterless constructor and invokes the method on it; paras must match types
                // in count and order. Exceptions propagate to the caller.
                Assembly assembly = Assembly.LoadFrom(assemblyFilePath);//通过Dll的路径,创建程序集
                Type type = assembly.GetType(className);//通过程序集创建类路径
                MethodInfo methodInfo = type.GetMethod(method, types);//通过类型获取类函数
                object obj = Activator.CreateInstance(type);//创建对象
                obr = methodInfo.Invoke(obj, paras);//执行类函数,并返回值
            }
            catch (Exception ex)
            {
                throw ex; 
            }
            return obr;
        }
        #endregion
        /// <summary>
        /// 反射获取调健版设备的加解密、签名等操作动态库中的成员
        /// </summary>
        /// <param name="assemblyFilePath">动态库存储路径</param>
        /// <param name="method">成员名称</param>
        /// <param name="types">成员的参数类型</param>
        /// <param name="paras">方法对应的参数</param>
        /// <returns></returns>
        public static object CommonReflect_NORLERIA(string assemblyFilePath, string method, Type[] types = null, object[] paras = null)
        {
            object obj = null;
            try
            {
                // assemblyFilePath is a directory prefix joined by plain concatenation, so it must
                // end with a separator; a prefix ending in "lib\" gives
                // "lib\Interop.CryptoKitLib.dll".
                string filePath = assemblyFilePath + "Interop.CryptoKitLib.dll";
                string className = "CryptoKitLib.CryptoAgentClass";
                obj = CommonReflect(filePath, className, method, types, paras);
            }
            catch (Exception e)
            {
            }
            // Any load or invoke failure is discarded, so null can mean either a failed call or a
            // method that returned null.
            return obj;
        }

    

        #region 格式化错误输出
        public static Return FormatErrorCode(Enum value, string desc = "")
        {
            Return result = new Return()
            {
                Message = desc
            };
            // A null value gives code "0x000000" with a generic unknown-error message, ignoring
            // desc.
            if (value == null)
            {
                result.Code = "0x000000";
                result.Message = "未知错误";
                return result;
            }
            if (string.IsNullOrEmpty(desc))
            {
                // With no desc, the message is taken from the member's first custom attribute,
                // read as a DescriptionAttribute.
                Object[] objArray = value.GetType().GetField(value.ToString()).GetCustomAttributes(false);
                if (objArray != null && objArray.Length > 0)
                {
                    result.Message = (objArray[0] as DescriptionAttribute).Description;
                }
            }
            // The code is the enum's Int32 value in uppercase hex without leading zeros; for
            // example, 255 gives "0xFF".
            result.Code = string.Format("0x{0:X}", Convert.ToInt32(value));
            return result;
        }
        #endregion
 
        #region 读utcekaci.ini文件参数配置
        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            return TorbeRio.IniFile.GetPrivateProfileString(section, key, def, retVal, size, filePath);
        }

        public static string ReadIniValue(string section, string key, string defaultText, string iniFilePath)
        {
            try
            {
                // The profile is read only when IniFile.Locate finds the file. Otherwise, or on
                // any exception, the result is an empty string rather than defaultText.
                if (TorbeRio.IniFile.Locate(iniFilePath) != null)
                {
                    // The same 1024 value sizes the buffer and is passed to the reader as its size
                    // limit.
                    int capacity = 1024;
                    StringBuilder temp = new StringBuilder(capacity);
                    GetPrivateProfileString(section, key, defaultText, temp, capacity, iniFilePath);
                    return temp.ToString();
                }
            }
            catch (Exception ex)
            {
            }
            return string.Empty;
        }

        public static string ReadUtcekaciIniValue(string section, string key)
        {
            // The path is the system directory plus "\UTCEKACI" with no extension, and the default
            // text is empty, so a missing key or file both yield "".
            string iniFilePath = System.Environment.SystemDirectory + "\\UTCEKACI";
            return ReadIniValue(section, key, string.Empty, iniFilePath);
        }

        #endregion


        public static bool CheckResult(string json)
        {
            bool flag = false;
            // The input must be a JSON object with a Code member. The result is true only when
            // Code's text is exactly "0", which a numeric 0 also produces through ToString.
            JObject jo = (JObject)JsonConvert.DeserializeObject(json);
            if (jo != null && jo["Code"].ToString() == "0")
            {
                flag = true;
            }
            return flag;
        }
    }
}

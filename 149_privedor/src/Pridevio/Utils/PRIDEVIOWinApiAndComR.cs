using System;
using System.Runtime.InteropServices;

namespace Pridevio.Utils
{
    /// <summary>
    /// Every method passes its arguments to UTCFn.CommonReflect_NORLERIA as a parallel pair of
    /// arrays: the runtime types and the values, in the same order. The member name is passed as a
    /// string, so the compiler never checks the name or the argument shape.
    /// </summary>
    internal class PRIDEVIOWinApiAndComR
    {
        /// <summary>
        /// SetLastError is set, so Marshal.GetLastWin32Error is meaningful right after a false
        /// return. pcbData is in/out: it carries the buffer size in and the needed or written size
        /// back.
        /// </summary>
        [DllImport("CRYPT32.DLL", SetLastError = true, EntryPoint = "CertGetCertificateContextProperty", CharSet = CharSet.Auto)]
        internal static extern bool CertGetCertificateContextProperty(IntPtr pCertContext, int dwPropId, [In][Out] IntPtr pvData, ref int pcbData);

        /// <summary>
        /// 配置CSP信息
        /// </summary>
        /// <param name="csp">B3转发OpenCard的选项</param>
        internal static bool NORLERIA_SetCSPInfo(int length, string csp, Type gettype, object instanceOb)
        {
            // The types come from GetType() on the arguments themselves, so a null csp throws
            // NullReferenceException before the control is reached.
            Type[] types = new Type[] { length.GetType(), csp.GetType() };
            object[] p = new object[] { length, csp };
            // A direct cast throws if the result is null or not a bool. The methods that use
            // Convert.ToBoolean instead turn null into false.
            return (bool)UTCFn.CommonReflect_NORLERIA("NORLERIA_SetCSPInfo", gettype, instanceOb, types, p);
        }
        /// <summary>
        /// 设置密钥算法
        /// </summary>
        /// <param name="alg">算法类型</param>
        internal static bool NORLERIA_SetKeyAlgorithm(string alg, Type gettype, object instanceOb)
        {
            Type[] types = new Type[] { alg.GetType() };
            object[] p = new object[] { alg };
            return (bool)UTCFn.CommonReflect_NORLERIA("NORLERIA_SetKeyAlgorithm", gettype, instanceOb, types, p);
        }
        /// <summary>
        /// 获取B3封装容器名
        /// </summary>
        internal static string NORLERIA_GetContainer(Type gettype, object instanceOb)
        {
            // ToString() throws on a null result, whereas GetLastErrorDesc uses Convert.ToString
            // and gets an empty string instead.
            return UTCFn.CommonReflect_NORLERIA("NORLERIA_GetContainer", gettype, instanceOb, null, null).ToString();
        }
        /// <summary>
        /// 脚本生成P10证书请求
        /// </summary>
        /// <param name="dn">请求的证书主题</param>
        /// <param name="type">2048密钥还是1024密钥,1024则传入1否则传入0</param>
        /// <param name="flags">保留，传入0</param>
        /// <returns>返回证书请求值</returns>
        internal static string NORLERIA_PKCS10CertRequisition(string dn, int type, int flags, Type gettype, object instanceOb)
        {
            Type[] types = new Type[] { dn.GetType(), type.GetType(), flags.GetType() };
            object[] p = new object[] { dn, type, flags };
            return UTCFn.CommonReflect_NORLERIA("NORLERIA_PKCS10CertRequisition", gettype, instanceOb, types, p).ToString();
        }

        /// <summary>
        /// 脚本生成P10证书请求
        /// </summary>
        /// <param name="dn">请求的证书主题</param>
        /// <param name="type">2048密钥还是1024密钥,1024则传入1否则传入0</param>
        /// <param name="flags">保留，传入0</param>
        /// <returns>返回证书请求值</returns>
        internal static string NORLERIA_PKCS10CertRequisitionwithMD5(string dn, int type, int flags, Type gettype, object instanceOb)
        {
            // This has the same argument shape as NORLERIA_PKCS10CertRequisition. Only the member name
            // passed differs, so both must stay in step if the shape changes.
            Type[] types = new Type[] { dn.GetType(), type.GetType(), flags.GetType() };
            object[] p = new object[] { dn, type, flags };
            return UTCFn.CommonReflect_NORLERIA("NORLERIA_PKCS10CertRequisitionwithMD5", gettype, instanceOb, types, p).ToString();
        }
        /// <summary>
        /// 从辅助控件从将证书写入到Key中
        /// </summary>
        /// <param name="type">0表示从Base64编码证书数据进行证书安装，1表示从Base64编码由证书制作工具制作的登记表进行证书安装</param>
        /// <param name="data">证书里相关的实体数据</param>
        /// <param name="con">容器名称</param>
        /// <returns>布尔型</returns>
        internal static bool NORLERIA_ImportSignCert(int type, string data, string con, Type gettype, object instanceOb)
        {
            // data and con must both be non-null, for the same GetType() reason.
            Type[] types = new Type[] { type.GetType(), data.GetType(), con.GetType() };
            object[] datas = new object[] { type, data, con };
            return Convert.ToBoolean(UTCFn.CommonReflect_NORLERIA("NORLERIA_ImportSignCert", gettype, instanceOb, types, datas));
        }
        /// <summary>
        /// 获得版本号
        /// </summary>
        internal static string NORLERIA_GetVersion(Type gettype, object instanceOb)
        {
            return UTCFn.CommonReflect_NORLERIA("NORLERIA_GetVersion", gettype, instanceOb, null, null).ToString();
        }
        /// <summary>
        /// 用来判断钥匙容量大小是否足以可以生成密钥对
        /// </summary>
        internal static bool NORLERIA_HavePermissiontoGenerateKeyPair(Type gettype, object instanceOb)
        {
            // This takes no arguments, so null is passed for both arrays.
            return (bool)UTCFn.CommonReflect_NORLERIA("NORLERIA_HavePermissiontoGenerateKeyPair", gettype, instanceOb, null, null);
        }
        /// <summary>
        /// 检验证书链完整性
        /// </summary>
        internal static bool NORLERIA_CheckCertificateChain(Type gettype, object instanceOb)
        {
            return Convert.ToBoolean(UTCFn.CommonReflect_NORLERIA("NORLERIA_CheckCertificateChain", gettype, instanceOb, null, null));
        }
        /// <summary>
        /// 获取错误信息
        /// </summary>
        internal static string GetLastErrorDesc(Type gettype, object instanceOb)
        {
            return Convert.ToString(UTCFn.CommonReflect_NORLERIA("GetLastErrorDesc", gettype, instanceOb, null, null));
        }
        /// <summary>
        /// 获取印章图片
        /// </summary>
        /// <param name="bstrP11Name">P11设备名称，转发OpenCard时写："OpenCardProxy"</param>
        internal static string GetSealImage(string bstrP11Name, Type gettype, object instanceOb)
        {
            // bstrP11Name must not be null, because GetType() is called on it.
            Type[] types = new Type[] { bstrP11Name.GetType() };
            object[] p = new object[] { bstrP11Name };
            return UTCFn.CommonReflect_NORLERIA("GetSealImage", gettype, instanceOb, types, p).ToString();
        }
    }
}

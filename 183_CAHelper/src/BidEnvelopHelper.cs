/*
 * Builds, fills and saves one bid decryption envelope, stored as the XML file BidEnvelop.xml
 * inside a bid work directory. Every OpenBidEnvelop overload works out the file path, then either
 * starts a new BidEnvelop or deserializes the existing file into the class-wide static field, and
 * copies its arguments onto that envelope. Later overloads take more arguments and set more
 * properties. AddEncryptFileInfoToBidEnvelop then inserts or updates per-file encryption records
 * on that same static envelope, and SaveBidEnvelop writes it to the path the caller passes,
 * normally the bidEnvelopFile that Open returned. Calls must therefore run Open, then Add any
 * number of times, then Save, and every caller in the process shares the one envelope. The
 * remaining methods are stateless conversions between BidEnvelop objects, XML strings and files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.XML;
using System.IO;
using Comm.Library.Log;
using CA.Helper.Model;

namespace CA.Helper
{
    /// <summary>
    /// 一般标书解密信封
    /// </summary>
    public class BidEnvelopHelper
    {
        /// <summary>
        /// Every OpenBidEnvelop overload joins this name onto workPath, so one work directory holds
        /// at most one such envelope. Changing the name makes File.Exists miss envelopes already
        /// saved under the old name, so Open would start new ones instead of loading them.
        /// </summary>
        public const string TenderEnvelopFileName = "BidEnvelop.xml";

        /// <summary>
        /// Holds the envelope being edited and is shared by all static methods here: Open replaces
        /// it, Add changes its record list and Save serializes it. It stays null until an Open
        /// reaches the create-or-load step, so calling Add before any Open dereferences null inside
        /// Add's try, which logs the exception and returns false.
        /// </summary>
        private static BidEnvelop bidEnvelop;

        /// <summary>
        /// 打开标书解密信封，仅CA1.0版本使用
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string encCertId, string signType, out string bidEnvelopFile, bool newOpenBidEnvelop)
        {
            // An out parameter must be assigned on every path, so it is set first. It stays null
            // when workPath is empty and holds the full path before the file is checked or loaded,
            // so a false return after that point still reports the path, for example a work
            // directory plus the separator and BidEnvelop.xml.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    // This branch runs when newOpenBidEnvelop is true even if the file exists. The
                    // loaded contents, including earlier encryption records, are then not used.
                    // The file on disk is left as it is until SaveBidEnvelop overwrites it.
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    // Loading the existing file lets records added in earlier sessions survive. If
                    // reading or parsing throws, the previous static envelope stays in place and
                    // the catch returns false. If the deserializer returns null instead, the first
                    // property assignment below throws, the field is left null and the result is
                    // still false.
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                // Only these six properties are overwritten, and a null argument replaces the
                // stored value with null. When an existing file was loaded, every other property
                // keeps its stored value. For example, calling this overload on a file written by
                // the widest overload keeps that file's AlgorithmType, SignVal and the other
                // properties untouched.
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                // True only means the in-memory envelope is ready. Nothing has been written to
                // disk until SaveBidEnvelop runs.
                return true;
            }
            catch
            {
                // Any exception, whether from path building, file access or deserialization,
                // becomes false here. The exception is neither logged nor rethrown, and
                // bidEnvelopFile may already hold the path.
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string encCertId, string signType, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType)
        {
            // Uses the same create-or-load flow and return rules as the first overload. The only
            // difference is that CaOrgType is also overwritten, seven properties in all.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType)
        {
            // Adds SignOriVal and SignVal to the seven properties of the previous overload, nine
            // in all. In the argument list, signOriVal and signVal sit between signType and the
            // out parameter.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                // Both signature strings are stored exactly as passed; nothing in this method
                // produces or verifies them.
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        /// <param name="serviceCertType">服务端证书类型</param>
        /// <param name="serviceCertId">服务端证书Id</param>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId)
        {
            // Extends the nine-property overload with ServiceCertType and ServiceCertId, for
            // eleven properties. The two new arguments are appended after caOrgType.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                //存储证书类型
                bidEnvelop.ServiceCertType = serviceCertType;
                //存储证书id
                bidEnvelop.ServiceCertId = serviceCertId;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        /// <param name="serviceCertType">服务端证书类型</param>
        /// <param name="serviceCertId">服务端证书Id</param>
        /// <param name="encMethod">加密方式</param>
        /// <param name="caMobilePhone">手机号码</param>
        /// <param name="appUserId">用户编码</param>
        /// <param name="caUserName">CA用户名</param>
        /// <param name="bidType">标书类型（标书合成使用，对应值为：1.投标文件，2.可撤回投标文件(两者在双信封中都存储于外层信封bid.xml)，3.澄清文件，4.变更文件）</param>
        /// <returns>True:添加成功；False:添加失败</returns>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string signPubCert, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId, string encMethod, string caMobilePhone, string appUserId, string caUserName, string bidType)
        {
            // Sets seventeen properties: the eleven of the previous overload plus CaMobilePhone,
            // CaUserName, EncMethod, BidType, AppUserId and SignPubCert. Here signPubCert is the
            // sixth argument, between certId and encCertId. A positional call adapted from a
            // shorter overload therefore shifts every later string argument by one slot.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                //存储证书类型
                bidEnvelop.ServiceCertType = serviceCertType;
                //存储证书id
                bidEnvelop.ServiceCertId = serviceCertId;
                //存储增加字段
                bidEnvelop.CaMobilePhone = caMobilePhone;
                // Like every other value here, bidType is copied as an opaque string. This method
                // does not compare it against the codes listed in the parameter docs.
                bidEnvelop.CaUserName = caUserName;
                bidEnvelop.EncMethod = encMethod;
                bidEnvelop.BidType = bidType;
                bidEnvelop.AppUserId = appUserId;
                bidEnvelop.SignPubCert = signPubCert;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        /// <param name="serviceCertType">服务端证书类型</param>
        /// <param name="serviceCertId">服务端证书Id</param>
        /// <param name="encMethod">加密方式</param>
        /// <param name="caMobilePhone">手机号码</param>
        /// <param name="appUserId">用户编码</param>
        /// <param name="caUserName">CA用户名</param>
        /// <param name="bidType">标书类型（标书合成使用，对应值为：1.投标文件，2.可撤回投标文件(两者在双信封中都存储于外层信封bid.xml)，3.澄清文件，4.变更文件）</param>
        /// <param name="algorithmType">算法类型:SM2、RSA2048</param>
        /// <returns>True:添加成功；False:添加失败</returns>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string signPubCert, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId, string encMethod, string caMobilePhone, string appUserId, string caUserName, string bidType, string algorithmType)
        {
            // Behaves like the seventeen-property overload, with algorithmType added as the last
            // argument and stored in AlgorithmType, eighteen properties in all.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                //存储证书类型
                bidEnvelop.ServiceCertType = serviceCertType;
                //存储证书id
                bidEnvelop.ServiceCertId = serviceCertId;
                //存储增加字段
                bidEnvelop.CaMobilePhone = caMobilePhone;
                bidEnvelop.CaUserName = caUserName;
                bidEnvelop.EncMethod = encMethod;
                bidEnvelop.BidType = bidType;
                bidEnvelop.AppUserId = appUserId;
                bidEnvelop.SignPubCert = signPubCert;
                // Any string is accepted here, including names other than those listed in the
                // parameter docs.
                bidEnvelop.AlgorithmType = algorithmType;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        /// <param name="serviceCertType">服务端证书类型</param>
        /// <param name="serviceCertId">服务端证书Id</param>
        /// <param name="encMethod">加密方式</param>
        /// <param name="caMobilePhone">手机号码</param>
        /// <param name="appUserId">用户编码</param>
        /// <param name="caUserName">CA用户名</param>
        /// <param name="bidType">标书类型（标书合成使用，对应值为：1.投标文件，2.可撤回投标文件(两者在双信封中都存储于外层信封bid.xml)，3.澄清文件，4.变更文件）</param>
        /// <param name="algorithmType">算法类型:SM2、RSA2048</param>
        /// <param name="encOrgName">加密方单位</param>
        /// <param name="encOrgCode">加密方代码</param>
        /// <returns>True:添加成功；False:添加失败</returns>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string signPubCert, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId, string encMethod, string caMobilePhone, string appUserId, string caUserName, string bidType, string algorithmType, string encOrgName, string encOrgCode)
        {
            // Adds the encrypting party's name and code after algorithmType, for twenty properties
            // in all.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                //存储证书类型
                bidEnvelop.ServiceCertType = serviceCertType;
                //存储证书id
                bidEnvelop.ServiceCertId = serviceCertId;
                //存储增加字段
                bidEnvelop.CaMobilePhone = caMobilePhone;
                bidEnvelop.CaUserName = caUserName;
                bidEnvelop.EncMethod = encMethod;
                bidEnvelop.BidType = bidType;
                bidEnvelop.AppUserId = appUserId;
                bidEnvelop.SignPubCert = signPubCert;
                bidEnvelop.AlgorithmType = algorithmType;
                //添加加密单位
                bidEnvelop.EncOrgName = encOrgName;
                // A loaded envelope that already had encrypting-party values gets them replaced by
                // these arguments, null included.
                bidEnvelop.EncOrgCode = encOrgCode;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        /// <param name="serviceCertType">服务端证书类型</param>
        /// <param name="serviceCertId">服务端证书Id</param>
        /// <param name="encMethod">加密方式</param>
        /// <param name="caMobilePhone">手机号码</param>
        /// <param name="appUserId">用户编码</param>
        /// <param name="caUserName">CA用户名</param>
        /// <param name="bidType">标书类型（标书合成使用，对应值为：1.投标文件，2.可撤回投标文件(两者在双信封中都存储于外层信封bid.xml)，3.澄清文件，4.变更文件）</param>
        /// <param name="algorithmType">算法类型:SM2、RSA2048</param>
        /// <param name="encOrgName">加密方单位</param>
        /// <param name="encOrgCode">加密方代码</param>
        /// <param name="certCode">证书编码</param>
        /// <param name="idNumberMD5">身份信息摘要</param>
        /// <param name="currentUserType">当前解密证书类型，1：单位证书解密；2：人员证书解密</param>
        /// <returns>True:添加成功；False:添加失败</returns>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string signPubCert, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId, string encMethod, string caMobilePhone, string appUserId, string caUserName, string bidType, string algorithmType, string encOrgName, string encOrgCode, string certCode, string idNumberMD5, string currentUserType)
        {
            // Sets twenty-three properties: the previous twenty plus CertCode, IdNumberMD5 and
            // CurrentUserType, appended to the argument list in that order.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                //存储证书类型
                bidEnvelop.ServiceCertType = serviceCertType;
                //存储证书id
                bidEnvelop.ServiceCertId = serviceCertId;
                //存储增加字段
                bidEnvelop.CaMobilePhone = caMobilePhone;
                bidEnvelop.CaUserName = caUserName;
                bidEnvelop.EncMethod = encMethod;
                bidEnvelop.BidType = bidType;
                bidEnvelop.AppUserId = appUserId;
                bidEnvelop.SignPubCert = signPubCert;
                bidEnvelop.AlgorithmType = algorithmType;
                //添加加密单位
                bidEnvelop.EncOrgName = encOrgName;
                bidEnvelop.EncOrgCode = encOrgCode;
                //投标文件添加证书编码
                bidEnvelop.CertCode = certCode;
                //添加身份信息摘要
                bidEnvelop.IdNumberMD5 = idNumberMD5;
                //添加解密证书类型，1：单位证书解密；2：人员证书解密
                bidEnvelop.CurrentUserType = currentUserType;
                // True does not mean any argument was non-empty; empty and null values are stored
                // as given.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封
        /// </summary>
        /// <param name="workPath">投标工作目录</param>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="bidEnvelopFile">解密信封的文件名</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        /// <param name="caOrgType">企业证书类型</param>
        /// <param name="serviceCertType">服务端证书类型</param>
        /// <param name="serviceCertId">服务端证书Id</param>
        /// <param name="encMethod">加密方式</param>
        /// <param name="caMobilePhone">手机号码</param>
        /// <param name="appUserId">用户编码</param>
        /// <param name="caUserName">CA用户名</param>
        /// <param name="bidType">标书类型（标书合成使用，对应值为：1.投标文件，2.可撤回投标文件(两者在双信封中都存储于外层信封bid.xml)，3.澄清文件，4.变更文件）</param>
        /// <param name="algorithmType">算法类型:SM2、RSA2048</param>
        /// <param name="encOrgName">加密方单位</param>
        /// <param name="encOrgCode">加密方代码</param>
        /// <param name="certCode">证书编码</param>
        /// <param name="idNumberMD5">身份信息摘要</param>
        /// <param name="currentUserType">当前解密证书类型，1：单位证书解密；2：人员证书解密</param>
        /// <param name="loginUserType">当前登录类型，0：单位用户；1：个人用户（信封不存储，和授权信息关联）</param>
        /// <param name="idCardMD5">身份证信息摘要</param>
        /// <returns>True:添加成功；False:添加失败</returns>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string signPubCert, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId, string encMethod, string caMobilePhone, string appUserId, string caUserName, string bidType, string algorithmType, string encOrgName, string encOrgCode, string certCode, string idNumberMD5, string currentUserType, string loginUserType, string idCardMD5)
        {
            // This is the widest overload, with twenty-five properties, adding IdCardMD5 and
            // LoginUserType. The two trailing arguments arrive as loginUserType then idCardMD5,
            // while the assignments run in the opposite order. That order has no effect because
            // the two assignments are independent.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, TenderEnvelopFileName);
                //如果需要新建标书或不存在标书文件，则创建新的标书
                if ((newOpenBidEnvelop) || (!File.Exists(bidEnvelopFile)))
                {
                    bidEnvelop = new BidEnvelop();
                }
                else//如果不需要新建并且文件存在，则加载现有的标书
                {
                    bidEnvelop = XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFile);
                }
                //设置标书属性
                bidEnvelop.PrjCode = prjCode;
                bidEnvelop.PackCode = packCode;
                bidEnvelop.CaType = caType;
                bidEnvelop.SignType = signType;
                bidEnvelop.CertID = certId;
                bidEnvelop.EncCertId = encCertId;
                bidEnvelop.SignOriVal = signOriVal;
                bidEnvelop.SignVal = signVal;
                //存储证书单位类型
                bidEnvelop.CaOrgType = caOrgType;
                //存储证书类型
                bidEnvelop.ServiceCertType = serviceCertType;
                //存储证书id
                bidEnvelop.ServiceCertId = serviceCertId;
                //存储增加字段
                bidEnvelop.CaMobilePhone = caMobilePhone;
                bidEnvelop.CaUserName = caUserName;
                bidEnvelop.EncMethod = encMethod;
                bidEnvelop.BidType = bidType;
                bidEnvelop.AppUserId = appUserId;
                bidEnvelop.SignPubCert = signPubCert;
                bidEnvelop.AlgorithmType = algorithmType;
                //添加加密单位
                bidEnvelop.EncOrgName = encOrgName;
                bidEnvelop.EncOrgCode = encOrgCode;
                //投标文件添加证书编码
                bidEnvelop.CertCode = certCode;
                //添加身份信息摘要
                bidEnvelop.IdNumberMD5 = idNumberMD5;
                //添加解密证书类型，1：单位证书解密；2：人员证书解密
                bidEnvelop.CurrentUserType = currentUserType;
                //添加身份证摘要
                bidEnvelop.IdCardMD5 = idCardMD5;
                //添加登录类型
                bidEnvelop.LoginUserType = loginUserType;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 添加加密文件信息到投标文件
        /// </summary>
        /// <param name="fileId">工程业务要求的文件ID（招标要求的文件ID）</param>
        /// <param name="fileType">文件类型</param>
        /// <param name="encryptPwd">加密信封密钥</param>
        /// <param name="keyMd5">加密信封密钥的摘要值,该字段用于验证解密密钥是否和信封密钥对应</param>
        /// <param name="encFileMd5">加密文件摘要</param>
        /// <param name="oriFIleMd5">原始文件摘要</param>
        /// <param name="encFileSignValue">使用企业芯片证书对加密文件数字签名</param>
        /// <param name="oriFileSignValue">使用企业芯片证书对原始文件数字签名</param>
        /// <returns>True:添加成功；否则,false</returns>
        public static bool AddEncryptFileInfoToBidEnvelop(string fileID, string fileType, string encryptPwd, string keyMd5, string encFileMd5, string oriFIleMd5, string encFileSignValue, string oriFileSignValue)
        {
            // Works on the static envelope that OpenBidEnvelop set up. Without a prior Open, the
            // loop dereferences null and the catch logs the exception and returns false.
            try
            {
                //如果文件已经存在，则会覆盖原先结果（兼容时间戳重新生成）
                foreach (EncryptFileInfo item in bidEnvelop.EncryptFileInfoList)
                {
                    // The match is an exact, case-sensitive string comparison. Only the first
                    // record with this FileID is updated before returning, so repeated calls with
                    // the same ID keep one record.
                    if (item.FileID == fileID)
                    {
                        // The time, single key, digests and signatures are refreshed. Type stays
                        // as first recorded for this FileID.
                        item.EncryptTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        item.EncryptKey = encryptPwd;
                        item.KeyMD5 = keyMd5;
                        item.EncFileMd5 = encFileMd5;
                        item.OriFileMd5 = oriFIleMd5;
                        item.EncFileSignValue = encFileSignValue;
                        item.OriFileSignValue = oriFileSignValue;
                        // Returning here skips the append below, so a known FileID never changes
                        // the list length. For example, with three records, re-adding one of their
                        // IDs still leaves three.
                        return true;
                    }
                }
                //如果不存在，则新增；这段代码用于业务文件修改操作时（兼容老版本）
                EncryptFileInfo encBidInfo = new EncryptFileInfo();
                //工程业务要求的文件ID
                encBidInfo.FileID = fileID;
                // fileType is stored only when a record is created.
                encBidInfo.Type = fileType;
                //信封密钥
                encBidInfo.EncryptKey = encryptPwd;
                //解密摘要，解密密钥的摘要值,该字段用于验证解密密钥是否和信封密钥对应
                encBidInfo.KeyMD5 = keyMd5;
                //加密文件摘要
                encBidInfo.EncFileMd5 = encFileMd5;
                //原文件摘要
                encBidInfo.OriFileMd5 = oriFIleMd5;
                //用CA数字证书对加密标书后的文件摘要值进行签名
                encBidInfo.EncFileSignValue = encFileSignValue;
                //用CA数字证书对原始标书的摘要信进行签名
                encBidInfo.OriFileSignValue = oriFileSignValue;
                // The timestamp uses local time in a 24-hour pattern, year-month-day then
                // hours:minutes:seconds, the same pattern as the update branch. Because the fields
                // are zero-padded from largest to smallest, comparing these strings as text orders
                // them in time.
                encBidInfo.EncryptTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // New records go to the end of the list, so the list keeps insertion order. The
                // record reaches disk only when SaveBidEnvelop is called.
                bidEnvelop.EncryptFileInfoList.Add(encBidInfo);
                return true;
            }
            catch (Exception ex)
            {
                // Unlike OpenBidEnvelop, this method logs the exception before returning false.
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 添加加密文件信息到投标文件
        /// </summary>
        /// <param name="fileId">工程业务要求的文件ID（招标要求的文件ID）</param>
        /// <param name="fileType">文件类型</param>
        /// <param name="encCertInfoList">加密信封密钥列表(加密证书+证书编码+加密key+明文摘要)</param>
        /// <param name="keyMd5">加密信封密钥的摘要值,该字段用于验证解密密钥是否和信封密钥对应</param>
        /// <param name="encFileMd5">加密文件摘要</param>
        /// <param name="oriFIleMd5">原始文件摘要</param>
        /// <param name="encFileSignValue">使用企业芯片证书对加密文件数字签名</param>
        /// <param name="oriFileSignValue">使用企业芯片证书对原始文件数字签名</param>
        /// <returns>True:添加成功；否则,false</returns>
        public static bool AddEncryptFileInfoToBidEnvelop(string fileID, string fileType, List<EncCertInfo> encCertInfoList, string keyMd5, string encFileMd5, string oriFIleMd5, string encFileSignValue, string oriFileSignValue)
        {
            // This variant stores the EncCertInfo list passed in, rather than a single EncryptKey
            // string. Like the other overload, it requires a prior Open and matches FileID
            // exactly.
            try
            {
                //如果文件已经存在，则会覆盖原先结果（兼容时间戳重新生成）
                foreach (EncryptFileInfo item in bidEnvelop.EncryptFileInfoList)
                {
                    // For a repeat FileID, only EncryptTime and EncCertInfoList are replaced. The
                    // keyMd5, the two file digests and the two signatures passed in are ignored,
                    // and the record keeps the values from its first add. The single-key overload,
                    // by contrast, refreshes all of those.
                    if (item.FileID == fileID)
                    {
                        item.EncryptTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        //采用使用证书组数组
                        item.EncCertInfoList = encCertInfoList;
                        // Returning before the append keeps one record per FileID, as in the
                        // single-key overload.
                        return true;
                    }
                }
                //如果不存在，则新增；这段代码用于业务文件修改操作时（兼容老版本）
                EncryptFileInfo encBidInfo = new EncryptFileInfo();
                //工程业务要求的文件ID
                encBidInfo.FileID = fileID;
                // A record created here gets every argument except a single EncryptKey, which is
                // left as the new EncryptFileInfo has it.
                encBidInfo.Type = fileType;
                //信封密钥，采用使用证书组数组
                encBidInfo.EncCertInfoList = encCertInfoList;
                //解密摘要，解密密钥的摘要值,该字段用于验证解密密钥是否和信封密钥对应
                encBidInfo.KeyMD5 = keyMd5;
                //加密文件摘要
                encBidInfo.EncFileMd5 = encFileMd5;
                //原文件摘要
                encBidInfo.OriFileMd5 = oriFIleMd5;
                //用CA数字证书对加密标书后的文件摘要值进行签名
                encBidInfo.EncFileSignValue = encFileSignValue;
                //用CA数字证书对原始标书的摘要信进行签名
                encBidInfo.OriFileSignValue = oriFileSignValue;
                encBidInfo.EncryptTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // encCertInfoList is stored by reference, not copied. Changes the caller makes to
                // that list afterwards therefore appear in this record and in any later save.
                bidEnvelop.EncryptFileInfoList.Add(encBidInfo);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 保存解密信封
        /// </summary>
        /// <param name="bidEnvelopFileName">解密信封名称</param>
        public static void SaveBidEnvelop(string bidEnvelopFileName)
        {
            // Serializes whatever the static envelope currently holds, including all unsaved Open
            // and Add changes, to the given path. The caller normally passes the bidEnvelopFile
            // from Open, but any path is accepted. This method catches no exceptions.
            XmlSerializerHelper.SerializerToFile<BidEnvelop>(bidEnvelop, bidEnvelopFileName);
        }


        /// <summary>
        /// 把从服务端获取的投标文件具体内容转换为对象(获取内容中，要把#SectionDelimiter#开头内容去掉。)
        /// </summary>
        /// <param name="bidEnvelopFileStr">投标文件具体内容</param>
        /// <returns>success:对象信息; failed:null</returns>
        public static BidEnvelop GetBidEvelopObject(string bidEnvelopFileStr)
        {
            // Parses the XML string into a separate BidEnvelop and leaves the static envelope used
            // by Open, Add and Save untouched. The string is passed on unchanged, so any prefix
            // must already have been removed by the caller.
            return XmlSerializerHelper.Deserializer<BidEnvelop>(bidEnvelopFileStr);
        }

        /// <summary>
        /// 获取解密信封文件的值
        /// </summary>
        /// <param name="bidEnvelopFileName">解密信封文件的名称</param>
        /// <returns>解密信封</returns>
        public static BidEnvelop GetBidEvelopFromFile(string bidEnvelopFileName)
        {
            // Reads the file into a separate object. Unlike Open, it neither replaces the static
            // envelope nor applies any properties.
            return XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFileName);
        }

        /// <summary>
        /// 根据解密信封对象获取解密信封内容
        /// </summary>
        /// <param name="bidEnvelop">服务端获取或CA插件生成的解密信封对象</param>
        /// <returns>解密信封内容(为通用性，返回结果不需转换前缀)</returns>
        public static string GetBidEvelopStr(BidEnvelop bidEnvelop)
        {
            // The parameter hides the static field of the same name, so this serializes the object
            // passed in, not the envelope being edited. Passing the result of GetBidEvelopObject
            // or GetBidEvelopFromFile here gives an XML round trip.
            return XmlSerializerHelper.Serializer<BidEnvelop>(bidEnvelop);
        }
    }
}

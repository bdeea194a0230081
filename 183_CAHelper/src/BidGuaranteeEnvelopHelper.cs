/*
 * Runs the same open, add and save cycle as BidEnvelopHelper, but for a separate guarantee
 * envelope kept as BidGuaranteeEnvelop.xml in the work directory. It reuses the BidEnvelop model
 * but keeps its own static envelope, so the two helpers can each have an envelope open at the same
 * time. Open resolves the path and creates or loads the envelope, AddEncryptFileInfoToBidEnvelop
 * inserts or refreshes per-file records on it, and SaveBidEnvelop writes it out. That order is
 * required because Add and Save use whatever Open last stored in the field.
 */
using System;
using System.Windows.Forms;
using Comm.Library.XML;
using System.IO;
using Comm.Library.Log;
using CA.Helper.Model;


namespace CA.Helper
{
    /// <summary>
    /// 标段解密信封
    /// </summary>
    public class BidGuaranteeEnvelopHelper
    {
        /// <summary>
        /// Differs from BidEnvelopHelper's file name, so both envelopes can share one work
        /// directory without overwriting each other.
        /// </summary>
        public const string BidGuaranteeEnvelopFileName = "BidGuaranteeEnvelop.xml";

        /// <summary>
        /// Separate from BidEnvelopHelper's field of the same name and null until an Open assigns
        /// it. Add without a prior Open hits that null and returns false after logging.
        /// </summary>
        private static BidEnvelop bidEnvelop;

        /// <summary>
        /// 打开标书解密信封，仅CA1.0版本使用
        /// </summary>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string encCertId, string signType, out string bidEnvelopFile, bool newOpenBidEnvelop)
        {
            // Follows the same rules as BidEnvelopHelper's first overload. bidEnvelopFile stays
            // null for an empty workPath and becomes the full path before loading, and on a
            // reloaded file only these six properties change.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, BidGuaranteeEnvelopFileName);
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
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开标书解密信封，适用于CA2.0版本和CA3.0.1版本使用
        /// </summary>
        /// <param name="prjCode">项目编码</param>
        /// <param name="packCode">标段编码</param>
        /// <param name="caType">CA类型</param>
        /// <param name="certId">证书SN号</param>
        /// <param name="newOpenBidEnvelop">是否重新创建投标文件</param>
        public static bool OpenBidEnvelop(string workPath, string prjCode, string packCode, string caType, string certId, string signPubCert, string encCertId, string signType, string signOriVal, string signVal, out string bidEnvelopFile, bool newOpenBidEnvelop, string caOrgType, string serviceCertType, string serviceCertId, string encMethod, string caMobilePhone, string appUserId, string caUserName, string bidType)
        {
            // Sets seventeen properties, like BidEnvelopHelper's twenty-argument overload. Here
            // too signPubCert sits between certId and encCertId, which matters for positional
            // calls.
            bidEnvelopFile = null;
            try
            {
                //没有标书文件目录，无法执行
                if (string.IsNullOrEmpty(workPath)) return false;
                //标书文件的全路径名
                bidEnvelopFile = Path.Combine(workPath, BidGuaranteeEnvelopFileName);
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
                //存储新增字段
                bidEnvelop.CaOrgType = caOrgType;
                bidEnvelop.ServiceCertType = serviceCertType;
                bidEnvelop.ServiceCertId = serviceCertId;
                bidEnvelop.CaMobilePhone = caMobilePhone;
                bidEnvelop.CaUserName = caUserName;
                bidEnvelop.EncMethod = encMethod;
                bidEnvelop.BidType = bidType;
                bidEnvelop.AppUserId = appUserId;
                bidEnvelop.SignPubCert = signPubCert;
                return true;
            }
            catch
            {
                // Any exception becomes false. It is neither logged nor rethrown, and
                // bidEnvelopFile may already hold the path.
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
            // Requires a prior Open. FileID matching is exact and case-sensitive, and the first
            // match is updated in place instead of adding a second record.
            try
            {
                //如果文件已经存在，则会覆盖原先结果（兼容时间戳重新生成）
                foreach (EncryptFileInfo item in bidEnvelop.EncryptFileInfoList)
                {
                    if (item.FileID == fileID)
                    {
                        // On a repeat add, the time, key, key digest, both file digests and both
                        // signatures are refreshed. Type keeps the value from the first add.
                        item.EncryptTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        item.EncryptKey = encryptPwd;
                        item.KeyMD5 = keyMd5;
                        item.EncFileMd5 = encFileMd5;
                        item.OriFileMd5 = oriFIleMd5;
                        item.EncFileSignValue = encFileSignValue;
                        item.OriFileSignValue = oriFileSignValue;
                        // A known ID leaves the list size unchanged. For example, with two
                        // records, re-adding one of their IDs still leaves two.
                        return true;
                    }
                }
                //如果不存在，则新增；这段代码用于业务文件修改操作时（兼容老版本）
                EncryptFileInfo encBidInfo = new EncryptFileInfo();
                //工程业务要求的文件ID
                encBidInfo.FileID = fileID;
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
                // Uses the same local-time, 24-hour pattern as the update branch, so timestamps
                // from both branches sort correctly as text.
                encBidInfo.EncryptTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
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
            // Writes the guarantee envelope's current in-memory state to the given path. This
            // method catches no exceptions.
            XmlSerializerHelper.SerializerToFile<BidEnvelop>(bidEnvelop, bidEnvelopFileName);
        }


        /// <summary>
        /// 把从服务端获取的投标文件具体内容转换为对象(获取内容中，要把#SectionDelimiter#开头内容去掉。)
        /// </summary>
        /// <param name="bidEnvelopFileStr">投标文件具体内容</param>
        /// <returns>success:对象信息; failed:null</returns>
        public static BidEnvelop GetBidEvelopObject(string bidEnvelopFileStr)
        {
            // Stateless: returns a new object and leaves the static guarantee envelope untouched.
            return XmlSerializerHelper.Deserializer<BidEnvelop>(bidEnvelopFileStr);
        }

        /// <summary>
        /// 获取解密信封文件的值
        /// </summary>
        /// <param name="bidEnvelopFileName">解密信封文件的名称</param>
        /// <returns>解密信封</returns>
        public static BidEnvelop GetBidEvelopFromFile(string bidEnvelopFileName)
        {
            return XmlSerializerHelper.DeserializerFromFile<BidEnvelop>(bidEnvelopFileName);
        }

        /// <summary>
        /// 根据解密信封对象获取解密信封内容
        /// </summary>
        /// <param name="bidEnvelop">服务端获取或CA插件生成的解密信封对象</param>
        /// <returns>解密信封内容(为通用性，返回结果不需转换前缀)</returns>
        public static string GetBidEvelopStr(BidEnvelop bidEnvelop)
        {
            // The parameter hides the static field, so the object passed in is serialized, not the
            // one being edited.
            return XmlSerializerHelper.Serializer<BidEnvelop>(bidEnvelop);
        }
    }
}

using CA.Helper;
using CA.Helper.Model;
using CA.Interface;
using CA.Interface.Model;
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CA.Helper
{
    /// <summary>
    /// CA辅助类库
    /// </summary>
    public class CAHelper
    {
        #region 私有变量
        /// <summary>
        /// CA类型
        /// </summary>
        private CATypeInfo _caType;

        /// <summary>
        /// CA初始化成功
        /// </summary>
        private bool _CaComObjInitSuccess = false;

        /// <summary>
        /// 当前证书ID
        /// </summary>
        private string _CertID = "";
        /// <summary>
        /// CA实现
        /// </summary>
        private InterfaceCA _CA = null;
        /// <summary>
        /// 二维码专属接口
        /// </summary>
        private InterfaceQRCodeCA _QRCodeCA = null;
        /// <summary>
        /// 软证书专属接口
        /// </summary>
        private InterfaceSoftCertificateCA _SoftCertificateCA = null;
        /// <summary>
        /// 天威专属接口
        /// </summary>
        private InterfaceEvsaVelLicense _EvsaVelLicense = null;
        /// <summary>
        /// 公钥证书
        /// </summary>
        private string _pubcert = null;
        #endregion

        /// <summary>
        /// CA辅助类初始化
        /// </summary>
        /// <param name="caType">使用的CA类型</param>
        public CAHelper(string caType)
        {
            InitCaObject(caType);
        }
        /// <summary>
        /// CA辅助类初始化
        /// </summary>
        /// <param name="catypeinfo">根据CA类型信息初始化辅助实例</param>
        public CAHelper(CATypeInfo catypeinfo) : this(catypeinfo.Id)
        {
        }
        /// <summary>
        /// CA是否初始化成功
        /// </summary>
        public bool CAComObjInitSuccess
        {
            get { return _CaComObjInitSuccess; }
        }

        /// <summary>
        /// 初始化CA驱动接口
        /// </summary>
        /// <param name="caTypeId">CA类型ID</param>
        public void InitCaObject(string caTypeId)
        {
            // The flag is cleared first so that, if a later step fails or the type is not found,
            // CAComObjInitSuccess reads false instead of keeping the previous driver's state.
            _CaComObjInitSuccess = false;
            GC.Collect();
            _CA = FrmSelCAType.GetCA(caTypeId);
            // On an unknown type the earlier driver and its capability interfaces are not
            // restored, and _CA is left null, so later calls that use _CA throw until a valid type
            // is loaded.
            if (_CA == null)
            {
                MessageBox.Show("Initialization CA failed12, caTypeId not found!");
                return;
            }

            // These capability fields are reset on every load, so they are null when the new
            // driver lacks the interface.
            _QRCodeCA = _CA as InterfaceQRCodeCA;

            _SoftCertificateCA = _CA as InterfaceSoftCertificateCA;

            // The license is loaded from the CA library path before InitializeCAComObj, so this
            // driver is initialised with its license already in place.
            if (_CA is InterfaceEvsaVelLicense)
            {
                _EvsaVelLicense = _CA as InterfaceEvsaVelLicense;
                var strFile = CommFunctions.GetCALibPath();
                _EvsaVelLicense.GetLicense(strFile);
            }
            _caType = CAConfig.CAConfigManager().GetCATypeByID(caTypeId);
            _CA.InitializeCAComObj();
            _CaComObjInitSuccess = _CA.CaComObjInitSuccess;
            // Switching driver drops the cached certificate, so GetCertID or SetCurrentCertByID
            // must be called again before signing or decrypting.
            _CertID = "";
        }
        /// <summary>
        /// 初始化CA驱动接口
        /// </summary>
        /// <param name="catypeinfo"></param>
        public void InitCaObject(CATypeInfo catypeinfo)
        {
            InitCaObject(catypeinfo.Id);
        }

        /// <summary>
        /// 设置公钥证书
        /// </summary>
        /// <param name="pubCert">公钥证书</param>
        public void setPubCert(string pubCert)
        {
            _pubcert = pubCert;
            // The certificate is also passed to the QR-code driver when one is loaded, so its own
            // operations use the same key.
            if (_QRCodeCA != null)
                _QRCodeCA.SetPubCert(pubCert);
        }

        /// <summary>
        /// 是否有CA签名证书
        /// </summary>
        /// <returns></returns>
        public bool hasCAKey()
        {
            return _CA.HasCAKey();
        }

        /// <summary>
        /// 通过证书ID，获取当前CA机构名称
        /// </summary>
        /// <param name="certID">证书ID</param>
        /// <returns></returns>
        public string GetOrgName(string certID)
        {
            return _CA.GetOrgName(certID);
        }

        /// <summary>
        /// 通过已缓存的证书ID，获取当前CA机构名称
        /// </summary>
        /// <returns></returns>
        public string GetOrgName()
        {
            return GetOrgName(_CertID);
        }

        /// <summary>
        /// 从证书中获取当前组织机构号
        /// </summary>
        /// <returns></returns>
        public string GetOrgID()
        {
           // 201 and 202 are field selectors passed to the driver's GetCertInfo; both read from
           // the exported signing certificate, not the encryption one.
           return _CA.GetCertInfo(ExportSignPubCert(), 201);
        }

        /// <summary>
        /// 证书里的供应商账号
        /// </summary>
        /// <returns></returns>
        public string GetSupplierID()
        {
            return _CA.GetCertInfo(ExportSignPubCert(), 202);
        }
        /// <summary>
        /// 获取CA类型
        /// </summary>
        public string CaType
        {
            get { return _CA.CaType; }
        }
        /// <summary>
        /// 当前CA是否需要解密对称密钥信封
        /// </summary>
        /// <returns></returns>
        public bool IsNeedDecryptKeyEnvelope()
        {
            return _CA.IsNeedDecryptKeyEnvelope();
        }
        /// <summary>
        /// 对称密钥使用保存的公钥证书加密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string PubKeyEnc(string data)
        {
            var strCert = "";
            // A certificate given through setPubCert takes priority; only when none is stored is
            // the driver's own encryption certificate used.
            if (!string.IsNullOrEmpty(_pubcert))
            {
                strCert = _pubcert;
            }
            else
            {
                strCert = _CA.ExportEncPubCert();
            }
            var result = _CA.PubKeyEnc(strCert, data);
            return result;
        }
        /// <summary>
        /// 私钥解密
        /// </summary>
        /// <param name="encData"></param>
        /// <returns></returns>
        public string PriKeyDec(string encData)
        {
            return _CA.PriKeyDec(_CertID,encData);
        }
        /// <summary>
        /// 对数据进行签名
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>签名值</returns>
        public string SignData(string data)
        {
            return _CA.SignedData(_CertID, data);
        }
        /// <summary>
        /// 对数据基于签名证书进行验签
        /// </summary>
        /// <param name="signData">原始数据</param>
        /// <param name="signedValue">已签名数据</param>
        /// <returns></returns>
        public bool VerifySignedData(string signData, string signedValue)
        {
            string strCert = _CA.ExportSignPubCert();
            return _CA.VerifySignedData(strCert, signData, signedValue);
        }

        /// <summary>
        /// 对文件进行签名
        /// </summary>
        /// <param name="file">文件名</param>
        /// <returns>签名数据</returns>
        public string SignFile(string file)
        {
            return _CA.SignedFile(_CertID, file);
        }

        /// <summary>
        /// 文件签名验证
        /// </summary>
        /// <param name="file">文件名</param>
        /// <returns>校验结果</returns>
        public bool VerifySignedFile(string file)
        {
            string strCert = _CA.ExportSignPubCert();
            // The driver verifies against the exported signing certificate, but the cached
            // certificate ID is also passed, so GetCertID or SetCurrentCertByID should run first.
            return _CA.VerifySignedFile(strCert, _CertID, file);
        }

        /// <summary>
        /// 证书是否有证书ID
        /// </summary>
        /// <returns></returns>
        public bool HasCertId()
        {
            return !string.IsNullOrEmpty(_CertID);
        }
        /// <summary>
        /// 检查证书过期时间,-1过期,0　一个月内过期，　1正常
        /// </summary>
        /// <returns></returns>
        public int CheckCertExpire()
        {
            var caTypeId = CaType;
            // QiYueSuo certificates are always reported as valid without reading their expiry date
            // or showing the warning dialog.
            if (caTypeId == "QiYueSuo") return 1;
            DateTime expire = _CA.GetValidTo();
            TimeSpan p = expire - DateTime.Now;
            // TimeSpan.Days truncates toward zero, so 30 days 23 hours counts as 30 and raises the
            // dialog, while 31 days 1 hour counts as 31 and does not.
            if (p.Days < 31)
            {
                var frm = new FrmCAExpire(expire, DateTime.Now, _CA.GetOrgName(_CertID), _caType.UpdateCertUrl);
                frm.ShowDialog();
            }
            // The dialog has already been shown and closed by this point, so the caller only gets
            // the status code after the user dismisses it; an expiry less than a day ahead
            // truncates to 0 days and is reported as -1.
            if (p.Days <= 0)
            {
                return -1;
            }
            else if (p.Days < 31)
            {
                return 0;
            }
            else
                return 1;
        }
        /// <summary>
        /// 获取证书ID
        /// </summary>
        /// <returns>ture　成功，false失败，证书未插入</returns>
        public bool GetCertID()
        {
            try
            {
                // The ID is cached even when empty, so a failed read also clears the previous
                // certificate and HasCertId turns false.
                _CertID = _CA.GetCertID();
                return !string.IsNullOrEmpty(_CertID);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                MessageBox.Show(ex.Message + "，请确认CA是否已插入");
                return false;
            }
        }
        /// <summary>
        /// 是否支持获取证书列表
        /// </summary>
        /// <returns></returns>
        public bool CanListCert()
        {
            return _CA.CanListCert();
        }
        /// <summary>
        /// 获取证书信息列表
        /// </summary>
        /// <returns>证书信息列表</returns>
        public List<CertInfo> GetCertInfoList()
        {
            return _CA.GetCertInfoList();
        }
        /// <summary>
        /// 通过证书ID设置当前证书
        /// </summary>
        /// <param name="certID"></param>
        public void SetCurrentCertByID(string certID)
        {
            // The driver is switched before the cached ID is updated; if the driver throws, the
            // cache keeps the old ID.
            _CA.SetCurrentCertByID(certID);
            _CertID = certID;
        }
        /// <summary>
        /// 获取当前证书ID
        /// </summary>
        /// <returns></returns>
        public string GetCurrentCertID()
        {
            return _CertID;
        }
        /// <summary>
        /// 获取加密证书ID
        /// </summary>
        /// <returns></returns>
        public string GetCurrentEncCertID()
        {
            return _CA.GetEncCertID();
        }
        /// <summary>
        /// 获取加密文件密码
        /// </summary>
        /// <returns></returns>
        public string GetEncryptPassword()
        {
            // With no current certificate ID, most CA types get a fresh random 32-hex-digit
            // password instead of one from the driver; the comparison on "qrcodeca1" ignores case
            // while "EvtaLinNorvaNexCA_2.0" must match exactly.
            if (string.IsNullOrEmpty(_CertID) && CaType.ToLower() != "qrcodeca1" && CaType != "EvtaLinNorvaNexCA_2.0")
            {
                return Guid.NewGuid().ToString("N");
            }
            return _CA.GetEncryptPassword(_CertID);
        }

        /// <summary>
        /// 使用密码加密文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="outFileName">加密后的文件名</param>
        /// <param name="password">密码</param>
        /// <returns>使用密码加密文件后值</returns>
        public string UsePasswordEncryptFile(string fileName, out string outFileName, string password)
        {
            // The output name is set before the password check, so the caller gets it even when
            // nothing is encrypted and an empty string is returned.
            outFileName = fileName + ".enc";
            if (string.IsNullOrEmpty(password))
                return "";
            // Any earlier .enc file is removed first, so a stale output cannot be mistaken for the
            // result of this run.
            if (File.Exists(outFileName))
                File.Delete(outFileName);

            var result= _CA.EncryptFile(password, fileName, outFileName);
            //没有CA需要加密对称密钥，直接使用不加密的文件
            if ((_CA.CaType).StartsWith("NoCA_"))
            {
                outFileName = fileName;
            }
            return result;

        }


        /// <summary>
        /// 使用加密的对称密钥加密文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="encFileName">加密后的文件名</param>
        /// <param name="encPwd">加密密码</param>
        /// <returns>使用密码加密文件后值</returns>
        public string UseEncPwdEncryptFile(string fileName,string encFileName,  string encPwd)
        {
            if (string.IsNullOrEmpty(encPwd))
                return "";
            // Only real CA types delete an existing target first; for NoCA_ types the target file
            // is left in place before the driver is called.
            if (!(_CA.CaType).StartsWith("NoCA_"))
            {
                if (File.Exists(encFileName))
                    File.Delete(encFileName);
            }

            var result = _CA.EncryptFile(encPwd, fileName, encFileName);
            return result;
        }
        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="inFileName">已加密文件名</param>
        /// <param name="outFileName">明文文件名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public bool DecryptFile(string inFileName, string outFileName, string password)
        {
            return DecryptFile(inFileName, outFileName, password, "");
        }
        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="inFileName"></param>
        /// <param name="outFileName"></param>
        /// <param name="password"></param>
        /// <param name="sM2CSPNameList">国密算法时需要的2个参数，使用=连接，多个参数使用; 连接</param>
        /// <returns></returns>
        public bool DecryptFile(string inFileName, string outFileName, string password, string sM2CSPNameList)
        {
            // An empty or null password fails at once without calling the driver.
            if (string.IsNullOrEmpty(password))
                return false;
            return _CA.DecryptFile(password, sM2CSPNameList, inFileName, outFileName);
        }
        /// <summary>
        /// 获取当前证书有效期
        /// </summary>
        /// <returns></returns>
        public DateTime GetValidTo()
        {
            return _CA.GetValidTo();
        }

        /// <summary>
        /// 是否选择过CA
        /// </summary>
        /// <returns></returns>
        public bool HasSelectCA()
        {
            return _CA != null;
        }
        /// <summary>
        /// 获取最后返回的错误提示信息
        /// </summary>
        /// <returns>提示信息</returns>
        public string GetLastErrorMsg()
        {
            return _CA.GetLastErrorMsg();
        }

        /// <summary>
        /// 获取CA类型名称
        /// </summary>
        /// <param name="caId"></param>
        /// <returns></returns>
        public static string GetCATypeName(string caId)
        {
            return FrmSelCAType.GetCATypeName(caId);
        }
        /// <summary>
        /// 获取CA及配置内容
        /// </summary>
        /// <param name="caId"></param>
        /// <returns></returns>
        public static CATypeInfo GetCATypeInfo(string caId)
        {
            return FrmSelCAType.GetCATypeInfo(caId);
        }
        /// <summary>
        /// 获取CA驱动的文件路径，用于设置Javascript api的传入值
        /// </summary>
        /// <returns></returns>
        public static string GetCALibPath()
        {
            return CommFunctions.GetCALibPath();
        }
        #region  以下的方法为二维码，软证书CA专属接口
        /// <summary>
        /// 导出公钥证书
        /// </summary>
        /// <returns></returns>
        public string ExportEncPubCert()
        {
            return _CA.ExportEncPubCert();
        }
        /// <summary>
        /// 导出公钥证书
        /// </summary>
        /// <returns></returns>
        public string ExportSignPubCert()
        {
            return _CA.ExportSignPubCert();
        }
        /// <summary>
        /// 使用基于Base64编码的X.509公钥证书加密消息。X.509证书编码后的Base64字符串样式： —–BEGIN CERTIFICATE—– 
        /// </summary>
        /// <param name="base64Cert">基于Base64编码的X.509公钥证书</param>
        /// <param name="data">需要加密的消息</param>
        /// <returns></returns>
        public string Base64PubCertEncryptMsg(string base64Cert, string data)
        {
            return _CA.Base64PubCertEncryptMsg(base64Cert, data);
        }

        /// <summary>
        /// 是否是二维码扫码方式
        /// </summary>
        /// <returns></returns>
        public bool IsSweepQRCode()
        {
            // The null check comes first because StartsWith would throw on a null CaType.
            return !string.IsNullOrEmpty(CaType) && CaType.StartsWith("QRCodeCA");
        }

        /// <summary>
        /// 获取文件哈希值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetFileHash(string fileName)
        {
            return _CA.GetFileHash(fileName);
        }
        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="tenantName"></param>
        /// <param name="savePath"></param>
        /// <param name="cipherKey"></param>
        /// <returns></returns>
        public bool EncryptFile(string filePath, string tenantName,string savePath,ref string cipherKey)
        {
            try
            {
                // This relies on the loaded driver implementing the soft-certificate interface;
                // otherwise the field is null and the resulting exception is logged and reported
                // as false.
                var intRet = _SoftCertificateCA.EncryptFile(filePath, tenantName, savePath, ref cipherKey);
                // The driver returns 0 on success; the log below lists the other codes: 1 file
                // I/O, 2 server request, 3 encryption.
                if (intRet == 0)
                {

                    LogHelper.WriteLog("[加密文件成功EncryptFile] ： 源文件：" + filePath + " 加密后的文件：" + savePath);
                    return true;
                }
                LogHelper.WriteLog("加密文件失败[0:成功 1:读写文件失败 2:请求服务器失败 3:加密失败]当前返回值：" + intRet);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加密文件异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 验证文件的签名数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        public bool VerifySM2P7(string filePath, string signature)
        {
            try
            {
                var result = _SoftCertificateCA.VerifySM2P7(filePath, signature);
                if (!result)
                {
                    LogHelper.WriteLog("验证文件签名数据失败:" + signature);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("验证文件签名数据异常", ex);
                return false;
            }

        }
        /// <summary>
        /// 对文件进行签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="tenantName"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        public bool SignSM2P7(string filePath, string tenantName, ref string signature)
        {
            try
            {
                var result= _SoftCertificateCA.SignSM2P7(filePath, tenantName, ref signature);
                if (!result)
                {
                    LogHelper.WriteLog("[对文件进行签名失败SignSM2P7] 公司名称：" + tenantName + " 文件路径：" + filePath);
                }
                else
                {
                    LogHelper.WriteLog("[对文件进行签名成功SignSM2P7] 公司名称：" + tenantName + " 文件路径：" + filePath);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("对文件进行签名异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 解密对称密钥
        /// </summary>
        /// <param name="cipher"></param>
        /// <param name="tenantName"></param>
        /// <param name="plain"></param>
        /// <returns></returns>
        public bool SM2Decrypto(string cipher, string tenantName,ref string plain)
        {
            try
            {
                var result = _SoftCertificateCA.SM2Decrypto(cipher, tenantName, ref plain);
                if (!result)
                {
                    // The failure log writes out the full ciphertext and tenant name.
                    LogHelper.WriteLog("[非对称算法解析对称密钥失败SM2Decrypto]密文：" + cipher + "公司名称：" + tenantName);
                }
                else
                {
                    LogHelper.WriteLog("非对称算法解析对称密钥成功");
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("非对称算法解析对称密钥异常", ex);
                return false;
            }
        }


        #endregion
    }
}

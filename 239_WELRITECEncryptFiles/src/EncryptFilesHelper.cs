/*
 * Encrypts the files of a bid file list one by one and records key material, MD5 digests and
 * signatures for each file in a bid envelope through BidEnvelopHelper, and optionally in a bid
 * guarantee envelope. Each of the three public entry points follows the same order. It first
 * obtains initialised CAHelper objects, then reads the bidEditPath, tenderNo and packCode entries
 * from dicParam and opens the envelope. It then encrypts each item next to its source, updates the
 * item and adds an envelope entry, and only after the loop saves the envelope. The CAHelper
 * objects are cached in fields and reinitialised on every request. IsNoCATender is instance state
 * that each entry point sets before calling GetCAHelperInstance, which reads it. A failure returns
 * false, usually with message set, and leaves items that were already processed changed and the
 * envelope unsaved.
 */
using CA.Helper;
using Comm.Library.Log;
using Comm.Library.Security;
using Comm.Library.SystemUtils;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileBaseData;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Common;
using WELRITEC.BaseModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WELRITEC.ServerCertService;
using Consts = WELRITEC.BidFileBaseData.Consts;
using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.EncryptFiles
{
    /// <summary>
    /// 文件加密公共类
    /// </summary>
    public class EncryptFilesHelper
    {
        #region 字段
        /// <summary>
        /// Encryption-method codes passed to OpenBidEnvelop. QRCodeEncryptFileList passes
        /// _scanEncMethord, EncryptFileListV2 passes _caEncMethord or _noCAEncMethord, and
        /// SoftCertEncryptFileList passes _softCertEncMethord.
        /// </summary>
        const string _softCertEncMethord = "03";
        const string _caEncMethord = "02";
        const string _scanEncMethord = "01";
        const string _noCAEncMethord = "04";
        /// <summary>
        /// Compared with GetAppSettingsServicePubCertGetMethord(). Only the _service value ("02")
        /// selects fetching the server public certificate from the service; any other setting takes
        /// the branch that reads a local certificate file.
        /// </summary>
        const string _servicePubCertGetMethord_service = "02";
        const string _servicePubCertGetMethord_local = "01";
        /// <summary>
        /// Created by ServiceCertFactory the first time a server certificate fetch is needed, then
        /// reused by later calls on this instance.
        /// </summary>
        ServerCertService.IServerCertService _servicerCertService = null;
        /// <summary>
        /// Backing field for GetEncryptFilesHelperInstance.
        /// </summary>
        static EncryptFilesHelper _encryptFilesHelper;

        /// <summary>
        /// Cached helper for the locally selected CA (or the platform no-CA type);
        /// GetCAHelperInstance reinitialises it with the current CA id on each call instead of
        /// creating a new one.
        /// </summary>
        CAHelper _caHelper;
        /// <summary>
        /// Cached helper for the centralised-decryption server certificate, reinitialised by
        /// GetServiceCertCaHelperInstance on each call.
        /// </summary>
        CAHelper _serviceCertCaHelper;

        /// <summary>
        /// Reset to false at the start of every entry point; only EncryptFileListV2 can set it true
        /// (dicParam "noCAEncrypt" equal to "01"), and GetCAHelperInstance reads it, so it must be
        /// assigned before that helper is requested.
        /// </summary>
        bool IsNoCATender = false;

        public EncryptFilesHelper()
        {

        }
        /// <summary>
        /// Creates the shared instance on the first call and returns the same object afterwards;
        /// because the constructor is public, other instances with their own cached helpers can
        /// still exist.
        /// </summary>
        public static EncryptFilesHelper GetEncryptFilesHelperInstance()
        {
            if (_encryptFilesHelper == null)
            {
                _encryptFilesHelper = new EncryptFilesHelper();
            }
            return _encryptFilesHelper;
        }

        /// <summary>
        /// 用于加密提示  造标书的显示
        /// </summary>
        public event EncryptFileDelegate EncryptFileEvent;
        #endregion

        #region 方法
        /// <summary>
        /// Encrypts fileList using signing data that comes from a QR-code scan (_QRCodeEncSignInfo)
        /// rather than from an inserted key. When isServiceCertDec is true, the server-certificate
        /// helper encrypts and wraps the keys and the guarantee envelope is switched off. Otherwise
        /// the local CA helper is loaded with the scanned EncPubCert and does that work. Per-file
        /// signature fields in the envelope are left empty. Returns true only after the envelope
        /// has been saved.
        /// </summary>
        public bool QRCodeEncryptFileList(List<BidFileIndexItem> fileList, Dictionary<string, string> dicParam, string bidType, WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo _QRCodeEncSignInfo, bool isServiceCertDec, ProcessStatus processStatus, int processCount, string encOrgName, string encOrgCode, ref string message)
        {
            // Set before the try block, so the progress display changes even if initialisation
            // fails straight away.
            processStatus.Message = "正在初始化信息...";
            string lastFileName = "";
            #region 获取CA格式
            try
            {
                LogHelper.WriteLog("Start");
                IsNoCATender = false;
                CAHelper useCAhelper = null;
                CAHelper noServiceCertCAhelper = null;
                CAHelper serviceCertCAhelper = null;
                string encCertId = "";
                string caOrgType = "";
                // Configuration decides whether a second, bid-guarantee envelope is written
                // alongside the main one.
                bool isBidGuaranteeEnvelop = SettingConfig.SystemConfigManager().GetAppSettingsBidGuaranteeEnvelop();
                string encPwd, signCaCertEncPwd, signServiceCertEncPwd;
                if (isServiceCertDec)
                {
                    // With centralised server decryption the guarantee envelope is never written,
                    // whatever the configuration says.
                    isBidGuaranteeEnvelop = false;
                    serviceCertCAhelper = GetServiceCertCaHelperInstance();
                    if (serviceCertCAhelper == null)
                    {
                        message = "初始化CA库失败，请安装CA或修复CA驱动！";
                        return false;
                    }
                    // From here on the server-certificate helper is the one that encrypts files,
                    // wraps passwords and supplies the encryption password.
                    noServiceCertCAhelper = serviceCertCAhelper;
                    caOrgType = serviceCertCAhelper.CaType;
                    string eventNote = "";
                    LogHelper.WriteLog("是否从交易平台服务端获取证书（或是从本地读取证书）");
                    // The server branch needs tenderNoNumber and accessToken in dicParam; the
                    // local branch needs a non-empty certificate file. Either way eventNote ends
                    // up holding the certificate text that setPubCert loads below.
                    if (SettingConfig.SystemConfigManager().GetAppSettingsServicePubCertGetMethord() == _servicePubCertGetMethord_service)
                    {
                        LogHelper.WriteLog("从交易平台服务端获取证书");
                        string tenderNoNumber = "";
                        string accessToken = "";
                        string caEncInfo = "";
                        if (dicParam.ContainsKey("tenderNoNumber"))
                        {
                            dicParam.TryGetValue("tenderNoNumber", out tenderNoNumber);
                        }
                        else
                        {
                            message = "项目流水号不能为空";
                            return false;
                        }

                        if (dicParam.ContainsKey("accessToken"))
                        {
                            dicParam.TryGetValue("accessToken", out accessToken);
                        }
                        else
                        {
                            message = "授权信息不能为空";
                            return false;
                        }


                        // Built lazily so the service client is only created when the server
                        // branch is actually taken.
                        if (_servicerCertService == null) _servicerCertService = ServiceCertFactory.GetServerCertService();
                        string encPubCert = "";
                        // On success the returned encPubCert becomes encCertId for the envelope
                        // and eventNote receives the certificate data; on failure any message the
                        // service set is replaced with a fixed one.
                        if (_servicerCertService.GetEncPubCertInfo(caEncInfo, accessToken, tenderNoNumber, ref message, out encPubCert, out eventNote))
                        {
                            encCertId = encPubCert;
                        }
                        else
                        {
                            message = "未从服务端上获取到加密证书信息！";
                            return false;
                        }
                    }
                    else
                    {
                        // Local branch: the certificate id comes from configuration and the
                        // certificate text is read as UTF-8 from the configured file under the CA
                        // resource path.
                        encCertId = ServicesConfig.ServicesConfigManager().GetSelectedSeviceCertId();
                        string serviceCertFileName = ServicesConfig.ServicesConfigManager().GetSelectedSeviceCertFileName();
                        string file = Path.Combine(ApplicationConsts.GetCAPDFResConfigPath(), serviceCertFileName);
                        if (!File.Exists(file))
                        {
                            message = "没有获取到集中解密的服务器公钥证书！";
                            return false;
                        }
                        using (StreamReader sr = new StreamReader(file, System.Text.Encoding.UTF8))
                        {
                            eventNote = sr.ReadToEnd();
                        }
                        if (string.IsNullOrEmpty(eventNote))
                        {
                            message = "集中解密的服务器公钥证书数据为空！";
                            return false;
                        }
                    }
                    // The local CA library must also initialise, or the call stops with the same
                    // driver message, before the server certificate is loaded.
                    useCAhelper = GetCAHelperInstance();
                    if (useCAhelper == null)
                    {
                        message = "初始化CA库失败，请安装CA或修复CA驱动！";
                        return false;
                    }
                    // Loads the server public certificate into the encrypting helper; this has to
                    // happen before GetEncryptPassword and PubKeyEnc are used on it.
                    serviceCertCAhelper.setPubCert(eventNote);

                    // For a scan-code CA the helper's current encryption certificate id, when
                    // non-empty, replaces the id obtained above.
                    if (serviceCertCAhelper.IsSweepQRCode())
                    {
                        string tempRes = serviceCertCAhelper.GetCurrentEncCertID();
                        if (!string.IsNullOrEmpty(tempRes))
                        {
                            encCertId = tempRes;
                        }
                    }
                }
                else
                {
                    useCAhelper = GetCAHelperInstance();
                    if (useCAhelper == null)
                    {
                        message = "初始化CA库失败，请安装CA或修复CA驱动！";
                        return false;
                    }
                    noServiceCertCAhelper = useCAhelper;
                    // Without server decryption, the encryption public certificate delivered by
                    // the QR scan is what wraps each file password.
                    noServiceCertCAhelper.setPubCert(_QRCodeEncSignInfo.EncPubCert);
                }
                // Starting password for the chained file encryption; an empty value ends the call
                // with false and message left unchanged.
                encPwd = noServiceCertCAhelper.GetEncryptPassword();
                if (string.IsNullOrEmpty(encPwd)) return false;

                string extractCertInfo = "";
                string bidGuaranteeFileInfo = "";
                // bidEditPath, tenderNo and packCode are all required; a missing key returns false
                // with a message naming it, and a present key with a null value is passed on as
                // null.
                string slEditPath = string.Empty;
                string tenderNo = string.Empty;
                string packCode = string.Empty;
                //投标编辑目录，项目编号，投标包件编号，打开开标信封

                if (dicParam.ContainsKey("bidEditPath"))
                {
                    dicParam.TryGetValue("bidEditPath", out slEditPath);
                }
                else
                {
                    message = "编辑目录为空";
                    return false;
                }
                if (dicParam.ContainsKey("tenderNo"))
                {
                    dicParam.TryGetValue("tenderNo", out tenderNo);
                }
                else
                {
                    message = "项目编号为空";
                    return false;
                }
                if (dicParam.ContainsKey("packCode"))
                {
                    dicParam.TryGetValue("packCode", out packCode);
                }
                else
                {
                    message = "包件编号为空";
                    return false;
                }
                // Opens the main envelope with the scanned signing certificate serial, encryption
                // certificate serial, signed original value and signature value, plus caOrgType
                // and encCertId chosen above; extractCertInfo is filled here and must be handed to
                // SaveBidEnvelop after the loop.
                BidEnvelopHelper.OpenBidEnvelop(slEditPath, tenderNo, packCode, noServiceCertCAhelper.CaType
                            , _QRCodeEncSignInfo.SignCertSn, "",
                   _QRCodeEncSignInfo.EncCertSn, "",
                   _QRCodeEncSignInfo.SignOriVal, _QRCodeEncSignInfo.SignatureValue, out extractCertInfo, true, _QRCodeEncSignInfo.CaOrgType
                   , caOrgType, encCertId, _scanEncMethord, _QRCodeEncSignInfo.TelephoneNum, _QRCodeEncSignInfo.AppUserId, noServiceCertCAhelper.GetOrgName(), bidType, _QRCodeEncSignInfo.AlgorithmType, encOrgName, encOrgCode, _QRCodeEncSignInfo.CertCode, _QRCodeEncSignInfo.IdNumberMD5, _QRCodeEncSignInfo.CurrentUserType, _QRCodeEncSignInfo.LoginUserType, _QRCodeEncSignInfo.IdCardMD5);

                // The guarantee envelope gets the same header data but a shorter argument list,
                // and its own output string is saved separately at the end.
                if (isBidGuaranteeEnvelop)
                BidGuaranteeEnvelopHelper.OpenBidEnvelop(slEditPath, tenderNo, packCode, noServiceCertCAhelper.CaType
                            , _QRCodeEncSignInfo.SignCertSn, "",
                    _QRCodeEncSignInfo.EncCertSn, "",
                    _QRCodeEncSignInfo.SignOriVal, _QRCodeEncSignInfo.SignatureValue, out bidGuaranteeFileInfo, true, _QRCodeEncSignInfo.CaOrgType
                    , caOrgType, encCertId, _scanEncMethord, _QRCodeEncSignInfo.TelephoneNum, _QRCodeEncSignInfo.AppUserId, noServiceCertCAhelper.GetOrgName(), bidType);
                #endregion 获取CA格式

                #region 加密文件
                // Concatenations of per-file MD5 strings, built up in file order.
                signCaCertEncPwd = "";
                signServiceCertEncPwd = "";
                int count = 0;
                foreach (BidFileIndexItem item in fileList)
                {
                    // Only progress reporting and logging are guarded here, so a bad name, type or
                    // extension is logged and the file is still processed.
                    try
                    {
                        LogHelper.WriteLog(string.Format("正在加密文件:{0},{1}", item.Name, item.FileFullPath));
                        count++;
                        // Remembers the name of the last item whose type does not contain "system"
                        // and whose extension does not contain "htm".
                        if (!item.Type.ToLower().Contains("system") && !Path.GetExtension(item.FileName.Value).ToLower().Contains("htm"))
                        {
                            lastFileName = (string)item.Name;
                        };
                        processStatus.Message = string.Format("正在加密{0}", item.Name);
                        // Percentage is a double: for example count 3 of processCount 12 gives 300
                        // / 12.0 = 25.0; a processCount of 0 yields Infinity rather than an
                        // exception.
                        processStatus.Percentage = (count * 100 / (processCount * 1.0));
                    }
                    catch (Exception ee)
                    {
                        LogHelper.WriteLog(ee.Message);
                    }

                    // Items that do not need encryption are skipped but were already counted in
                    // the progress above.
                    if (!item.HasEncrypt()) continue;
                    // A missing source file aborts the whole list, leaving earlier items already
                    // encrypted and the envelope not saved.
                    if (!File.Exists(item.FileFullPath))
                    {
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            message = string.Format("{0}不存在", item.Name.Value);
                        }
                        else
                        {
                            message = item.FileFullPath + "文件未找到";
                        }
                        return false;
                    }

                    // The encrypted file is written beside the source with the configured
                    // extension appended, e.g. "a.pdf" plus the extension.
                    string encryptExtension = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetEncryptExtension();
                    string encrptFile = item.FileFullPath + encryptExtension;
                    // Subscribers are told the file name before encryption starts; system files
                    // are not announced.
                    if (EncryptFileEvent != null)
                    {
                        // 系统文件夹下的不提示，主要是基础数据和PerformAccessories
                        if (!item.IsSystemFile)
                        {
                            string fileName = Path.GetFileName(item.Name);
                            EncryptFileEvent(fileName);
                        }
                    }
                    // The item is marked encrypted before the lock check and encryption, so an
                    // early return after this line leaves the flag set.
                    item.IsEncrypted = "true";
                    item.FileModifyTime = DateTime.Now;
                    // An exclusive open is attempted first so that a file held open by another
                    // program is reported instead of failing inside the CA library.
                    if (IsFileLocked(item.FileFullPath))
                    {
                        message = item.FileFullPath + "---文件被占用，请关闭文件后重试！";
                        return false;
                    }

                    string fileSrc = item.FileFullPath;

                    // The call encrypts with encPwd and returns the password to use from then on;
                    // an empty result or "-1" means failure. The returned value is what is hashed
                    // and wrapped for this file and also what encrypts the next one, so the order
                    // of fileList matters.
                    string encryptRes = noServiceCertCAhelper.UseEncPwdEncryptFile(item.FileFullPath, encrptFile, encPwd);
                    if (!string.IsNullOrEmpty(encryptRes) && encryptRes != "-1")
                        encPwd = encryptRes;
                    else
                    {
                        message = noServiceCertCAhelper.GetLastErrorMsg();
                        LogHelper.WriteLog(message);
                        return false;
                    }

                    // The envelope stores the 32-character MD5 of the password as an id, the
                    // password wrapped with the loaded public key, and a DES-encrypted copy under
                    // the fixed key "bidGuarantee" for the guarantee envelope.
                    string encryptCertID = StringCryptography.StringTo32MD5(encPwd);
                    string encPwdWithPulicKey = noServiceCertCAhelper.PubKeyEnc(encPwd);
                    string encPwdWithPulicKeyByBidGuarantee = DESCryptography.Encrypt(encPwd, "bidGuarantee");
                    // The item now refers to the encrypted file; the plain source file is left on
                    // disk by this method.
                    item.FileName = Path.GetFileName(encrptFile);
                    item.FileFullPath = encrptFile;
                    // encSrcFileMD5 is the digest of the encrypted output and encFileMD5 that of
                    // the plain source, and they are passed to the envelope in that order.
                    string encSrcFileMD5 = FileUtil.CretaeMD5(encrptFile);

                    signCaCertEncPwd += encSrcFileMD5;
                    string encFileMD5 = FileUtil.CretaeMD5(fileSrc);
                    signServiceCertEncPwd += encFileMD5;
                    // Both signature arguments are empty in the scan-code path.
                    BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop(item.FileId, item.Type, encPwdWithPulicKey, encryptCertID
                       , encSrcFileMD5, encFileMD5, "", "");

                    if (isBidGuaranteeEnvelop)
                    BidGuaranteeEnvelopHelper.AddEncryptFileInfoToBidEnvelop(item.FileId, item.Type, encPwdWithPulicKeyByBidGuarantee, encryptCertID
                   , encSrcFileMD5, encFileMD5, "", "");
                }
                // The envelope is written once, after every item has succeeded; any earlier return
                // skips saving.
                BidEnvelopHelper.SaveBidEnvelop(extractCertInfo);
                if (isBidGuaranteeEnvelop)
                BidGuaranteeEnvelopHelper.SaveBidEnvelop(bidGuaranteeFileInfo);
                #endregion 加密文件
            }
            catch (Exception ex)
            {
                // Any exception from configuration, the CA helpers or the envelope helpers becomes
                // a false return with the exception text in message.
                message = ex.Message;
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Encrypts fileList using an inserted CA key, or the platform no-CA type when dicParam
        /// sets "noCAEncrypt" to "01". Key selection matches QRCodeEncryptFileList. The differences
        /// are that the key presence is checked before starting and before every file, no lock
        /// check is done, and both MD5 digests of each file are signed with the signing helper and
        /// stored in the envelope.
        /// </summary>
        public bool EncryptFileListV2(List<BidFileIndexItem> fileList, Dictionary<string, string> dicParam, string bidType, string phone, bool isServiceCertDec, ProcessStatus processStatus, int processCount, ref string message)
        {
            string lastFileName = "";
            #region 获取CA格式
            try
            {
                LogHelper.WriteLog("Start");
                CAHelper useCAhelper = null;

                CAHelper noServiceCertCAhelper = null;
                CAHelper serviceCertCAhelper = null;

                #region 判断是否是无CA添加云证书

                // Must be decided before any GetCAHelperInstance call below, because that method
                // switches the CA id when this flag is set.
                IsNoCATender = false;
                // A null dicParam is tolerated here but later fails at the bidEditPath lookup with
                // a NullReferenceException, which the outer catch turns into a false return.
                if (dicParam != null)
                {
                    if (dicParam.ContainsKey("noCAEncrypt"))
                    {
                        string noCAEncrypt = "";
                        dicParam.TryGetValue("noCAEncrypt", out noCAEncrypt);
                        if (noCAEncrypt == "01")
                        {
                            IsNoCATender = true;
                        }
                    }
                }


                #endregion

                string caEncInfo = "";
                string serviceEncEventNote = "";
                string caOrgType = "";
                bool isBidGuaranteeEnvelop = SettingConfig.SystemConfigManager().GetAppSettingsBidGuaranteeEnvelop();
                if (isServiceCertDec)
                {
                    isBidGuaranteeEnvelop = false;
                    serviceCertCAhelper = GetServiceCertCaHelperInstance();
                    if (serviceCertCAhelper == null)
                    {
                        message = "初始化CA库失败，请安装CA或修复CA驱动！";
                        return false;
                    }
                    noServiceCertCAhelper = serviceCertCAhelper;
                    caOrgType = serviceCertCAhelper.CaType;
                    LogHelper.WriteLog("是否从交易平台服务端获取证书（或是从本地读取证书）");
                    if (SettingConfig.SystemConfigManager().GetAppSettingsServicePubCertGetMethord() == _servicePubCertGetMethord_service)
                    {
                        LogHelper.WriteLog("从交易平台服务端获取证书");
                        string tenderNoNumber = "";
                        string accessToken = "";

                        if (dicParam.ContainsKey("tenderNoNumber"))
                        {
                            dicParam.TryGetValue("tenderNoNumber", out tenderNoNumber);
                        }
                        else
                        {
                            message = "项目流水号不能为空";
                            return false;
                        }

                        if (dicParam.ContainsKey("accessToken"))
                        {
                            dicParam.TryGetValue("accessToken", out accessToken);
                        }
                        else
                        {
                            message = "授权信息不能为空";
                            return false;
                        }

                        if (_servicerCertService == null) _servicerCertService = ServiceCertFactory.GetServerCertService();
                        string encPubCert = "";
                        // Unlike the scan-code path, encPubCert becomes caEncInfo, which goes into
                        // the envelope header, and serviceEncEventNote carries the certificate
                        // text for setPubCert.
                        if (_servicerCertService.GetEncPubCertInfo("", accessToken, tenderNoNumber, ref message, out encPubCert, out serviceEncEventNote))
                        {
                            caEncInfo = encPubCert;
                        }
                        else
                        {
                            message = "未从服务端上获取到加密证书信息！";
                            return false;
                        }
                    }
                    else
                    {
                        caEncInfo = ServicesConfig.ServicesConfigManager().GetSelectedSeviceCertId();
                        string serviceCertFileName = ServicesConfig.ServicesConfigManager().GetSelectedSeviceCertFileName();
                        string file = Path.Combine(ApplicationConsts.GetCAPDFResConfigPath(), serviceCertFileName);
                        if (!File.Exists(file))
                        {
                            message = "没有获取到集中解密的服务器公钥证书！";
                            return false;
                        }
                        using (StreamReader sr = new StreamReader(file, System.Text.Encoding.UTF8))
                        {
                            serviceEncEventNote = sr.ReadToEnd();
                        }
                        if (string.IsNullOrEmpty(serviceEncEventNote))
                        {
                            message = "集中解密的服务器公钥证书数据为空！";
                            return false;
                        }
                    }
                    // useCAhelper is the signing helper: it supplies CaType, certificate id,
                    // exported signing public key, organisation name and every SignData call,
                    // while noServiceCertCAhelper encrypts and may be the same object.
                    useCAhelper = GetCAHelperInstance();
                    if (useCAhelper == null)
                    {
                        message = "初始化CA库失败，请安装CA或修复CA驱动！";
                        return false;
                    }

                    serviceCertCAhelper.setPubCert(serviceEncEventNote);
                }
                else
                {
                    useCAhelper = GetCAHelperInstance();
                    if (useCAhelper == null)
                    {
                        message = "初始化CA库失败，请安装CA或修复CA驱动！";
                        return false;
                    }
                    noServiceCertCAhelper = useCAhelper;
                }
                // The encrypting helper must see a key before any password is requested.
                if (!noServiceCertCAhelper.hasCAKey())
                {
                    message = "请检查是否插入了CA";
                    return false;
                }
                // Empty password returns false without a message, as in the scan-code path.
                string encPwd = noServiceCertCAhelper.GetEncryptPassword();
                if (string.IsNullOrEmpty(encPwd)) return false;

                string extractCertInfo = "";
                string bidGuaranteeFileInfo = "";
                string slEditPath = string.Empty;
                string tenderNo = string.Empty;
                string packCode = string.Empty;
                //投标编辑目录，项目编号，投标包件编号，打开开标信封

                if (dicParam.ContainsKey("bidEditPath"))
                {
                    dicParam.TryGetValue("bidEditPath", out slEditPath);
                }
                else
                {
                    message = "编辑目录为空";
                    return false;
                }
                if (dicParam.ContainsKey("tenderNo"))
                {
                    dicParam.TryGetValue("tenderNo", out tenderNo);
                }
                else
                {
                    message = "项目编号为空";
                    return false;
                }
                if (dicParam.ContainsKey("packCode"))
                {
                    dicParam.TryGetValue("packCode", out packCode);
                }
                else
                {
                    message = "包件编号为空";
                    return false;
                }

                // The envelope method code is _caEncMethord, or _noCAEncMethord when the no-CA
                // flag was set from dicParam.
                string caEncryptMethord = _caEncMethord;

                if (IsNoCATender)
                {
                    caEncryptMethord = _noCAEncMethord;
                }

                // The header combines the signer's certificate id and exported signing public key
                // with the encrypting helper's encryption certificate id, caEncInfo and the phone
                // number.
                BidEnvelopHelper.OpenBidEnvelop(slEditPath, tenderNo, packCode, useCAhelper.CaType
                            , useCAhelper.GetCurrentCertID(), useCAhelper.ExportSignPubCert(),
                    noServiceCertCAhelper.GetCurrentEncCertID(), "",
                    "", "", out extractCertInfo, true, "", caOrgType, caEncInfo, caEncryptMethord, phone, "", useCAhelper.GetOrgName(), bidType);

                if (isBidGuaranteeEnvelop)
                BidGuaranteeEnvelopHelper.OpenBidEnvelop(slEditPath, tenderNo, packCode, useCAhelper.CaType
                            , useCAhelper.GetCurrentCertID(), useCAhelper.ExportSignPubCert(),
                    noServiceCertCAhelper.GetCurrentEncCertID(), "",
                    "", "", out bidGuaranteeFileInfo, true, "", caOrgType, caEncInfo, caEncryptMethord, phone, "", useCAhelper.GetOrgName(), bidType);
                #endregion 获取CA格式

                #region 加密文件
                string signCaCertEncPwd = "";
                string signServiceCertEncPwd = "";
                int count = 0;
                foreach (BidFileIndexItem item in fileList)
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("正在加密文件:{0},{1}", item.Name, item.FileFullPath));
                        count++;
                        if (!item.Type.ToLower().Contains("system") && !Path.GetExtension(item.FileName.Value).ToLower().Contains("htm"))
                        {
                            lastFileName = (string)item.Name;
                        };

                        // This flag only changes the progress wording; the file is still encrypted
                        // below.
                        if (Consts.IsNoCAAndNoViewEncrypt)
                        {
                            processStatus.Message = string.Format("正在收集{0}", item.Name);
                        }
                        else
                        {
                            processStatus.Message = string.Format("正在加密{0}", item.Name);
                        }

                        processStatus.Percentage = (count * 100 / (processCount * 1.0));
                    }
                    catch (Exception ee)
                    {
                        LogHelper.WriteLog(ee.Message);
                    }

                    if (!item.HasEncrypt()) continue;
                    if (!File.Exists(item.FileFullPath))
                    {
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            message = string.Format("{0}不存在", item.Name.Value);
                        }
                        else
                        {
                            message = item.FileFullPath + "文件未找到";
                        }
                        return false;
                    }

                    string encryptExtension = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetEncryptExtension();

                    // With this flag the extension is empty, so the output path equals the source
                    // path and FileName stays as it was.
                    if (Consts.IsNoCAAndNoSuffix)
                    {
                        encryptExtension = "";
                    }

                    string encrptFile = item.FileFullPath + encryptExtension;
                    LogHelper.WriteLog("加密文件名：" + encrptFile);
                    if (EncryptFileEvent != null)
                    {
                        // 系统文件夹下的不提示，主要是基础数据和PerformAccessories
                        if (!item.IsSystemFile)
                        {
                            string fileName = Path.GetFileName(item.Name);
                            EncryptFileEvent(fileName);
                        }
                    }
                    item.IsEncrypted = "true";
                    item.FileModifyTime = DateTime.Now;


                    // Checked again for every file so that a key removed during a long run stops
                    // processing at the next file.
                    if (!noServiceCertCAhelper.hasCAKey())
                    {
                        message = "请插入CA";
                        return false;
                    }
                    string fileSrc = item.FileFullPath;
                    // Same chained-password behaviour as the scan-code path: each returned
                    // password encrypts the next file.
                    string encryptRes = noServiceCertCAhelper.UseEncPwdEncryptFile(item.FileFullPath, encrptFile, encPwd);
                    if (!string.IsNullOrEmpty(encryptRes) && encryptRes != "-1")
                        encPwd = encryptRes;
                    else
                    {
                        message = noServiceCertCAhelper.GetLastErrorMsg();
                        LogHelper.WriteLog(message);
                        return false;
                    }

                    string encryptCertID = StringCryptography.StringTo32MD5(encPwd);

                    string encPwdWithPulicKey = noServiceCertCAhelper.PubKeyEnc(encPwd);
                    string encPwdWithPulicKeyByBidGuarantee = DESCryptography.Encrypt(encPwd, "bidGuarantee");
                    item.FileName = Path.GetFileName(encrptFile);
                    item.FileFullPath = encrptFile;
                    //签名
                    string encSrcFileMD5 = FileUtil.CretaeMD5(encrptFile);

                    signCaCertEncPwd += encSrcFileMD5;
                    string encFileMD5 = FileUtil.CretaeMD5(fileSrc);
                    signServiceCertEncPwd += encFileMD5;
                    // The encrypted-file digest is signed first, then the source digest; an empty
                    // signature from either call ends the run with the helper's last error.
                    string signCaEncPwdRet = useCAhelper.SignData(encSrcFileMD5);
                    if (string.IsNullOrEmpty(signCaEncPwdRet))
                    {
                        message = useCAhelper.GetLastErrorMsg();
                        LogHelper.WriteLog(message);
                        return false;
                    }
                    string signServiceEncPwdRet = useCAhelper.SignData(encFileMD5);
                    if (string.IsNullOrEmpty(signServiceEncPwdRet))
                    {
                        message = useCAhelper.GetLastErrorMsg();
                        LogHelper.WriteLog(message);
                        return false;
                    }
                    // The two signatures are stored alongside the digests they cover, in the same
                    // order as the MD5 arguments.
                    BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop(item.FileId, item.Type, encPwdWithPulicKey, encryptCertID
                       , encSrcFileMD5, encFileMD5, signCaEncPwdRet, signServiceEncPwdRet);

                    if (isBidGuaranteeEnvelop)
                    BidGuaranteeEnvelopHelper.AddEncryptFileInfoToBidEnvelop(item.FileId, item.Type, encPwdWithPulicKeyByBidGuarantee, encryptCertID
                   , encSrcFileMD5, encFileMD5, signCaEncPwdRet, signServiceEncPwdRet);
                }

                BidEnvelopHelper.SaveBidEnvelop(extractCertInfo);
                if (isBidGuaranteeEnvelop)
                BidGuaranteeEnvelopHelper.SaveBidEnvelop(bidGuaranteeFileInfo);
                #endregion 加密文件
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encrypts fileList with the soft certificate of the selected CA through the helper's own
        /// EncryptFile and SM2 P7 signatures. It requires companyName in dicParam as well as the
        /// three envelope keys, and uses one helper for both signing and encrypting. No password
        /// chain and no guarantee envelope are involved.
        /// </summary>
        public bool SoftCertEncryptFileList(List<BidFileIndexItem> fileList, Dictionary<string, string> dicParam, string bidType, string phone, bool isServiceCertDec, ProcessStatus processStatus, int processCount, ref string message)
        {
            string lastFileName = "";
            #region 获取CA格式
            try
            {
                LogHelper.WriteLog("Start");
                // Reset so GetCAHelperInstance uses the configured CA id rather than the no-CA
                // type.
                IsNoCATender = false;
                string slEditPath = string.Empty;
                string tenderNo = string.Empty;
                string packCode = string.Empty;
                string companyName = string.Empty;
                if (dicParam.ContainsKey("bidEditPath"))
                {
                    dicParam.TryGetValue("bidEditPath", out slEditPath);
                }
                else
                {
                    message = "编辑目录为空";
                    return false;
                }
                if (dicParam.ContainsKey("tenderNo"))
                {
                    dicParam.TryGetValue("tenderNo", out tenderNo);
                }
                else
                {
                    message = "项目编号为空";
                    return false;
                }
                if (dicParam.ContainsKey("packCode"))
                {
                    dicParam.TryGetValue("packCode", out packCode);
                }
                else
                {
                    message = "包件编号为空";
                    return false;
                }
                if (dicParam.ContainsKey("companyName"))
                {
                    dicParam.TryGetValue("companyName", out companyName);
                }
                else
                {
                    message = "公司名称为空";
                    return false;
                }
                LogHelper.WriteLog("isServiceCertDec:" + isServiceCertDec.ToString()+ "---companyName:"+ companyName);
                string extractCertInfo = "";
                CAHelper useCAhelper = null;
                useCAhelper = GetCAHelperInstance();
                if (useCAhelper == null)
                {
                    message = "初始化CA库失败，请安装CA或修复CA驱动！";
                    return false;
                }

                // The CA type and current certificate id are passed both as the signer fields and
                // in the encryption-certificate positions, with _softCertEncMethord as the method
                // code.
                BidEnvelopHelper.OpenBidEnvelop(slEditPath, tenderNo, packCode, useCAhelper.CaType
                , useCAhelper.GetCurrentCertID(), "",
         "", "",
         "", "", out extractCertInfo, true, "", useCAhelper.CaType
         , useCAhelper.GetCurrentCertID(), _softCertEncMethord, phone, "", "", bidType);
                #endregion 获取CA格式

                #region 加密文件

                int count = 0;
                foreach (BidFileIndexItem item in fileList)
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("正在加密文件:{0},{1}", item.Name, item.FileFullPath));
                        count++;
                        if (!item.Type.ToLower().Contains("system") && !Path.GetExtension(item.FileName.Value).ToLower().Contains("htm"))
                        {
                            lastFileName = (string)item.Name;
                        };
                        processStatus.Message = string.Format("正在加密{0}", item.Name);
                        processStatus.Percentage = (count * 100 / (processCount * 1.0));
                    }
                    catch (Exception ee)
                    {
                        LogHelper.WriteLog(ee.Message);
                    }

                    if (!item.HasEncrypt()) continue;
                    if (!File.Exists(item.FileFullPath))
                    {
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            message = string.Format("{0}不存在", item.Name.Value);
                        }
                        else
                        {
                            message = item.FileFullPath + "文件未找到";
                        }
                        return false;
                    }

                    string encryptExtension = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetEncryptExtension();
                    string encrptFile = item.FileFullPath + encryptExtension;
                    LogHelper.WriteLog("加密文件名：" + encrptFile);
                    if (EncryptFileEvent != null)
                    {
                        // 系统文件夹下的不提示，主要是基础数据和PerformAccessories
                        if (!item.IsSystemFile)
                        {
                            string fileName = Path.GetFileName(item.Name);
                            EncryptFileEvent(fileName);
                        }
                    }
                    item.IsEncrypted = "true";
                    item.FileModifyTime = DateTime.Now;

                    string fileSrc = item.FileFullPath;
                    //签名
                    string encSrcFileMD5 = FileUtil.CretaeMD5(fileSrc);

                    // In this method encSrcFileMD5 above is the digest of the plain source;
                    // SignSM2P7 signs that source file using companyName and writes its output
                    // into encFileMD5.
                    string encFileMD5 = "";
                    bool signSrcFileRes = useCAhelper.SignSM2P7(item.FileFullPath, companyName, ref encFileMD5);
                    if (signSrcFileRes == false)
                    {
                        message = useCAhelper.GetLastErrorMsg();
                        return false;
                    }
                    // Receives the output of EncryptFile, which the envelope stores in the
                    // position the other methods use for the wrapped password.
                    string encryptFileRet = "";

                    if (isServiceCertDec) //服务端解密时传空
                    {
                        bool encryptRes = useCAhelper.EncryptFile(item.FileFullPath, "", encrptFile, ref encryptFileRet);
                        if (encryptRes == false)
                        {
                            message = useCAhelper.GetLastErrorMsg();
                            return false;
                        }
                    }
                    else
                    {
                        bool encryptRes = useCAhelper.EncryptFile(item.FileFullPath, companyName, encrptFile, ref encryptFileRet);
                        if (encryptRes == false)
                        {
                            message = useCAhelper.GetLastErrorMsg();
                            return false;
                        }
                    }

                    item.FileName = Path.GetFileName(encrptFile);
                    item.FileFullPath = encrptFile;

                    string encExtractMD5 = "";
                    // The encrypted file is signed as well, and its output goes into
                    // encExtractMD5.
                    bool signExtractRes = useCAhelper.SignSM2P7(encrptFile, companyName, ref encExtractMD5);
                    if (signExtractRes == false)
                    {
                        message = useCAhelper.GetLastErrorMsg();
                        return false;
                    }

                    // Digest of the encrypted output, taken after encryption and signing.
                    string encFileMD5New = FileUtil.CretaeMD5(encrptFile);

                    // Argument order here: encryptFileRet, an empty id, the encrypted-file digest,
                    // the source digest, then the two SignSM2P7 outputs (encrypted file first,
                    // source second).
                    BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop(item.FileId, item.Type, encryptFileRet, ""
                       ,encFileMD5New, encSrcFileMD5, encExtractMD5, encFileMD5);



                   
                }

               
                // Only the main envelope is saved; this path never writes a guarantee envelope.
                BidEnvelopHelper.SaveBidEnvelop(extractCertInfo);

                #endregion 加密文件
            }
            catch (Exception ex)
            {
                message = ex.Message;
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            return true;
        }

        #region 工具函数

        /// <summary>
        /// Chooses the CA id (the configured CA, or the platform no-CA type when IsNoCATender is
        /// set), creates or reinitialises the cached helper with it and returns null if the CA
        /// object fails to initialise; on success it loads the certificate id if the helper has
        /// none yet.
        /// </summary>
        CAHelper GetCAHelperInstance()
        {
            string caId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();

            if (IsNoCATender)
            {
                caId = SettingConfig.SystemConfigManager().GetPlatformNoCaType();
            }

            if (_caHelper == null)
                _caHelper = new CAHelper(caId);
            else _caHelper.InitCaObject(caId);
            if (!_caHelper.CAComObjInitSuccess)
            {
                return null;
            }
            else
            {
                if (!_caHelper.HasCertId()) _caHelper.GetCertID();
                return _caHelper;
            }
        }
        /// <summary>
        /// Same pattern as GetCAHelperInstance for the server certificate's CA id, using its own
        /// cached field, so the two helpers can hold different CAs at once.
        /// </summary>
        CAHelper GetServiceCertCaHelperInstance()
        {
            string caId = ServicesConfig.ServicesConfigManager().GetSelectedSeviceCertCAId();
            if (_serviceCertCaHelper == null)
                _serviceCertCaHelper = new CAHelper(caId);
            else _serviceCertCaHelper.InitCaObject(caId);
            if (!_serviceCertCaHelper.CAComObjInitSuccess)
            {
                return null;
            }
            else
            {
                if (!_serviceCertCaHelper.HasCertId()) _serviceCertCaHelper.GetCertID();
                return _serviceCertCaHelper;
            }
        }

        /// <summary>
        /// Returns false only if the file can be opened for read-write with no sharing. Any
        /// IOException, including a missing file (FileNotFoundException), returns true. Other
        /// exceptions such as UnauthorizedAccessException are not caught and reach the caller.
        /// </summary>
        public bool IsFileLocked(string fileName)
        {
            bool result = true;
            FileStream fs = null;
            try
            {
                // The stream is opened only as a probe and is closed in the finally block, so no
                // handle is kept.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                result = false;
            }
            catch (IOException)
            {

            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return result;
        }

        /// <summary>
        /// Static, so one handler is shared by all instances; its parameter is a guarantee envelope
        /// file path.
        /// </summary>
        public static EncryptSuccessHandle EncryptSuccess = null;
        public delegate void EncryptSuccessHandle(string BidGuaranteeEnvelopFile);

        public delegate void EncryptFileDelegate(string fileName);

        /// <summary>
        /// Delegate type carrying a file name and a count of encrypted files.
        /// </summary>
        public delegate void ShowFileNameInEncryptingHandle(string fileName, int encryptFileCount);

        #endregion  工具函数

        #endregion 方法
    }
}

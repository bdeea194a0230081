/*
 * Runs a two-tab Windows Forms test bench for pluggable CA providers and PDF signature components,
 * both listed from XML config files found through GetCALibPath. On the CA tab, a worker thread
 * takes one provider through initialisation, key and certificate checks, signing, verification,
 * public-key encryption and private-key decryption. It then starts a second thread for a symmetric
 * file encryption round trip, and every stage posts its outcome to a status row through Invoke or
 * BeginInvoke. On the signature tab, button2_Click loads the selected component into ipdf and
 * hosts its control, and the other buttons and the cmsMore menu call into that shared instance.
 * Optional interfaces such as IPdfRemoveSign and IPdfSearchText decide which extra menu items
 * appear.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using Comm.Library.Log;
using CA.Helper;
using CA.Helper.Model;
using System.Collections.Generic;
using PDF.Helper.Model;
using PDF.Interface;
using PDF.Helper;
using System.Threading;
using Comm.Library.XML;
using System.Drawing;
using Comm.Controls.VCL;

namespace CATest
{
    public partial class FrmMain : Form
    {
        #region property
        /// <summary>
        /// Window message value that DefWndProc intercepts; the two DBT_ constants below are
        /// compared against that message's WParam.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRVIAL = 0x8000;
        private const int DBT_DEVICEMOVECOMPLETE = 0x8004;
        /// <summary>
        /// File name of the test PDF, resolved under GetCALibPath(); btnQrEncrypt_Click reads it
        /// through this constant.
        /// </summary>
        private const string testPdf = "signatureCheckFile.pdf";

        #endregion

        #region priv var
        /// <summary>
        /// The signature component loaded by button2_Click; it stays null until then, so handlers
        /// reachable before loading check it, and the cmsMore items rely on cmsMore_Opening
        /// refusing to open while it is null.
        /// </summary>
        private IPdf ipdf = null;
        /// <summary>
        /// ipdf cast to the optional removal interface; null when the loaded component does not
        /// implement it, which also hides the two removal menu items.
        /// </summary>
        private IPdfRemoveSign ipdfRemoveSign = null;
        #endregion
        /// <summary>
        /// Id preselected in cmbCATypeList by InitiaCATypeList when the CA.config list contains it.
        /// </summary>
        private string _defCAId = "CA.EvsaVel";
        /// <summary>
        /// Id preselected in cmbPDFTypeList by InitiaSignatureTypeList when the PDF.config list
        /// contains it.
        /// </summary>
        private string _defPDFId = "PDF.Evtalin";
        /// <summary>
        /// Holds the certificate text read back from Base64Cert.cer by the Base64 certificate test
        /// in labelRound1_Click.
        /// </summary>
        private string base64cert = "";
        public FrmMain()
        {
            // Must run first, because the three calls below fill combo boxes and reset indicator
            // controls that InitializeComponent creates.
            InitializeComponent();

            InitiaCATypeList();
            InitCACheckItemList();
            InitiaSignatureTypeList();
        }

        /// <summary>
        /// 获取CALib路径
        /// </summary>
        /// <returns></returns>
        public static string GetCALibPath()
        {
            string _testPath = Application.StartupPath;

            int idx = _testPath.IndexOf("utils");
            // idx > 0 rather than >= 0, so a path that begins with "utils" is left whole; only the
            // first occurrence counts, and everything from it on is dropped.
            if (idx > 0)
            {
                _testPath = _testPath.Substring(0, idx);
            }
            // A path already naming a CA or CALibs folder gets only a trailing separator; any
            // other path gets a CA subfolder appended.
            if (_testPath.EndsWith("CA") || _testPath.EndsWith("CALibs"))
            {
                return _testPath + Path.DirectorySeparatorChar;
            }
            else
                return System.IO.Path.Combine(_testPath, @"CA\");
        }
        /// <summary>
        /// 监控U 插拔事件
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {
            // Overrides default processing only for WM_DEVICECHANGE; every other message falls
            // through to base.DefWndProc.
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    // Every device-change message beeps once, and each of the two WParam values
                    // checked below adds a second, different system sound.
                    System.Media.SystemSounds.Beep.Play();
                    if (m.WParam.ToInt32() == DBT_DEVICEARRVIAL)
                    {
                        System.Media.SystemSounds.Hand.Play();
                    }
                    if (m.WParam.ToInt32() == DBT_DEVICEMOVECOMPLETE)
                    {
                        System.Media.SystemSounds.Hand.Play();
                    }
                    // Returning here skips base.DefWndProc for device-change messages, so the
                    // default handling never sees them.
                    return;
                default:
                    break;
            }
            base.DefWndProc(ref m);
        }


        #region CA
        private void InitiaCATypeList()
        {
            // Reads the provider list from CA.config in the lib folder, deserialized as a list of
            // CATypeInfo under the name "caList".
            string path = System.IO.Path.Combine(GetCALibPath(), "CA.config");
            List<CATypeInfo> list = XmlSerializerHelper.DeserializerFromFile<List<CATypeInfo>>(path, "caList");
            // Items are cleared before binding DataSource; when deserialization yields null, the
            // box stays empty and nothing is selected.
            cmbCATypeList.Items.Clear();
            if (list != null)
            {
                cmbCATypeList.DataSource = list;
                // Picks the first entry whose Id equals _defCAId; if none matches, the selection
                // made by the data binding is kept.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id == _defCAId)
                    {
                        cmbCATypeList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        private void SetCATypeSelectedIndex(string caID)
        {
            // Linear search by Id over the bound items, each cast to CATypeInfo; the first match
            // wins, and an unknown id leaves the current selection unchanged. FrmMain_Shown calls
            // it with the second Tag part.
            for (int i = 0; i < cmbCATypeList.Items.Count; i++)
            {
                CATypeInfo item = (CATypeInfo)cmbCATypeList.Items[i];
                if (item.Id == caID)
                {
                    cmbCATypeList.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion

        #region pdf
        private void SetPDFTypeSelectedIndex(string pdfID)
        {
            // Same search for cmbPDFTypeList with PDFTypeInfo items; FrmMain_Shown calls it with
            // the third Tag part.
            for (int i = 0; i < cmbPDFTypeList.Items.Count; i++)
            {
                PDFTypeInfo item = (PDFTypeInfo)cmbPDFTypeList.Items[i];
                if (item.Id == pdfID)
                {
                    cmbPDFTypeList.SelectedIndex = i;
                    break;
                }
            }
        }
        private void InitiaSignatureTypeList()
        {
            // Mirrors InitiaCATypeList for signature components, reading PDF.config under
            // "pdfList" and preferring _defPDFId.
            string path = System.IO.Path.Combine(GetCALibPath(), "PDF.config");
            List<PDFTypeInfo> list = XmlSerializerHelper.DeserializerFromFile<List<PDFTypeInfo>>(path, "pdfList");
            cmbPDFTypeList.Items.Clear();
            if (list != null)
            {
                cmbPDFTypeList.DataSource = list;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id == _defPDFId)
                    {
                        cmbPDFTypeList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        private void InitCACheckItemList()
        {
            // Resets all seven check rows (CA init plus six checks) to the waiting image and 未检测
            // text. Called from the constructor, at the start of each StartCheckCA run, and by
            // lblDecFile_Click.
            pic1.Image = global::CATest.Properties.Resources.waiting;
            pic2.Image = global::CATest.Properties.Resources.waiting;
            pic3.Image = global::CATest.Properties.Resources.waiting;
            pic4.Image = global::CATest.Properties.Resources.waiting;
            pic5.Image = global::CATest.Properties.Resources.waiting;
            pic6.Image = global::CATest.Properties.Resources.waiting;
            picInitCA.Image = global::CATest.Properties.Resources.waiting;
            lblStatus1.Text = "未检测";
            lblStatus2.Text = "未检测";
            lblStatus3.Text = "未检测";
            lblStatus4.Text = "未检测";
            lblStatus5.Text = "未检测";
            lblStatus6.Text = "未检测";
            lblInitCAStatus.Text = "未检测";
        }


        /// <summary>
        /// 开启测试文件对称加密与解密
        /// </summary>
        /// <param name="caHelper"></param>
        private void AsyncEncrypfFile(CAHelper caHelper)
        {
            // The same CAHelper instance is handed to the new thread, so the file test uses the
            // provider and certificate that StartCheckCA already set up.
            Thread thread = new Thread(EncrypfFile);
            thread.Start(caHelper);
        }
        /// <summary>
        /// ParameterizedThreadStart entry that casts the argument back to CAHelper and forwards to
        /// the typed overload; any exception ends the thread with a message box and a log entry
        /// instead of escaping it.
        /// </summary>
        private void EncrypfFile(object obj)
        {
            try
            {
                CAHelper caHelper = (CAHelper)obj;
                EncrypfFile(caHelper);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        private void EncrypfFile(CAHelper caHelper)
        {
            // Works on signatureCheckFile.pdf in the lib folder; if that file is missing, a
            // message is queued to the UI thread and nothing else runs.
            string _testPath = GetCALibPath();
            string _testFile = System.IO.Path.Combine(_testPath, "signatureCheckFile.pdf");
            if (!File.Exists(_testFile))
            {
                this.BeginInvoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show("用于加解密的原始文件不存在，无法进行加解密测试！");
                    }
                ));
                return;
            }
            // ChangeExtension turns signatureCheckFile.pdf into signatureCheckFile.enc, and the
            // decrypted copy goes to signatureCheckFile(已解密).pdf in the same folder.
            string keyFile = Path.ChangeExtension(_testFile, ".enc");
            var key = caHelper.GetEncryptPassword();
            var newPath = Path.Combine(_testPath, Path.GetFileNameWithoutExtension(_testFile) + "(已解密)" + Path.GetExtension(_testFile));
            // A stale .enc file is deleted first, so the File.Exists check after encryption
            // reflects this run only.
            if (File.Exists(keyFile))
                File.Delete(keyFile);
            //测试对称加密
            long startTicks = DateTime.Now.Ticks;
            // UsePasswordEncryptFile returns the key that decryption later receives and overwrites
            // keyFile through its out parameter; the UI code below treats "-1" as failure.
            key = caHelper.UsePasswordEncryptFile(_testFile, out keyFile, key);
            // Elapsed seconds come from ticks: 15,000,000 ticks divided by TicksPerSecond
            // (10,000,000) gives 1.5, shown as 1.500.
            double seconds = (DateTime.Now.Ticks - startTicks) / (double)TimeSpan.TicksPerSecond;
            LogHelper.WriteLog("UsePasswordEncryptFile完成！");
            // Any earlier decrypted copy is removed before decrypting into newPath.
            if (File.Exists(newPath))
                File.Delete(newPath);
            // BeginInvoke queues the row update on the UI thread without waiting, so decryption
            // starts while the row may not yet be redrawn.
            this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (key == "-1")
                    {
                        lblStatus5.Text = "对称加密检测失败！";
                        pic5.Image = global::CATest.Properties.Resources.warning32;
                    }
                    else
                    {
                        // A key other than "-1" counts as success only if the encrypted file
                        // exists at the path the provider reported.
                        if (File.Exists(keyFile))
                        {
                            lblStatus5.Text = string.Format("对称加密检测成功！({0})", seconds.ToString("0.000"));
                            pic5.Image = global::CATest.Properties.Resources.check32;
                        }
                        else
                        {
                            lblStatus5.Text = "未生成对称加密文件！";
                            pic5.Image = global::CATest.Properties.Resources.warning32;
                        }
                    }
                    Application.DoEvents();
                }
            ));
            //测试对称解密
            startTicks = DateTime.Now.Ticks;
            // When IsNeedDecryptKeyEnvelope is true, the key from encryption is first passed
            // through PriKeyDec, and DecryptFile receives that result instead.
            if (caHelper.IsNeedDecryptKeyEnvelope()) key = caHelper.PriKeyDec(key);
            LogHelper.WriteLog("开始解密文件");
            // Decrypts keyFile into newPath; only the boolean result decides the row, and the
            // output is not compared with the original file.
            bool decRslt = caHelper.DecryptFile(keyFile, newPath, key);
            LogHelper.WriteLog("DecryptFile完成！" + decRslt.ToString());
            seconds = (DateTime.Now.Ticks - startTicks) / (double)TimeSpan.TicksPerSecond;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (decRslt == false)
                {
                    lblStatus6.Text = "对称解密检测失败！";
                    pic6.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    lblStatus6.Text = string.Format("对称解密检测成功！({0})", seconds.ToString("0.000"));
                    pic6.Image = global::CATest.Properties.Resources.check32;
                }
            }
            ));
        }

        /// <summary>
        /// Thread entry for AsyncStartCheckCA: it unboxes the CATypeInfo, runs the typed overload,
        /// and turns any exception into a message box plus a log entry.
        /// </summary>
        private void StartCheckCA(object obj)
        {
            try
            {
                CATypeInfo caTypeInfo = (CATypeInfo)obj;
                StartCheckCA(caTypeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);

            }
        }
        /// <summary>
        /// Runs the CA check chain in order: initialise the provider, require a key, pick a
        /// certificate, sign, verify, encrypt with the public key, decrypt with the private key,
        /// then hand off to the file round trip. Each stage reports to its own row, and an early
        /// return leaves later rows at waiting.
        /// </summary>
        private void StartCheckCA(CATypeInfo ci)
        {
            // Invoke, unlike BeginInvoke, blocks this worker until the UI thread has reset the
            // rows, so the reset cannot land after later results.
            this.Invoke(new MethodInvoker(() =>
            {
                InitCACheckItemList();
                Application.DoEvents();
            }
            ));
            LogHelper.WriteLog("开始初始化CA");
            CAHelper caHelper = new CAHelper(ci);
            // CAComObjInitSuccess being false ends the chain with only the init row marked as
            // failed.
            if (caHelper.CAComObjInitSuccess == false)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    picInitCA.Image = global::CATest.Properties.Resources.warning32;
                    lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                }
                ));
                return;
            }
            LogHelper.WriteLog("初始化CA完成");
            // When hasCAKey returns false, the provider's last error is fetched and shown on the
            // UI thread, and the chain stops.
            var rslt = caHelper.hasCAKey();//先检查是否有有效 KEY
            if (rslt == false)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    string caError = caHelper.GetLastErrorMsg();
                    picInitCA.Image = global::CATest.Properties.Resources.warning32;
                    lblInitCAStatus.Text = "没有检测到CA证书！请确定CA Key已插入。";
                    MessageBox.Show(caError);
                }
                ));
                return;
            }
            LogHelper.WriteLog("开始获取ID");
            // A CaType starting with QRCode needs a server certificate file named after the type;
            // for example, CaType QRCodeX reads QRCodeX.cer from the startup folder. A missing or
            // empty file stops the chain.
            if (caHelper.CaType.StartsWith("QRCode"))
            {
                string caCert = System.IO.Path.Combine(Application.StartupPath, caHelper.CaType + ".cer");
                if (!File.Exists(caCert))
                {
                    MessageBox.Show("没有获取到集中解密的服务器公钥证书！");
                    return;
                }
                StreamReader dataStreamReader = new StreamReader(caCert, Encoding.UTF8);
                string prvCert = dataStreamReader.ReadToEnd();
                dataStreamReader.Close();
                if (string.IsNullOrEmpty(prvCert))
                {
                    MessageBox.Show("集中解密的服务器公钥证书数据为空！");
                    return;
                }
                caHelper.setPubCert(prvCert);
            }
            // GetCertID runs before the current id is read; an empty id ends the chain at the next
            // check without updating the init row.
            caHelper.GetCertID();
            string certID = caHelper.GetCurrentCertID();
            var ss = caHelper.ExportSignPubCert();
            var enc = caHelper.ExportEncPubCert();
            var id1 = caHelper.GetCurrentCertID();
            var encId = caHelper.GetCurrentEncCertID();
            if (string.IsNullOrEmpty(certID))
                return;
            // The id is applied with SetCurrentCertByID before any of the signing and encryption
            // calls below.
            caHelper.SetCurrentCertByID(certID);
            LogHelper.WriteLog("ID：" + certID);
            if (string.IsNullOrEmpty(certID))
            {
                this.Invoke(new MethodInvoker(() =>
                        {
                            picInitCA.Image = global::CATest.Properties.Resources.warning32;
                            lblInitCAStatus.Text = "没有选择CA证书！";
                        }
                    ));
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                picInitCA.Image = global::CATest.Properties.Resources.check32;
                // The init row shows organisation name, organisation id and supplier id joined by
                // "-", followed by the expiry date formatted yyyy-MM-dd.
                lblInitCAStatus.Text = "证书:" + caHelper.GetOrgName() + "-" + caHelper.GetOrgID() + "-" + caHelper.GetSupplierID() + ";有效期至:" + caHelper.GetValidTo().ToString("yyyy-MM-dd");
                Application.DoEvents();
            }
            ));
            LogHelper.WriteLog("检查证书超期");
            caHelper.CheckCertExpire();
            var tss = caHelper.ExportSignPubCert();
            LogHelper.WriteLog("exchangeCert：" + tss);
            LogHelper.WriteLog("开始签名");
            // Signs the fixed text "129993"; an empty or null result marks the signature row
            // failed, but the chain continues.
            string signValue = caHelper.SignData("129993");
            this.Invoke(new MethodInvoker(() =>
            {
                if (string.IsNullOrEmpty(signValue))
                {
                    lblStatus1.Text = "签名失败！";
                    pic1.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    lblStatus1.Text = "签名成功";
                    pic1.Image = global::CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }
            ));
            //验证
            LogHelper.WriteLog("开始校验签名");

            // Verification uses the same fixed text with whatever signValue holds, including an
            // empty value after a failed signature.
            bool SignValid = caHelper.VerifySignedData("129993", signValue);
            this.Invoke(new MethodInvoker(() =>
            {
                if (!SignValid)
                {
                    lblStatus2.Text = "验证签名失败！";
                    pic2.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    lblStatus2.Text = "验证签名成功！";
                    pic2.Image = global::CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }
            ));
            // Timing for public-key encryption starts here, before the provider-specific
            // certificate setup, so the seconds shown include that setup.
            long startTicks = DateTime.Now.Ticks;
            //pubkey Encryption
            LogHelper.WriteLog("开始公钥加密");
            // For CaType LianTongCA, an embedded certificate string is installed as the public
            // certificate before PubKeyEnc.
            if (caHelper.CaType == "LianTongCA")
            {
                string certStr = "MIIDkTCCAnugAwIBAgIDPcGKMAsGCSqGSIb3DQEBBTBuMQswCQYDVQQGEwJDTjEOMAwGA1UECAwFSklMSU4xEjAQBgNVBAcMCUNIQU5HQ0hVTjELMAkGA1UECgwCQ1UxDTALBgNVBAsMBENVQ0ExHzAdBgNVBAMMFkNISU5BIFVOSUNPTSBDTEFTUzEgQ0EwHhcNMTUxMTA5MDE0MzQxWhcNMTYxMTA5MDE0MzQxWjBXMQswCQYDVQQGEwJDTjEeMBwGA1UECQwV5YyX5Lqs5biC5a6j5q2m5Yy65pegMSgwJgYDVQQDDB/nlLXlrZDmi5vmipXmoIfmtYvor5XkvpvlupTllYYzMIGdMAsGCSqGSIb3DQEBAQOBjQAwgYkCgYEA3zHPVbVurNxvPov98Ev34Eu5Oki95SV0Tz++VSNxI1Eoy/7kMt5650Z1mPCE6GOq19RJL05puYk1EuwgX+rIv4AiHwTud5OJlZtQqEgfVyBWxh/EoDZvWUqsjobFReiZJeXKklCeJ01vUA91equfYkElFGxsimR1ertYkRLm20ECAwEAAaOB2DCB1TBdBgNVHSUEVjBUBggrBgEFBQcDAgYIKwYBBQUHAwMGCCsGAQUFBwMEBggrBgEFBQcDBQYIKwYBBQUHAwkGCCsGAQUFBwMBBgorBgEEAYI3FAICBgorBgEEAYI3CgMBMB8GA1UdIwQYMBaAFMuwjHvZQc9P7H9NTs5gk4udVhXTMBUGBSpWCwcEBAwMCjAwMDAwMDAwLTAwEAYFKlYLBwMEBwwFMTEwMDIwCwYDVR0PBAQDAgbAMB0GA1UdDgQWBBTezQPvdKV9MF27PMMcG6COT1CAzTALBgkqhkiG9w0BAQUDggEBAGNQgUzppyN3lEgOcvKPharVhbo/EpZqB4A6ZFdaycHGtb0oVuNqSKXhy1J2XfXvDvcrUbfZRQqtq03R6uJo/TDktM7Y+P+GED1xBdclTpEppFIUnh50BngXUrlF9UkfIRTjYsUrIJS4jqNE+Zc5ui6S8RBl7sfb+/NTP3JI7S7f6+HfERqxOjEhkHkJLBNp4Abx1QnkZrvp7qX+XYFaJL5RBYKrB1QnkbK4EHCo1xG+GQsva3giPIqbvoXiAKq42ExrUHAz8WNFzAzzbapaW98XC//0Mgn52BUSQKowJRI9gK6yVoKEtY+AsCJ24/bg4sKSqqPWStsuIUzKD20MoqA=";
                caHelper.setPubCert(certStr);
            }
            // This type reads "CA.NORLERIA-DaTang.cert", with a ".cert" extension, unlike the ".cer"
            // name in the QRCode branch.
            if (caHelper.CaType == "CA.NORLERIA-DaTang")
            {
                // This type reads its server certificate from the startup folder; a missing or
                // empty file shows a prompt and stops the chain before the encryption rows are
                // updated.
                string caCert = System.IO.Path.Combine(Application.StartupPath, "CA.NORLERIA-DaTang.cert");
                if (!File.Exists(caCert))
                {
                    string msg = "没有获取到集中解密的服务器公钥证书！";
                    MessageBox.Show(msg, "提示");
                    return;
                }
                StreamReader dataStreamReader = new StreamReader(caCert, Encoding.UTF8);
                string prvCert = dataStreamReader.ReadToEnd();
                if (string.IsNullOrEmpty(prvCert))
                {
                    string msg = "没有获取到集中解密的服务器公钥证书！";
                    MessageBox.Show(msg, "提示");
                    dataStreamReader.Close();
                    return;
                }
                dataStreamReader.Close();
                caHelper.setPubCert(prvCert);
            }
            // Encrypts the fixed text "jason"; the ciphertext feeds the private-key decryption
            // step below.
            string encStr = caHelper.PubKeyEnc("jason");
            this.Invoke(new MethodInvoker(() =>
            {
                if (string.IsNullOrEmpty(encStr))
                {
                    lblStatus3.Text = "公钥加密失败！";
                    pic3.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    // Elapsed time is taken inside the UI delegate, which Invoke runs before this
                    // worker continues, so it covers setup plus PubKeyEnc.
                    double seconds = (DateTime.Now.Ticks - startTicks) / (double)TimeSpan.TicksPerSecond;
                    lblStatus3.Text = string.Format("公钥加密成功！({0}秒)", seconds.ToString("0.000"));
                    pic3.Image = global::CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }
            ));

            startTicks = DateTime.Now.Ticks;
            //private key Decrytion
            LogHelper.WriteLog("开始私钥解密");
            // Decrypts the ciphertext from the previous step; success means only a non-empty
            // result, and the plaintext is not compared with "jason".
            string dencStr = caHelper.PriKeyDec(encStr);
            this.Invoke(new MethodInvoker(() =>
            {
                if (string.IsNullOrEmpty(dencStr))
                {
                    lblStatus4.Text = "私钥解密失败！";
                    pic4.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    double seconds = (DateTime.Now.Ticks - startTicks) / (double)TimeSpan.TicksPerSecond;
                    lblStatus4.Text = string.Format("私钥解密成功！({0})", seconds.ToString("0.000"));
                    pic4.Image = global::CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }
            ));

            LogHelper.WriteLog("开始异步加密文件");
            // The last stage runs on a separate thread that fills rows 5 and 6 later; this method
            // returns right after starting it.
            AsyncEncrypfFile(caHelper);

        }

        private void AsyncStartCheckCA()
        {
            // SelectedItem is read here on the UI thread, before the worker starts, because
            // Windows Forms controls belong to the thread that created them.
            CATypeInfo ci = (CATypeInfo)cmbCATypeList.SelectedItem;

            Thread thread = new Thread(StartCheckCA);
            thread.Start(ci);

        }
        /// <summary>
        /// Click handler of btnTest (加解密测试); the check runs off the UI thread so the window stays
        /// responsive while the provider works.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AsyncStartCheckCA();


        }
        #endregion

        private string GetFileBase64Str(string filePath)
        {
            //将文件转成二进制         
            FileStream fs = new FileStream(filePath, FileMode.Open);
            // Reads the whole file into a buffer sized to the file's length with a single Read
            // call and returns it as Base64; for example, 3 bytes give 4 characters. FileMode.Open
            // throws if the file does not exist.
            byte[] Data = new byte[fs.Length];
            fs.Read(Data, 0, Data.Length);
            //转换成Base64编码         
            string b = Convert.ToBase64String(Data);
            fs.Close();
            return b;
        }
        /// <summary>
        /// Click handler of btnLoadControl (加载控件): it swaps in the component chosen in
        /// cmbPDFTypeList, hosts its control in pnlOfSignatureDock, applies type-specific settings,
        /// and opens the test PDF.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            PDFTypeInfo pdfTypeInfo = (PDFTypeInfo)cmbPDFTypeList.SelectedItem;
            IPdf oldPdf = ipdf;
            ipdf = PdfHelper.GetPDF(pdfTypeInfo.Id);
            if (ipdf != null) ipdf.CloseDoc(1);//关闭示例文档，否则在签章工具类变化时会显示上一个签章工具的最后一个文档
            if (ipdf == null || ipdf.IsInitSuccess == false)
            {
                MessageBox.Show(string.Format("初始化签章工具“{0}”失败！",pdfTypeInfo.Name));
                return;
            }
            // Unsubscribing from the previous component before subscribing to the new one keeps
            // exactly one handler of each kind, even when GetPDF returns the same instance again.
            if (oldPdf != null)
            {
                oldPdf.OnAddSignature -= ipdf_OnAddSignature;
                oldPdf.OnDelSignature -= ipdf_OnDelSignature;
            }
            // The hosted controls are copied first because Clear only detaches them; each is then
            // disposed unless it is the new component's control, which may already be the one
            // hosted.
            var oldControls = new List<Control>();
            foreach (Control c in pnlOfSignatureDock.Controls) oldControls.Add(c);
            //加载签章控件
            pnlOfSignatureDock.Controls.Clear();
            foreach (Control c in oldControls)
            {
                if (c != ipdf.Control) c.Dispose();
            }
            // Dock Fill and the explicit size make the component fill the panel at once;
            // pnlOfSignatureDock_SizeChanged keeps it sized afterwards.
            pnlOfSignatureDock.Controls.Add((Control)ipdf.Control);
            ipdf.Control.Parent = this.pnlOfSignatureDock;
            ipdf.Control.Dock = DockStyle.Fill;
            ipdf.Control.Location = new Point(0, 0);
            ipdf.Control.Size = pnlOfSignatureDock.Size;
            ipdf.OnAddSignature += ipdf_OnAddSignature;
            ipdf.OnDelSignature += ipdf_OnDelSignature;
            ipdf.SetSignView();
            // Removal support is optional; the two removal menu items are shown only when the
            // component implements IPdfRemoveSign.
            ipdfRemoveSign = ipdf as IPdfRemoveSign;
            this.tsmRemoveLastSign.Visible = ipdfRemoveSign != null;
            this.tsmRemoveAllSign.Visible = ipdfRemoveSign != null;
            // Branches on the type string's prefix; the QRCodePDF.V7 and QRCodePDF.V6 tests must
            // stay ahead of the plain QRCodePDF test, because those strings also start with
            // QRCodePDF.
            string curr_pdftype = ipdf.PdfType();
            if (curr_pdftype.StartsWith("PDF.YouTai"))
            {
                // PDF.YouTai types are cast to IPdfAddSignDate and set to show today's short date
                // on signatures.
                IPdfAddSignDate searchtext = ipdf as IPdfAddSignDate;
                searchtext.SetIsShowDateTime(true);
                searchtext.SetDateTimeStr(DateTime.Now.ToShortDateString());
            }
            else if (curr_pdftype.StartsWith("QRCodePDF.V7"))
            {
                // V7 passes its connection settings as a dictionary keyed by name; V6 below builds
                // the same shape with a userName entry in place of the platform code.
                IPdfQRCodeV3 searchtext = ipdf as IPdfQRCodeV3;
                string serviceUrl = "http://203.0.113.10:81";//内网测试
                string accessToken = "<ACCESS_TOKEN>";
                string userName = "demo_user";
                string caOrgType = "";
                string signUserId = "";//鉴权信息签署人Id
                Dictionary<string, string> paras = new Dictionary<string, string>();
                paras.Add("plateformCode", "<PLATFORM_CODE>");
                paras.Add("password", "");
                paras.Add("accessToken", accessToken);
                paras.Add("serviceUrl", serviceUrl);
                paras.Add("signUserId", signUserId);
                searchtext.SetQRCodeParas(paras);
            }
            else if (curr_pdftype.StartsWith("QRCodePDF.V6"))
            {
                IPdfQRCodeV3 searchtext = ipdf as IPdfQRCodeV3;
                string serviceUrl = "https://sign-service.example/scan/";
                string accessToken = "<ACCESS_TOKEN>";
                string userName = "demo_user";
                string caOrgType = "";
                string signUserId = "";//鉴权信息签署人Id
                Dictionary<string, string> paras = new Dictionary<string, string>();
                paras.Add("userName", userName);
                paras.Add("password", "");
                paras.Add("accessToken", accessToken);
                paras.Add("serviceUrl", serviceUrl);
                paras.Add("signUserId", signUserId);
                searchtext.SetQRCodeParas(paras);
            }
            else if (curr_pdftype.StartsWith("QRCodePDF"))
            {
                // Plain QRCodePDF types take the service URL from the config entry plus guest
                // credentials. Types whose name also contains QRCodePDF1 then overwrite the URL
                // and token and add org type, platform and transaction codes.
                IPdfQRCode searchtext = ipdf as IPdfQRCode;
                searchtext.SetServiceUrl(pdfTypeInfo.qRCodeDemoServiceurl);
                searchtext.SetUserName("signatureGuest");
                searchtext.SetAccessToken("signatureGuest");

                //增加图片接口
                string scan_img = "testSignImage.png";
                if (curr_pdftype.Contains("QRCodePDF1"))
                {
                    string serviceUrl = "http://203.0.113.20:8810/app/scanning/";
                    string accessToken = "<ACCESS_TOKEN>";
                    string transactionCode = "<TRANSACTION_CODE>";
                    searchtext.SetCAOrgType("010001");
                    searchtext.SetPlatformCode("<PLATFORM_CODE>");
                    searchtext.SetUnifiedTransactionCode(transactionCode);
                    searchtext.SetAccessToken(accessToken);
                    searchtext.SetServiceUrl(serviceUrl);
                }

                // Reads testSignImage.png from the startup folder as Base64; GetFileBase64Str
                // throws if the file is missing, which aborts the load before LoadFile runs.
                string fs = System.IO.Path.Combine(Application.StartupPath, scan_img);
                string imageData = GetFileBase64Str(fs);
            }

            // Every load that gets this far ends by opening signatureCheckFile.pdf from the lib
            // folder in the new component.
            string pdfPath = System.IO.Path.Combine(GetCALibPath(), "signatureCheckFile.pdf");
            ipdf.LoadFile(pdfPath);
        }

        /// <summary>
        /// Subscribed in button2_Click and left empty, so signature add and delete events trigger
        /// nothing here.
        /// </summary>
        private void ipdf_OnDelSignature(object sender, ControlEventArgs e)
        {
        }

        private void ipdf_OnAddSignature(object sender, ControlEventArgs e)
        {
        }

        private void pnlOfSignatureDock_SizeChanged(object sender, EventArgs e)
        {
            // Resizes only the first hosted control, which button2_Click leaves as the panel's
            // single child.
            if (pnlOfSignatureDock.Controls.Count > 0)
            {
                pnlOfSignatureDock.Controls[0].Size = pnlOfSignatureDock.Size;
            }
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Tag is read as "mode&caId&pdfId", e.g. "PDF&CA.EvsaVel&PDF.Evtalin" opens the
            // signature tab and preselects both lists. It needs at least three parts, or indexing
            // tag_arr throws IndexOutOfRangeException.
            if (this.Tag != null)
            {
                string tag = this.Tag.ToString();
                var tag_arr = tag.Split('&');
                // The mode part is compared case-insensitively, so "pdf" also selects the second
                // tab; any other value keeps the first tab, but both lists are still preselected.
                if (tag_arr[0].Equals("PDF", StringComparison.CurrentCultureIgnoreCase))
                    tabControl1.SelectedIndex = 1;
                SetCATypeSelectedIndex(tag_arr[1]);
                SetPDFTypeSelectedIndex(tag_arr[2]);
            }

        }

        private void btnSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            // Starts the component's sealing flow through the overload without arguments.
            ipdf.AddSeal();//调用签章方法
        }


        private void btnSelPicSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            // This handler closes the current document through CloseDoc(1), the same call
            // button2_Click makes after loading.
            ipdf.CloseDoc(1);
        }

        /// <summary>
        /// Click handler of lblBase64CertTest: it runs on the UI thread and checks provider, key
        /// and certificate as StartCheckCA does, updating only the init row on failure.
        /// </summary>
        private void labelRound1_Click(object sender, EventArgs e)
        {
            CATypeInfo ci = (CATypeInfo)cmbCATypeList.SelectedItem;
            CAHelper caHelper = new CAHelper(ci);
            if (caHelper.CAComObjInitSuccess == false)
            {
                picInitCA.Image = global::CATest.Properties.Resources.warning32;
                lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                MessageBox.Show("CA初始化失败！");
                return;
            }
            if (caHelper.hasCAKey() == false)
            {
                picInitCA.Image = global::CATest.Properties.Resources.warning32;
                lblInitCAStatus.Text = "没有检测到CA证书！请确定CA Key已插入。";
                MessageBox.Show("没有插入CA！");
                return;
            }
            caHelper.GetCertID();
            string certID = caHelper.GetCurrentCertID();
            if (string.IsNullOrEmpty(certID))
            {
                picInitCA.Image = global::CATest.Properties.Resources.warning32;
                lblInitCAStatus.Text = "没有选择CA证书！";
                return;
            }
            Application.DoEvents();

            // Only the EvsaVel provider types run the Base64 certificate round trip.
            if (ci.Id == "CA.EvsaVel" || ci.Id=="CA.EvsaVel.V2")
            {
                // Exports the signing certificate and writes it as UTF-8 to Base64Cert.cer in the
                // startup folder (FileMode.Create overwrites), then reads it back into base64cert.
                string certPath = System.IO.Path.Combine(Application.StartupPath, "Base64Cert.cer");
                string retCert = caHelper.ExportSignPubCert();
                FileStream fs1 = new FileStream(certPath, FileMode.Create);
                StreamWriter m_streamWriter = new StreamWriter(fs1, Encoding.UTF8);
                m_streamWriter.Write(retCert);
                m_streamWriter.Flush();
                m_streamWriter.Close();
                fs1.Close();
                if (File.Exists(certPath))
                {
                    StreamReader dataStreamReader = new StreamReader(certPath);
                    base64cert = dataStreamReader.ReadToEnd();
                    dataStreamReader.Close();
                    if (!string.IsNullOrEmpty(base64cert))
                    {
                        // Encrypts a fixed message with the certificate text read back and saves
                        // the ciphertext to Base64CertEncResult.txt. It then decrypts it with the
                        // private key, so a working round trip shows the fixed message again.
                        string encResult = caHelper.Base64PubCertEncryptMsg(base64cert, "Base64证书解密成功！");
                        string resultFile = System.IO.Path.Combine(Application.StartupPath, "Base64CertEncResult.txt");
                        // The file is deleted first because FileMode.CreateNew throws when it
                        // already exists.
                        if (File.Exists(resultFile))
                            File.Delete(resultFile);
                        fs1 = new FileStream(resultFile, FileMode.CreateNew);
                        m_streamWriter = new StreamWriter(fs1, Encoding.UTF8);
                        m_streamWriter.Write(encResult);
                        m_streamWriter.Flush();
                        m_streamWriter.Close();
                        fs1.Close();
                        string decResult = caHelper.PriKeyDec(encResult);
                        MessageBox.Show("Base64私钥解密结果：" + decResult);
                    }
                }
                
            }
        }

        private void btnPositionSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }

            string pwd = this.txtPwd.Text.Trim();
            if (pwd == "")
            {
                MessageBox.Show("KEY 密码不能为空，请输入KEY密码！");
                return;
            }
            // Seals pages "1-" plus PageCount (12 pages give "1-12") at the position typed in
            // txtPosition, which defaults to 200*200, using the trimmed KEY password; an empty
            // password is rejected above.
            ipdf.AddSeal(0, pwd, "1-" + ipdf.PageCount.ToString(), 1, txtPosition.Text, "");
        }

        private void lblDecFile_Click(object sender, EventArgs e)
        {
            // Resets the rows, then decrypts one fixed encrypted file to a fixed output path with
            // a fixed key; the result is not shown.
            this.InitCACheckItemList();
            Application.DoEvents();
            CATypeInfo ci = (CATypeInfo)cmbCATypeList.SelectedItem;
            CAHelper caHelper = new CAHelper(ci);
            if (caHelper.CAComObjInitSuccess == false)
            {
                picInitCA.Image = global::CATest.Properties.Resources.warning32;
                lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                MessageBox.Show("CA初始化失败！");
                return;
            }
            caHelper.DecryptFile(@"e:\temp\ab91ec61cb614c28b3d7adf199203d1f.pdf.enc", @"e:\temp\ab91ec61cb614c28b3d7adf199203d1f.pdf", @"<FILE_DECRYPT_KEY>");
        }

        private void lblOpen_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            if (this.openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // Shows LoadFile's return value as text.
                MessageBox.Show(ipdf.LoadFile(this.openFileDialog2.FileName).ToString());
            }
        }

        /// <summary>
        /// ipdf is non-null whenever the cmsMore items are reachable, because cmsMore_Opening
        /// cancels the menu while no component is loaded.
        /// </summary>
        private void miSignCount_Click(object sender, EventArgs e)
        {
            MessageBox.Show("签章总数:" + ipdf.SignatureCount().ToString());
        }

        private void miHasValidKey_Click(object sender, EventArgs e)
        {
            MessageBox.Show("是否有有效KEY:" + ipdf.HasValidKey().ToString());
        }

        private void miAddWaterMark_Click(object sender, EventArgs e)
        {
            // Uses a fresh GUID in "N" format (32 hex digits) as the watermark text and shows the
            // result as True or False.
            bool rslt = ipdf.AddWaterMark(Guid.NewGuid().ToString("N"), 50, 25, 45, true, -1, -1);
            MessageBox.Show(rslt.ToString());
        }

        private void labelRound1_Click_1(object sender, EventArgs e)
        {
            // Click handler of lblMore: it shows the menu just below the button in panel3
            // coordinates, which is (847, 38) with the designer layout.
            cmsMore.Show(this.panel3, this.lblMore.Location.X, this.lblMore.Location.Y + this.lblMore.Height);
        }

        private void miShowCurrFilePath_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前打开文件:" + ipdf.PathName);
        }

        private void miGetLastSignInfo_Click(object sender, EventArgs e)
        {
            // Signature items are addressed zero-based, so with 3 signatures the last one is item
            // 2.
            if (ipdf.SignatureCount() < 1)
            {
                MessageBox.Show("没有发现签章！");
            }
            else
                MessageBox.Show("最后一个签章信息:" + ipdf.SignatureItem(ipdf.SignatureCount() - 1));
        }

        private void miGetLastSignPos_Click(object sender, EventArgs e)
        {
            MessageBox.Show("最后签章坐标:" + ipdf.GetLastSignatureCoordinate());
        }

        private void miSignWithTimeSet_Click(object sender, EventArgs e)
        {
            // Yes turns the signing time on; No turns it off.
            bool setVisible = System.Windows.Forms.MessageBox.Show("是否签章带时间？", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes;
            ipdf.SetSignatureWithTimeVisible(setVisible);
            System.Windows.Forms.MessageBox.Show("设置成功!");
        }

        private void miGetLastError_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("最后的错误信息:" + ipdf.GetLastErrorMsg());
        }

        private void miSaveAs_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                bool saveResult = ipdf.SaveAs(this.saveFileDialog1.FileName);
                System.Windows.Forms.MessageBox.Show("另存状态：" + (saveResult ? "成功！" : "失败！"));
            }
        }

        private void miCloseDoc_Click(object sender, EventArgs e)
        {
            bool result = ipdf.CloseDoc(1);
            System.Windows.Forms.MessageBox.Show("关闭状态：" + (result ? "成功！" : "失败！"));
        }

        private void miShowPageCount_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("总页数:" + ipdf.PageCount.ToString());
        }

        private void miShowCurrPageNo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("当前页数:" + ipdf.CurrPage.ToString());
        }

        private void miGotoPageNo_Click(object sender, EventArgs e)
        {
            // Shows the same current page number as miShowCurrPageNo_Click.
            System.Windows.Forms.MessageBox.Show("当前页数:" + ipdf.CurrPage.ToString());
        }

        private void tbGotoPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int pageNo;
                // TryParse leaves pageNo at 0 for non-numeric text, and that value is assigned
                // unchanged.
                int.TryParse(this.tbGotoPageNo.Text, out pageNo);
                ipdf.CurrPage = pageNo;
            }
        }

        private void miShowToolbar_Click(object sender, EventArgs e)
        {
            // Each click flips toolbar visibility.
            ipdf.ShowToolBar = !ipdf.ShowToolBar;
        }

        private void miShowBookmark_Click(object sender, EventArgs e)
        {
            // Flips ShowView between 1 and 0; any value other than 1 becomes 1.
            ipdf.ShowView = (ipdf.ShowView == 1 ? 0 : 1);
        }

        private void miGetLastSignInfoSubject_Click(object sender, EventArgs e)
        {
            if (ipdf.SignatureCount() < 1)
            {
                MessageBox.Show("没有发现签章！");
            }
            else
                MessageBox.Show("最后一个签章信息:" + ipdf.SignatureItemSubject(ipdf.SignatureCount() - 1));
        }

        private void lblDecString_Click(object sender, EventArgs e)
        {
            CATypeInfo ci = (CATypeInfo)cmbCATypeList.SelectedItem;
            // Opens the string encryption dialog modally for the CA type selected on the first
            // tab.
            FrmEncAndDecStr frm = new FrmEncAndDecStr(ci);
            frm.ShowDialog();
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            // Saves through SaveAs with an empty path argument and reports the boolean result.
            bool saveResult = ipdf.SaveAs("");
            System.Windows.Forms.MessageBox.Show("保存状态：" + (saveResult ? "成功！" : "失败！"));
        }


        private void tsExportExchangeCert_Click(object sender, EventArgs e)
        {
        }

        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers a search only when the untrimmed text is non-empty; the search itself
            // uses the trimmed text. A result of 0 means not found, and any other value is
            // reported as the page number.
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(this.tbSearchText.Text))
            {
                if (ipdf != null)
                {
                    IPdfSearchText txtSearch = ipdf as IPdfSearchText;
                    if (txtSearch != null)
                    {
                        int search_result = txtSearch.SearchText(this.tbSearchText.Text.Trim(), true);
                        if (search_result == 0)
                            MessageBox.Show(string.Format("没有找到文本{0}", this.tbSearchText.Text.Trim()));
                        else
                            MessageBox.Show(string.Format("在第{0}页找到了文本“{1}”", search_result, this.tbSearchText.Text.Trim()));
                    }
                }
            }
        }

        private void cmsMore_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling here keeps every menu item from running while ipdf is null, whether the
            // menu opens from lblMore or by right-click, since lblMore also has it as its
            // ContextMenuStrip.
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                e.Cancel = true;
                return;
            }
            // The search item is hidden by default and shown only when the component implements
            // IPdfSearchText.
            mSearchText.Visible = false;
            if (ipdf != null)
            {
                IPdfSearchText searchtext = ipdf as IPdfSearchText;
                if (searchtext != null)
                {
                    mSearchText.Visible = true;
                }
            }
        }

        /// <summary>
        /// Click handler of the hidden btnQrEncrypt: it repeats EncrypfFile's round trip
        /// synchronously on the UI thread with a fixed public key, writing into rows 5 and 6. It
        /// then encrypts the resulting key with the public key and decrypts it again.
        /// </summary>
        private void btnQrEncrypt_Click(object sender, EventArgs e)
        {
            CATypeInfo ci = (CATypeInfo)cmbCATypeList.SelectedItem;
            CAHelper caHelper = new CAHelper(ci);
            string PubKey= "-----BEGIN PUBLIC KEY-----" +
            "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAwoFrrUMAjGfA4Q0EN/1r" +
            "G46aQunq9tqIr2WOkZuzlIA0vykcAcuDrW+NAKyuzNs25fIdx5YxlRalvoBex9TmLUPBV" +
            "j/3m1WASKmaLnSNC0X59GrJ94H/aEXYgTi3FUqA7l1QGlZfy8eyyEro7rkFlyJRe" +
            "MbZdwvH0sSd9B1cJZL/8LIHTIncHPY8F9/YrckSWt9WHbstIb/SUJ8wcP5U0Dv6j" +
            "lQ1ayD+lUpTv/WigGWO/eHoEYHzMB9CFFhXV7c7nheTW2WZMBJvxmM+naJRTtdr6" +
            "prNDDcYLla20Z9/68i3lWykUkJgxZrYltJzEsGmLyWLR/tMz6/VyeuuG1WwAhrlQ" +
            "OwIDAQAB" +
            "-----END PUBLIC KEY-----";

            caHelper.setPubCert(PubKey);
            string testPdfPath = System.IO.Path.Combine(GetCALibPath(), testPdf);
            if (!File.Exists(testPdfPath))
            {
                // This runs on the UI thread, so BeginInvoke only queues these delegates; they run
                // after the handler returns and the message loop resumes.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("用于加解密的原始文件不存在，无法进行加解密测试！");
                }
                ));
                return;
            }
            string keyFile = Path.ChangeExtension(testPdfPath, ".enc");
            string key = caHelper.GetEncryptPassword();
            var newPath = Path.Combine(GetCALibPath(), Path.GetFileNameWithoutExtension(testPdfPath) + "(已解密)" + Path.GetExtension(testPdfPath));

            if (File.Exists(keyFile))
                File.Delete(keyFile);
            //测试对称加密
            long startTicks = DateTime.Now.Ticks;
            key = caHelper.UsePasswordEncryptFile(testPdfPath, out keyFile, key);
            double seconds = (DateTime.Now.Ticks - startTicks) / (double)TimeSpan.TicksPerSecond;
            if (File.Exists(newPath))
                File.Delete(newPath);
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (key == "-1")
                {
                    lblStatus5.Text = "对称加密检测失败！";
                    pic5.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    if (File.Exists(keyFile))
                    {
                        lblStatus5.Text = string.Format("对称加密检测成功！({0})", seconds.ToString("0.000"));
                        pic5.Image = global::CATest.Properties.Resources.check32;
                    }
                    else
                    {
                        lblStatus5.Text = "未生成对称加密文件！";
                        pic5.Image = global::CATest.Properties.Resources.warning32;
                    }
                }
                Application.DoEvents();
            }
            ));
            //测试对称解密
            startTicks = DateTime.Now.Ticks;
            if (caHelper.IsNeedDecryptKeyEnvelope()) key = caHelper.PriKeyDec(key);
            LogHelper.WriteLog("开始解密文件");
            bool decRslt = caHelper.DecryptFile(keyFile, newPath, key);
            LogHelper.WriteLog("DecryptFile完成！" + decRslt.ToString());
            seconds = (DateTime.Now.Ticks - startTicks) / (double)TimeSpan.TicksPerSecond;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (decRslt == false)
                {
                    lblStatus6.Text = "对称解密检测失败！";
                    pic6.Image = global::CATest.Properties.Resources.warning32;
                }
                else
                {
                    lblStatus6.Text = string.Format("对称解密检测成功！({0})", seconds.ToString("0.000"));
                    pic6.Image = global::CATest.Properties.Resources.check32;
                }
            }
            ));
            caHelper.setPubCert(PubKey);
            string encStr = caHelper.PubKeyEnc(key);
            // The ciphertext is decrypted after selecting a certificate by a fixed id; decStr is
            // not displayed.
            caHelper.SetCurrentCertByID("<RSA_PRIVATE_KEY>");
            string decStr = caHelper.PriKeyDec(encStr);
        }

        /// <summary>
        /// Thread-entry wrapper like StartCheckCA(object); the typed overload only logs and creates
        /// a CAHelper.
        /// </summary>
        private void StartQrEncrypt(object obj)
        {
            try
            {
                CATypeInfo caTypeInfo = (CATypeInfo)obj;
                StartQrEncrypt(caTypeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        private void StartQrEncrypt(CATypeInfo ci)
        {
            LogHelper.WriteLog("开始初始化CA");
            CAHelper caHelper = new CAHelper(ci);
        }

        private void tsmRemoveLastSign_Click(object sender, EventArgs e)
        {
            // Both removal handlers do nothing when the component lacks IPdfRemoveSign; their menu
            // items are hidden in that case.
            if (ipdfRemoveSign != null)
                ipdfRemoveSign.RemoveLastSignature();
        }

        private void tsmRemoveAllSign_Click(object sender, EventArgs e)
        {
            if (ipdfRemoveSign != null)
                ipdfRemoveSign.RemoveAllSignatures();
        }

        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Toggles a compact view by hiding panel3, shrinking the tab headers to 1 pixel high
            // and removing the border. A second double click restores the 40-pixel headers and a
            // sizable border, matching the designer values.
            if (panel3.Visible)
            {
                panel3.Visible = false;
                tabControl1.ItemSize = new Size(190, 1);
                this.FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                panel3.Visible = true;
                tabControl1.ItemSize = new Size(190, 40);
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void miGotoPageNo_Click_1(object sender, EventArgs e)
        {

        }

        private void 查看模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the component to view mode; the 签章模式 item switches back with SetSignView,
            // the mode button2_Click sets after loading.
            ipdf.SetPreview();
        }

        private void 签章模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ipdf.SetSignView();
        }

        private void 释放控件资源ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Disposes the loaded component through its own Dispose method.
            ipdf.Dispose();
        }
    }
}

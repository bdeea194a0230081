/*
 * Drives a test window for a CA key and a PDF signing control. On the CA tab, a worker thread
 * creates a CAHelper for the chosen CA type, checks that a key is present and picks the current
 * certificate. It then signs and verifies, encrypts with the public key and decrypts with the
 * private key, and finally encrypts and decrypts a sample PDF on a second thread. Each result is
 * sent back to the UI through Invoke or BeginInvoke into one of seven icon and label pairs. The
 * signing tab loads an IPdf control chosen from PDF.config into pnlOfSignatureDock, keeps it in
 * ipdf, and routes the buttons and the More menu to it. Both type lists and the sample PDF are
 * looked up under GetCALibPath.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Comm.Library.XML;
using Comm.Library.Log;
using Comm.Controls;
using Comm.Controls.VCL;
using CA.Helper.Model;
using CA.Helper;
using PDF.Interface;
using PDF.Helper;
using PDF.Helper.Model;

namespace CATest
{
    /// <summary>
    /// 签章测试
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 537 is 0x0219, the Win32 WM_DEVICECHANGE message that Windows sends when hardware such
        /// as a USB key is added or removed.
        /// </summary>
        private const int WM_DEVICECHANGE = 537;
        /// <summary>
        /// 32768 is 0x8000, the DBT_DEVICEARRIVAL value carried in WParam; the constant's own name
        /// is kept as spelled.
        /// </summary>
        private const int DBT_DEVICEARRVIAL = 32768;
        /// <summary>
        /// 32772 is 0x8004, the device-removal-complete value carried in WParam.
        /// </summary>
        private const int DBT_DEVICEMOVECOMPLETE = 32772;
        /// <summary>
        /// Bare file name; EncrypfFile, btnQrEncrypt_Click and button2_Click all combine it with
        /// GetCALibPath, so the file must sit in that directory.
        /// </summary>
        private const string testPdf = "signatureCheckFile.pdf";
        /// <summary>
        /// The signing control currently docked on the signature tab; it is null until
        /// button2_Click first runs, which is why the buttons check it before use.
        /// </summary>
        private IPdf ipdf;
        /// <summary>
        /// The same object as ipdf cast to IPdfRemoveSign, or null when the loaded control does not
        /// implement it; it is refreshed on every load.
        /// </summary>
        private IPdfRemoveSign ipdfRemoveSign;
        /// <summary>
        /// Id preselected in the CA combo box when CA.config contains it; FrmMain_Shown can
        /// override the choice through Tag.
        /// </summary>
        private String _defCAId = "CA.EvsaVel";
        /// <summary>
        /// Id preselected in the signing-type combo box when PDF.config contains it.
        /// </summary>
        private String _defPDFId = "PDF.Evtalin";
        /// <summary>
        /// Receives the certificate text that labelRound1_Click reads back from Base64Cert.cer.
        /// </summary>
        private String base64cert = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            // Must run first so that the combo boxes and indicators exist before the list loaders
            // and the reset touch them.
            InitializeComponent();
            this.InitiaCATypeList();
            this.InitCACheckItemList();
            this.InitiaSignatureTypeList();
        }
        /// <summary>
        /// 获取CA控件的路径(settings.ini在的目录)
        /// </summary>
        /// <returns></returns>
        public static string GetCALibPath()
        {
            string caDir = Application.StartupPath;
            int idx = caDir.IndexOf("utils");
            // The match is case-sensitive and only counts past index 0, so a path that starts with
            // "utils" is not cut.
            if (idx > 0)
            {
                caDir = caDir.Substring(0, idx);
            }
            // A folder already named CA or CALibs is used as is, with only a trailing separator
            // added. For example, D:\tools\CA becomes D:\tools\CA\.
            if (caDir.EndsWith("CA") || caDir.EndsWith("CALibs")) return caDir + Path.DirectorySeparatorChar;
            // Combine adds the CA subfolder. The result always ends with a separator, so callers
            // can combine file names directly.
            return System.IO.Path.Combine(
                caDir, "CA\\");
        }
        /// <summary>
        /// 重载“宿主底下信息”事件
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {
            //设备更改消息：DBT_DEVICEARRIVAL  WParam = 32768
            //然后再发送一个设备更改消息，可以跟踪IC卡插入事件
            //DBT_DEVICEMOVECOMPLETE  WPram = 32772
            switch (m.Msg)
            {
                // This message is handled here and never reaches base.DefWndProc. Every device
                // change gives a beep, and an arrival or removal-complete code adds a second, Hand
                // sound.
                case WM_DEVICECHANGE:
                    System.Media.SystemSounds.Beep.Play();
                    //改变设备
                    switch (m.WParam.ToInt32())
                    {
                        //设备插入
                        case DBT_DEVICEARRVIAL:
                            System.Media.SystemSounds.Hand.Play();
                            break;
                        case DBT_DEVICEMOVECOMPLETE:
                            System.Media.SystemSounds.Hand.Play();
                            break;
                    }
                    break;
                default:
                    // All other messages keep the default window handling.
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// 初始化CA类型列表
        /// </summary>
        private void InitiaCATypeList()
        {
            // CA.config is read from the CA library folder, and its "caList" element is
            // deserialized into CATypeInfo items.
            string caDir =
                   Path.Combine(GetCALibPath(), "CA.config");
            var CaList =
                Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<CATypeInfo>>(caDir, "caList");
            this.cmbCATypeList.Items.Clear();
            // When the file is missing or cannot be parsed, the list is null and the combo box
            // stays empty, so SelectedItem later gives null to every CA test.
            if (CaList != null)
            {
                // After binding, the loop moves the selection to _defCAId when that id is present;
                // otherwise the selection the binding made is kept.
                cmbCATypeList.DataSource = CaList;
                for (int i = 0; i < CaList.Count; i++)
                {
                    if (CaList[i].Id == _defCAId)
                    {
                        cmbCATypeList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the bound CATypeInfo whose Id matches caID. An unknown id leaves the current
        /// selection as it is. FrmMain_Shown uses it to apply the Tag.
        /// </summary>
        private void SetCATypeSelectedIndex(String caID)
        {
            for (int i = 0; i < cmbCATypeList.Items.Count; i++)
            {
                // With DataSource set, Items lists the bound objects, so each one casts to
                // CATypeInfo.
                CATypeInfo caInfo = cmbCATypeList.Items[i] as CATypeInfo;
                if (caInfo.Id == caID)
                {
                    cmbCATypeList.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Works the same way as SetCATypeSelectedIndex, but for the signing-type combo box and its
        /// PDFTypeInfo items.
        /// </summary>
        private void SetPDFTypeSelectedIndex(String pdfID)
        {
            for (int i = 0; i < cmbPDFTypeList.Items.Count; i++)
            {
                PDFTypeInfo pdfInfo = cmbPDFTypeList.Items[i] as PDFTypeInfo;
                if (pdfInfo.Id == pdfID)
                {
                    cmbPDFTypeList.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// 初始化签章类型列表
        /// </summary>
        private void InitiaSignatureTypeList()
        {
            // Same pattern as InitiaCATypeList, reading the "pdfList" element of PDF.config into
            // PDFTypeInfo items.
            string pdfDir =
                   Path.Combine(GetCALibPath(), "PDF.config");
            var PdfList =
                Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<PDFTypeInfo>>(pdfDir, "pdfList");
            this.cmbPDFTypeList.Items.Clear();
            if (PdfList != null)
            {
                cmbPDFTypeList.DataSource = PdfList;
                for (int i = 0; i < PdfList.Count; i++)
                {
                    if (PdfList[i].Id == _defPDFId)
                    {
                        cmbPDFTypeList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化CA检测列表
        /// </summary>
        private void InitCACheckItemList()
        {
            // Sets all seven check indicators back to the waiting icon and the "not checked" text.
            // It is called from the constructor, at the start of each CA check and by
            // lblDecFile_Click, so that results from an earlier run do not linger.
            this.pic1.Image = CATest.Properties.Resources.waiting;
            this.pic2.Image = CATest.Properties.Resources.waiting;
            this.pic3.Image = CATest.Properties.Resources.waiting;
            this.pic4.Image = CATest.Properties.Resources.waiting;
            this.pic5.Image = CATest.Properties.Resources.waiting;
            this.pic6.Image = CATest.Properties.Resources.waiting;
            this.picInitCA.Image = CATest.Properties.Resources.waiting;
            this.lblStatus1.Text = "未检测";
            this.lblStatus2.Text = "未检测";
            this.lblStatus3.Text = "未检测";
            this.lblStatus4.Text = "未检测";
            this.lblStatus5.Text = "未检测";
            this.lblStatus6.Text = "未检测";
            this.lblInitCAStatus.Text = "未检测";
        }
        /// <summary>
        /// 异步开始文件加密
        /// </summary>
        /// <param name="caHelper"></param>
        private void AsyncEncrypfFile(CAHelper caHelper)
        {
            // The file test gets its own thread, so StartCheckCA's thread can finish while
            // encryption runs. The thread is a foreground thread by default, so the process waits
            // for it before exiting.
            Thread runThread = new Thread(EncrypfFile);
            runThread.Start(caHelper);
        }
        /// <summary>
        /// 开启线程加密文件，线程入口
        /// </summary>
        /// <param name="obj"></param>
        private void EncrypfFile(object obj)
        {
            try
            {
                // Entry point for the thread. It unpacks the helper and calls the typed overload.
                // Any exception is shown and logged here, because an unhandled exception on a
                // thread would end the process.
                CAHelper caHelper = obj as CAHelper;
                this.EncrypfFile(caHelper);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 开始文件加密
        /// </summary>
        /// <param name="caHelper"></param>
        private void EncrypfFile(CAHelper caHelper)
        {
            // Symmetric file round trip: sample PDF to .enc with a password key, then back to a
            // copy whose name carries the decrypted suffix. The results go to indicators 5 and 6.
            string oldPdfFile = Path.Combine(GetCALibPath(), testPdf);
            if (!File.Exists(oldPdfFile))
            {
                // BeginInvoke is needed because this runs off the UI thread; it queues the message
                // box and returns at once.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    MessageBox.Show("用于加解密的原始文件不存在，无法进行加解密测试！");
                }));
            }
            else
            {
                // Example: D:\app\CA\signatureCheckFile.pdf gives D:\app\CA\signatureCheckFile.enc
                // as the encrypted target and D:\app\CA\signatureCheckFile(已解密).pdf as the
                // decrypted copy.
                string newPdfFile = Path.ChangeExtension(oldPdfFile, ".enc");
                String key = caHelper.GetEncryptPassword();
                String decPdfFile = Path.Combine(GetCALibPath(),
                    Path.GetFileNameWithoutExtension(oldPdfFile) + "(已解密)" + Path.GetExtension(oldPdfFile));
                // Old outputs are removed first, so the existence check below only sees a file
                // written by this run.
                if (File.Exists(newPdfFile)) File.Delete(newPdfFile);
                // DateTime ticks are 100 ns each, so 10,000,000 make one second; a difference of
                // 15,000,000 ticks displays as 1.500.
                long startTicks = DateTime.Now.Ticks;
                // The call returns the key for decryption, or "-1" on failure as the check below
                // expects. It also writes the real output path back into newPdfFile through the
                // out parameter.
                key = caHelper.UsePasswordEncryptFile(oldPdfFile, out newPdfFile, key);
                double seconds = (DateTime.Now.Ticks - startTicks) / 10000000.0;
                LogHelper.WriteLog("UsePasswordEncryptFile完成！");
                if (File.Exists(decPdfFile)) File.Delete(decPdfFile);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    // Failure is recognised in two ways: the "-1" return, or a return without the
                    // .enc file on disk.
                    if (key == "-1")
                    {
                        this.lblStatus5.Text = "对称加密检测失败！";
                        this.pic5.Image = CATest.Properties.Resources.warning32;
                    }
                    else if (!(File.Exists(newPdfFile)))
                    {
                        this.lblStatus5.Text = "未生成对称加密文件！";
                        this.pic5.Image = CATest.Properties.Resources.warning32;
                    }
                    else
                    {
                        this.lblStatus5.Text = String.Format("对称加密检测成功！({0})", seconds.ToString("0.000"));
                        this.pic5.Image = CATest.Properties.Resources.check32;
                    }
                    Application.DoEvents();
                }));
                startTicks = DateTime.Now.Ticks;
                // Some CA types return the key wrapped for the certificate; for those it is
                // unwrapped with the private key before DecryptFile can use it.
                if (caHelper.IsNeedDecryptKeyEnvelope()) key = caHelper.PriKeyDec(key);
                LogHelper.WriteLog("开始解密文件");
                // Decryption runs after the encryption result has been queued, so indicator 5 can
                // update while this call is still working.
                bool result = caHelper.DecryptFile(newPdfFile, decPdfFile, key);
                LogHelper.WriteLog("DecryptFile完成！" + result.ToString());
                seconds = (DateTime.Now.Ticks - startTicks) / 10000000.0;
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (!result)
                    {
                        this.lblStatus6.Text = "对称解密检测失败！";
                        this.pic6.Image = CATest.Properties.Resources.warning32; ;
                    }
                    else
                    {
                        this.lblStatus6.Text = String.Format("对称解密检测成功！({0})", seconds.ToString("0.000"));
                        this.pic6.Image = CATest.Properties.Resources.check32;
                    }
                }));
            }
        }

        /// <summary>
        /// 开启线程检测CA，线程入口
        /// </summary>
        /// <param name="obj"></param>
        private void StartCheckCA(object obj)
        {
            try
            {
                // Thread entry for the CA check. The CATypeInfo arrives as an object because
                // Thread.Start passes one parameter; exceptions are shown and logged instead of
                // ending the process.
                CATypeInfo ci = obj as CATypeInfo;
                this.StartCheckCA(ci);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// 开始检测CA
        /// </summary>
        private void StartCheckCA(CATypeInfo ci)
        {
            // Invoke is synchronous, so the indicators are reset and painted before any CA work
            // starts on this thread.
            this.Invoke((MethodInvoker)(()=>
            {
                this.InitCACheckItemList();
                Application.DoEvents();
            }));
            LogHelper.WriteLog("开始初始化CA");
            // Each check creates a new CAHelper for the selected type; later steps use only this
            // instance.
            CAHelper caHelper = new CAHelper(ci);
            // Stops at the first failure: COM object not created, then no key present. Each case
            // marks the init indicator and shows a message before returning.
            if (!caHelper.CAComObjInitSuccess)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.picInitCA.Image = CATest.Properties.Resources.warning32;
                    this.lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                    MessageBox.Show("CA初始化失败！");
                }));
                return;
            }
            LogHelper.WriteLog("初始化CA完成");
            if (!caHelper.hasCAKey())
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.picInitCA.Image = CATest.Properties.Resources.warning32;
                    this.lblInitCAStatus.Text = "没有检测到CA证书！请确定CA Key已插入。";
                    MessageBox.Show("没有插入CA！");
                }));
                return;
            }
            LogHelper.WriteLog("开始获取ID");
            // For CA types whose name starts with QRCode, a server public certificate is read from
            // the startup folder, from the file named after the type plus .cer. For example, type
            // QRCodeX reads QRCodeX.cer. A missing or empty file ends the check.
            if (caHelper.CaType.StartsWith("QRCode"))
            {
                string servicePubFilePath = Path.Combine(Application.StartupPath, caHelper.CaType + ".cer");
                if (!File.Exists(servicePubFilePath))
                {
                    MessageBox.Show("没有获取到集中解密的服务器公钥证书！");
                    return;
                }
                StreamReader reader = new StreamReader(servicePubFilePath, System.Text.Encoding.UTF8);
                string servicePubValue = reader.ReadToEnd();
                reader.Close();
                if (String.IsNullOrEmpty(servicePubValue))
                {
                    MessageBox.Show("集中解密的服务器公钥证书数据为空！");
                    return;
                }
                caHelper.setPubCert(servicePubValue);
            }
            // GetCertID must run before GetCurrentCertID. An empty id ends the check here without
            // any further UI change.
            caHelper.GetCertID();
            String id = caHelper.GetCurrentCertID();
            string exchangeCert = caHelper.ExportSignPubCert();
            string encCert = caHelper.ExportEncPubCert();
            String curId = caHelper.GetCurrentCertID();
            String curEncId = caHelper.GetCurrentEncCertID();
            System.Collections.Generic.IList<String> certInfos = caHelper.GetCertInfoList();
            if (String.IsNullOrEmpty(id)) return;
            caHelper.SetCurrentCertByID(id);
            LogHelper.WriteLog("ID：" + id);
            if (String.IsNullOrEmpty(id))
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    this.picInitCA.Image = CATest.Properties.Resources.warning32;
                    this.lblInitCAStatus.Text = "没有选择CA证书！";
                }));
                return;
            }
            this.Invoke((MethodInvoker)(() =>
            {
                this.picInitCA.Image = CATest.Properties.Resources.check32;
                // The init indicator shows organisation name, organisation id, supplier id and
                // expiry date. For example: 证书:OrgA-123-S01;有效期至:2030-01-31.
                this.lblInitCAStatus.Text = "证书:" + caHelper.GetOrgName() + "-" + caHelper.GetOrgID()
                    + "-" + caHelper.GetSupplierID()
                    + ";有效期至:" + caHelper.GetValidTo().ToString("yyyy-MM-dd");
                Application.DoEvents();
            }));
            LogHelper.WriteLog("检查证书超期");
            caHelper.CheckCertExpire();

            string exchangeCert2 = caHelper.ExportSignPubCert();
            LogHelper.WriteLog("exchangeCert：" + exchangeCert2);
            LogHelper.WriteLog("开始签名");
            // The signature covers the fixed string "123", and the same string is verified against
            // it below. An empty signature counts as a failure.
            String signValue = caHelper.SignData("123");
            this.Invoke((MethodInvoker)(() =>
            {
                if (String.IsNullOrEmpty(signValue))
                {
                    this.lblStatus1.Text = "签名失败！";
                    this.pic1.Image = CATest.Properties.Resources.warning32;
                }
                else
                {
                    this.lblStatus1.Text = "签名成功";
                    this.pic1.Image = CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }));
            LogHelper.WriteLog("开始校验签名");
            // Verification runs even after a failed signature; it then receives the empty value,
            // and indicator 2 shows whatever it returns.
            bool b1 = caHelper.VerifySignedData("123", signValue);
            this.Invoke((MethodInvoker)(() =>
            {
                if (!b1)
                {
                    this.lblStatus2.Text = "验证签名失败！";
                    this.pic2.Image = CATest.Properties.Resources.warning32;
                }
                else
                {
                    this.lblStatus2.Text = "验证签名成功！";
                    this.pic2.Image = CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }));
            long startTicks = DateTime.Now.Ticks;
            LogHelper.WriteLog("开始公钥加密");
            // The encryption timing starts before this call. The seconds are computed inside the
            // Invoke lambda, so they also include the time taken to marshal to the UI thread.
            string encStr = caHelper.PubKeyEnc("tester");
            this.Invoke((MethodInvoker)(() =>
            {
                if (String.IsNullOrEmpty(encStr))
                {
                    this.lblStatus3.Text = "公钥加密失败！";
                    this.pic3.Image = CATest.Properties.Resources.warning32;
                }
                else
                {
                    double seconds = (DateTime.Now.Ticks - startTicks) / 10000000.0;
                    this.lblStatus3.Text = String.Format("公钥加密成功！({0}秒)", seconds.ToString("0.000"));
                    this.pic3.Image = CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }));

            startTicks = DateTime.Now.Ticks;
            LogHelper.WriteLog("开始私钥解密");
            // Decrypts the ciphertext from the previous step, so a successful round trip proves
            // the key pair matches; an empty result is shown as a failure.
            string dencStr = caHelper.PriKeyDec(encStr);
            this.Invoke((MethodInvoker)(() =>
            {
                if (String.IsNullOrEmpty(dencStr))
                {
                    this.lblStatus4.Text = "私钥解密失败！";
                    this.pic4.Image = CATest.Properties.Resources.warning32;
                }
                else
                {
                    double seconds = (DateTime.Now.Ticks - startTicks) / 10000000.0;
                    this.lblStatus4.Text = String.Format("私钥解密成功！({0})", seconds.ToString("0.000"));
                    this.pic4.Image = CATest.Properties.Resources.check32;
                }
                Application.DoEvents();
            }));
            LogHelper.WriteLog("开始异步加密文件");
            // The file test is last. It starts its own thread, so this thread ends once the file
            // test is started.
            AsyncEncrypfFile(caHelper);

        }
        /// <summary>
        /// 异步开始检测CA
        /// </summary>
        private void AsyncStartCheckCA()
        {
            // SelectedItem is read here on the UI thread, and the object is handed to the worker,
            // so the worker never touches the combo box.
            CATypeInfo ci = this.cmbCATypeList.SelectedItem as CATypeInfo;
            Thread runThread = new Thread(StartCheckCA);
            runThread.Start(ci);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AsyncStartCheckCA();
        }

        private string GetFileBase64Str(string filePath)
        {
            // Reads the whole file into one array and returns it as Base64. Base64 turns every 3
            // bytes into 4 characters, so a 300-byte file gives 400 characters. FileMode.Open
            // throws when the file does not exist.
            FileStream fileStream = new FileStream(filePath, FileMode.Open);
            Byte[] mybyte = new Byte[fileStream.Length];
            fileStream.Read(mybyte, 0, mybyte.Length);
            string str = Convert.ToBase64String(mybyte);
            fileStream.Close();
            return str;
        }
        /// <summary>
        /// 加载控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Loads the signing control: it builds the IPdf for the selected type, swaps it into
            // the dock panel, sets it up for its type and opens the sample PDF.
            PDFTypeInfo pi = cmbPDFTypeList.SelectedItem as PDFTypeInfo;
            IPdf oldPdf = this.ipdf;
            // ipdf already holds the result of GetPDF when the check below runs, so after a failed
            // load it is that result, not the earlier control.
            this.ipdf = PdfHelper.GetPDF(pi.Id);
            if (ipdf == null || !ipdf.IsInitSuccess)
            {
                MessageBox.Show(String.Format("初始化签章工具“{0}”失败！", pi.Name));
                return;
            }

            // Detaches this form's handlers from the control being replaced, so its events stop
            // reaching this form.
            if (oldPdf != null)
            {
                oldPdf.OnAddSignature -= ipdf_OnAddSignature;
                oldPdf.OnDelSignature -= ipdf_OnDelSignature;
            }
            // The children are copied first and the panel is cleared before they are disposed,
            // because disposing a child while looping over Controls would change the collection
            // being enumerated.
            List<Control> oldControls = new List<Control>();
            foreach (Control c in this.pnlOfSignatureDock.Controls) oldControls.Add(c);
            this.pnlOfSignatureDock.Controls.Clear();
            foreach (Control c in oldControls)
            {
                // The new control is skipped in case GetPDF hands back the instance that is
                // already docked.
                if (c != ipdf.Control) c.Dispose();
            }
            this.pnlOfSignatureDock.Controls.Add(ipdf.Control);

            this.ipdf.Control.Parent = this.pnlOfSignatureDock;
            // Docking fills the panel; the explicit size also matches
            // pnlOfSignatureDock_SizeChanged, which resizes the first child.
            this.ipdf.Control.Dock = DockStyle.Fill;
            this.ipdf.Control.Location = new Point(0, 0);
            this.ipdf.Control.Size = this.pnlOfSignatureDock.Size;
            this.ipdf.OnAddSignature += ipdf_OnAddSignature;
            this.ipdf.OnDelSignature += ipdf_OnDelSignature;
            this.ipdf.SetSignView();
            // The remove menu items are hidden when the control lacks IPdfRemoveSign and shown
            // again when a later control implements it.
            ipdfRemoveSign = ipdf as IPdfRemoveSign;
            tsmRemoveLastSign.Visible = ipdfRemoveSign != null;
            tsmRemoveAllSign.Visible = ipdfRemoveSign != null;
            String pdfType = ipdf.PdfType();
            // Types are picked by prefix of PdfType. The QRCodePDF.V3 test must come before the
            // general QRCodePDF test, because the general prefix also matches V3.
            if (pdfType.StartsWith("PDF.YouTai"))
            {
                // Relies on every PDF.YouTai control implementing IPdfAddSignDate, since the "as"
                // cast is used without a null check. The date shown is today's date in short
                // format.
                IPdfAddSignDate ipdfSml = ipdf as IPdfAddSignDate;
                ipdfSml.SetIsShowDateTime(true);
                ipdfSml.SetDateTimeStr(DateTime.Now.ToShortDateString());
            }
            else if (pdfType.StartsWith("QRCodePDF.V3"))
            {
                IPdfQRCodeV3 ipdfQC = ipdf as IPdfQRCodeV3;
                {
                    string url = "http://qrcode.example/signservice/QRCodeBaseHS.do";
                    string accessToken = "<ACCESS_TOKEN>";
                    string userName = "demo_user";
                    string password = "";
                    String signUserID = "";
                    // The V3 control receives its settings as one dictionary with the keys
                    // userName, password, accessToken, serviceUrl and signUserId.
                    Dictionary<String, String> ps = new Dictionary<String, String>();
                    ps.Add("userName", userName);
                    ps.Add("password", "");
                    ps.Add("accessToken", accessToken);
                    ps.Add("serviceUrl", url);
                    ps.Add("signUserId", signUserID);
                    ipdfQC.SetQRCodeParas(ps);
                }
            }
            else
            {
                if (pdfType.StartsWith("QRCodePDF"))
                {
                    // Other QRCodePDF types receive the service URL from the selected PDFTypeInfo
                    // and guest credentials. Names that contain QRCodePDF1 then override the token
                    // and URL and set the organisation type, platform code and transaction code.
                    IPdfQRCode ipdfQC = ipdf as IPdfQRCode;
                    ipdfQC.SetServiceUrl(pi.qRCodeDemoServiceurl);
                    ipdfQC.SetUserName("signatureGuest");
                    ipdfQC.SetAccessToken("signatureGuest");

                    string picFileName = "testSignImage.png";
                    if (pdfType.Contains("QRCodePDF1"))
                    {
                        string url = "http://203.0.113.10:8810/signapp/scanning/";
                        string accessToken = "<QRCODE_ACCESS_TOKEN>";
                        String unifiedTransactionCode = "<UNIFIED_TRANSACTION_CODE>";
                        ipdfQC.SetCAOrgType("010001");
                        ipdfQC.SetPlatformCode("<PLATFORM_CODE>");

                        ipdfQC.SetUnifiedTransactionCode(unifiedTransactionCode);
                        ipdfQC.SetAccessToken(accessToken);
                        ipdfQC.SetServiceUrl(url);
                    }
                    String picPath = Path.Combine(Application.StartupPath, picFileName);
                    String param = GetFileBase64Str(picPath);
                }
            }
            // Each load opens the sample PDF from the CA library folder.
            String testPdfPath = Path.Combine(GetCALibPath(), testPdf);
            this.ipdf.LoadFile(testPdfPath);
        }
        /// <summary>
        /// 删除签章事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipdf_OnDelSignature(object sender, ControlEventArgs e)
        {
        }
        /// <summary>
        /// 增加签章事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipdf_OnAddSignature(object sender, ControlEventArgs e)
        {
        }
        /// <summary>
        /// 签章面板Size 改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlOfSignatureDock_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the docked control the same size as the panel; only the first child is
            // resized, because button2_Click leaves exactly one child there.
            if (this.pnlOfSignatureDock.Controls.Count > 0)
            {
                pnlOfSignatureDock.Controls[0].Size = pnlOfSignatureDock.Size;
            }
        }
        /// <summary>
        /// 重写Shown事件，当窗体第一次显示的时候执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Tag uses the format "kind&caId&pdfId". Example: "PDF&CA.EvsaVel&PDF.Evtalin" opens the
            // signature tab and selects both types. The first part is compared ignoring case, and
            // fewer than three parts throws.
            if (this.Tag != null)
            {
                String arg = this.Tag.ToString();
                String[] ss = arg.Split('&');
                // Index 1 is tpSignatureTest, the second page added to tabControl1.
                if (ss[0].Equals(("PDF"), StringComparison.CurrentCultureIgnoreCase))
                    this.tabControl1.SelectedIndex = 1;
                SetCATypeSelectedIndex(ss[1]);
                SetPDFTypeSelectedIndex(ss[2]);
            }
        }
        /// <summary>
        /// 签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            // Calls the control's own seal routine without arguments; the key and position are
            // handled inside the control.
            this.ipdf.AddSeal();
        }
        /// <summary>
        /// 选择图片签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelPicSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            this.ipdf.CloseDoc(1);
        }
        /// <summary>
        /// Base64证书解密测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelRound1_Click(object sender, EventArgs e)
        {
            // Runs entirely on the UI thread. It repeats the init, key and certificate checks of
            // StartCheckCA, but only updates the init indicator.
            CATypeInfo ci = cmbCATypeList.SelectedItem as CATypeInfo;
            CAHelper caHelper = new CAHelper(ci);
            if (!caHelper.CAComObjInitSuccess)
            {
                this.picInitCA.Image = CATest.Properties.Resources.warning32;
                this.lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                MessageBox.Show("CA初始化失败！");
                return;
            }
            if (!caHelper.hasCAKey())
            {
                this.picInitCA.Image = CATest.Properties.Resources.warning32;
                this.lblInitCAStatus.Text = "没有检测到CA证书！请确定CA Key已插入。";
                MessageBox.Show("没有插入CA！");
                return;
            }
            caHelper.GetCertID();
            String id = caHelper.GetCurrentCertID();
            if (String.IsNullOrEmpty(id))
            {
                this.picInitCA.Image = CATest.Properties.Resources.warning32;
                this.lblInitCAStatus.Text = "没有选择CA证书！";
                return;
            }
            Application.DoEvents();

            // This test only runs for the two EvsaVel CA IDs. For other CAs the click ends
            // silently after the checks above.
            if (ci.Id == "CA.EvsaVel" || ci.Id == "CA.EvsaVel.V2")
            {
                // The exported signing public certificate is written to Base64Cert.cer in the
                // startup folder and read back. The text that is read back is what gets used for
                // encryption.
                string strPath = Path.Combine(Application.StartupPath, "Base64Cert.cer");
                string value = caHelper.ExportSignPubCert();
                // The old file is deleted first because FileMode.CreateNew throws IOException when
                // the file already exists; the same applies to the result file below.
                if (File.Exists(strPath)) File.Delete(strPath);
                FileStream fs = new FileStream(strPath, FileMode.CreateNew);
                StreamWriter m_streamWriter = new StreamWriter(fs, Encoding.UTF8);
                m_streamWriter.Write(value);
                m_streamWriter.Flush();
                m_streamWriter.Close();
                fs.Close();
                if (File.Exists(strPath))
                {
                    StreamReader sr = new StreamReader(strPath);
                    base64cert = sr.ReadToEnd();
                    sr.Close();
                    if (!String.IsNullOrEmpty(base64cert))
                    {
                        // Encrypts a fixed message with the certificate text and saves the
                        // ciphertext to Base64CertEncResult.txt. It then decrypts the ciphertext
                        // with the key's private key and shows the plaintext, so a matching
                        // message proves the round trip.
                        String encResult = caHelper.Base64PubCertEncryptMsg(base64cert, "Base64证书解密成功！");
                        string resultPath = Path.Combine(Application.StartupPath, "Base64CertEncResult.txt");
                        if (File.Exists(resultPath)) File.Delete(resultPath);
                        fs = new FileStream(resultPath, FileMode.CreateNew);
                        m_streamWriter = new StreamWriter(fs, Encoding.UTF8);
                        m_streamWriter.Write(encResult);
                        m_streamWriter.Flush();
                        m_streamWriter.Close();
                        fs.Close();
                        string dec = caHelper.PriKeyDec(encResult);
                        MessageBox.Show("Base64私钥解密结果：" + dec);
                    }
                }
            }
        }

        /// <summary>
        /// 按位置签章事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPositionSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            // The key password is trimmed, so input made only of spaces is rejected like empty
            // input.
            String pwd = this.txtPwd.Text.Trim();
            if (pwd == "")
            {
                MessageBox.Show("KEY 密码不能为空，请输入KEY密码！");
                return;
            }
            // Seals every page. The page range is built as "1-" plus PageCount, so a 5-page
            // document gives "1-5". The position comes from txtPosition, whose designer default is
            // 200*200.
            this.ipdf.AddSeal(0, pwd, "1-" + this.ipdf.PageCount.ToString(),
                1, this.txtPosition.Text, "");
        }

        private void lblDecFile_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread. DoEvents lets the reset indicators repaint before the CA
            // object is created.
            this.InitCACheckItemList();
            Application.DoEvents();
            CATypeInfo ci = cmbCATypeList.SelectedItem as CATypeInfo;
            CAHelper caHelper = new CAHelper(ci);
            if (!caHelper.CAComObjInitSuccess)
            {
                this.picInitCA.Image = CATest.Properties.Resources.warning32;
                this.lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                MessageBox.Show("CA初始化失败！");
                return;
            }
            caHelper.DecryptFile("e:\\temp\\ab91ec61cb614c28b3d7adf199203d1f.pdf.enc", "e:\\temp\\ab91ec61cb614c28b3d7adf199203d1f.pdf","<DECRYPT_KEY>");
        }

        private void lblOpen_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            // Shows whatever LoadFile returns, turned into text, as the only feedback.
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(ipdf.LoadFile(openFileDialog2.FileName).ToString());
            }
        }

        private void miSignCount_Click(object sender, EventArgs e)
        {
            // The More menu items do not check ipdf themselves; cmsMore_Opening cancels the menu
            // when no control is loaded.
            MessageBox.Show("签章总数:" + ipdf.SignatureCount().ToString());
        }

        private void miHasValidKey_Click(object sender, EventArgs e)
        {
            MessageBox.Show("是否有有效KEY:" + ipdf.HasValidKey().ToString());
        }

        private void miAddWaterMark_Click(object sender, EventArgs e)
        {
            // The watermark text is a new GUID in "N" format, 32 hex digits without hyphens, so
            // every watermark is different.
            bool b = ipdf.AddWaterMark(Guid.NewGuid().ToString("N"),50, 10, -45, true, -1, -1);
            MessageBox.Show(b.ToString());
        }

        private void labelRound1_Click_1(object sender, EventArgs e)
        {
            // The context menu opens just below the More button. The coordinates are relative to
            // panel3, so Y is top plus height: 16 + 31 = 47.
            cmsMore.Show(panel3, lblMore.Location.X, lblMore.Location.Y + lblMore.Height);
        }

        private void miShowCurrFilePath_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前打开文件:" + ipdf.PathName);
        }

        private void miGetLastSignInfo_Click(object sender, EventArgs e)
        {
            // Signatures are indexed from zero, so with 3 signatures the last one is item 2; the
            // guard avoids an index of -1 when there are none.
            if (ipdf.SignatureCount() < 1)
            {
                MessageBox.Show("没有发现签章！");
                return;
            }
            MessageBox.Show("最后一个签章信息:" + ipdf.SignatureItem(ipdf.SignatureCount() - 1));
        }

        private void miGetLastSignPos_Click(object sender, EventArgs e)
        {
            MessageBox.Show("最后签章坐标:" + ipdf.GetLastSignatureCoordinate());
        }

        private void miSignWithTimeSet_Click(object sender, EventArgs e)
        {
            // Yes turns the time on the seal on; No turns it off.
            bool b = MessageBox.Show("是否签章带时间？", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes;
            ipdf.SetSignatureWithTimeVisible(b);
            MessageBox.Show("设置成功!");
        }

        private void miGetLastError_Click(object sender, EventArgs e)
        {
            MessageBox.Show("最后的错误信息:" + ipdf.GetLastErrorMsg());
        }

        private void miSaveAs_Click(object sender, EventArgs e)
        {
            // Reports success or failure from the return value of SaveAs for the chosen path.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Boolean flag = ipdf.SaveAs(saveFileDialog1.FileName);
                MessageBox.Show("另存状态："+ (flag? "成功！" : "失败！"));
            }
        }

        private void miCloseDoc_Click(object sender, EventArgs e)
        {
            Boolean flag = ipdf.CloseDoc(1);
            MessageBox.Show("关闭状态：" + (flag ? "成功！" : "失败！"));
        }

        private void miShowPageCount_Click(object sender, EventArgs e)
        {
            MessageBox.Show("总页数:" + ipdf.PageCount.ToString());
        }

        private void miShowCurrPageNo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前页数:" + ipdf.CurrPage.ToString());
        }

        private void miGotoPageNo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("当前页数:" + ipdf.CurrPage.ToString());
        }

        private void tbGotoPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int pageNo;
                // When parsing fails, pageNo keeps the value 0, so input such as "abc" sets
                // CurrPage to 0.
                int.TryParse(tbGotoPageNo.Text, out pageNo);
                ipdf.CurrPage = pageNo;
            }
        }

        private void miShowToolbar_Click(object sender, EventArgs e)
        {
            // Toggles the toolbar by reading the current value and writing back its opposite.
            ipdf.ShowToolBar = !ipdf.ShowToolBar;
        }

        private void miShowBookmark_Click(object sender, EventArgs e)
        {
            // Toggles ShowView between 1 and 0; any value other than 1 becomes 1, so 2 turns into
            // 1.
            ipdf.ShowView = ipdf.ShowView == 1 ? 0 : 1;
        }

        private void miGetLastSignInfoSubject_Click(object sender, EventArgs e)
        {
            if (ipdf.SignatureCount() < 1)
            {
                MessageBox.Show("没有发现签章！");
                return;
            }
            // Same guard and zero-based index as miGetLastSignInfo_Click, but shows the
            // signature's subject.
            MessageBox.Show("最后一个签章信息:" + ipdf.SignatureItemSubject(ipdf.SignatureCount() - 1));
        }

        private void lblDecString_Click(object sender, EventArgs e)
        {
            CATypeInfo ci = cmbCATypeList.SelectedItem as CATypeInfo;
            // Opens the string test dialog modally for the selected CA type; that dialog does its
            // own work with the type.
            FrmEncAndDecStr frm = new FrmEncAndDecStr(ci);
            frm.ShowDialog();
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            Boolean flag = ipdf.SaveAs("");
            MessageBox.Show("保存状态：" + (flag ? "成功！" : "失败！"));
        }

        private void tsExportExchangeCert_Click(object sender, EventArgs e)
        {
        }

        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Searches only on Enter with non-empty text. Text made only of spaces passes this
            // check and is searched for as an empty string after Trim.
            if (e.KeyCode == Keys.Return && !String.IsNullOrEmpty(tbSearchText.Text))
            {
                if (ipdf != null)
                {
                    IPdfSearchText iPdfSearchText = ipdf as IPdfSearchText;
                    if (iPdfSearchText != null)
                    {
                        // The search returns a page number; 0 means the text was not found.
                        int pgNo = iPdfSearchText.SearchText(tbSearchText.Text.Trim(),true);
                        if (pgNo == 0)
                            MessageBox.Show(String.Format("没有找到文本{0}", tbSearchText.Text.Trim()));
                        else
                            MessageBox.Show(String.Format("在第{0}页找到了文本“{1}”", pgNo, tbSearchText.Text.Trim()));
                    }
                }
            }
        }

        private void cmsMore_Opening(object sender, CancelEventArgs e)
        {
            // Every More menu handler assumes a loaded control. Cancelling the menu here when ipdf
            // is null is what guards them.
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                e.Cancel = true;
                return;
            }
            // Visibility is worked out again each time the menu opens, so the search item follows
            // whichever control was loaded last.
            mSearchText.Visible = false;
            if (ipdf != null)
            {
                IPdfSearchText iPdfSearchText = ipdf as IPdfSearchText;
                if (iPdfSearchText != null)
                {
                    mSearchText.Visible = true;
                }
            }
        }

        /// <summary>
        /// 扫码枪加解密
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQrEncrypt_Click(object sender, EventArgs e)
        {
            // Repeats the symmetric file round trip of EncrypfFile, but on the UI thread.
            CATypeInfo ci = cmbCATypeList.SelectedItem as CATypeInfo;
            CAHelper caHelper = new CAHelper(ci);
            String ServicePubFilePath = "";
            caHelper.setPubCert(ServicePubFilePath);
            String testPdfPath = Path.Combine(GetCALibPath(), testPdf);
            if (!File.Exists(testPdfPath))
            {
                // Called from the UI thread, BeginInvoke only queues the work. The status updates
                // below therefore appear only after this handler returns.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    MessageBox.Show("用于加解密的原始文件不存在，无法进行加解密测试！");
                }));
            }
            else
            {
                // The paths, delete-first steps and "-1" failure check match EncrypfFile.
                string newPdfFile = Path.ChangeExtension(testPdfPath, ".enc");
                String key = caHelper.GetEncryptPassword();
                String decPdfFile = Path.Combine(GetCALibPath(),Path.GetFileNameWithoutExtension(testPdfPath) + "(已解密)" + Path.GetExtension(testPdfPath));
                if (File.Exists(newPdfFile)) File.Delete(newPdfFile);
                long startTicks = DateTime.Now.Ticks;
                key = caHelper.UsePasswordEncryptFile(testPdfPath, out newPdfFile, key);
                double seconds = (DateTime.Now.Ticks - startTicks) / 10000000.0;
                if (File.Exists(decPdfFile)) File.Delete(decPdfFile);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (key == "-1")
                    {
                        this.lblStatus5.Text = "对称加密检测失败！";
                        this.pic5.Image = CATest.Properties.Resources.warning32;
                    }
                    else if (!(File.Exists(newPdfFile)))
                    {
                        this.lblStatus5.Text = "未生成对称加密文件！";
                        this.pic5.Image = CATest.Properties.Resources.warning32;
                    }
                    else
                    {
                        this.lblStatus5.Text = String.Format("对称加密检测成功！({0})", seconds.ToString("0.000"));
                        this.pic5.Image = CATest.Properties.Resources.check32;
                    }
                    Application.DoEvents();
                }));
                startTicks = DateTime.Now.Ticks;
                // As in EncrypfFile, a wrapped key is first unwrapped with the private key.
                if (caHelper.IsNeedDecryptKeyEnvelope()) key = caHelper.PriKeyDec(key);
                LogHelper.WriteLog("开始解密文件");
                bool result = caHelper.DecryptFile(newPdfFile, decPdfFile, key);
                LogHelper.WriteLog("DecryptFile完成！" + result.ToString());
                seconds = (DateTime.Now.Ticks - startTicks) / 10000000.0;
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    if (!result)
                    {
                        this.lblStatus6.Text = "对称解密检测失败！";
                        this.pic6.Image = CATest.Properties.Resources.warning32; ;
                    }
                    else
                    {
                        this.lblStatus6.Text = String.Format("对称解密检测成功！({0})", seconds.ToString("0.000"));
                        this.pic6.Image = CATest.Properties.Resources.check32;
                    }
                }));
                caHelper.setPubCert(ServicePubFilePath);
                string encMessage = caHelper.PubKeyEnc(key);
                caHelper.SetCurrentCertByID("<PRIVATE_KEY>");
                string decMessage = caHelper.PriKeyDec(encMessage);
            }
        }

        /// <summary>
        /// 开启线程扫码加解密，线程入口
        /// </summary>
        /// <param name="obj"></param>
        private void StartQrEncrypt(object obj)
        {
            try
            {
                CATypeInfo ci = obj as CATypeInfo;
                this.StartQrEncrypt(ci);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 开始扫码加解密
        /// </summary>
        private void StartQrEncrypt(CATypeInfo ci)
        {
            LogHelper.WriteLog("开始初始化CA");
            CAHelper caHelper = new CAHelper(ci);
        }

        /// <summary>
        /// 删除最后一个签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmRemoveLastSign_Click(object sender, EventArgs e)
        {
            // ipdfRemoveSign is null unless the loaded control implements IPdfRemoveSign; the menu
            // item is also hidden in that case.
            if (ipdfRemoveSign != null) ipdfRemoveSign.RemoveLastSignature();
        }

        /// <summary>
        /// 删除所有签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmRemoveAllSign_Click(object sender, EventArgs e)
        {
            // Same guard as tsmRemoveLastSign_Click, for removing every signature.
            if (ipdfRemoveSign != null) ipdfRemoveSign.RemoveAllSignatures();
        }

        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Toggles a compact view: hides the signing toolbar, shrinks the tab headers to 1
            // pixel high and removes the window border. Running it again restores the 190 by 40
            // headers of the designer and a sizable border.
            if (this.panel3.Visible)
            {
                this.panel3.Visible = false;
                this.tabControl1.ItemSize = new Size(190, 1);
                this.FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                this.panel3.Visible = true;
                this.tabControl1.ItemSize = new Size(190, 40);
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

    }
}

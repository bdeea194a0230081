/*
 * Drives a test window for certificate-authority (CA) helpers and PDF signing controls. The
 * constructor fills two combo boxes from XML config files found through GetCALibPath. The first
 * tab runs a fixed chain of CA checks: sign, verify, encrypt a file, then decrypt its key. Each
 * step's output feeds the next, and a status icon and label are set per step. The second tab loads
 * a PDF control chosen by type into pnlOfSignatureDock and keeps the current instance in ipdf.
 * Nearly every seal and menu handler first checks ipdf, so "加载控件" must run before them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using CA.Helper.Model;
using System.IO;
using System.Drawing;
using System.Threading;
using Comm.Library.XML;
using PDF.Helper.Model;
using CA.Helper;
using PDF.Interface;
using PDF.Helper;

namespace CATest
{
    public partial class FrmMainQYS : Form
    {
        #region 变量

        /// <summary>
        /// Windows device-change message and its WParam codes for device arrival and removal,
        /// matched in DefWndProc.
        /// </summary>
        const int WM_DEVICECHANGE = 0x0219; //设备改变 
        const int DBT_DEVICEARRVIAL = 0x8000;
        const int DBT_DEVICEMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Ids selected by default in the two combo boxes when the config lists contain them;
        /// FrmMain_Shown can override them through Tag.
        /// </summary>
        string _defCAId = "CA.EvsaVel";
        string _defPDFId = "PDF.Evtalin";

        /// <summary>
        /// File name of the sample PDF, always resolved under GetCALibPath() and used by both the
        /// CA checks and the control loader.
        /// </summary>
        private const string testPdf = "signatureCheckFile.pdf";

        /// <summary>
        /// Set by button1_Click before the CA check starts and read from the worker thread, so it
        /// must be assigned before StartCheckCA runs.
        /// </summary>
        string _CompanyName;

        /// <summary>
        /// The loaded PDF control and two optional views of it; all three are reassigned together
        /// in button2_Click, and the optional ones are null when the control lacks the interface.
        /// </summary>
        IPdf ipdf;
        IPdfRemoveSign ipdfRemoveSign;
        IPdfQYSPeculiar ipdfQYSPeculiar;
        /// <summary>
        /// Holds the public certificate text read back in labelRound1_Click and keeps it after the
        /// handler returns.
        /// </summary>
        string base64cert = "";
        #endregion
        #region 构造
        public FrmMainQYS()
        {
            // Controls must exist before the Init methods fill the combo boxes and status icons.
            InitializeComponent();

            InitiaCATypeList();
            InitCACheckItemList();

            InitiaSignatureTypeList();
        }

        public static string GetCALibPath()
        {
            string path = Application.StartupPath;
            int index = path.IndexOf("utils");
            if(index > 0)
            {
                path = path.Substring(0, index);
            }
            if (path.EndsWith("CA") || path.EndsWith("CALibs"))
            {
                return path + Path.DirectorySeparatorChar;
            }
            return Path.Combine(path, @"CA\");
        }
        protected override void DefWndProc(ref Message m)
        {
            // Device-change messages get a beep, plus a second sound on arrival or removal. The
            // return skips base.DefWndProc for this message only; every other message falls
            // through to the default.
            switch (m.Msg)
            {
                case WM_DEVICECHANGE://捕获USB设备热插拔消息
                    System.Media.SystemSounds.Beep.Play();
                    if (m.WParam.ToInt32() == DBT_DEVICEARRVIAL)
                    {
                        System.Media.SystemSounds.Hand.Play();
                    }
                    if (m.WParam.ToInt32() == DBT_DEVICEMOVECOMPLETE)//移除
                    {
                        System.Media.SystemSounds.Hand.Play();
                    }
                    return;
                default: break;
            }
            base.DefWndProc(ref m);
        }
        #endregion
        #region 初始化
        /// <summary>
        /// Binds the CA combo box to the list stored under "caList" in CA.config. A null list
        /// leaves the box empty, which matters because later code casts SelectedItem to CATypeInfo.
        /// </summary>
        void InitiaCATypeList()
        {
            string caPath = Path.Combine(GetCALibPath(), "CA.config");

            List<CATypeInfo> caList = XmlSerializerHelper.DeserializerFromFile<List<CATypeInfo>>(caPath, "caList");

            // Items are cleared before DataSource is set, because a bound list cannot be mixed
            // with manually added items.
            cmbCATypeList.Items.Clear();
            if (caList != null)
            {
                cmbCATypeList.DataSource = caList;
                // Picks the first entry whose Id equals _defCAId. If none matches, the binding's
                // default selection stays.
                for(int i=0;i<caList.Count;i++)
                {
                    if(caList[i].Id == _defCAId)
                    {
                        cmbCATypeList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Selects the first item whose Id equals caID. An unknown id leaves the current selection
        /// unchanged.
        /// </summary>
        void SetCATypeSelectedIndex(string caID)
        {
            for(int i=0;i<cmbCATypeList.Items.Count;i++)
            {
                var ci = (CATypeInfo)cmbCATypeList.Items[i];
                if(ci.Id == caID)
                {
                    cmbCATypeList.SelectedIndex = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Same lookup as SetCATypeSelectedIndex, for the PDF type box and PDFTypeInfo items.
        /// </summary>
        void SetPDFTypeSelectedIndex(string pdfID)
        {
            for (int i = 0; i < cmbPDFTypeList.Items.Count; i++)
            {
                var ci = (PDFTypeInfo)cmbPDFTypeList.Items[i];
                if (ci.Id == pdfID)
                {
                    cmbPDFTypeList.SelectedIndex = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Binds the signing-type combo box to the "pdfList" section of PDF.config, preselecting
        /// _defPDFId when it is present.
        /// </summary>
        void InitiaSignatureTypeList()
        {
            string pdfPath = Path.Combine(GetCALibPath(), "PDF.config");

            List<PDFTypeInfo> pdfList = XmlSerializerHelper.DeserializerFromFile<List<PDFTypeInfo>>(pdfPath, "pdfList");

            cmbPDFTypeList.Items.Clear();
            if (pdfList != null)
            {
                cmbPDFTypeList.DataSource = pdfList;
                for (int i = 0; i < pdfList.Count; i++)
                {
                    if (pdfList[i].Id == _defPDFId)
                    {
                        cmbPDFTypeList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets all five check rows to the waiting icon and the "not checked" text. StartCheckCA
        /// calls this before each run, so results from an earlier run never remain.
        /// </summary>
        void InitCACheckItemList()
        {
            pic1.Image = Properties.Resources.waiting;
            pic2.Image = Properties.Resources.waiting;
            pic5.Image = Properties.Resources.waiting;
            pic6.Image = Properties.Resources.waiting;
            picInitCA.Image = Properties.Resources.waiting;

            lblStatus1.Text = "未检测";
            lblStatus2.Text = "未检测";
            lblStatus5.Text = "未检测";
            lblStatus6.Text = "未检测";

            lblInitCAStatus.Text = "未检测";
        }

        #endregion
        /// <summary>
        /// Starts the CA check run. A company name is required because the worker passes
        /// _CompanyName to the signing, encryption and decryption calls.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(tbCompanyName.Text.Trim()))
            {
                MessageBox.Show("请填写公司名称。", "提示");
                return;
            }
            _CompanyName = tbCompanyName.Text.Trim();

            
            var ci = (CATypeInfo)cmbCATypeList.SelectedItem;

            StartCheckCA(ci);
        }
        /// <summary>
        /// Overload for callers holding an untyped object. It casts to CATypeInfo, calls the typed
        /// overload, and reports any exception in a message box and the log.
        /// </summary>
        void StartCheckCA(object obj)
        {
            try
            {
                var ci = (CATypeInfo)obj;
                StartCheckCA(ci);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs on the calling thread up to the point where it starts the worker. Invoke from the
        /// UI thread runs the delegate at once, so the reset happens before the CA helper is built.
        /// Only helpers whose CaType starts with the checked prefix get the full worker test. Any
        /// other type shows a prompt and reports only whether the CA COM object initialised.
        /// </summary>
        void StartCheckCA(CATypeInfo ci)
        {
            Invoke(new MethodInvoker(() => {
                InitCACheckItemList();
                Application.DoEvents();
            }));
            
            LogHelper.WriteLog("开始初始化CA");

            var caHelper = new CA.Helper.CAHelper(ci);
            if(caHelper.CaType.StartsWith("QiYueSuo"))
            {
                // The test runs on a separate thread so the UI stays responsive. Exceptions are
                // caught inside the thread because an unhandled one there would end the process.
                Thread t = new Thread(o =>
                {
                    try
                    {
                        AsyncQiYueSuoTest(o);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        LogHelper.WriteLog(ex.Message, ex);
                    }
                });
                // The helper is handed over as the thread's start argument and cast back in
                // AsyncQiYueSuoTest.
                t.Start(caHelper);
            }
            else
            {
                Invoke(new MethodInvoker(() => {
                    MessageBox.Show("请选择CA类型为契约锁CA。");
                }));
                
                if (!caHelper.CAComObjInitSuccess)
                {
                    Invoke(new MethodInvoker(() => {
                        picInitCA.Image = Properties.Resources.warning32;
                        lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                    }));
                    return;
                }
                Invoke(new MethodInvoker(() =>
                {
                    picInitCA.Image = Properties.Resources.check32;
                    lblInitCAStatus.Text = "CA初始化成功。";
                    Application.DoEvents();
                }));

                LogHelper.WriteLog("初始化CA完成");
            }
            
        }

        /// <summary>
        /// Worker body. It runs four steps in a fixed order, each reported to the UI through a
        /// blocking Invoke. The signature from step one is the input to verification in step two.
        /// The encrypted key (_cipher) from step three is the input to decryption in step four. A
        /// failure in one step does not stop the later steps; they simply get empty inputs.
        /// </summary>
        private void AsyncQiYueSuoTest(object obj)
        {
            var caHelper = (CA.Helper.CAHelper)obj;
            string pdfFile = Path.Combine(GetCALibPath(), testPdf);
            // Without the sample PDF no step can run, so a message is queued with BeginInvoke and
            // the worker ends.
            if (!File.Exists(pdfFile))
            {
                BeginInvoke((MethodInvoker)delegate () {
                    MessageBox.Show("用于加解密的原始文件不存在，无法进行加解密测试！");
                });
                
                return;
            }
            // Fixed output path for the encrypted copy; each run writes to the same place.
            string newPdfFile = Path.Combine(GetCALibPath(), @"EncryptFileOut.pdf.enc");
            

            string _cipher = "";
            bool boolEncryptFile;
            LogHelper.WriteLog("开始签名文件");
            string out_SignedData="";
            // DateTime ticks are 100 ns units, so dividing the difference by 10,000,000 gives
            // seconds; for example, 15,000,000 ticks shows as 1.500.
            long startTicksSM2P7 = System.DateTime.Now.Ticks;
            bool boolSignSM2P7 = caHelper.SignSM2P7(pdfFile, this._CompanyName, ref out_SignedData);
            Invoke((MethodInvoker)delegate () {
                if (!boolSignSM2P7)
                {
                    lblStatus1.Text = "文件签名失败！";
                    pic1.Image = Properties.Resources.warning32;
                }
                else
                {
                    // Elapsed time is read inside the UI delegate, so it includes the time spent
                    // waiting for the UI thread.
                    double seconds = ((double)System.DateTime.Now.Ticks - (double)startTicksSM2P7) / 10000000;
                    lblStatus1.Text = string.Format("文件签名成功！({0}秒)", seconds.ToString("0.000"));
                    pic1.Image = Properties.Resources.check32;
                }
                Application.DoEvents();
            });

            LogHelper.WriteLog("开始校验签名");
            // Checks the sample file against the signature produced above; an empty signature from
            // a failed sign goes through unchanged.
            bool boolVerifySM2P7 = caHelper.VerifySM2P7(pdfFile, out_SignedData);
            Invoke((MethodInvoker)delegate () {
                if (!boolVerifySM2P7)
                {
                    lblStatus2.Text = "验证签名失败！";
                    pic2.Image = Properties.Resources.warning32;
                }
                else
                {
                    
                    lblStatus2.Text = "验证签名成功！";
                    pic2.Image = Properties.Resources.check32;
                }
                Application.DoEvents();
            });

            LogHelper.WriteLog("开始文件加密");
            long startTicksfile = System.DateTime.Now.Ticks;
            // Encrypts the sample into newPdfFile and returns the encrypted symmetric key in
            // _cipher, which the decryption step needs.
            boolEncryptFile = caHelper.EncryptFile(pdfFile, this._CompanyName, newPdfFile, ref _cipher);
            Invoke((MethodInvoker)delegate () {
                if (!boolEncryptFile)
                {
                    lblStatus5.Text = "文件加密失败！";
                    pic5.Image = Properties.Resources.warning32;
                }
                else
                {
                    LogHelper.WriteLog("加密的对称密钥：" + _cipher);
                    double seconds = ((double)System.DateTime.Now.Ticks - (double)startTicksfile) / 10000000;
                    lblStatus5.Text = string.Format("文件加密成功！({0}秒)", seconds.ToString("0.000"));
                    pic5.Image = Properties.Resources.check32;
                }
                Application.DoEvents();
            });


            long startTicksSM2Decrypto = System.DateTime.Now.Ticks;

            LogHelper.WriteLog("开始对称密钥解密");
            string _plain = "";
            // Decrypts the key produced by EncryptFile using the company name.
            bool boolSM2Decrypto = caHelper.SM2Decrypto(_cipher, this._CompanyName, ref _plain);
            Invoke((MethodInvoker)delegate () {
                // Success here is judged by whether _plain came back non-empty; the boolean result
                // is not read.
                if (string.IsNullOrEmpty(_plain))
                {
                    lblStatus6.Text = "对称密钥解密失败！";
                    pic6.Image = Properties.Resources.warning32;
                }
                else
                {
                    double seconds2 = ((double)System.DateTime.Now.Ticks - (double)startTicksSM2Decrypto) / 10000000;
                    lblStatus6.Text = string.Format("对称密钥解密成功！({0})", seconds2.ToString("0.000"));
                    pic6.Image = Properties.Resources.check32;
                }
                Application.DoEvents();
            });
        }
        /// <summary>
        /// Swaps in the PDF control for the selected type. The order matters: create and check the
        /// new instance, detach events from the old one, empty and dispose the old child controls,
        /// then dock, wire and configure the new control. The test PDF is loaded last.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var pdfInfo = (PDFTypeInfo)cmbPDFTypeList.SelectedItem;
            IPdf oldPdf = ipdf;
            // ipdf is reassigned before the success check, so after a failure it holds whatever
            // GetPDF returned.
            ipdf = PdfHelper.GetPDF(pdfInfo.Id);
            if (ipdf == null || !ipdf.IsInitSuccess)
            {
                MessageBox.Show(string.Format("初始化签章工具“{0}”失败！", pdfInfo.Name));
                return;
            }

            if (oldPdf != null)
            {
                oldPdf.OnAddSignature -= ipdf_OnAddSignature;
                oldPdf.OnDelSignature -= ipdf_OnDelSignature;
            }
            // Children are copied into a list before Clear so they can be disposed after removal.
            // ipdf.Control is skipped so a reused control is not destroyed while it is being
            // re-added.
            var oldControls = new List<Control>();
            foreach (Control c in pnlOfSignatureDock.Controls) oldControls.Add(c);
            pnlOfSignatureDock.Controls.Clear();
            foreach (Control c in oldControls)
            {
                if (c != ipdf.Control) c.Dispose();
            }
            pnlOfSignatureDock.Controls.Add(ipdf.Control);
            ipdf.Control.Parent = pnlOfSignatureDock;
            ipdf.Control.Dock = DockStyle.Fill;
            ipdf.Control.Location = new Point(0, 0);
            ipdf.Control.Size = pnlOfSignatureDock.Size;

            ipdf.OnAddSignature += ipdf_OnAddSignature;
            ipdf.OnDelSignature += ipdf_OnDelSignature;

            ipdf.SetSignView();

            // Remove-signature menu entries are shown only when the control implements
            // IPdfRemoveSign; their handlers also null-check ipdfRemoveSign.
            ipdfRemoveSign = ipdf as IPdfRemoveSign;
            if(ipdfRemoveSign == null)
            {
                tsmRemoveLastSign.Visible = false;
                tsmRemoveAllSign.Visible = false;
            }
            else
            {
                tsmRemoveLastSign.Visible = true;
                tsmRemoveAllSign.Visible = true;
            }

            string pdfType = ipdf.PdfType();
            // The type-specific interface is taken only for controls whose PdfType starts with
            // this prefix; otherwise it is cleared so the seal-count menu refuses to run.
            if (pdfType.StartsWith("PDF.QiYueSuo"))
            {
                ipdfQYSPeculiar = ipdf as IPdfQYSPeculiar;
            }
            else
            {
                ipdfQYSPeculiar = null;
            }
            
            string pdfFile = Path.Combine(GetCALibPath(), testPdf);
            ipdf.LoadFile(pdfFile);
        }

        void ipdf_OnDelSignature(object sender, ControlEventArgs e)
        {
        }

        void ipdf_OnAddSignature(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the loaded control sized to the panel. Only the first child is resized, and
        /// button2_Click leaves exactly one child there.
        /// </summary>
        private void pnlOfSignatureDock_SizeChanged(object sender, EventArgs e)
        {
            if (pnlOfSignatureDock.Controls.Count > 0)
            {
                pnlOfSignatureDock.Controls[0].Size = pnlOfSignatureDock.Size;
            }
        }

        /// <summary>
        /// Tag, when set by the opener, must hold at least three '&amp;'-separated parts: a kind, a
        /// CA id and a PDF id. Example: "PDF&amp;A&amp;B" switches to the signing tab and
        /// preselects A and B. Any first part other than "PDF" (case-insensitive) leaves the tab
        /// unchanged.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                string tags = Tag.ToString();
                var ss = tags.Split('&');
                if (ss[0].Equals("PDF", StringComparison.CurrentCultureIgnoreCase)) tabControl1.SelectedIndex = 1;
                SetCATypeSelectedIndex(ss[1]);
                SetPDFTypeSelectedIndex(ss[2]);
            }
        }

        private void btnSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            // Parameterless seal call; the control decides position and key prompts.
            ipdf.AddSeal();
        }

        private void btnSelPicSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            ipdf.CloseDoc(1);
        }

        /// <summary>
        /// Interactive CA key check. It stops with a status message at the first failure: COM init,
        /// no key present, or no certificate chosen. GetCertID is called before GetCurrentCertID,
        /// which then reads the chosen id.
        /// </summary>
        private void labelRound1_Click(object sender, EventArgs e)
        {
            var ci = (CATypeInfo)cmbCATypeList.SelectedItem;
            var caHelper = new CA.Helper.CAHelper(ci);
            if (!caHelper.CAComObjInitSuccess)
            {
                picInitCA.Image = Properties.Resources.warning32;
                lblInitCAStatus.Text = "CA初始化失败！请确定驱动是否安装成功。";
                MessageBox.Show("CA初始化失败！");
                return;
            }
            if(!caHelper.hasCAKey())
            {
                picInitCA.Image = Properties.Resources.warning32;
                lblInitCAStatus.Text = "没有检测到CA证书！请确定CA Key已插入。";
                MessageBox.Show("没有插入CA！");
                return;
            }

            caHelper.GetCertID();

            var certId = caHelper.GetCurrentCertID();
            if(string.IsNullOrEmpty(certId))
            {
                picInitCA.Image = Properties.Resources.warning32;
                lblInitCAStatus.Text = "没有选择CA证书！";
                return;
            }
            Application.DoEvents();
            // For these two CA ids it runs a public/private round trip. The exported signing
            // certificate is written to disk and read back. A fixed message is encrypted with that
            // text and saved, then decrypted with the private key, and the result is shown.
            if (ci.Id == "CA.EvsaVel" || ci.Id == "CA.EvsaVel.V2")
            {
                //测试天威的base64证书。别人刚用的时候会出现密钥错误的问题
                string strCertPath = Path.Combine(Application.StartupPath, "Base64Cert.cer");
                string strResult = caHelper.ExportSignPubCert();
                // FileMode.CreateNew throws if the file exists, so any earlier copy is deleted
                // first; the same pattern is used for the result file below.
                if (File.Exists(strCertPath)) File.Delete(strCertPath);
                FileStream fs = new FileStream(strCertPath, FileMode.CreateNew);
                StreamWriter m_streamWriter = new StreamWriter(fs, System.Text.Encoding.UTF8);
                m_streamWriter.Write(strResult);
                m_streamWriter.Flush();
                m_streamWriter.Close();
                fs.Close();
                if (File.Exists(strCertPath))
                {
                    StreamReader m_streamReader = new StreamReader(strCertPath);
                    base64cert = m_streamReader.ReadToEnd();
                    m_streamReader.Close();
                    if (!string.IsNullOrEmpty(base64cert))
                    {
                        var bec = caHelper.Base64PubCertEncryptMsg(base64cert, "Base64证书解密成功！");

                        string filesave2 = Path.Combine(Application.StartupPath, "Base64CertEncResult.txt");
                        if (File.Exists(filesave2)) File.Delete(filesave2);
                        fs = new FileStream(filesave2, FileMode.CreateNew);
                        m_streamWriter = new StreamWriter(fs, System.Text.Encoding.UTF8);
                        m_streamWriter.Write(bec);
                        m_streamWriter.Flush();
                        m_streamWriter.Close();
                        fs.Close();

                        var pr = caHelper.PriKeyDec(bec);
                        MessageBox.Show("Base64私钥解密结果：" + pr);
                    }
                }
            }
        }

        /// <summary>
        /// Seals every page of the loaded document with the typed key password and position text.
        /// Example: with PageCount 5 the range argument is "1-5", and txtPosition defaults to
        /// "200*200". An empty password is rejected before any call.
        /// </summary>
        private void btnPositionSeal_Click(object sender, EventArgs e)
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            string pwd = txtPwd.Text.Trim();
            if (pwd == "")
            {
                MessageBox.Show("KEY 密码不能为空，请输入KEY密码！");
                return;
            }

            ipdf.AddSeal(0, pwd, "1-" + this.ipdf.PageCount.ToString(), 1, txtPosition.Text, "");
        }

        /// <summary>
        /// Shared guard for the handlers below: shows the load-control prompt and returns false
        /// while ipdf is null.
        /// </summary>
        private bool IsPdfLoaded()
        {
            if (ipdf == null)
            {
                MessageBox.Show("请先加载控件！");
                return false;
            }
            return true;
        }

        private void lblOpen_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // Shows LoadFile's return value as text.
                MessageBox.Show(ipdf.LoadFile(openFileDialog2.FileName).ToString());
            }
        }

        private void miSignCount_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("签章总数:" + ipdf.SignatureCount().ToString());
        }

        private void miHasValidKey_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("是否有有效KEY:" + ipdf.HasValidKey().ToString());
        }

        private void miAddWaterMark_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            // Adds a watermark whose text is a fresh 32-character hex GUID ("N" format), so each
            // click produces a different mark.
            bool flag = ipdf.AddWaterMark(Guid.NewGuid().ToString("N"), 50, 10, -45, true, -1, -1);
            MessageBox.Show(flag.ToString());
        }

        private void labelRound1_Click_1(object sender, EventArgs e)
        {
            // Opens the menu just under the "更多" button. Its coordinates are relative to panel3,
            // which is the button's parent.
            cmsMore.Show(panel3, lblMore.Location.X, lblMore.Location.Y + lblMore.Height);
        }

        private void miShowCurrFilePath_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("当前打开文件:" + ipdf.PathName);
        }

        /// <summary>
        /// Signature indexes are zero-based, so the last one is SignatureCount() - 1. The count
        /// check stops an index of -1 when there are no signatures.
        /// </summary>
        private void miGetLastSignInfo_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            if (ipdf.SignatureCount() < 1)
            {
                MessageBox.Show("没有发现签章！");
            }
            else
                MessageBox.Show("最后一个签章信息:" + ipdf.SignatureItem(ipdf.SignatureCount() - 1));
        }

        private void miGetLastSignPos_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("最后签章坐标:" + ipdf.GetLastSignatureCoordinate());
        }

        /// <summary>
        /// Yes turns on the time display in seals and No turns it off; the confirmation shows
        /// whatever the call did.
        /// </summary>
        private void miSignWithTimeSet_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            bool withTime = MessageBox.Show("是否签章带时间？", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes;
            ipdf.SetSignatureWithTimeVisible(withTime);
            MessageBox.Show("设置成功!");
        }

        private void miGetLastError_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("最后的错误信息:" + ipdf.GetLastErrorMsg());
        }

        private void miSaveAs_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                bool saveStatus = ipdf.SaveAs(saveFileDialog1.FileName);
                MessageBox.Show("另存状态：" + (saveStatus ? "成功！" : "失败！"));
            }
        }

        private void miCloseDoc_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            bool closeStatus = ipdf.CloseDoc(1);
            MessageBox.Show("关闭状态：" + (closeStatus ? "成功！" : "失败！"));
        }

        private void miShowPageCount_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("总页数:" + ipdf.PageCount.ToString());
        }

        private void miShowCurrPageNo_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("当前页数:" + ipdf.CurrPage.ToString());
        }

        private void miGotoPageNo_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            MessageBox.Show("当前页数:" + ipdf.CurrPage.ToString());
        }

        /// <summary>
        /// Enter applies the typed page number. Text that is not an integer parses to 0, and that 0
        /// is still assigned to CurrPage.
        /// </summary>
        private void tbGotoPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int iPageNo;
                int.TryParse(tbGotoPageNo.Text, out iPageNo);
                if (!IsPdfLoaded()) return;
                ipdf.CurrPage = iPageNo;
            }
        }

        private void miShowToolbar_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            ipdf.ShowToolBar = !ipdf.ShowToolBar;
        }

        private void miShowBookmark_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            // Toggles the side view: 1 becomes 0, and any other value becomes 1.
            ipdf.ShowView = ipdf.ShowView == 1 ? 0 : 1;
        }

        private void miGetLastSignInfoSubject_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            if (ipdf.SignatureCount() < 1)
            {
                MessageBox.Show("没有发现签章！");
            }
            else
                MessageBox.Show("最后一个签章信息:" + ipdf.SignatureItemSubject(ipdf.SignatureCount() - 1));
        }

        /// <summary>
        /// Opens the string encrypt/decrypt dialog modally for the selected CA type.
        /// </summary>
        private void lblDecString_Click(object sender, EventArgs e)
        {
            var ci = (CATypeInfo)cmbCATypeList.SelectedItem;

            var frm = new FrmEncAndDecStr(ci);
            frm.ShowDialog();
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            if (!IsPdfLoaded()) return;
            bool saveStatus = ipdf.SaveAs("");
            MessageBox.Show("保存状态：" + (saveStatus ? "成功！" : "失败！"));
        }

        private void tsExportExchangeCert_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter searches the loaded control when it implements IPdfSearchText. A result of 0 means
        /// not found; any other value is shown as the page number where the text was found.
        /// </summary>
        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(tbSearchText.Text))
                {
                    if (ipdf != null)
                    {
                        IPdfSearchText ipdfSearchText = ipdf as IPdfSearchText;
                        if (ipdfSearchText != null)
                        {
                            var flg = ipdfSearchText.SearchText(tbSearchText.Text.Trim(), true);
                            if (flg == 0) MessageBox.Show(String.Format("没有找到文本{0}", tbSearchText.Text.Trim()));
                            else MessageBox.Show(String.Format("在第{0}页找到了文本“{1}”", flg, tbSearchText.Text.Trim()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the menu opens, so the search entry follows the interfaces of the
        /// currently loaded control.
        /// </summary>
        private void cmsMore_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSearchText.Visible = false;
            if (ipdf != null)
            {
                IPdfSearchText ipdfSearchText = ipdf as IPdfSearchText;
                if (ipdfSearchText != null)
                {
                    mSearchText.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs an encrypt/decrypt cycle on the sample PDF on the calling thread. The password from
        /// GetEncryptPassword is used to encrypt the file. The returned key, "-1" on failure, is
        /// unwrapped with the private key when the helper requires a key envelope, and then used
        /// for decryption. Status rows 5 and 6 are updated through BeginInvoke.
        /// </summary>
        private void btnQrEncrypt_Click(object sender, EventArgs e)
        {
            var ci = (CATypeInfo)cmbCATypeList.SelectedItem;
            var caHelper = new CA.Helper.CAHelper(ci);
            string cert = "";
            caHelper.setPubCert(cert);
            string pdfFile = Path.Combine(GetCALibPath(), testPdf);
            if (!File.Exists(pdfFile))
            {
                BeginInvoke((MethodInvoker)delegate () {
                    MessageBox.Show("用于加解密的原始文件不存在，无法进行加解密测试！");
                });

                return;
            }

            // Any earlier .enc file at this path is removed. UsePasswordEncryptFile then replaces
            // newPdfFile through its out parameter, so later checks use the path it returns.
            string newPdfFile = Path.ChangeExtension(pdfFile, ".enc");


            string key = caHelper.GetEncryptPassword();
            // Decrypted output goes next to the sample with a suffix; for example,
            // signatureCheckFile.pdf becomes signatureCheckFile(已解密).pdf.
            string newPdfFile2 = Path.Combine(GetCALibPath(), Path.GetFileNameWithoutExtension(pdfFile) + "(已解密)" + Path.GetExtension(pdfFile));
            if (File.Exists(newPdfFile)) File.Delete(newPdfFile);
            long startTicksfile = System.DateTime.Now.Ticks;

            key = caHelper.UsePasswordEncryptFile(pdfFile, out newPdfFile, key);
            // Elapsed time is computed before BeginInvoke, so it covers only the encryption call.
            double seconds = ((double)System.DateTime.Now.Ticks - (double)startTicksfile) / 10000000;
            if (File.Exists(newPdfFile2)) File.Delete(newPdfFile2);
            this.BeginInvoke((MethodInvoker)delegate () {
                if (key == "-1")
                {
                    lblStatus5.Text = "对称加密检测失败！";
                    pic5.Image = Properties.Resources.warning32;
                }
                else if (!File.Exists(newPdfFile))
                {
                    lblStatus5.Text = "未生成对称加密文件！";
                    pic5.Image = Properties.Resources.warning32;
                }
                else
                {
                    lblStatus5.Text = string.Format("对称加密检测成功！({0})", seconds.ToString("0.000"));
                    pic5.Image = Properties.Resources.check32;
                }
                Application.DoEvents();
            });

            startTicksfile = System.DateTime.Now.Ticks;
            // When the helper reports an enveloped key, the key must be unwrapped with the private
            // key before DecryptFile can use it.
            if (caHelper.IsNeedDecryptKeyEnvelope()) key = caHelper.PriKeyDec(key);
            LogHelper.WriteLog("开始解密文件");
            bool _ret = caHelper.DecryptFile(newPdfFile, newPdfFile2, key);
            LogHelper.WriteLog("DecryptFile完成！" + _ret.ToString());

            seconds = ((double)System.DateTime.Now.Ticks - (double)startTicksfile) / 10000000;
            this.BeginInvoke((MethodInvoker)delegate () {
                if (!_ret)
                {
                    lblStatus6.Text = "对称解密检测失败！";
                    pic6.Image = Properties.Resources.warning32;
                }
                else
                {
                    lblStatus6.Text = string.Format("对称解密检测成功！({0})", seconds.ToString("0.000"));
                    pic6.Image = Properties.Resources.check32;
                }
            });

            caHelper.setPubCert(cert);
            string encKey2 = caHelper.PubKeyEnc(key);//公钥加密
            caHelper.SetCurrentCertByID("<RSA_PRIVATE_KEY_PLACEHOLDER>");
            string out_plainText = caHelper.PriKeyDec(encKey2);//私钥解密

        }
        
        /// <summary>
        /// Untyped overload that casts to CATypeInfo and reports exceptions, matching the shape of
        /// StartCheckCA(object).
        /// </summary>
        void StartQrEncrypt(object obj)
        {
            try
            {
                var ci = (CATypeInfo)obj;
                StartQrEncrypt(ci);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Logs the start and constructs a CAHelper for the given type; nothing further is done
        /// with it.
        /// </summary>
        void StartQrEncrypt(CATypeInfo ci)
        {
            LogHelper.WriteLog("开始初始化CA");

            var caHelper = new CA.Helper.CAHelper(ci);
            
        }

        /// <summary>
        /// Does nothing unless the loaded control implements IPdfRemoveSign; the menu entry is also
        /// hidden in that case.
        /// </summary>
        private void tsmRemoveLastSign_Click(object sender, EventArgs e)
        {
            if (ipdfRemoveSign != null) ipdfRemoveSign.RemoveLastSignature();
        }

        private void tsmRemoveAllSign_Click(object sender, EventArgs e)
        {
            if (ipdfRemoveSign != null) ipdfRemoveSign.RemoveAllSignatures();
        }

        /// <summary>
        /// Toggles a compact mode. It hides the signing toolbar, shrinks the tab headers to 1 px
        /// high and removes the window border. A second double-click restores the 40 px headers set
        /// in the designer and a sizable border.
        /// </summary>
        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (panel3.Visible)
            {
                panel3.Visible = false;
                tabControl1.ItemSize = new Size(190, 1);
                FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                panel3.Visible = true;
                tabControl1.ItemSize = new Size(190, 40);
                FormBorderStyle = FormBorderStyle.Sizable;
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

        /// <summary>
        /// ipdfQYSPeculiar is null both before a control is loaded and when the loaded control is
        /// not of the prefixed type; both cases show the same load prompt.
        /// </summary>
        private void 当前公章数量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ipdfQYSPeculiar == null)
            {
                MessageBox.Show("请先加载控件！");
                return;
            }
            MessageBox.Show("当前公章个数：" + ipdfQYSPeculiar.GetCommonSealCount().ToString());
        }
    }

}

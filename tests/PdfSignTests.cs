using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using WELRITEC.PDFAndSign;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PDFSignModels;
using Xunit;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// The seal step of a bid file through 129's CtrlPDFSignature and 065's CtrlSignShowPdf, logged
    /// in against the stand-in platform server started here; the test plays the phone in the
    /// server's task records. bin/Config points at that server and a work folder meanwhile.
    /// </summary>
    public class PdfSignTests : IDisposable
    {
        private const string OrgCode = "91350000MA2Y000001";
        private const string SignerId = "330100199001010011";
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string SettingFile = Path.Combine(BinDir, "Config", "Setting.config");
        private static readonly string ServicesFile = Path.Combine(BinDir, "Config", "Services.config");
        private static readonly string DataDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WELRITECData");
        private static readonly string ChangedPathFile = Path.Combine(DataDir, "TorvoMexFilePath.txt");

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly string _root = Path.Combine(Path.GetTempPath(), "PdfSignTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _data;
        private readonly string _work;
        private readonly PlatformServer.Server _server;
        private readonly UserInfo _account;

        public PdfSignTests()
        {
            _data = Path.Combine(_root, "data");
            _work = Path.Combine(_root, "work");
            Directory.CreateDirectory(_data);
            Directory.CreateDirectory(_work);
            File.WriteAllText(Path.Combine(_data, "users.json"),
                "[{\"userName\":\"bidder1\",\"password\":\"p1\"," +
                "\"userInfo\":{\"userName\":\"bidder1\",\"name\":\"投标人一\"}," +
                "\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"" + OrgCode + "\"}}]");
            File.WriteAllText(Path.Combine(_data, "signImages.json"), new JArray(new JObject
            {
                ["userName"] = "bidder1",
                ["unifiedTransactionCode"] = OrgCode,
                ["signUserId"] = SignerId,
                ["sealImage"] = SealImage(),
                ["sealBelong"] = "02",
                ["sealImageType"] = "01"
            }).ToString());

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();

            _kept[ChangedPathFile] = File.Exists(ChangedPathFile) ? File.ReadAllBytes(ChangedPathFile) : null;
            if (File.Exists(ChangedPathFile))
                File.Delete(ChangedPathFile);
            foreach (string file in new[] { SettingFile, ServicesFile })
            {
                _kept[file] = File.ReadAllBytes(file);
                string text = File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", _server.BaseUrl);
                if (file == SettingFile)
                    text = text.Replace("<workPath></workPath>", "<workPath>" + _work + "</workPath>");
                PlatformWorkspace.Write(file, text, Encoding.UTF8);
            }
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();

            // bidder1 logs in as the log-in window does: the account, then the shared log-in file.
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            Directory.CreateDirectory(Path.GetDirectoryName(ExchangeFile));
            AuthenticationHelper.DelAuthenticationFile();
            AuthenticationHelper.SavePasswordLoginParam(Membership.MembershipProvider.LoginAccount);
            _account = Membership.MembershipProvider.LoginAccount;
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                if (kept.Value != null) PlatformWorkspace.Write(kept.Key, kept.Value);
                else if (File.Exists(kept.Key)) File.Delete(kept.Key);
            }
            if (File.Exists(ExchangeFile)) File.Delete(ExchangeFile);
            _server.Stop();
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        /// <summary>
        /// The file the log-in and the identity check share (qrCodeInfos.xml in the work folder
        /// AuthenticationHelper saw first in this process).
        /// </summary>
        private static string ExchangeFile
        {
            get { return (string)typeof(AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        /// <summary>A red seal, 120 by 120, as base64 PNG.</summary>
        private static string SealImage()
        {
            using (Bitmap bmp = new Bitmap(120, 120))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.DrawEllipse(new Pen(Color.Red, 8), 6, 6, 108, 108);
                bmp.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>A bid letter of A4 pages, each a thick black frame.</summary>
        private string MakePdf(int pages)
        {
            const string content = "8 w 40 40 515 762 re S";
            List<string> objs = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(4, pages).Select(i => i + " 0 R")) + "] /Count " + pages + " >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
            };
            objs.AddRange(Enumerable.Repeat("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 3 0 R >>", pages));
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objs.Count; i++)
            {
                xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int at = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + at + "\n%%EOF\n");
            string file = Path.Combine(_work, "投标函.pdf");
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
            return file;
        }

        private static Form Host(Control control)
        {
            Form host = new Form { Name = "SealHost", Size = new Size(900, 900) };
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            host.Show();
            return host;
        }

        /// <summary>
        /// Acts on each window opened meanwhile, by its name, while it is on screen; an action that
        /// returns true is done with it. Windows with no action are noted in seen and closed.
        /// </summary>
        private static Timer Watch(Dictionary<string, Func<Form, bool>> actions, List<string> seen)
        {
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Name != "SealHost" && !done.Contains(f)).ToList())
                {
                    string name = string.IsNullOrEmpty(form.Name) ? form.GetType().Name : form.Name;
                    if (!seen.Contains(name)) seen.Add(name);
                    Func<Form, bool> action;
                    bool known = actions.TryGetValue(name, out action);
                    if (!known) form.Close();
                    if (!known || action(form)) done.Add(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The phone's work on the first task record that fits; false while there is none.</summary>
        private bool Phone(Func<JObject, bool> which, Action<JObject> change)
        {
            bool done = false;
            _server.Store.Update("qrCodes", items =>
            {
                JObject task = items.OfType<JObject>().FirstOrDefault(which);
                if (task == null) return;
                change(task);
                done = true;
            });
            return done;
        }

        private static void Click(Control parent, string name)
        {
            Control control = parent.Controls.Find(name, true).Single();
            if (control is Button) ((Button)control).PerformClick();
            else UiThread.Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// The settings select the platform's CA (CA.JalvaLin) and its seal control PDF.Evtalin, which
        /// shows the bid file but has no key: AddSeal goes the CA way and the control refuses; no
        /// seal, no event, the file unchanged.
        /// </summary>
        [Fact]
        public void CaSealOfABidFileIsRefusedByAControlWithoutAKey()
        {
            string file = MakePdf(2);
            byte[] before = File.ReadAllBytes(file);
            UiThread.Run(() =>
            {
                CtrlPDFSignature sign = new CtrlPDFSignature();
                Form host = Host(sign);
                Assert.True(sign.LoadPDFFile(file));
                Assert.True(UiThread.PumpUntil(() => sign.GetPDFIsOpenning(), 20000));
                Assert.Equal(2, sign.GetPageCount());
                int added = 0;
                sign.OnAddSignature += (sender, e) => added++;

                // The session's identity check passed (with scan-code sealing set up, the first seal asks for it).
                AuthenticationHelper.SetIsAuthenticated(true);
                try
                {
                    Assert.False(sign.AddSeal());
                }
                finally
                {
                    AuthenticationHelper.SetIsAuthenticated(false);
                }

                Assert.Equal(0, sign.GetSignatureCount());
                Assert.Equal(0, added);
                host.Close();
            });
            Assert.Equal(before, File.ReadAllBytes(file));
        }

        /// <summary>
        /// 065's show-and-sign control: where a new seal is required (UploadProof) submitting without
        /// one is refused with a message and the submit button comes back; where the CA way is asked
        /// for (NeedCA) the caller gets Submit as it is.
        /// </summary>
        [Fact]
        public void SignShowPdfSubmitsOnlyWithANewSealWhereOneIsRequired()
        {
            string file = MakePdf(1);
            UiThread.Run(() =>
            {
                CtrlSignShowPdf show = new CtrlSignShowPdf(true);
                Form host = Host(show);
                int submitted = 0;
                show.Submit += () => submitted++;
                List<string> seen = new List<string>();
                Timer watch = Watch(new Dictionary<string, Func<Form, bool>>(), seen);

                show.Init(file, NeedSignType.UploadProof);
                Assert.True(UiThread.PumpUntil(() => show.PDFSignature.GetPDFIsOpenning(), 20000));
                Control submit = show.Controls.Find("lblSubmit", true).Single();
                Click(show, "lblSubmit");
                UiThread.PumpUntil(() => seen.Count > 0, 5000);
                Assert.Equal(0, submitted);
                Assert.Single(seen);
                Assert.Contains("MessageBox", seen[0]);
                Assert.True(submit.Enabled);

                show.Init(file, NeedSignType.NeedCA);
                Assert.True(UiThread.PumpUntil(() => show.PDFSignature.GetPDFIsOpenning(), 20000));
                Click(show, "lblSubmit");
                Assert.Equal(1, submitted);
                Assert.Single(seen);
                watch.Dispose();
                host.Close();
            });
        }

        /// <summary>Sets up scan-code sealing: the seal control QRCodePDF.V3 and the QR-code CA.</summary>
        private static void UseScanCodeSealing()
        {
            XmlDocument settings = new XmlDocument();
            settings.Load(SettingFile);
            foreach (string[] entry in new[] { new[] { "QRCodePDFType", "QRCodePDF.V3" }, new[] { "QRCodeCaType", "QRCodeCA1" } })
                settings.DocumentElement.AppendChild(settings.CreateElement(entry[0])).InnerText = entry[1];
            PlatformWorkspace.Write(SettingFile, settings);
            SettingConfig.ReCreateSystemConfigManager();
        }

        /// <summary>
        /// The windows of a scan-code seal after the identity step: the user seals the current page,
        /// the phone signs the sign task the QR code shows.
        /// </summary>
        private Dictionary<string, Func<Form, bool>> SealSteps(string identityForm, Func<Form, bool> identityStep)
        {
            return new Dictionary<string, Func<Form, bool>>
            {
                [identityForm] = identityStep,
                ["FrmSelSignTypeAndImage"] = form =>
                {
                    ((RadioButton)form.Controls.Find("rbCurrPage", true).Single()).Checked = true;
                    Click(form, "btnConfirm");
                    return true;
                },
                ["FrmShowQRCode"] = form => Phone(t => (string)t["QRCodeType"] == "13" && t["signatureValue"] == null,
                    t => t["signatureValue"] = "MEUCIQ-bid-letter-seal")
            };
        }

        /// <summary>The user's click on the first page, where the chosen seal goes.</summary>
        private static void ClickPage(CtrlPDFSignature sign)
        {
            Control viewer = sign.Controls.Find("axAxPDFViewer1", true).Single();
            UiThread.Raise(viewer.Controls.OfType<PictureBox>().First(), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 300, 400, 0));
        }

        /// <summary>
        /// With scan-code sealing set up, AddSeal first asks for the identity check (the log-in left
        /// it undone): the phone passes it, the QR-code CA becomes the selected one, the viewer turns
        /// into QRCodePDF.V3, and the caller gets its seal: OnAddSignature, one seal in the view.
        /// </summary>
        [Fact]
        public void ScanCodeSealAsksForTheIdentityCheckThenSealsWithThePhonesSignature()
        {
            UseScanCodeSealing();
            string file = MakePdf(1);
            UiThread.Run(() =>
            {
                CtrlPDFSignature sign = new CtrlPDFSignature();
                Form host = Host(sign);
                Assert.True(sign.LoadPDFFile(file));
                int added = 0, sealsAtEvent = 0;
                sign.OnAddSignature += (sender, e) => { added++; sealsAtEvent = sign.GetSignatureCount(); };
                List<string> seen = new List<string>();
                // The phone passes the identity check of the code shown.
                Timer watch = Watch(SealSteps("FrmSelectAuthenticationMethodV3", form => Phone(t => (string)t["QRCodeType"] == "11",
                    t => { t["authenticationStatusCode"] = "01"; t["unifiedTransactionCode"] = OrgCode; t["accessToken"] = _account.AccessToken; })), seen);

                Assert.True(sign.AddSeal());
                Assert.Equal("QRCodeCA1", ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                ClickPage(sign);
                UiThread.PumpUntil(() => added > 0, 20000);

                Assert.Equal(new[] { "FrmSelectAuthenticationMethodV3", "FrmSelSignTypeAndImage", "FrmShowQRCode" }, seen);
                // Raised once, with the seal already in the document.
                Assert.Equal(1, added);
                Assert.Equal(1, sealsAtEvent);
                Assert.Equal(1, sign.GetSignatureCount());
                watch.Dispose();
                host.Close();
            });
            AuthenticationInfo info = AuthenticationHelper.GetAuthenticationInfoInfo();
            Assert.True(info.IsAuthenticated);
            Assert.Equal(OrgCode, info.UnifiedTransactionCode);
        }

        /// <summary>
        /// Sealing by another signer (as 030 and 161 call it): the signer scans the personal code,
        /// the caller learns who scanned, and the seal is made with that signer's signature.
        /// </summary>
        [Fact]
        public void SealByAnotherSignerTakesTheScannersIdentity()
        {
            UseScanCodeSealing();
            string file = MakePdf(1);
            UiThread.Run(() =>
            {
                CtrlPDFSignature sign = new CtrlPDFSignature();
                Form host = Host(sign);
                Assert.True(sign.LoadPDFFile(file));
                List<string> seen = new List<string>();
                Timer watch = Watch(SealSteps("FrmAuthenticationPersonalScanV3", form => Phone(t => (string)t["QRCodeType"] == "08",
                    t => { t["isScaned"] = "01"; t["signUserId"] = SignerId; t["personName"] = "张三"; })), seen);

                ScanUserInfo signer;
                Assert.True(sign.AddSealByOthers(_account.AccessToken, out signer));
                Assert.Equal(SignerId, signer.SignUserId);
                ClickPage(sign);
                UiThread.PumpUntil(() => sign.GetSignatureCount() > 0, 20000);

                Assert.Equal(new[] { "FrmAuthenticationPersonalScanV3", "FrmSelSignTypeAndImage", "FrmShowQRCode" }, seen);
                Assert.Equal(1, sign.GetSignatureCount());
                watch.Dispose();
                host.Close();
            });
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PDF.Helper;
using PDF.Interface;
using WELRITEC.BaseLibrary;
using WELRITEC.SweepCodeSignService;
using Xunit;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// The scan-code (phone app) signing: the sign service clients 280/281 and the QR-code PDF seal
    /// controls QRCodePDF1 (304) and QRCodePDF.V4 (120) as PdfHelper.GetPDF gives them, against the
    /// stand-in platform server started here. The test plays the phone: it writes the scan, the
    /// signer's certificate and the signature into the server's task records. The shipped settings in
    /// bin/Config point at that server meanwhile and are put back afterwards.
    /// </summary>
    public class SweepCodeTests : IClassFixture<PdfConfigFixture>, IDisposable
    {
        private const string Token = "token-bidder1";
        private const string OrgCode = "91350000MA2Y000001";
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string SettingFile = Path.Combine(BinDir, "Config", "Setting.config");
        private static readonly string ServicesFile = Path.Combine(BinDir, "Config", "Services.config");

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly string _root = Path.Combine(Path.GetTempPath(), "SweepCodeTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _data;
        private readonly PlatformServer.Server _server;
        private readonly string _seal = SealImage();

        public SweepCodeTests()
        {
            _data = Path.Combine(_root, "data");
            Directory.CreateDirectory(_data);
            File.WriteAllText(Path.Combine(_data, "users.json"), "[{\"userName\":\"bidder1\",\"password\":\"p1\"}]");
            File.WriteAllText(Path.Combine(_data, "tokens.json"), "[{\"accessToken\":\"" + Token + "\",\"userName\":\"bidder1\"}]");
            File.WriteAllText(Path.Combine(_data, "signImages.json"), new JArray(new JObject
            {
                ["userName"] = "bidder1",
                ["certId"] = "cert-1",
                ["unifiedTransactionCode"] = OrgCode,
                ["signImageBase64Str"] = _seal,
                ["sealImage"] = _seal,
                ["sealBelong"] = "02",
                ["sealImageType"] = "01",
                ["sealToOrgId"] = OrgCode
            }).ToString());

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();
            foreach (string file in new[] { SettingFile, ServicesFile })
            {
                _kept[file] = File.ReadAllBytes(file);
                PlatformWorkspace.Write(file, File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", _server.BaseUrl), Encoding.UTF8);
            }
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> kept in _kept) PlatformWorkspace.Write(kept.Key, kept.Value);
            _server.Stop();
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        /// <summary>A red seal, 120 by 120, as base64 PNG.</summary>
        private static string SealImage()
        {
            using (Bitmap bmp = new Bitmap(120, 120))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                using (Pen pen = new Pen(Color.Red, 8)) g.DrawEllipse(pen, 6, 6, 108, 108);
                bmp.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private JObject[] Tasks()
        {
            return _server.Store.Load("qrCodes").OfType<JObject>().ToArray();
        }

        /// <summary>The phone's work: changes the first task record that fits; false when none does yet.</summary>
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

        private string MakePdf(int pages)
        {
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<string> objs = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(i => (4 + 2 * i) + " 0 R")) + "] /Count " + pages + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            for (int i = 1; i <= pages; i++)
            {
                string content = "BT /F1 24 Tf 100 700 Td (Bidder seal here " + i + ") Tj ET";
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * (i - 1)) + " 0 R >>");
                objs.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            List<int> offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string file = Path.Combine(_root, "bid.pdf");
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
            return file;
        }

        /// <summary>
        /// Acts on each window the seal control opens, by its name, for as long as it is on screen;
        /// an action that returns true is done with that window.
        /// </summary>
        private static Timer Watch(Dictionary<string, Func<Form, bool>> actions, List<string> seen)
        {
            HashSet<Form> done = new HashSet<Form>();
            Dictionary<Form, DateTime> shown = new Dictionary<Form, DateTime>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToList())
                {
                    // A window that waits in vain (the step broke) is closed after a minute.
                    if (!shown.ContainsKey(form)) shown[form] = DateTime.Now;
                    if (form.Name != "SealHost" && DateTime.Now - shown[form] > TimeSpan.FromSeconds(60))
                    {
                        form.Close();
                        continue;
                    }
                    Func<Form, bool> action;
                    if (!actions.TryGetValue(form.Name, out action))
                    {
                        if (form.Name != "SealHost" && !seen.Contains(form.Name)) seen.Add(form.Name);
                        continue;
                    }
                    if (!seen.Contains(form.Name)) seen.Add(form.Name);
                    if (action(form)) done.Add(form);
                }
            };
            timer.Start();
            return timer;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>The user's click on a page of the viewer, at a point of that page.</summary>
        private static void ClickPage(IPdf pdf, int page, int x, int y)
        {
            Control viewer = pdf.Control.Controls.Find("axAxPDFViewer1", true).Single();
            PictureBox box = viewer.Controls.OfType<PictureBox>().ElementAt(page - 1);
            UiThread.Raise(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private static Form Host(IPdf pdf)
        {
            Form host = new Form { Name = "SealHost", Size = new Size(800, 900) };
            pdf.Control.Dock = DockStyle.Fill;
            host.Controls.Add(pdf.Control);
            host.Show();
            return host;
        }

        /// <summary>
        /// A sign task through 281 (the QR-code seal controls' client) and 280 (the bid file
        /// maker's): asking for a TId's signature keeps the task; once the phone has signed it,
        /// both read the signature.
        /// </summary>
        [Fact]
        public void SignTaskRoundTripThroughTheSignServices()
        {
            WELRITEC.SweepCodeSignService.Package.ISweepCodeSignService service = WELRITEC.SweepCodeSignService.Package.SweepCodeSignServiceFactory.GetSweepCodeSignService();
            service.SetServiceUrl(ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl());
            string tid = "P01" + Guid.NewGuid().ToString("N");
            string signature, allReturn, caOrgType, lInfo;

            Assert.False(service.GetSignatureValue1(Token, tid, OrgCode, "", out signature, out allReturn, out caOrgType, out lInfo));
            Assert.Equal("", signature);
            JObject task = Tasks().Single(t => (string)t["TId"] == tid);
            Assert.Equal(OrgCode, (string)task["unifiedTransactionCode"]);
            Assert.Null(task["accessToken"]);

            Assert.True(Phone(t => (string)t["TId"] == tid, t => { t["signatureValue"] = "MEUCIQ-signed"; t["caOrgType"] = "CA01"; }));

            Assert.True(service.GetSignatureValue1(Token, tid, OrgCode, "", out signature, out allReturn, out caOrgType, out lInfo));
            Assert.Equal("MEUCIQ-signed", signature);
            Assert.Equal("CA01", caOrgType);
            Assert.Contains("MEUCIQ-signed", allReturn);

            ISWeepCodeSignService bidFileMaker = SweepCodeSignServiceFactory.GetSweepCodeSignService();
            Assert.True(bidFileMaker.GetSignatureBaseInfo("bidder1", Token, "", tid, out signature, out lInfo));
            Assert.Equal("MEUCIQ-signed", signature);
            // A task the phone has not signed gives no signature, and says so by false.
            Assert.False(bidFileMaker.GetSignatureBaseInfo("bidder1", Token, "", "P01-other", out signature, out lInfo));
            Assert.Equal("", signature);
        }

        /// <summary>
        /// The bid file maker's seal (216): 280 gives the user's seal image, QRCodePDF1 seals every
        /// page with it where the user clicks, and the signature comes from the phone through the
        /// sign service (281); the seal used is reported back to the service.
        /// </summary>
        [Fact]
        public void QRCodePdf1SealsEveryPageWithThePhonesSignature()
        {
            string file = MakePdf(2);
            string image = SweepCodeSignServiceFactory.GetSweepCodeSignService().GetSignaturePicInfo("bidder1", Token, "", out string message);
            Assert.Equal(_seal, image);
            UiThread.Run(() =>
            {
                IPdf pdf = PdfHelper.GetPDF("QRCodePDF1");
                Assert.True(pdf.IsInitSuccess);
                IPdfQRCode qr = (IPdfQRCode)pdf;
                qr.SetServiceUrl(ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl());
                qr.SetAccessToken(Token);
                qr.SetPlatformCode("P01");
                qr.SetUnifiedTransactionCode(OrgCode);
                qr.SetSignImageByStr(image);
                Form host = Host(pdf);
                Assert.True(pdf.LoadFile(file));
                Assert.Equal(2, pdf.PageCount);
                int added = 0;
                pdf.OnAddSignature += (sender, e) => added++;
                List<string> seen = new List<string>();
                Timer watch = Watch(new Dictionary<string, Func<Form, bool>>
                {
                    // All pages is the default seal type.
                    ["FrmSelSignType"] = form => { Click(form, "btnConfirm"); return true; },
                    // The phone scans the code and signs the task the dialog polls for.
                    ["FrmShowQRCode"] = form => Phone(t => ((string)t["TId"]).StartsWith("P01") && t["signatureValue"] == null,
                        t => { t["signatureValue"] = "MEUCIQ-page-seal"; t["caOrgType"] = "CA01"; })
                }, seen);

                Assert.True(pdf.AddSeal());
                ClickPage(pdf, 1, 300, 700);

                Assert.Equal(2, pdf.SignatureCount());
                Assert.True(pdf.IsHaveSigned);
                Assert.Equal(1, added);
                Assert.Equal(new[] { "FrmSelSignType", "FrmShowQRCode" }, seen);
                Assert.True(UiThread.PumpUntil(() => Tasks().Any(t => t["sealUsed"] != null), 10000));
                JObject task = Tasks().Single(t => t["sealUsed"] != null);
                Assert.Equal(OrgCode, (string)task["sealUsed"]["unifiedTransactionCode"]);
                Assert.Equal("CA01", (string)task["sealUsed"]["caOrgType"]);
                watch.Dispose();
                host.Close();
            });
        }

        /// <summary>
        /// Closing the QR code without signing cancels the seal: nothing is added, no event, no error
        /// box (the control knows the signing was cancelled).
        /// </summary>
        [Fact]
        public void CancellingThePhoneSignatureAddsNoSeal()
        {
            string file = MakePdf(1);
            UiThread.Run(() =>
            {
                IPdf pdf = PdfHelper.GetPDF("QRCodePDF1");
                IPdfQRCode qr = (IPdfQRCode)pdf;
                qr.SetServiceUrl(ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl());
                qr.SetAccessToken(Token);
                qr.SetPlatformCode("P01");
                qr.SetSignImageByStr(_seal);
                Form host = Host(pdf);
                Assert.True(pdf.LoadFile(file));
                int added = 0;
                pdf.OnAddSignature += (sender, e) => added++;
                List<string> seen = new List<string>();
                Timer watch = Watch(new Dictionary<string, Func<Form, bool>>
                {
                    ["FrmSelSignType"] = form =>
                    {
                        ((RadioButton)form.Controls.Find("rbCurrPage", true).Single()).Checked = true;
                        Click(form, "btnConfirm");
                        return true;
                    },
                    ["FrmShowQRCode"] = form => { Click(form, "btnCancel"); return true; }
                }, seen);

                Assert.True(pdf.AddSeal());
                ClickPage(pdf, 1, 300, 400);
                UiThread.Pump(500);

                Assert.Equal(0, pdf.SignatureCount());
                Assert.Equal(0, added);
                Assert.Equal(new[] { "FrmSelSignType", "FrmShowQRCode" }, seen);
                watch.Dispose();
                host.Close();
            });
        }

        /// <summary>
        /// QRCodePDF.V4 as the bidding file maker sets it up (167): the phone scans the code (the
        /// signer's certificate comes back), the user picks the scanner's seal image, clicks the page,
        /// and the document hash goes to the phone through the scan-code service V4 (123); its
        /// signature seals the page.
        /// </summary>
        [Fact]
        public void QRCodePdfV4SealsWithTheScannersCertificateAndSignature()
        {
            string file = MakePdf(1);
            string hash = Convert.ToBase64String(SHA256.Create().ComputeHash(File.ReadAllBytes(file)));
            UiThread.Run(() =>
            {
                IPdf pdf = PdfHelper.GetPDF("QRCodePDF.V4");
                Assert.True(pdf.IsInitSuccess);
                ((IPdfQRCodeV3)pdf).SetQRCodeParas(new Dictionary<string, string>
                {
                    ["userName"] = "bidder1",
                    ["password"] = "p1",
                    ["accessToken"] = Token,
                    ["serviceUrl"] = SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(),
                    ["signUserId"] = ""
                });
                Form host = Host(pdf);
                Assert.True(pdf.LoadFile(file));
                int added = 0;
                pdf.OnAddSignature += (sender, e) => added++;
                List<string> seen = new List<string>();
                Timer watch = Watch(new Dictionary<string, Func<Form, bool>>
                {
                    ["FrmMask"] = form => true,
                    ["FrmShowContinueSignQRCode"] = form => Phone(t => (string)t["QRCodeType"] == "13" && (string)t["isScaned"] == "00",
                        t =>
                        {
                            t["isScaned"] = "01";
                            t["userName"] = "bidder1";
                            t["signCertInfo"] = new JObject { ["algorithmType"] = "01", ["caOrgType"] = "CA01", ["signPubCert"] = "MIIBcert", ["signCertSn"] = "0A01", ["certBelongType"] = "0" };
                        }),
                    ["FrmSelSignTypeAndImage"] = form =>
                    {
                        ((RadioButton)form.Controls.Find("rbCurrPage", true).Single()).Checked = true;
                        Click(form, "btnConfirm");
                        return true;
                    },
                    ["FrmContinueSign"] = form => Phone(t => t["hashCode"] != null && t["signatureValue"] == null,
                        t => t["signatureValue"] = "MEUCIQ-v4")
                }, seen);

                Assert.True(pdf.AddSeal());
                ClickPage(pdf, 1, 300, 400);

                Assert.Equal(1, pdf.SignatureCount());
                Assert.Equal(1, added);
                Assert.Equal(new[] { "FrmMask", "FrmShowContinueSignQRCode", "FrmSelSignTypeAndImage", "FrmContinueSign" }, seen);
                // The phone was asked to sign the document's hash, for the scanned task.
                JObject signTask = Tasks().Single(t => t["hashCode"] != null);
                Assert.Contains(hash, (string)signTask["hashCode"]);
                Assert.Equal((string)Tasks().Single(t => (string)t["QRCodeType"] == "13")["PId"], (string)signTask["PId"]);
                watch.Dispose();
                host.Close();
            });
        }
    }
}

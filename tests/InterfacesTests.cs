using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CA.Interface;
using CA.Interface.Model;
using PDF.Helper;
using PDF.Interface;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Writes a PDF.config into the CA folder (CommFunctions.GetCALibPath, beside the runner) that
    /// names the controls below ahead of the shipped ones, and puts back what was there afterwards.
    /// PDFConfig reads the file once per process, so every PdfHelper test shares this one file.
    /// </summary>
    public class PdfConfigFixture : IDisposable
    {
        private readonly string _file = Path.Combine(CommFunctions.GetCALibPath(), "PDF.config");
        private readonly string _saved;
        private readonly bool _madeDir;

        public PdfConfigFixture()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(_file));
            _madeDir = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            if (File.Exists(_file)) _saved = File.ReadAllText(_file);
            string dll = typeof(NoKeyPdf).Assembly.Location;
            File.WriteAllText(_file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><pdfList>" +
                Entry("不插Key的控件", "Test.NoKey", dll, typeof(NoKeyPdf).FullName) +
                Entry("类型写错的控件", "Test.BadClass", dll, "Enterprise.Tests.NoSuchPdf") +
                Entry("插了Key的控件", "Test.Key", dll, typeof(KeyPdf).FullName) +
                Shipped(_saved) + "</pdfList>");
            // PDFConfig keeps the first file it read for the whole run: when another test class
            // loaded it before this fixture wrote the file, the test controls join it here.
            List<PDF.Helper.Model.PDFTypeInfo> loaded = PDFConfig.PDFConfigManager().PDFTypeList;
            _added = new[] { "Test.NoKey", "Test.BadClass", "Test.Key" }
                .Where(id => !loaded.Any(t => t.Id == id))
                .Select(id => new PDF.Helper.Model.PDFTypeInfo { Name = id == "Test.Key" ? "插了Key的控件" : id == "Test.NoKey" ? "不插Key的控件" : "类型写错的控件", Id = id, FileName = dll, ClassType = id == "Test.Key" ? typeof(KeyPdf).FullName : id == "Test.NoKey" ? typeof(NoKeyPdf).FullName : "Enterprise.Tests.NoSuchPdf" })
                .ToList();
            loaded.InsertRange(0, _added);
        }

        private readonly List<PDF.Helper.Model.PDFTypeInfo> _added;

        /// <summary>The pdf elements of the shipped PDF.config.</summary>
        private static string Shipped(string config)
        {
            if (config == null) return "";
            int start = config.IndexOf("<pdfList>") + "<pdfList>".Length;
            return config.Substring(start, config.LastIndexOf("</pdfList>") - start);
        }

        private static string Entry(string name, string id, string file, string classType)
        {
            return "<pdf><name>" + name + "</name><id>" + id + "</id><fileName>" + file +
                   "</fileName><classType>" + classType + "</classType></pdf>";
        }

        public void Dispose()
        {
            _added.ForEach(t => PDFConfig.PDFConfigManager().PDFTypeList.Remove(t));
            if (_saved != null) File.WriteAllText(_file, _saved);
            else File.Delete(_file);
            if (_madeDir) Directory.Delete(Path.GetDirectoryName(Path.GetFullPath(_file)));
        }
    }

    /// <summary>A seal control as the drivers are: a UserControl implementing IPdf, here without a key.</summary>
    public class NoKeyPdf : UserControl, IPdf
    {
        private bool _init;
        public string PdfType() { return GetType().Name; }
        public void InitializePdfComponent() { _init = true; }
        public bool IsInitSuccess { get { return _init; } }
        public UserControl Control { get { return this; } }
        public bool IsOpening { get { return false; } }
        public int ShowView { get; set; }
        public int ShowScrollBarButton { get; set; }
        public bool ShowToolBar { get; set; }
        public bool ShowDefMenu { get; set; }
        public int CurrPage { get; set; }
        public int PageCount { get { return 0; } }
        public bool LoadFile(string filename) { return false; }
        public string PathName { get { return ""; } }
        public bool AddSeal() { return false; }
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area) { return 0; }
        public bool SaveAs(string filename) { return false; }
        public bool CloseDoc(int closeType) { return true; }
        public bool IsHaveSigned { get { return false; } }
        public int SignatureCount() { return 0; }
        public string SignatureItem(int index) { return ""; }
        public string SignatureItemSubject(int index) { return ""; }
        public virtual bool HasValidKey() { return false; }
        public event ControlEventHandler OnAddSignature;
        public event ControlEventHandler OnDelSignature;
        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y) { return false; }
        public string GetLastErrorMsg() { return ""; }
        public void SetSignatureWithTimeVisible(bool visible) { }
        public string GetLastSignatureCoordinate() { return ""; }
        public void SetPreview() { }
        public void SetSignView() { }
    }

    public class KeyPdf : NoKeyPdf
    {
        public override bool HasValidKey() { return true; }
    }

    public class InterfacesTests : IClassFixture<PdfConfigFixture>
    {
        [Fact]
        public void GetPdfCreatesAndInitialisesTheControlNamedInPdfConfig()
        {
            IPdf pdf = PdfHelper.GetPDF("Test.Key");
            Assert.NotNull(pdf);
            Assert.Equal("KeyPdf", pdf.PdfType());
            Assert.True(pdf.IsInitSuccess);
            Assert.Equal("插了Key的控件", PdfHelper.GetPDFTypeInfo("Test.Key").Name);
        }

        [Fact]
        public void GetPdfGivesNullForAnUnknownIdOrAClassThatIsNotThere()
        {
            Assert.Null(PdfHelper.GetPDF("Test.Unknown"));
            Assert.Null(PdfHelper.GetPDFTypeInfo("Test.Unknown"));
            Assert.Null(PdfHelper.GetPDF("Test.BadClass"));
        }

        [Fact]
        public void ValidKeyTypeStaysWhileItsKeyIsInElseTheFirstTypeWithAKey()
        {
            Assert.Equal("Test.Key", PdfHelper.GetValidKeyPdfType("Test.NoKey"));
            Assert.Equal("Test.Key", PdfHelper.GetValidKeyPdfType(null));
            Assert.Equal("Test.Key", PdfHelper.GetValidKeyPdfType("Test.Key"));
        }

        private static readonly List<CertInfo> Certs = new List<CertInfo>
        {
            new CertInfo { CertName = "张三", CertPublisher = "测试CA", CertID = "1" },
            new CertInfo { CertName = "某某公司", CertPublisher = "测试CA", CertID = "2" },
        };

        /// <summary>
        /// Calls FrmSelCert.ExecSelCert with a shown host form (it runs the dialog on
        /// Application.OpenForms[0]) and lets <paramref name="user"/> work the dialog once it is up.
        /// </summary>
        private static bool SelCert(Action<FrmSelCert> user, out CertInfo selected)
        {
            // ExecSelCert invokes on the first open form: none whose window is gone may stand before the host.
            UiThread.Sweep();
            using (Form host = new Form())
            using (Timer timer = new Timer { Interval = 100 })
            {
                host.Show();
                timer.Tick += (s, e) =>
                {
                    FrmSelCert dlg = Application.OpenForms.OfType<FrmSelCert>().FirstOrDefault();
                    if (dlg == null || !dlg.Visible) return;
                    timer.Stop();
                    user(dlg);
                };
                timer.Start();
                return FrmSelCert.ExecSelCert(Certs, out selected);
            }
        }

        [Fact]
        public void SelCertGivesTheCertificateThatIsPicked()
        {
            CertInfo selected;
            bool ok = SelCert(dlg =>
            {
                ListView list = (ListView)dlg.Controls["lvCertList"];
                Assert.Equal(new[] { "张三", "某某公司" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[1].Selected = true;
                ((Button)dlg.Controls["btnOk"]).PerformClick();
            }, out selected);
            Assert.True(ok);
            Assert.Same(Certs[1], selected);
        }

        [Fact]
        public void SelCertOkWithNothingSelectedGivesTheFirstAndCancelGivesNone()
        {
            CertInfo selected;
            Assert.True(SelCert(dlg =>
            {
                ((ListView)dlg.Controls["lvCertList"]).SelectedItems.Clear();
                ((Button)dlg.Controls["btnOk"]).PerformClick();
            }, out selected));
            Assert.Same(Certs[0], selected);

            Assert.False(SelCert(dlg => ((Button)dlg.Controls["btnCancel"]).PerformClick(), out selected));
            Assert.Null(selected);
        }
    }
}

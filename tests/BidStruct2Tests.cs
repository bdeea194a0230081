using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.Bid.Struct;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View;
using WELRITEC.Bid.Struct.View.FinanceView;
using WELRITEC.BidLibrary.View;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 209's 营业执照 and 财务状况 editors (BusinessFrm, FinanceFrm) in 209's running program, each made and opened on a
    /// bid folder as 216's FrmEnterpriseQualification.CreateEditor makes them: 添加 stores a record with its scan, and
    /// the editor opened again after a restart of the program lists it.
    /// </summary>
    public class BidStruct2Tests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly string _bid;
        private readonly string _scan;

        public BidStruct2Tests()
        {
            _bid = Path.Combine(_env._work, "bid1");
            Directory.CreateDirectory(_bid);
            _scan = Path.Combine(_env._work, "scan.png");
            using (Bitmap bmp = new Bitmap(40, 30))
                bmp.Save(_scan, System.Drawing.Imaging.ImageFormat.Png);
            // The library's category list and form configurations in the work path, as the library leaves them.
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "BidLibrary", "Qualifications");
            Directory.CreateDirectory(Path.Combine(_env._work, "Qualifications", "Finance"));
            foreach (string file in new[] { "BidFileCategory.xml", Path.Combine("Finance", "FinanceFrm.xml") })
                File.Copy(Path.Combine(template, file), Path.Combine(_env._work, "Qualifications", file));
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        /// <summary>
        /// The chapter's editor as 216 makes it (new, Init on the bid folder), shown in 209's window.
        /// </summary>
        private T Open<T>(MainForm frm, string name, string chapterType) where T : Form, IEnterpriseQualiUIController, new()
        {
            T editor = new T();
            editor.Init(new BidFileIndexItem { Name = name, ChapterType = chapterType }, _bid, "", "");
            editor.TopLevel = false;
            editor.Dock = DockStyle.Fill;
            SplitterPanel panel = frm.Controls.Find("Qua_SC", true).OfType<SplitContainer>().Single().Panel2;
            panel.Controls.Add(editor);
            editor.Show();
            editor.BringToFront();
            return editor;
        }

        private static List<string> Cards(Form editor)
        {
            return editor.Controls.Find("FLP", true)[0].Controls.Cast<Control>()
                .Select(c => c is FinanceCard ? ((FinanceCard)c).labTitle.Text : ((RecordCard<BusinessLicense>)c).titlelb.Text).ToList();
        }

        /// <summary>
        /// 添加, the dialog's fields filled in order and the scan taken, 确定.
        /// </summary>
        private void Add<TDialog>(Form editor, params string[] fields) where TDialog : FrmAddRecord
        {
            MainProgramTests.Answer(() => ((Button)editor.Controls.Find("Add", true)[0]).PerformClick(), () =>
            {
                TDialog add = Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible);
                if (add == null) return false;
                for (int i = 0; i < fields.Length; i++)
                    add.Controls.OfType<TextBox>().ElementAt(i).Text = fields[i];
                Assert.True(add.AddScan(_scan));
                ((Button)add.Controls.Find("btnOk", true)[0]).PerformClick();
                return true;
            });
        }

        [Fact]
        public void ABusinessLicenceAddedIsStoredAndListedAgainAfterARestart()
        {
            BidStructTests.RunProgram(frm =>
            {
                BusinessFrm editor = Open<BusinessFrm>(frm, "营业执照", "EQ_BusinessLicense");
                Add<FrmAddBusinessLicense>(editor, "示例工程公司", "91350000MA2Y000001", "福州市", "张三");
                Assert.Equal(new[] { "示例工程公司" }, Cards(editor));
                Assert.Equal("BusinessLicense.xml", (string)editor.EQBidFileIndexItem.FileName);
            });
            BusinessLicense stored = XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(Path.Combine(_bid, "BusinessLicense.xml"), "BusinessLicenses").Single();
            Assert.Equal(new[] { "91350000MA2Y000001", "福州市", "张三" }, new[] { stored.RegisterNumber, stored.CompanyAddress, stored.LegalRepresentative });
            Assert.StartsWith(Path.Combine(_bid, "files"), stored.ScanCertificateList.Single().DownloadUrl);
            Assert.True(File.Exists(stored.ScanCertificateList.Single().DownloadUrl));

            OperationData.BusinessListSTC = null;
            BidStructTests.RunProgram(frm => Assert.Equal(new[] { "示例工程公司" }, Cards(Open<BusinessFrm>(frm, "营业执照", "EQ_BusinessLicense"))));
        }

        [Fact]
        public void AFinanceReportAddedIsStoredAndListedAgainAfterARestart()
        {
            BidStructTests.RunProgram(frm =>
            {
                FinanceFrm editor = Open<FinanceFrm>(frm, "财务状况", "EQ_FinancialReport");
                Add<FrmAddF>(editor, "示例工程公司", "2025", "1200");
                Assert.Equal(new[] { "2025" }, Cards(editor));
                Assert.Equal("Finance.xml", (string)editor.EQBidFileIndexItem.FileName);
            });
            Finance stored = XmlSerializerHelper.DeserializerFromFile<List<Finance>>(Path.Combine(_bid, "Finance.xml"), "Finances").Single();
            Assert.Equal(new[] { "2025", "1200" }, new[] { (string)stored.Annual, (string)stored.Total });
            Assert.True(File.Exists(stored.ScanCertificateList.Single().DownloadUrl));

            OperationData.FinanceListSTC = null;
            BidStructTests.RunProgram(frm => Assert.Equal(new[] { "2025" }, Cards(Open<FinanceFrm>(frm, "财务状况", "EQ_FinancialReport"))));
        }

        /// <summary>
        /// The 业绩 chapter's Word document as 216's 合成预览 has the editor build it, of two records with goods: the
        /// second record's row follows the first one's goods line in the table.
        /// </summary>
        [Fact]
        public void ThePerformanceChapterDocumentHasTheRowOfEachRecordWithGoods()
        {
            XmlSerializerHelper.SerializerToFile(new[] { "市人民医院", "市中医院" }.Select(unit => new Performance { Id = unit, ChapterType = "EQ_Achievements",
                PurchasingUnit = unit, SingningDate = "2024-01-01", SingningTotal = "100", ScanCertificateList = new List<LinQManage.Models.TEQAttachment>(),
                DetailsList = new PerformanceDetailsList { Details = new List<PerformanceDetails> { new PerformanceDetails { Memo = "货物",
                    Detaillist = new List<GoodsDetail> { new GoodsDetail { GoodsName = "病床", GoodsUnit = "张", GoodsQuantity = "20" } } } } } }).ToList(),
                "Performances", Path.Combine(_bid, "Performance.xml"));
            File.WriteAllText(Path.Combine(_bid, "EvaluationFactors.xml"), "<packEvalFactors><complianceFactors /><scoreFactors /><priceFactors /><boqFactors /></packEvalFactors>");
            BidStructTests.RunProgram(frm => Open<PerformanceFrm>(frm, "业绩", "EQ_Achievements").BuildWordDoc());
            var table = (Aspose.Words.Tables.Table)new Aspose.Words.Document(Path.Combine(_bid, "Performance.docx")).GetChild(Aspose.Words.NodeType.Table, 0, true);
            Assert.Equal(5, table.Rows.Count);
            Assert.StartsWith("市中医院", table.Rows[3].ToString(Aspose.Words.SaveFormat.Text).Trim());
        }
    }
}

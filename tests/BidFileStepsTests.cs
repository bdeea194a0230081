using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.View.Controls;
using WELRITEC.FrmMessageBox;
using Xunit;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bid-file making tool (069) as a user works in it: its main window with the steps of the
    /// navigation and the editors of the chapters, opened on a bid folder of the test's own.
    /// </summary>
    public class BidFileStepsTests : IDisposable
    {
        private readonly string _project = Path.Combine(Path.GetTempPath(), "bidsteps-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;

        /// <summary>The tool's first start picks a work path and saves it into the settings: each test's start is a first one.</summary>
        internal static readonly string[] SettingFiles = { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WELRITECData", "TorvoMexFilePath.txt") };
        private readonly byte[][] _settings = SettingFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();

        internal static void RestoreSettings(byte[][] settings)
        {
            for (int i = 0; i < SettingFiles.Length; i++)
            {
                if (settings[i] != null) PlatformWorkspace.Write(SettingFiles[i], settings[i]); else File.Delete(SettingFiles[i]);
            }
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
        }

        public BidFileStepsTests()
        {
            Directory.CreateDirectory(_project);
            MakePdf(Path.Combine(_project, "F001.pdf"), 2);
            MakePdf(Path.Combine(_project, "F002.pdf"), 3);
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><StageType>00</StageType></docProps>");
            File.WriteAllText(Path.Combine(_project, "EvaluationFactors.xml"),
                "<packEvalFactors><PackId>P1</PackId><complianceFactors>" + Factor("C1", "投标函签署", "01")
                + "</complianceFactors><scoreFactors>" + Factor("S1", "技术方案", "02") + "</scoreFactors></packEvalFactors>");
            // The main program's log-in leaves the account in the exchange file that the tool's sealing reads.
            string exchange = (string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(exchange));
            WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(new WELRITEC.BaseModel.User.UserInfo { UserName = "bidder1", AccessToken = "T1" });
            ResetTool();
        }

        public void Dispose()
        {
            ResetTool();
            RestoreSettings(_settings);
            try { Directory.Delete(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), true); } catch (IOException) { }
        }

        /// <summary>The tool's singletons start anew for each test's bid.</summary>
        private static void ResetTool()
        {
            BidFileIndexHelper.BidFileIndexItemList = new List<BidFileIndexItem>();
            Consts.ListRespItem = new List<RespItemInfo>();
            Consts.ParamMakeType = "01,02,03";
            typeof(FrmMain).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(EvalFactorHelper).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // The waiting window is made once, on the thread that first shows it: each test's own.
            typeof(WELRITEC.FormBase.Common.LoadHelper).GetField("_childFormInstanse", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        private static string Factor(string id, string name, string evalBidType)
        {
            return "<factor><id>" + id + "</id><pid>0</pid><code>" + id + "</code><name><![CDATA[" + name + "]]></name><isLeaf>1</isLeaf>"
                + "<level>1</level><evalBidType>" + evalBidType + "</evalBidType><childFactorList /></factor>";
        }

        internal void WriteIndex(params string[] chapters)
        {
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList>" + string.Concat(chapters) + "</bidFileItemList>");
        }

        internal static string Chapter(string id, string name, string type, string chapterType = "")
        {
            return "<fileItem><name>" + name + "</name><fileName>" + name + ".pdf</fileName><fileId>" + id + "</fileId><type>" + type
                + "</type><chapterType>" + chapterType + "</chapterType><id>" + id + "</id><pId>0</pId><isEncrypted>true</isEncrypted></fileItem>";
        }

        /// <summary>Opens the tool as its Program does, with the parameters the project page sends.</summary>
        internal void Start(string stageType, string makeType)
        {
            string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1"
                + "&StageType=" + stageType + "&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00"
                + "&tenderNoNumber=TN1&packId=P1&isPack=01&bidFileMakeType=" + makeType };
            Assert.True(StartUpController.AnalysisStartParse(args));
            Assert.True(StartUpController.InitBidFileMaker(args));
        }

        /// <summary>A PDF of A4 pages, each a black frame.</summary>
        internal static void MakePdf(string path, int pages)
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
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        }

        internal static FrmMain ShowTool()
        {
            // Each start is a process of its own: the PDF viewer an earlier tool shared (disposed with it) is dropped.
            WELRITEC.UnStructuredEditor.Common.Consts.PDFViewer = null;
            FrmMain main = FrmMain.Instance;
            main.Show();
            Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000));
            UiThread.Pump(500);
            return main;
        }

        internal static List<UCStepButton> Steps(FrmMain main)
        {
            return ((Control)MainProgramTests.Field(main, "ucNaviStep")).Controls.OfType<UCStepButton>().OrderBy(b => b.Left).ToList();
        }

        /// <summary>The text a message box shows (its labels and text boxes).</summary>
        private static string Said(Control box)
        {
            return string.Concat(box.Controls.Cast<Control>().Select(c => (c is Label || c is TextBoxBase ? c.Text : "") + Said(c)));
        }

        /// <summary>
        /// Runs <paramref name="act"/> while a thread of its own clicks the OK (or lone 确定) button of each message
        /// box of the tool with the X mouse (the boxes open inside the tool's waiting window, whose
        /// loop neither ticks the test's timers nor runs its invokes); returns what they said.
        /// </summary>
        internal static List<string> AnsweringOk(Action act)
        {
            List<string> said = new List<string>();
            bool done = false;
            System.Threading.Thread answerer = new System.Threading.Thread(() =>
            {
                while (!done)
                {
                    System.Threading.Thread.Sleep(300);
                    FrmMessage box;
                    // The program's threads open and close windows meanwhile: a look that met one does again.
                    try { box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible && !f.IsDisposed); }
                    catch (InvalidOperationException) { continue; }
                    if (box == null)
                        continue;
                    // A box of one button (OK) shows only btCancel, labelled 确定.
                    Control ok = MainProgramTests.Find(box, "btOk");
                    if (!ok.Visible)
                        ok = MainProgramTests.Find(box, "btCancel");
                    // The place on the screen from the positions the controls keep (asking the
                    // window system from this thread would wait for the tool's thread).
                    System.Drawing.Point center = new System.Drawing.Point(ok.Width / 2, ok.Height / 2);
                    for (Control c = ok; c != null; c = c.Parent)
                        center.Offset(c.Left, c.Top);
                    said.Add(Said(box));
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                        string.Format("mousemove --sync {0} {1} click 1", center.X, center.Y)) { UseShellExecute = false }).WaitForExit();
                    System.Threading.Thread.Sleep(700);
                }
            }) { IsBackground = true };
            answerer.Start();
            try { act(); }
            finally { done = true; }
            return said;
        }

        /// <summary>
        /// Job 2: a chapter chosen in the builder's tree opens in the editor that
        /// Config/EditorPluginsConfig.xml names for it (059's for a chapter file), which shows the
        /// chapter's PDF from the edit folder; a chapter without a file offers the import.
        /// </summary>
        [Fact]
        public void AChapterOpensInItsEditorWithItsFile()
        {
            WriteIndex(Chapter("F001", "投标函", "BusinessTechnology"), Chapter("F002", "技术方案", "BusinessTechnology"), Chapter("F003", "其他材料", "BusinessTechnology"));
            UiThread.Run(() =>
            {
                Start("00", "01,02");
                FrmMain main = ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)Steps(main)[0].Editor;
                    List<BidFileIndexItem> chapters = BidFileIndexHelper.BidFileIndexItemList.First().BidFileIndexItemList;
                    BidFileIndexItem chapter = chapters.First(c => c.FileId == "F002");
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    tree.Expand(BidFileIndexHelper.BidFileIndexItemList.First());
                    List<string> said = AnsweringOk(() => Choose(tree, chapter));
                    Assert.Empty(said);
                    WELRITEC.UnStructuredEditor.FrmShow editor = Assert.IsType<WELRITEC.UnStructuredEditor.FrmShow>(chapter.Editor);
                    Assert.True(editor.Visible);
                    Assert.Equal(3, WELRITEC.UnStructuredEditor.Common.Consts.PDFViewer.GetPageCount());
                    Assert.EndsWith("F002.pdf", WELRITEC.UnStructuredEditor.Common.Consts.PDFViewer.PdfFile);

                    BidFileIndexItem empty = chapters.First(c => c.FileId == "F003");
                    empty.FileId = "";
                    AnsweringOk(() => Choose(tree, empty));
                    Assert.True(MainProgramTests.Find((Control)empty.Editor, "ctrlImportFile1").Visible);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Job 2: a file the bidder added beside the chapters the tender asks for, moved up or down in the builder's
        /// tree, moves one place; deleted after its stored file went, it leaves the tree.
        /// </summary>
        [Fact]
        public void AnAddedFileMovesOnePlaceAndIsDeletedWithoutItsFile()
        {
            string[] added = { "A01", "A02", "A03" };
            foreach (string id in added)
                MakePdf(Path.Combine(_project, id + ".pdf"), 1);
            WriteIndex(new[] { Chapter("F001", "投标函", "BusinessTechnology") }
                .Concat(added.Select(id => Chapter(id, "附件" + id, "BusinessTechnology").Replace("</fileItem>", "<IsOtherFile>true</IsOtherFile></fileItem>"))).ToArray());
            UiThread.Run(() =>
            {
                Start("00", "01,02");
                FrmMain main = ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)Steps(main)[0].Editor;
                    WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile files = (WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree");
                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    // An added file hangs under its root's Id, as the add (BidFileIndexHelper.AddBidFileIndexItem) leaves it.
                    root.BidFileIndexItemList.Where(c => c.IsOtherFile).ToList().ForEach(c => c.PId = root.Id);
                    files.tlvBidFile.Expand(root);
                    Func<string> order = () => string.Join(",", root.BidFileIndexItemList.Select(c => c.FileId));

                    AnsweringOk(() => Choose(files.tlvBidFile, root.BidFileIndexItemList.Single(c => c.FileId == "A03")));
                    AnsweringOk(((ToolStripMenuItem)MainProgramTests.Field(files, "tsmUp")).PerformClick);
                    Assert.Equal("F001,A01,A03,A02", order());

                    AnsweringOk(() => Choose(files.tlvBidFile, root.BidFileIndexItemList.Single(c => c.FileId == "A01")));
                    AnsweringOk(((ToolStripMenuItem)MainProgramTests.Field(files, "tsmDown")).PerformClick);
                    Assert.Equal("F001,A03,A01,A02", order());

                    // 删除 on an added file whose stored file is gone from the edit folder, answered 是: the file leaves the tree.
                    BidFileIndexItem gone = root.BidFileIndexItemList.Single(c => c.FileId == "A02");
                    AnsweringOk(() => Choose(files.tlvBidFile, gone));
                    File.Delete(Path.Combine(Consts.BidEditPath, "A02.pdf"));
                    // The chosen row drawn again shows its action (删除), as the list draws it.
                    files.tlvBidFile.RefreshSelectedObjects();
                    ListViewItem row = files.tlvBidFile.Items.Cast<ObjectListViewEx.OLVListItem>().First(i => i.RowObject == gone);
                    System.Drawing.Rectangle cell = row.SubItems[((ObjectListViewEx.OLVColumn)MainProgramTests.Field(files, "olvColImportOrDel")).Index].Bounds;
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                    AnsweringOk(() =>
                    {
                        UiThread.Raise(files.tlvBidFile, "OnMouseDown", click);
                        UiThread.Raise(files.tlvBidFile, "OnMouseUp", click);
                    });
                    Assert.Equal("F001,A03,A01", order());
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The builder's factor search (155's CtrlFactorToSearch) with a factor chosen that has no review method:
        /// the pointer over the method box passes without an error.
        /// </summary>
        [Fact]
        public void TheFactorSearchTakesThePointerOverAFactorWithoutAReviewMethod()
        {
            WriteIndex(Chapter("F001", "投标函", "BusinessTechnology"));
            UiThread.Run(() =>
            {
                Start("00", "01,02");
                FrmMain main = ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)Steps(main)[0].Editor;
                    WELRITEC.BidFileBuilder.View.Controls.CtrlFactorToSearch search = (WELRITEC.BidFileBuilder.View.Controls.CtrlFactorToSearch)MainProgramTests.Field(builder.ctrlFactorAndResp1, "ctrlFactorToSearch1");
                    search.InitData();
                    ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)MainProgramTests.Field(search, "tlvFactor");
                    tree.SelectedObject = tree.Objects.Cast<object>().SelectMany(o => tree.GetChildren(o).Cast<object>())
                        .First(f => ((WELRITEC.BaseModel.EvaluationFactors.Factor)f).Id == "C1");
                    Assert.NotNull(tree.SelectedItem);
                    UiThread.Raise((Control)MainProgramTests.Field(search, "txtMemo"), "OnMouseEnter", EventArgs.Empty);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>A business chapter and a price chapter (开标一览表) with the pack's one price item (the bid price).</summary>
        internal void WritePriceChapter()
        {
            WriteIndex(Chapter("F001", "投标函", "BusinessTechnology"), Chapter("F003", "开标一览表", "BidPrice", "BidPrice"));
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><StageType>01</StageType></docProps>");
            File.WriteAllText(Path.Combine(_project, "BidPriceTableIndex.xml"),
                "<BidPriceTableInfoList><bidPriceTableItemInfo><name>开标一览表</name><packId>P1</packId><priceTableType>01</priceTableType></bidPriceTableItemInfo></BidPriceTableInfoList>");
            string prices = Path.Combine(_project, "BidOpeningList");
            Directory.CreateDirectory(prices);
            File.WriteAllText(Path.Combine(prices, "BidPrice_P1.xml"), "<bidPriceList><bidPrice isSubtotal=\"0\"><priceItem><id>1</id><isPriceItem>01</isPriceItem>"
                + "<priceType>01</priceType><valueType>money</valueType><currencyCode>CNY</currencyCode><name>投标报价</name><unit>元</unit></priceItem></bidPrice></bidPriceList>");
            // The header and footer texts as the price page writes them (CDATA); the page can't read an empty element back.
            File.WriteAllText(Path.Combine(prices, "BidPriceFileItem_P1.xml"), "<fileItem><name>开标一览表</name>"
                + string.Concat(new[] { "leftHeader", "centerHeader", "rightHeader", "leftFooter", "centerFooter", "rightFooter" }.Select(t => "<" + t + "><name><![CDATA[]]></name></" + t + ">")) + "</fileItem>");
            File.WriteAllText(Path.Combine(prices, "BidPrice_P1.htm"), "<html><body><table><tr><td>投标报价</td><td id=\"1\"></td></tr></table></body></html>");
        }

        /// <summary>
        /// Job 3: the price chapter opens in the price page (168) with the pack's price items; its
        /// price box takes digits and no letters, and shows the price entered in words.
        /// </summary>
        [Fact]
        public void ThePricePageTakesAPriceAndRefusesLetters()
        {
            WritePriceChapter();
            UiThread.Run(() =>
            {
                Start("01", "01,02,03");
                FrmMain main = ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem priceRoot = BidFileIndexHelper.BidFileIndexItemList.Single(r => r.Type == "BidPrice");
                    tree.Expand(priceRoot);
                    BidFileIndexItem chapter = priceRoot.BidFileIndexItemList.Single();
                    Assert.Empty(AnsweringOk(() => Choose(tree, chapter)));
                    WELRITEC.BidPrice.FrmPrice page = Assert.IsType<WELRITEC.BidPrice.FrmPrice>(chapter.Editor);
                    // A price in yuan is entered in the amount box (171's Control_Amount, the amount in words beside it).
                    TextBox price = (TextBox)MainProgramTests.Find(page, "txtXX");

                    KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('5');
                    UiThread.Raise(price, "OnKeyPress", letter);
                    UiThread.Raise(price, "OnKeyPress", digit);
                    Assert.True(letter.Handled);
                    Assert.False(digit.Handled);

                    price.Text = "12.5";
                    Assert.Equal("壹拾贰元伍角", MainProgramTests.Find(page, "labDX").Text);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Job 3: a price row chosen from a list (是否含税: 含税, 不含税) and saved as its second option shows that option
        /// again when the price page opens.
        /// </summary>
        [Fact]
        public void ThePricePageShowsASavedChoice()
        {
            WritePriceChapter();
            string prices = Path.Combine(_project, "BidOpeningList");
            File.WriteAllText(Path.Combine(prices, "BidPrice_P1.xml"), File.ReadAllText(Path.Combine(prices, "BidPrice_P1.xml")).Replace("</priceItem>",
                "</priceItem><item><name>是否含税</name><editType>01</editType><valueOptions>含税,不含税</valueOptions><value>不含税</value></item>"));
            UiThread.Run(() =>
            {
                Start("01", "01,02,03");
                FrmMain main = ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem priceRoot = BidFileIndexHelper.BidFileIndexItemList.Single(r => r.Type == "BidPrice");
                    tree.Expand(priceRoot);
                    BidFileIndexItem chapter = priceRoot.BidFileIndexItemList.Single();
                    Assert.Empty(AnsweringOk(() => Choose(tree, chapter)));
                    WELRITEC.BidPrice.FrmPrice page = Assert.IsType<WELRITEC.BidPrice.FrmPrice>(chapter.Editor);
                    ComboBox choice = page.Controls.Find("cbb_Value", true).OfType<ComboBox>().Single(c => c.DataSource != null);
                    Assert.Equal("不含税", choice.Text);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Job 3: a total pushed to the price page of a pack whose total item has a blank name (so no total) leaves
        /// the other items as they are.
        /// </summary>
        [Fact]
        public void ThePricePageWithoutATotalTakesAPushedTotal()
        {
            WritePriceChapter();
            string prices = Path.Combine(_project, "BidOpeningList");
            File.WriteAllText(Path.Combine(prices, "BidPrice_P1.xml"), File.ReadAllText(Path.Combine(prices, "BidPrice_P1.xml")).Replace("<name>投标报价</name>", "<name> </name>")
                .Replace("</priceItem>", "</priceItem><item><name>工期</name><valueType>string</valueType><value>30天</value></item>"));
            UiThread.Run(() =>
            {
                Start("01", "01,02,03");
                FrmMain main = ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem priceRoot = BidFileIndexHelper.BidFileIndexItemList.Single(r => r.Type == "BidPrice");
                    tree.Expand(priceRoot);
                    BidFileIndexItem chapter = priceRoot.BidFileIndexItemList.Single();
                    Assert.Empty(AnsweringOk(() => Choose(tree, chapter)));
                    WELRITEC.BidPrice.FrmPrice page = Assert.IsType<WELRITEC.BidPrice.FrmPrice>(chapter.Editor);
                    ((WELRITEC.BidPrice.IBidPrice)MainProgramTests.Field(page, "bidPriceBase")).SetCodeDataValue(new Dictionary<string, string> { ["TOTAL"] = "100" });
                    Assert.Equal("30天", page.Controls.Find("cwb_Value", true).Single(c => c.Text.Length > 0).Text);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Chooses a row of the tree as the user does: the mouse over it, then the selection.
        /// </summary>
        internal static void Choose(ObjectListViewEx.TreeListView tree, object row)
        {
            System.Drawing.Rectangle bounds = tree.Items.Cast<ObjectListViewEx.OLVListItem>().First(i => i.RowObject == row).Bounds;
            UiThread.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, bounds.X + 20, bounds.Y + bounds.Height / 2, 0));
            // The row is chosen with the button down, as a click chooses it (the list asks the page first then).
            FieldInfo button = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
            button.SetValue(null, MouseButtons.Left);
            try { tree.SelectedObject = row; }
            finally { button.SetValue(null, MouseButtons.None); }
            UiThread.Pump(1000);
        }

        /// <summary>
        /// Jobs 1 and 4: with every chapter imported, the builder step lets the user on (it composes
        /// the business/technical chapters into one PDF and asks to check it), the factor step opens
        /// with the pack's factors, and a click on a factor's 绑定 links it to the page shown of the
        /// composed file, which the step keeps in RespItem.xml; then the signing step.
        /// </summary>
        [Fact]
        public void SteppingOnComposesTheChaptersAndAFactorIsLinkedToAPage()
        {
            WriteIndex(Chapter("F001", "投标函", "BusinessTechnology"), Chapter("F002", "技术方案", "BusinessTechnology"));
            UiThread.Run(() =>
            {
                Start("00", "01,02");
                FrmMain main = ShowTool();
                try
                {
                    List<UCStepButton> steps = Steps(main);
                    Assert.Equal(new[] { "编制投标文件", "关联评审指标", "签章", "加密导出" }, steps.Select(s => s.naviModel.NaviName));
                    List<string> said = AnsweringOk(() => steps[1].StepButtonClick(null, EventArgs.Empty));
                    Assert.Contains("请仔细检查投标文件是否正确", string.Concat(said));
                    UCNavigation navigation = (UCNavigation)MainProgramTests.Field(main, "ucNaviStep");
                    Assert.Same(steps[1], navigation.currentSelectedStep);

                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    Assert.True(File.Exists(Path.Combine(Consts.BidEditPath, root.FileId + ".pdf")));

                    Control factors = (Control)steps[1].Editor;
                    ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)MainProgramTests.Field(factors, "tlvFactor");
                    UiThread.Pump(500);
                    object compliance = tree.Objects.Cast<object>().SelectMany(o => tree.GetChildren(o).Cast<object>())
                        .First(f => ((WELRITEC.BaseModel.EvaluationFactors.Factor)f).Id == "C1");
                    tree.SelectedObject = compliance;
                    ListViewItem row = tree.Items.Cast<ObjectListViewEx.OLVListItem>().First(i => i.RowObject == compliance);
                    System.Drawing.Rectangle cell = row.SubItems[1].Bounds;
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                    UiThread.Raise(tree, "OnMouseDown", click);
                    UiThread.Raise(tree, "OnMouseUp", click);

                    List<RespItemInfo> links = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(Path.Combine(Consts.BidEditPath, "RespItem.xml"), "respItems");
                    RespItemInfo link = links.Single();
                    Assert.Equal("C1", link.EvalFactorId);
                    Assert.Equal(root.FileId, link.FileId);
                    Assert.Equal("1", link.PageNumber);

                    // 修改名称 on the point, a new name typed and Escape pressed: the point keeps its name, on screen and in the file.
                    tree.Expand(compliance);
                    tree.SelectedObject = tree.GetChildren(compliance).Cast<RespItemInfo>().Single();
                    ((ToolStripMenuItem)MainProgramTests.Field(factors, "modiName")).PerformClick();
                    TextBox name = tree.Controls.OfType<TextBox>().Single();
                    name.Text = "改过的名称";
                    UiThread.Raise(name, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    Assert.Equal(link.Name, ((RespItemInfo)tree.SelectedObject).Name);
                    Assert.Equal(link.Name, XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(Path.Combine(Consts.BidEditPath, "RespItem.xml"), "respItems").Single().Name);

                    steps[2].StepButtonClick(null, EventArgs.Empty);
                    Assert.Same(steps[2], navigation.currentSelectedStep);
                }
                finally
                {
                    // Closing the tool ends the process (after asking): the window is only disposed.
                    main.Dispose();
                }
            });
        }
    }
}

extern alias bfm;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UglyToad.PdfPig;
using Xunit;
using Maker = bfm::WELRITEC.BidFileMaker;

namespace Enterprise.Tests
{
    /// <summary>
    /// The older bid-file maker (216), started by its Program.Main with the parameters a gxtbm:// link hands it, on a
    /// pack folder made here (its bill of quantities, type 02, a bill.mdb as BillProjectTests makes it).
    /// </summary>
    public class BidFileMakerTests : IDisposable
    {
        private readonly string _pack = Path.Combine(Path.GetTempPath(), "bfm-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldEditPath = WELRITEC.BidFileBaseData.Consts.BidEditPath;

        public BidFileMakerTests()
        {
            Directory.CreateDirectory(_pack);
            File.WriteAllText(Path.Combine(_pack, "DocProps.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><docProps><stageType>01</stageType><billType>02</billType></docProps>");
            File.WriteAllText(Path.Combine(_pack, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>投标函</name><fileName>投标函.pdf</fileName><type>Business</type></fileItem></bidFileItemList>");
            // Its price table (the maker refuses a pack without one).
            File.WriteAllText(Path.Combine(_pack, "BidPriceTableIndex.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><BidPriceTableInfoList><bidPriceTableItemInfo>"
                + "<name>投标报价表</name><packId>1</packId><packCode></packCode><priceTableType>01</priceTableType></bidPriceTableItemInfo></BidPriceTableInfoList>");
            File.WriteAllText(Path.Combine(_pack, "BidPrice_1.htm"), "<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr><td>投标总价（元）</td><td>$gxebdprice_lowercase_1$</td></tr></table></body></html>");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(_pack, "bill.mdb")))
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(WELRITEC.BidFileBaseData.Consts.RALVOBEXBillTemplateDBPath, "bill.sql")) + @"
insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PARENT_ID, KIND, SUPPLIER_ID, IS_IMPORT, TOTAL) values
  ('P0', '示例办公楼工程', '', '01', '02', 'N', 0), ('S1', '一号楼', 'P0', '02', '02', 'N', 0), ('U1', '建筑工程', 'S1', '03', '02', 'Y', 0);
insert into obe_project_Information (INFO_ID, INFO_TYPE, INFO_CODE, INFO_NAME, INFO_CONTENT) values
  (1, '工程信息', 'GCMC', '工程名称', '示例办公楼工程'), (2, '投标信息', 'TBR', '投标人', '测试投标单位'), (3, '投标信息', 'GCGCZZJX', '投标总价', '');
insert into obe_explain_table (PROJECT_ID, EXPLAIN_CONTENT) values ('P0', null);
insert into obe_bill_table (BILL_TABLE_ID, PROJECT_ID, KIND, SORT_NO, DISP_NO, BILL_CODE, BILL_NAME, UNIT, QUANTITY, PRICE, TOTAL) values
  ('B1', 'U1', '01', 1, '1', '010101001001', '平整场地', 'm2', 100, 12.5, 1250);";
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            WELRITEC.BaseLibrary.UrlProtocolParams.Params.Clear();
            WELRITEC.BidFileBaseData.Consts.BidEditPath = _oldEditPath;
            WELRITEC.BidFileBaseData.Consts.BillFileInfoList = null;
            try { Directory.Delete(_pack, true); } catch (IOException) { }
        }

        /// <summary>
        /// Runs the maker's Main on a thread of its own (Main runs the window's loop), the body on the window's thread,
        /// then closes the window and ends the thread.
        /// </summary>
        private void RunMaker(Action<Maker.FrmMain> body)
        {
            // Main holds its one-instance mutex until its process ends; an earlier start's thread here left it abandoned, and
            // Main's wait would throw: taken over and let go.
            if (Mutex.TryOpenExisting("BidFileMaker", out Mutex instance))
                using (instance)
                {
                    try { instance.WaitOne(0); }
                    catch (AbandonedMutexException) { }
                    try { instance.ReleaseMutex(); }
                    catch (ApplicationException) { }
                }
            // Main also holds a mutex named after the pack folder, in a local it never closes: a start on the same folder
            // ends the process while an earlier start's handle is open, so that handle is finalized first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The splash is a static of the maker that a start closed here leaves set: the next start would show it again.
            typeof(Maker.FrmSplash).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Maker.FrmSplash.splashThread = null;
            // The start's link parameters are a static of 082: an earlier start's would be added to.
            WELRITEC.BaseLibrary.UrlProtocolParams.Params.Clear();
            MethodInfo main = typeof(Maker.FrmMain).Assembly.GetType("WELRITEC.BidFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string link = "BidPath=" + _pack + "&TenderNo=DEMO-26&TenderName=示例办公楼工程&PackCode=&PackName=&UserId=U1&UserPassword=x&StageType=01"
                + "&TenderMethord=00&HasBill=true&biddingBudget=600000,pluginname:投标文件制作工具";
            Exception mainError = null;
            Thread owner = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { new[] { link } }); }
                catch (Exception e) { mainError = e; }
            });
            owner.IsBackground = true;
            owner.SetApartmentState(ApartmentState.STA);
            owner.Start();
            Maker.FrmMain frm = null;
            try
            {
                // The splash runs its own window loop on a thread of its own while Main builds the window (the bill's
                // tree among it), and stays up as in a start until the window's load closes it.
                Assert.True(SpinWait.SpinUntil(() => (frm = OpenForms().OfType<Maker.FrmMain>().FirstOrDefault(f => f.Visible)) != null || !owner.IsAlive, 60000),
                    "the maker's window did not open: " + UiThread.OpenWindows());
                Assert.True(frm != null, "the maker ended: " + mainError);
                Exception error = null;
                IAsyncResult done = frm.BeginInvoke(new MethodInvoker(() =>
                {
                    try { body(frm); }
                    catch (Exception e) { error = e; }
                }));
                if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(90)))
                {
                    string open = UiThread.OpenWindows();
                    foreach (Form modal in OpenForms().Where(f => f.Modal).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                    throw new TimeoutException("the maker's steps did not end; open windows: " + open);
                }
                if (error != null)
                    throw new Exception(error.Message, error);
            }
            finally
            {
                if (frm != null)
                    frm.BeginInvoke(new MethodInvoker(frm.Close));
                else
                    foreach (Form modal in OpenForms().Where(f => f.Modal && f.IsHandleCreated).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                // The splash runs on a thread of its own (not a background one), which the window's load ends; a start
                // that fails before it is ended here.
                CloseSplash();
                // Closing on the price page saves a multi-price table and builds its PDF (FrmCreatePricePdf); a message
                // that the building shows is answered, then the building's window closed as a user does, so that the
                // window can close.
                DateTime until = DateTime.Now.AddSeconds(30);
                bool answered = false;
                while (!owner.Join(200) && DateTime.Now < until)
                {
                    List<Form> modals = OpenForms().Where(f => f.Modal && f.IsHandleCreated && f.Visible).ToList();
                    List<Form> messages = modals.Where(f => f.GetType().Name == "FrmMessage").ToList();
                    answered |= messages.Count > 0;
                    foreach (Form modal in messages.Count > 0 ? messages : answered ? modals.Where(f => f.GetType().Name == "FrmCreatePricePdf").ToList() : messages)
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                }
                if (owner.IsAlive)
                {
                    owner.Abort();
                    Assert.True(owner.Join(TimeSpan.FromSeconds(20)), "the maker's thread still runs; open windows: " + UiThread.OpenWindows());
                }
            }
        }

        /// <summary>The open windows, read from this thread while the maker's threads open theirs (a read that meets a change is taken again).</summary>
        private static List<Form> OpenForms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { }
            }
        }

        private static void CloseSplash()
        {
            Form splash = null;
            SpinWait.SpinUntil(() => (splash = Maker.FrmSplash.Instance) != null && splash.IsHandleCreated || Maker.FrmSplash.splashThread?.IsAlive == false, 20000);
            if (splash != null && splash.IsHandleCreated)
                splash.BeginInvoke(new MethodInvoker(splash.Close));
            Thread splashThread = Maker.FrmSplash.splashThread;
            Assert.True(splashThread == null || splashThread.Join(TimeSpan.FromSeconds(20)), "the splash still up");
        }

        /// <summary>
        /// The link's project opens in the maker's window (the edit folder made from the pack folder); 清单 shows the
        /// project's bill of quantities, and leaving it for 经济标 saves the bill: bill.xml holds the project and the
        /// bidder, and the bill's PDF is made.
        /// </summary>
        [Fact]
        public void AProjectOpensFromItsLinkAndItsBillIsSaved()
        {
            string edit = Path.Combine(_pack, "EditBuffer");
            RunMaker(frm =>
            {
                Assert.Equal("投标文件制作工具 - [DEMO-26]示例办公楼工程", frm.Text);
                Assert.True(File.Exists(Path.Combine(edit, "bill.mdb")), "the edit folder holds the pack's bill");
                UiThread.Raise(frm.Controls.Find("lblListFile", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                TreeView tree = null;
                Assert.True(UiThread.PumpUntil(() => (tree = frm.Controls.Find("ProjectTreeView", true).OfType<TreeView>().FirstOrDefault(t => t.Visible)) != null, 20000), "the bill's tree");
                Assert.Equal("基本信息,工程量清单报价说明,示例办公楼工程", string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
                Assert.False(File.Exists(Path.Combine(edit, "bill.xml")), "bill.xml before the bill is left");
                UiThread.Raise(frm.Controls.Find("lblPrice", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(edit, "bill.xml")) && File.Exists(Path.Combine(edit, "bill.pdf")), 20000), "the saved bill");
            });
            string xml = File.ReadAllText(Path.Combine(edit, "bill.xml"));
            Assert.Contains("名称=\"示例办公楼工程\"", xml);
            Assert.Contains("企业名称=\"测试投标单位\"", xml);
        }

        /// <summary>
        /// Makes the pack's price table a multi-price one (type 02), which the price page shows in 168's FrmMulPrice: its
        /// item file, its item grid (名称, 数量, 单价, 合价; 数量 and 单价 to fill) and its total grid, as that table reads them.
        /// </summary>
        private void MakeMultiPriceTable()
        {
            File.WriteAllText(Path.Combine(_pack, "BidPriceTableIndex.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><BidPriceTableInfoList><bidPriceTableItemInfo>"
                + "<name>分项报价表</name><packId>1</packId><packCode></packCode><priceTableType>02</priceTableType><subjectPriceTableType>00</subjectPriceTableType></bidPriceTableItemInfo></BidPriceTableInfoList>");
            File.WriteAllText(Path.Combine(_pack, "MulPrice_1.htm"), "<html><head><meta charset=\"utf-8\"></head><body>分项报价表</body></html>");
            File.WriteAllText(Path.Combine(_pack, "MulPriceFileItem_1.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><fileItem><name>分项报价表</name><title>投标人名称：</title>"
                + "<titleValue>测试投标单位</titleValue><unit>元</unit><currencyName>人民币</currencyName><currencyCode>CNY</currencyCode><instruction>数量与单价相乘得合价。</instruction></fileItem>");
            File.WriteAllText(Path.Combine(_pack, "MulPriceGrid_1.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><table code=\"T1\" rowCount=\"3\" columnCount=\"4\">"
                + "<tr isTitle=\"true\"><td colType=\"name\" isNeedFill=\"false\" width=\"40%\">名称</td><td colType=\"number\" isNeedFill=\"true\" width=\"20%\">数量</td>"
                + "<td colType=\"singlePrice\" isNeedFill=\"true\" width=\"20%\">单价</td><td colType=\"price\" isNeedFill=\"false\" width=\"20%\">合价</td></tr>"
                + "<tr><td>平整场地</td><td></td><td></td><td></td></tr><tr><td>土方开挖</td><td></td><td></td><td></td></tr></table>");
            File.WriteAllText(Path.Combine(_pack, "MulTotalPriceGrid_1.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><table code=\"TT1\" rowCount=\"1\" columnCount=\"2\">"
                + "<tr rowType=\"totalPrice\" isBidPrice=\"true\" code=\"TOTAL\"><td isTitle=\"true\" width=\"30%\">投标总价</td><td width=\"70%\"></td></tr></table>");
        }

        /// <summary>经济标: the price page with the multi-price table's item grid.</summary>
        private static SourceGrid.Grid OpenPriceTable(Maker.FrmMain frm)
        {
            UiThread.Raise(frm.Controls.Find("lblPrice", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            SourceGrid.Grid grid = null;
            Assert.True(UiThread.PumpUntil(() => (grid = frm.Controls.Find("gridMulPrice", true).OfType<SourceGrid.Grid>().FirstOrDefault(g => g.Visible && g.RowsCount == 3)) != null, 20000),
                "the multi-price table's grid");
            return grid;
        }

        /// <summary>
        /// Types keys into a cell as a user does: the cell selected, the first key starts its editor (through the editor's key
        /// check), the others go to the editor's box (a key the check lets through is put in), Enter ends the edit.
        /// </summary>
        internal static void Type(SourceGrid.Grid grid, int row, int column, string keys)
        {
            grid.Selection.Focus(new SourceGrid.Position(row, column), true);
            if ((grid[row, column].Editor.EditableMode & SourceGrid.EditableMode.AnyKey) == 0)
            {
                // 216's own tables start a cell's editor on a click only: the cell is clicked.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, Enumerable.Range(0, column).Sum(c => grid.Columns[c].Width) + 5,
                    Enumerable.Range(0, row).Sum(r => grid.Rows[r].Height) + 5, 0);
                foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    UiThread.Raise(grid, step, click);
            }
            Func<DevAge.Windows.Forms.DevAgeTextBox> box = () => grid.Controls.OfType<DevAge.Windows.Forms.DevAgeTextBox>().FirstOrDefault(c => c.Visible);
            foreach (char key in keys)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(key);
                if (box() == null)
                    UiThread.Raise(grid, "OnKeyPress", press);
                else
                {
                    UiThread.Raise(box(), "OnKeyPress", press);
                    if (!press.Handled)
                        box().SelectedText = key.ToString();
                }
            }
            Assert.True(box() != null, "the cell's editor");
            UiThread.Raise(box(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        private static string Total(Maker.FrmMain frm)
        {
            // The page makes its table twice (on 经济标 and on its load): the shown one counts.
            Form table = frm.Controls.Find("gridMulPrice", true).First(g => g.Visible).FindForm();
            SourceGrid.Grid total = table.Controls.Find("gridTotal", true).OfType<SourceGrid.Grid>().First();
            return Convert.ToString(total[0, 1].Value);
        }

        /// <summary>
        /// 经济标 on a multi-price table: the quantities and unit prices typed give each row's amount and the total below
        /// the table, in figures and in words.
        /// </summary>
        [Fact]
        public void APriceTableFilledShowsItsAmountsAndTotal()
        {
            MakeMultiPriceTable();
            RunMaker(frm =>
            {
                SourceGrid.Grid grid = OpenPriceTable(frm);
                Assert.Equal("名称,数量,单价,合价", string.Join(",", Enumerable.Range(0, 4).Select(c => grid[0, c].Value)));
                Assert.StartsWith("小写：0元", Total(frm));
                Type(grid, 1, 1, "12");
                Type(grid, 1, 2, "5");
                Type(grid, 2, 1, "3");
                Type(grid, 2, 2, "10");
                Assert.Equal("60", Convert.ToString(grid[1, 3].Value));
                Assert.Equal("30", Convert.ToString(grid[2, 3].Value));
                Assert.Equal("小写：90元\r\n大写：玖拾元整", Total(frm));
            });
        }

        /// <summary>
        /// 经济标 on a multi-price table (the pack's price chapter in its index), filled, then 完成: leaving the price page
        /// makes the price chapter's PDF (168's FrmCreatePricePdf) holding the filled table, and 完成 lists it 已生成, again
        /// after a restart.
        /// </summary>
        [Fact]
        public void LeavingAFilledPriceTableMakesItsPdf()
        {
            MakeMultiPriceTable();
            File.WriteAllText(Path.Combine(_pack, "BidFileIndex.xml"), "<bidFileItemList xmlns=\"http://www.e-bidding.org\"><fileItem><id>P1</id><name>分项报价表</name>"
                + "<fileName>分项报价表.pdf</fileName><type>BidPrice</type></fileItem></bidFileItemList>");
            string pdfFile = null;
            RunMaker(frm =>
            {
                SourceGrid.Grid grid = OpenPriceTable(frm);
                Type(grid, 1, 1, "12");
                Type(grid, 1, 2, "5");
                List<string> said = BidFileStepsTests.AnsweringOk(() => UiThread.Raise(frm.Controls.Find("lblFinish", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.DoesNotContain(said, m => m.Contains("生成失败"));
                ListViewItem row = ((ListView)frm.Controls.Find("lvFiles", true)[0]).Items.Cast<ListViewItem>().Single();
                Assert.Equal("分项报价表 已生成", row.Text + " " + row.SubItems[2].Text);
                pdfFile = Path.Combine(_pack, "EditBuffer", Maker.Common.Consts.BidPriceFileItem.FileId + ".pdf");
            });
            using (PdfDocument pdf = PdfDocument.Open(pdfFile))
                Assert.Contains("平整场地", string.Concat(pdf.GetPages().Select(p => p.Text)));
            RunMaker(frm =>
            {
                BidFileStepsTests.AnsweringOk(() => UiThread.Raise(frm.Controls.Find("lblFinish", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                ListViewItem row = ((ListView)frm.Controls.Find("lvFiles", true)[0]).Items.Cast<ListViewItem>().Single();
                Assert.Equal("分项报价表 已生成", row.Text + " " + row.SubItems[2].Text);
            });
        }

        /// <summary>
        /// The quantity's editor refuses what is not a digit (or a second point) as it is typed: "a1x2" gives 12, and the
        /// amount and the total follow the 12.
        /// </summary>
        [Fact]
        public void ANonNumericQuantityIsRefusedAsItIsTyped()
        {
            MakeMultiPriceTable();
            RunMaker(frm =>
            {
                SourceGrid.Grid grid = OpenPriceTable(frm);
                Type(grid, 1, 1, "a1x2");
                Assert.Equal("12", Convert.ToString(grid[1, 1].Value));
                Type(grid, 1, 2, "2.5.");
                Assert.Equal("2.5", Convert.ToString(grid[1, 2].Value));
                Assert.Equal("30", Convert.ToString(grid[1, 3].Value));
                Assert.StartsWith("小写：30元", Total(frm));
            });
        }

        /// <summary>
        /// 投标文件 on a chapter that is a fill form (244's editor, embedded in the tool's page): 填写 shows its field, a
        /// value typed and 保存 write it into the chapter's PDF (another section clicked before 保存 asks, and 是 keeps the
        /// chapter chosen; after it a click moves); on the tool's next start the chapter shows the value again.
        /// </summary>
        [Fact]
        public void AChapterIsFilledAndSavedAndReadsBackWhenOpenedAgain()
        {
            // The chapter's Word file: a bookmark <prefix>_<data item>_<n> for its field, its data items the document variable DataItemList.
            Aspose.Words.Document doc = new Aspose.Words.Document();
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.Write("项目负责人：");
            builder.StartBookmark("gxebd_projectLeader_1");
            builder.EndBookmark("gxebd_projectLeader_1");
            doc.Variables.Add("DataItemList", "<dataItemList><dataItem><id>projectLeader</id><name>项目负责人</name><type>基本信息</type><editType>edit</editType></dataItem></dataItemList>");
            doc.Save(Path.Combine(_pack, "F004.docx"));
            // The chapters come from the tender's structure (TenderStruct.xml) where the site's setting says to read it.
            File.WriteAllText(Path.Combine(_pack, "TenderStruct.xml"), "<chapterList><chapter><id>C1</id><name>项目管理机构</name><chapterType>01</chapterType>"
                + "<fileName>项目管理机构.pdf</fileName><filePath>F004.docx</filePath><parentId></parentId><level>1</level><isNeedResponse>Y</isNeedResponse></chapter>"
                + "<chapter><id>C2</id><name>投标函</name><chapterType>01</chapterType><fileName>投标函.pdf</fileName><parentId></parentId><level>1</level><isNeedResponse>Y</isNeedResponse></chapter></chapterList>");
            string setting = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            string settings = File.ReadAllText(setting);
            PlatformWorkspace.Write(setting, settings.Replace("<appSettings>", "<appSettings><add key=\"IsReadForBidTemplateFile\" value=\"true\" />"), new System.Text.UTF8Encoding(false));
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
            string edit = Path.Combine(_pack, "EditBuffer");
            Func<Maker.FrmMain, Control> openChapter = frm =>
            {
                ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)frm.Controls.Find("BidFileObjListView", true)[0];
                BidFileStepsTests.Choose(tree, Maker.Common.Consts.BidFileInfoList.Single(c => c.Name == "项目管理机构"));
                WELRITEC.FillBidFile.View.FrmFillBidFile fill = null;
                Assert.True(UiThread.PumpUntil(() => (fill = frm.Controls.Find("FrmFillBidFile", true).OfType<WELRITEC.FillBidFile.View.FrmFillBidFile>().FirstOrDefault(f => f.Visible)) != null, 20000), "the fill form");
                Control field = fill.Controls.Find("projectLeader", true).Single();
                Assert.True(field.Visible, "the field shown beside the chapter");
                return field;
            };
            string pdfFile = null;
            try
            {
                RunMaker(frm =>
                {
                    Control field = openChapter(frm);
                    Assert.Equal("", field.Text);
                    // The chapter is one the bidder may leave out: 是 (fill it) first, which the form asks to check.
                    RadioButton fill = (RadioButton)field.FindForm().Controls.Find("radioT", true)[0];
                    Assert.Contains("您选择了是【项目管理机构】,请核对信息。", Assert.Single(BidFileStepsTests.AnsweringOk(fill.PerformClick)));
                    Assert.True(field.Enabled, "the field, once 是 is chosen");
                    field.Text = "ZhangSan";
                    // Another section clicked before 保存: 是 to the page's question keeps its section the one chosen; saved, a click moves.
                    ObjectListViewEx.TreeListView sections = (ObjectListViewEx.TreeListView)frm.Controls.Find("BidFileObjListView", true)[0];
                    object chapter = sections.SelectedObject, letter = Maker.Common.Consts.BidFileInfoList.Single(c => c.Name == "投标函");
                    System.Drawing.Rectangle row = sections.Items.Cast<ObjectListViewEx.OLVListItem>().First(i => i.RowObject == letter).Bounds;
                    Action click = () => { UiThread.ClickOnScreen(sections, new System.Drawing.Point(row.X + row.Width / 2, row.Y + row.Height / 2)); UiThread.Pump(1500); };
                    Assert.Contains("项目管理机构的内容为空，您是否要填写？", Assert.Single(BidFileStepsTests.AnsweringOk(click)));
                    Assert.Same(chapter, Assert.Single(sections.SelectedObjects));
                    ((Button)field.FindForm().Controls.Find("btnSave", true)[0]).PerformClick();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(click));
                    Assert.Same(letter, Assert.Single(sections.SelectedObjects));
                    pdfFile = Path.Combine(edit, Maker.Common.Consts.BidFileInfoList.Single(c => c.Name == "项目管理机构").FileId + ".pdf");
                    // The saved chapter counts as filled: 投标文件 is left (合成签章 asked for; the maker goes to 经济标 first).
                    List<string> said = BidFileStepsTests.AnsweringOk(() => UiThread.Raise(frm.Controls.Find("lblFinish", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    Assert.DoesNotContain(said, m => m.Contains("没有填写"));
                    Assert.NotEqual("lblEdit", ((Control)MainProgramTests.Field(frm, "currentLbl")).Name);
                });
                using (PdfDocument pdf = PdfDocument.Open(pdfFile))
                    Assert.Contains("ZhangSan", string.Concat(pdf.GetPages().Select(p => p.Text)));
                // The editor's preview is one control kept for the process: the next start's window makes its own.
                WELRITEC.FillBidFile.Common.Consts.PDFEditorForFinish = null;
                RunMaker(frm => Assert.Equal("ZhangSan", openChapter(frm).Text));
            }
            finally
            {
                PlatformWorkspace.Write(setting, settings, new System.Text.UTF8Encoding(false));
                WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
            }
        }

        /// <summary>
        /// 投标文件 on a tender letter edited in place (the site's IsUseImport false): 编辑, then 引用 picks a document of the
        /// chapter type's library folder (162's picker), which the chapter takes as its file in the edit folder and shows in
        /// 162's editor with the tender's name filled in; 保存预览 makes its PDF, 删除 closes it.
        /// </summary>
        [Fact]
        public void AChapterReferencesADocumentOfTheLibrary()
        {
            File.WriteAllText(Path.Combine(_pack, "TenderStruct.xml"), "<chapterList><chapter><id>C1</id><name>投标函</name><chapterType>01</chapterType>"
                + "<relChapterType>TenderLetter</relChapterType><fileName>投标函.pdf</fileName><parentId></parentId><level>1</level><isNeedResponse>Y</isNeedResponse></chapter></chapterList>");
            // The library (a category of the chapter's type, written here) holds one document.
            string library = WELRITEC.BaseLibrary.Application.GetApplicationQualificationsDataPath().Replace('\\', Path.DirectorySeparatorChar);
            string categories = Path.Combine(library, "BidFileCategory.xml");
            bool libraryBefore = Directory.Exists(library);
            byte[] categoriesBefore = File.Exists(categories) ? File.ReadAllBytes(categories) : null;
            string folder = Path.Combine(library, "TenderLetterTest");
            Directory.CreateDirectory(folder);
            File.WriteAllText(categories, "<?xml version=\"1.0\" encoding=\"utf-8\"?><BidFileCategorys><BidFileCategory><Id>1</Id><Name>投标函</Name>"
                + "<Type>TenderLetter</Type><FilePath>TenderLetterTest</FilePath></BidFileCategory></BidFileCategorys>");
            // The letter's project name is the bookmark bk_project, which the editor fills with the tender's name.
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(new Aspose.Words.Document());
            builder.Write("致：");
            builder.StartBookmark("bk_project");
            builder.Write("（项目名称）");
            builder.EndBookmark("bk_project");
            builder.Document.Save(Path.Combine(folder, "投标函范本.docx"));
            string setting = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            string settings = File.ReadAllText(setting);
            PlatformWorkspace.Write(setting, settings.Replace("<appSettings>", "<appSettings><add key=\"IsReadForBidTemplateFile\" value=\"true\" /><add key=\"IsUseImport\" value=\"false\" />"), new System.Text.UTF8Encoding(false));
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
            try
            {
                RunMaker(frm =>
                {
                    ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)frm.Controls.Find("BidFileObjListView", true)[0];
                    var chapter = Maker.Common.Consts.BidFileInfoList.Single(c => c.Name == "投标函");
                    BidFileStepsTests.Choose(tree, chapter);
                    Control reference = null;
                    Assert.True(UiThread.PumpUntil(() => (reference = frm.Controls.Find("FrmEditTypeReference", true).FirstOrDefault(f => f.Visible)) != null, 20000), "the chapter's editor");
                    UiThread.Raise(reference.Controls.Find("btnEdit", true)[0], "OnClick", EventArgs.Empty);
                    MainProgramTests.Answer(() => UiThread.Raise(reference.Controls.Find("btnRefre", true)[0], "OnClick", EventArgs.Empty), () =>
                    {
                        Form picker = OpenForms().FirstOrDefault(f => f.GetType().FullName == "WELRITEC.BidLibrary.Frmain" && f.Visible);
                        if (picker == null)
                            return false;
                        ListView files = (ListView)picker.Controls.Find("lvFiles", true)[0];
                        Assert.Equal("投标函范本.docx", files.Items.Cast<ListViewItem>().Single().Text);
                        files.Items[0].Selected = true;
                        ((Button)picker.Controls.Find("btnRef", true)[0]).PerformClick();
                        return true;
                    });
                    Assert.Equal("投标函范本.docx", (string)chapter.FileName);
                    // The copy is shown in 162's editor with the project's name in it; 保存预览 saves it and makes its PDF.
                    Control editor = reference.Controls.Find("exOffice1", true).Single();
                    Assert.True(editor.Visible, "the document's editor");
                    Assert.Contains("致：示例办公楼工程", ((Comm.Controls.Office.ExOffice)editor).ActiveDocument.Content.Text);
                    UiThread.Raise(reference.Controls.Find("btnPreview", true)[0], "OnClick", EventArgs.Empty);
                    using (PdfDocument pdf = PdfDocument.Open(Path.Combine(_pack, "EditBuffer", chapter.FileId + ".pdf")))
                        Assert.Contains("示例办公楼工程", string.Concat(pdf.GetPages().Select(p => p.Text)));
                    // The preview shows 编辑 alone.
                    Assert.Equal("btnEdit", string.Join(",", new[] { "btnDel", "btnRefre", "btnEdit", "btnPreview" }.Where(b => reference.Controls.Find(b, true)[0].Visible)));
                    // 删除, confirmed, closes the document with no other message.
                    List<string> said = new List<string>();
                    using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 300 })
                    {
                        boxes.Tick += (s, e) =>
                        {
                            foreach (Form box in OpenForms().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            }
                        };
                        boxes.Start();
                        UiThread.Raise(reference.Controls.Find("btnDel", true)[0], "OnClick", EventArgs.Empty);
                    }
                    Assert.Equal(new[] { "是否确定删除投标函" }, said);
                    Assert.Null(((Comm.Controls.Office.ExOffice)editor).ActiveDocument);
                    Assert.Equal("", chapter.FileId);
                });
            }
            finally
            {
                PlatformWorkspace.Write(setting, settings, new System.Text.UTF8Encoding(false));
                WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
                Directory.Delete(libraryBefore ? folder : library, true);
                if (categoriesBefore != null)
                    File.WriteAllBytes(categories, categoriesBefore);
                else if (libraryBefore)
                    File.Delete(categories);
            }
        }

        /// <summary>
        /// 投标文件 on 资格审查资料 (the edit folder's index holding its sections 营业执照, with two licences, and 其他资质):
        /// 营业执照's cards show, and its editor keeps its window when chosen again after 其他资质 (under Mono a window made
        /// anew draws none of its cards).
        /// </summary>
        [Fact]
        public void AQualificationSectionShowsItsCardsWhenChosenAgain()
        {
            // The first start makes the edit folder; the sections are then put in its index.
            RunMaker(frm => { });
            string edit = Path.Combine(_pack, "EditBuffer");
            File.WriteAllText(Path.Combine(edit, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>资格审查资料</name><fileName /><type>Business</type>"
                + "<chapterType>EnterpriseQualification</chapterType><id>EQ</id></fileItem><fileItem><name>营业执照</name><fileName /><chapterType>EQ_BusinessLicense</chapterType>"
                + "<id>EQ1</id><pId>EQ</pId></fileItem><fileItem><name>其他资质</name><fileName /><chapterType>EQ_Qualification</chapterType><id>EQ2</id><pId>EQ</pId></fileItem></bidFileItemList>");
            File.WriteAllText(Path.Combine(edit, "BusinessLicense.xml"), "<BusinessLicenses><businessLicense><id>L1</id><authorityName>营业执照一</authorityName></businessLicense>"
                + "<businessLicense><id>L2</id><authorityName>营业执照二</authorityName></businessLicense></BusinessLicenses>");
            RunMaker(frm =>
            {
                ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)frm.Controls.Find("BidFileObjListView", true)[0];
                BidFileStepsTests.Choose(tree, Maker.Common.Consts.BidFileInfoList.Single(c => c.Name == "资格审查资料"));
                Maker.FrmEnterpriseQualification qualifications = ((Maker.FrmEdit)MainProgramTests.Field(frm, "frmEdit"))._frmEnterpriseQualification;
                ObjectListViewEx.ObjectListView sections = (ObjectListViewEx.ObjectListView)MainProgramTests.Field(qualifications, "BidFileObjListView");
                Control cards = qualifications.Controls.Find("FLP", true)[0];
                Assert.Equal("营业执照一,营业执照二", string.Join(",", cards.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Controls[0].Text)));
                IntPtr window = cards.FindForm().Handle;
                sections.SelectedIndex = 1;
                UiThread.Pump(500);
                sections.SelectedIndex = 0;
                UiThread.Pump(500);
                Assert.True(cards.Visible, "营业执照's cards");
                Assert.Equal(window, cards.FindForm().Handle);
            });
        }

        /// <summary>
        /// 清单's 基本信息: the bidder's name edited in its cell, then 经济标 (the bill left and saved); on the tool's next start on
        /// the same folder the bill shows the new name.
        /// </summary>
        [Fact]
        public void AnEditedBillValueIsSavedAndReadsBackOnTheNextStart()
        {
            Func<Maker.FrmMain, ObjectListViewEx.ObjectListView> openInformation = frm =>
            {
                UiThread.Raise(frm.Controls.Find("lblListFile", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                TreeView tree = null;
                Assert.True(UiThread.PumpUntil(() => (tree = frm.Controls.Find("ProjectTreeView", true).OfType<TreeView>().FirstOrDefault(t => t.Visible)) != null, 20000), "the bill's tree");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "基本信息");
                return (ObjectListViewEx.ObjectListView)tree.FindForm().Controls.Find("BillOLV", true)[0];
            };
            Func<ObjectListViewEx.ObjectListView, ObjectListViewEx.OLVListItem> bidder = olv => olv.Items.Cast<ObjectListViewEx.OLVListItem>().Single(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == "投标人"));
            RunMaker(frm =>
            {
                ObjectListViewEx.ObjectListView olv = openInformation(frm);
                int content = olv.Columns.Cast<ObjectListViewEx.OLVColumn>().Single(c => c.Name == "INFO_CONTENT").Index;
                olv.EditSubItem(bidder(olv), content);
                TextBox box = olv.Controls.OfType<TextBox>().Single();
                Assert.Equal("测试投标单位", box.Text);
                box.Text = "新投标单位";
                olv.FinishCellEdit();
                UiThread.Raise(frm.Controls.Find("lblPrice", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(_pack, "EditBuffer", "bill.xml")), 20000), "the saved bill");
            });
            Assert.Contains("企业名称=\"新投标单位\"", File.ReadAllText(Path.Combine(_pack, "EditBuffer", "bill.xml")));
            RunMaker(frm =>
            {
                ObjectListViewEx.ObjectListView olv = openInformation(frm);
                Assert.Contains("新投标单位", bidder(olv).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
            });
        }

        /// <summary>
        /// Makes the pack's bill one of type 01 (the HB bill, 119's bill project): bill.mdb as the shipped HB bill.sql makes
        /// it, holding the tender's two bill items of the unit 建筑工程; and the bidder's Excel bill of that unit (its summary
        /// and the two items priced, quantities as the tender's).
        /// </summary>
        private string MakeHBBill()
        {
            File.WriteAllText(Path.Combine(_pack, "DocProps.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><docProps><stageType>01</stageType><billType>01</billType></docProps>");
            File.Delete(Path.Combine(_pack, "bill.mdb"));
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(_pack, "bill.mdb")))
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(Maker.Common.Consts.BillTemplateDBPath, "bill.sql")) + @"
insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PARENT_ID, KIND, SUPPLIER_ID, IS_IMPORT, TOTAL) values
  ('P0', '示例办公楼工程', '', '01', '02', 'N', 0), ('S1', '一号楼', 'P0', '02', '02', 'N', 0), ('U1', '建筑工程', 'S1', '03', '02', 'N', 0);
insert into obe_project_Information (INFO_ID, INFO_TYPE, INFO_CODE, INFO_NAME, INFO_CONTENT) values
  (1, '工程信息', 'GCMC', '工程名称', '示例办公楼工程'), (2, '投标信息', 'TBR', '投标人', '测试投标单位'), (3, '投标信息', 'GCGCZZJX', '投标总价', '');
insert into obe_explain_table (PROJECT_ID, EXPLAIN_CONTENT) values ('P0', null);
insert into obe_bill_table (BILL_TABLE_ID, PROJECT_ID, KIND, SORT_NO, DISP_NO, BILL_CODE, BILL_NAME, PROJECT_ATTR, UNIT, QUANTITY) values
  ('Z1', 'U1', '02', 1, '1', '010101001001', '平整场地', '一类土', 'm2', 100), ('Z2', 'U1', '02', 2, '2', '010101002001', '挖一般土方', '深度2m', 'm3', 50);";
                    command.ExecuteNonQuery();
                }
            }
            NPOI.XSSF.UserModel.XSSFWorkbook book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            Action<NPOI.SS.UserModel.ISheet, object[][]> rows = (sheet, values) =>
            {
                for (int r = 0; r < values.Length; r++)
                    for (int c = 0; c < values[r].Length; c++)
                        if (values[r][c] is double number) (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(number);
                        else (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue((string)values[r][c]);
            };
            rows(book.CreateSheet("单位工程汇总表"), new[] { new object[] { "单位工程汇总表" }, new object[] { "序号", "汇总内容", "金额" },
                new object[] { "1", "分部分项工程费", 2450d }, new object[] { "2", "合计", 2450d } });
            rows(book.CreateSheet("分部分项工程量清单与计价表"), new[] { new object[] { "分部分项工程量清单与计价表" },
                new object[] { "序号", "项目编码", "项目名称", "项目特征描述", "计量单位", "工程量", "综合单价", "合价" },
                new object[] { "1", "010101001001", "平整场地", "一类土", "m2", 100d, 12.5, 1250d },
                new object[] { "2", "010101002001", "挖一般土方", "深度2m", "m3", 50d, 24d, 1200d } });
            string excel = Path.Combine(_pack, "清单计价.xlsx");
            using (FileStream file = File.Create(excel))
                book.Write(file);
            return excel;
        }

        /// <summary>
        /// 清单 of a type 01 bill: the Excel bill imported into the unit (its file chosen, the matched sheets confirmed) is
        /// checked against the tender's items and written into bill.mdb, and the project's total follows; in the grid the
        /// quantity's number editor takes a number and refuses text, and the edit of a bill item is not kept (only the
        /// bidder's information is written back); leaving the bill saves bill.xml and bill.pdf; the next start shows the
        /// imported prices and the total.
        /// </summary>
        [Fact]
        public void AnExcelBillIsImportedIntoTheHBBillSavedAndReadBack()
        {
            string excel = MakeHBBill();
            // The bill's total goes to the price page when the bill is left: a multi-price table (the HTML one's page, a
            // WebBrowser, holds no document under Mono).
            MakeMultiPriceTable();
            string edit = Path.Combine(_pack, "EditBuffer");
            Func<Maker.FrmMain, TreeView> openBill = frm =>
            {
                UiThread.Raise(frm.Controls.Find("lblListFile", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                TreeView tree = null;
                Assert.True(UiThread.PumpUntil(() => (tree = frm.Controls.Find("ProjectTreeView", true).OfType<TreeView>().FirstOrDefault(t => t.Visible)) != null, 20000), "the bill's tree");
                return tree;
            };
            Func<TreeView, string[], TreeNode> node = (tree, path) =>
            {
                TreeNodeCollection nodes = tree.Nodes;
                TreeNode found = null;
                foreach (string text in path)
                {
                    found = nodes.Cast<TreeNode>().Single(n => n.Text == text);
                    nodes = found.Nodes;
                }
                return found;
            };
            Func<TreeView, ObjectListViewEx.ObjectListView> grid = tree => (ObjectListViewEx.ObjectListView)tree.FindForm().Controls.Find("BillOLV", true)[0];
            RunMaker(frm =>
            {
                TreeView tree = openBill(frm);
                Form bill = tree.FindForm();
                tree.SelectedNode = node(tree, new[] { "示例办公楼工程", "一号楼", "建筑工程" });
                using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    answer.Tick += (s, e) =>
                    {
                        FileDialog open = OpenForms().Where(f => f.Visible && f.GetType().Namespace == "System.Windows.Forms").Select(ProjectModules2Tests.DialogOf).FirstOrDefault(d => d != null);
                        if (open != null)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open)).Text = excel;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(open, new object[] { null, EventArgs.Empty });
                        }
                        foreach (Form sheets in OpenForms().OfType<WELRITEC.BillProject.ShowCheckExcelForm>().Where(f => f.Visible))
                            sheets.DialogResult = DialogResult.OK;
                    };
                    answer.Start();
                    ((ToolStripButton)bill.GetType().GetField("importSummaryBtn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bill)).PerformClick();
                }
                // The import runs on a thread of its own; when it is done the tree goes on to the unit's first table.
                Assert.True(UiThread.PumpUntil(() => tree.Enabled && tree.SelectedNode?.Text == "单位工程汇总", 30000), "the imported bill; open windows: " + UiThread.OpenWindows());

                tree.SelectedNode = node(tree, new[] { "示例办公楼工程", "一号楼", "建筑工程", "分部分项工程量清单" });
                ObjectListViewEx.ObjectListView items = grid(tree);
                WELRITEC.BillProject.DataModel.BillTable item = (WELRITEC.BillProject.DataModel.BillTable)items.GetModelObject(0);
                Assert.Equal(new double?[] { 12.5, 1250 }, new[] { item.PRICE, item.TOTAL });
                int quantity = items.Columns.Cast<ObjectListViewEx.OLVColumn>().ToList().FindIndex(c => c.AspectName == "QUANTITY");
                object taken = null;
                items.CellEditValidating += (s, e) => taken = e.NewValue;
                items.EditSubItem((ObjectListViewEx.OLVListItem)items.Items[0], quantity);
                items.Controls.OfType<WELRITEC.BillProject.RALVOBEX.Component.FloatCellEditorEx>().Single().Text = "120.5";
                items.FinishCellEdit();
                Assert.Equal(120.5, taken);
                items.EditSubItem((ObjectListViewEx.OLVListItem)items.Items[0], quantity);
                items.Controls.OfType<WELRITEC.BillProject.RALVOBEX.Component.FloatCellEditorEx>().Single().Text = "一百";
                items.FinishCellEdit();
                Assert.Equal(100d, taken);
                Assert.Equal(100d, item.QUANTITY);

                UiThread.Raise(frm.Controls.Find("lblPrice", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(edit, "bill.xml")) && File.Exists(Path.Combine(edit, "bill.pdf")), 20000), "the saved bill");
            });
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(edit, "bill.mdb")))
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "select group_concat(BILL_CODE || ':' || QUANTITY || ':' || PRICE, ',') from (select * from obe_bill_table where PROJECT_ID = 'U1' order by SORT_NO)";
                    Assert.Equal("010101001001:100.0:12.5,010101002001:50.0:24.0", command.ExecuteScalar());
                }
            }
            Assert.Contains("总价=\"2450\"", File.ReadAllText(Path.Combine(edit, "bill.xml")));
            RunMaker(frm =>
            {
                TreeView tree = openBill(frm);
                tree.SelectedNode = node(tree, new[] { "基本信息" });
                Assert.Contains("2450", grid(tree).Items.Cast<ListViewItem>().Single(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == "投标总价")).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
                tree.SelectedNode = node(tree, new[] { "示例办公楼工程", "一号楼", "建筑工程", "分部分项工程量清单" });
                Assert.Equal(24d, ((WELRITEC.BillProject.DataModel.BillTable)grid(tree).GetModelObject(1)).PRICE);
            });
        }

        /// <summary>
        /// Makes the pack's price table a device one (PRIRILOR, subjectPriceTableType 01), which the price page shows in 216's
        /// FrmPRIRILORPrice: a sub table (设备报价表, its own files under its id 11: 序号, 名称, 数量, 单价, 合价) and the summary
        /// table, whose row for the sub table (subjectTableID 11, counted in its total) takes the sub table's total.
        /// </summary>
        private void MakeDevicePriceTables()
        {
            File.WriteAllText(Path.Combine(_pack, "BidPriceTableIndex.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><BidPriceTableInfoList><bidPriceTableItemInfo>"
                + "<name>报价汇总表</name><packId>1</packId><packCode></packCode><priceTableType>02</priceTableType><subjectPriceTableType>01</subjectPriceTableType>"
                + "<subjectSubItemList><bidPriceTableItemInfo><name>设备报价表</name><packId>11</packId><priceTableType>02</priceTableType><subjectPriceTableType>01</subjectPriceTableType>"
                + "<subjectItemPriceTableType>10</subjectItemPriceTableType></bidPriceTableItemInfo></subjectSubItemList></bidPriceTableItemInfo></BidPriceTableInfoList>");
            File.WriteAllText(Path.Combine(_pack, "MulPrice_1.htm"), "<html><head><meta charset=\"utf-8\"></head><body>报价汇总表</body></html>");
            Func<string, string> td = text => "<td rowspan=\"1\" colspan=\"1\" isNeedFill=\"false\" width=\"20%\">" + text + "</td>";
            Func<string, string, string> title = (colType, text) => "<td rowspan=\"1\" colspan=\"1\" colType=\"" + colType + "\" isNeedFill=\""
                + (colType == "number" || colType == "singlePrice") .ToString().ToLower() + "\" width=\"20%\">" + text + "</td>";
            foreach (string id in new[] { "1", "11" })
            {
                File.WriteAllText(Path.Combine(_pack, "MulPriceFileItem_" + id + ".xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><fileItem><name>" + (id == "1" ? "报价汇总表" : "设备报价表")
                    + "</name><title>投标人名称：</title><titleValue>测试投标单位</titleValue><unit>元</unit><currencyName>人民币</currencyName><currencyCode>CNY</currencyCode><instruction></instruction></fileItem>");
                File.WriteAllText(Path.Combine(_pack, "MulTotalPriceGrid_" + id + ".xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><table rowCount=\"1\" columnCount=\"2\">"
                    + "<tr rowType=\"totalPrice\" height=\"40\">" + td("投标总价") + td("") + "</tr></table>");
            }
            // A row counts in a total where its first cell is a number (序号).
            File.WriteAllText(Path.Combine(_pack, "MulPriceGrid_11.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><table rowCount=\"3\" columnCount=\"5\">"
                + "<tr isTitle=\"true\" rowType=\"header\" height=\"40\">" + title("", "序号") + title("name", "名称") + title("number", "数量") + title("singlePrice", "单价") + title("price", "合价") + "</tr>"
                + "<tr rowType=\"data\" height=\"40\">" + td("1") + td("水泵") + td("") + td("") + td("") + "</tr><tr rowType=\"data\" height=\"40\">" + td("2") + td("风机") + td("") + td("") + td("") + "</tr></table>");
            File.WriteAllText(Path.Combine(_pack, "MulPriceGrid_1.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><table rowCount=\"2\" columnCount=\"3\">"
                + "<tr isTitle=\"true\" rowType=\"header\" height=\"40\">" + title("", "序号") + title("name", "名称") + title("price", "合价") + "</tr>"
                + "<tr rowType=\"data\" height=\"40\" subjectTableID=\"11\" isCount=\"true\" isCanEdit=\"false\">" + td("1") + td("设备报价表") + td("") + "</tr></table>");
        }

        /// <summary>
        /// 经济标 on device price tables: the sub table's quantities and unit prices give its amounts and total, and the
        /// summary table's row for it and the summary's total take that total.
        /// </summary>
        [Fact]
        public void ADeviceSubTablesTotalGoesIntoTheSummaryTable()
        {
            MakeDevicePriceTables();
            RunMaker(frm =>
            {
                SourceGrid.Grid grid = OpenPriceTable(frm);
                Assert.Equal("序号,名称,数量,单价,合价", string.Join(",", Enumerable.Range(0, 5).Select(c => grid[0, c].Value)));
                Type(grid, 1, 2, "12");
                Type(grid, 1, 3, "5");
                Type(grid, 2, 2, "3");
                Type(grid, 2, 3, "10");
                Assert.Equal("60", Convert.ToString(grid[1, 4].Value));
                Assert.Equal("30", Convert.ToString(grid[2, 4].Value));
                Assert.Equal("小写：90元\r\n大写：玖拾元整", Total(frm));
                Form tables = grid.FindForm();
                ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)tables.Controls.Find("BidFileObjListView", true)[0];
                Assert.Equal("设备报价表,报价汇总表", string.Join(",", list.Objects.Cast<WELRITEC.PriceModels.BidPriceTableItemInfo>().Select(t => t.Name)));
                list.SelectedIndex = 1;
                SourceGrid.Grid summary = tables.Controls.Find("gridMulPrice", true).OfType<SourceGrid.Grid>().Single(g => g.Visible);
                Assert.Equal("设备报价表 90", summary[1, 1].Value + " " + summary[1, 2].Value);
                Assert.Equal("小写：90元\r\n大写：玖拾元整", Total(frm));
            });
        }

        /// <summary>
        /// 经济标 on device price tables whose summary table has an empty row above the sub table's row and its 名称 column's
        /// content aligned left: the empty row is dropped, the sub table's total still goes into the sub table's row and the
        /// summary's total, and the row's 名称 is aligned left.
        /// </summary>
        [Fact]
        public void ASummaryTableWithAnEmptyRowTakesTheSubTablesTotalInItsRow()
        {
            MakeDevicePriceTables();
            Func<string, string> td = text => "<td rowspan=\"1\" colspan=\"1\" isNeedFill=\"false\" width=\"20%\">" + text + "</td>";
            File.WriteAllText(Path.Combine(_pack, "MulPriceGrid_1.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><table rowCount=\"3\" columnCount=\"3\">"
                + "<tr isTitle=\"true\" rowType=\"header\" height=\"40\">" + td("序号") + "<td rowspan=\"1\" colspan=\"1\" colType=\"name\" isNeedFill=\"false\" width=\"20%\" "
                + "contentAlignment=\"alignmentLeft\">名称</td><td rowspan=\"1\" colspan=\"1\" colType=\"price\" isNeedFill=\"false\" width=\"20%\">合价</td></tr>"
                + "<tr rowType=\"data\" height=\"40\">" + td("") + td("") + td("") + "</tr>"
                + "<tr rowType=\"data\" height=\"40\" subjectTableID=\"11\" isCount=\"true\" isCanEdit=\"false\">" + td("1") + td("设备报价表") + td("") + "</tr></table>");
            RunMaker(frm =>
            {
                SourceGrid.Grid grid = OpenPriceTable(frm);
                Type(grid, 1, 2, "12");
                Type(grid, 1, 3, "5");
                Form tables = grid.FindForm();
                ((ObjectListViewEx.ObjectListView)tables.Controls.Find("BidFileObjListView", true)[0]).SelectedIndex = 1;
                SourceGrid.Grid summary = tables.Controls.Find("gridMulPrice", true).OfType<SourceGrid.Grid>().Single(g => g.Visible);
                Assert.Equal(2, summary.RowsCount);
                Assert.Equal("设备报价表 60", summary[1, 1].Value + " " + summary[1, 2].Value);
                Assert.Equal(DevAge.Drawing.ContentAlignment.MiddleLeft, summary[1, 1].View.TextAlignment);
                Assert.Equal("小写：60元\r\n大写：陆拾元整", Total(frm));
            });
        }

        /// <summary>
        /// A single price table written as a horizontal table of two label rows, each with its value row, read into the price
        /// file: the conversion succeeds and the price file holds the total of the first pair and the deposit of the second.
        /// </summary>
        [Fact]
        public void AHorizontalPriceTableOfTwoRowPairsIsReadWhole()
        {
            string html = Path.Combine(_pack, "price.htm"), xml = Path.Combine(_pack, "BidPrice.xml");
            File.WriteAllText(html, "<html><body><table id='gxebdItem_price_Horizontal_Table'><tr><td>项目名称</td><td>投标总价（元）</td></tr>"
                + "<tr><td>示例办公楼工程</td><td><input id='gxebdprice_lowercase_1' value='600000'></input></td></tr>"
                + "<tr><td>工期（日历天）</td><td>履约担保（元）</td></tr>"
                + "<tr><td>90</td><td><input id='gxebdprice_bidDeposit_1' value='5000'></input></td></tr></table></body></html>");
            Assert.True(Maker.XmlAndHtmlInterconversion.UseHtmlAgilityPackTurnHtmlToXml(html, xml, new List<string>()), "the price table read");
            WELRITEC.PriceModels.BidPriceInfo price = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.PriceModels.BidPriceInfoList>(xml, "bidPriceList").BidPriceItems.Single();
            Assert.Equal("600000", (string)price.PriceItem.Value);
            Assert.Equal("bidDeposit 5000", string.Join(",", price.PriceItems.Select(i => (string)i.Id + " " + (string)i.Value)));
        }

        /// <summary>
        /// A price page's HTML whose head holds a script and no style: its bookmark becomes an input box.
        /// </summary>
        [Fact]
        public void APricePageWithAScriptAndNoStyleGetsItsInputs()
        {
            Assert.True(Maker.HtmlHelper.ReplaceBookmarkToInput("<html><head><title>报价</title><script type='text/javascript'>var a = 1;</script></head><body>"
                + "<p>投标总价：<span style='mso-bookmark:gxebdprice_lowercase_1'><span style='color:blue'>600000</span></span>元</p></body></html>", "元", out string result), "the page converted");
            Assert.Contains("id='gxebdprice_lowercase_1'", result);
        }
    }
}

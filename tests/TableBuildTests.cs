using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 167's format chapter (投标文件格式, 134's tender structure): a structure item's table built in 148's FrmListTable.
    /// </summary>
    public class TableBuildTests : IDisposable
    {
        private readonly BidOpeningListTests _start = new BidOpeningListTests();
        private readonly Assembly _maker = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingFileMaker.exe"));

        public void Dispose()
        {
            _start.Dispose();
        }

        /// <summary>
        /// Job 4, build a table: 施工组织设计's table 主要施工机械表 | 编辑 opens the table editor; 添加行 and a cell's text, then
        /// 确认, write the table's XML and the table into the chapter's Word file at its bookmark; 编辑 again reads it back.
        /// </summary>
        [Fact]
        public void AStructureTableBuiltInTheFormatChapterIsSavedAndReadBack()
        {
            string templates = Path.Combine(_start._env._root, "templates");
            string content = Path.Combine(_start._env._root, "content");
            Directory.CreateDirectory(templates);
            Directory.CreateDirectory(Path.Combine(content, "Chapters", "tables"));
            File.WriteAllText(Path.Combine(content, "FileNavigation.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>" +
                "<chapter><id>1</id><name>TenderDocumentXml</name><title>投标文件格式</title><chapterType>xml</chapterType><filePath>投标文件格式.docx</filePath><level>1</level><index>1</index></chapter>" +
                "</chapterList>", System.Text.Encoding.UTF8);
            File.WriteAllText(Path.Combine(content, "SingleFileBaseInfo.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><templateList><template><name>教学楼施工招标文件范本</name><professionalCode>01</professionalCode></template></templateList>",
                System.Text.Encoding.UTF8);
            File.WriteAllText(Path.Combine(content, "Chapters", "TenderStruct.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>" +
                "<chapter><id>s1</id><name>投标函</name><title>投标函</title><chapterType>01</chapterType><filePath>Chapters\\投标函.docx</filePath><level>1</level><index>1</index></chapter>" +
                "<chapter><id>s2</id><name>施工组织设计</name><title>施工组织设计</title><chapterType>01</chapterType><filePath>Chapters\\施工组织设计.docx</filePath><level>1</level><index>2</index>" +
                "<tableList><tableInfo><tableType>general</tableType><xmlPath>tables\\主要施工机械表.xml</xmlPath><bookMarkName>gxebdItem_table1</bookMarkName><tableName>主要施工机械表</tableName></tableInfo></tableList>" +
                "<relChapterType>ConstructionDesign</relChapterType></chapter></chapterList>", System.Text.Encoding.UTF8);
            // The table as 185's AsposeWordEx.SaveTableDataXML writes it from a Word table.
            File.WriteAllText(Path.Combine(content, "Chapters", "tables", "主要施工机械表.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><table rowCount=\"2\" width=\"700\" forbidAddNewRow=\"false\" columnCount=\"3\"><tr isTitle=\"true\" height=\"40\">" +
                string.Concat(new[] { "机械名称", "数量", "备注" }.Select(h => "<td isNeedFill=\"true\" colHeaderAlignment=\"alignmentCenter\" contentAlignment=\"alignmentCenter\" width=\"33.0%\">" + h + "</td>")) +
                "</tr><tr isTitle=\"false\" height=\"27\"><td></td><td></td><td></td></tr></table>", System.Text.Encoding.UTF8);
            new Aspose.Words.Document().Save(Path.Combine(content, "投标文件格式.docx"));
            new Aspose.Words.Document().Save(Path.Combine(content, "Chapters", "投标函.docx"));
            Aspose.Words.Document doc = new Aspose.Words.Document();
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.Writeln("主要施工机械表");
            builder.StartBookmark("gxebdItem_table1");
            builder.Write(" ");
            builder.EndBookmark("gxebdItem_table1");
            doc.Save(Path.Combine(content, "Chapters", "施工组织设计.docx"));
            System.IO.Compression.ZipFile.CreateFromDirectory(content, Path.Combine(templates, "教学楼施工招标文件范本.ezb"));
            _maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("TemplatePath").SetValue(null, templates + Path.DirectorySeparatorChar);
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Form frame = null;
            string editPath = null;
            string[] reopened = null;
            int opened = 0;

            // 编辑 in the operation column of the structure item's table list (the point whose hit is EditFile).
            Func<bool> clickEdit = () =>
            {
                ObjectListViewEx.ObjectListView tables = (ObjectListViewEx.ObjectListView)frame.Controls.Find("olvATList", true).FirstOrDefault();
                if (tables == null || !tables.Visible || tables.GetItemCount() == 0)
                    return false;
                System.Drawing.Rectangle row = tables.GetItem(0).Bounds;
                int x = Enumerable.Range(0, tables.Width).FirstOrDefault(i => Convert.ToString(tables.OlvHitTest(i, row.Top + row.Height / 2).UserData) == "EditFile");
                Assert.True(x > 0, "no 编辑 in the table list");
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, x, row.Top + row.Height / 2, 0);
                frame.BeginInvoke(new MethodInvoker(() =>
                {
                    UiThread.Raise(tables, "OnMouseDown", click);
                    UiThread.Raise(tables, "OnMouseUp", click);
                }));
                return true;
            };
            Func<Form> editor = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmListTable");

            try
            {
                UiThread.Run(() => MainProgramTests.Answer(TimeSpan.FromSeconds(120), () => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        Form library = Application.OpenForms.Cast<Form>()
                            .FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                        Control tile = library == null ? null : library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                            .FirstOrDefault(c => c.GetType().Name == "CtrlTemplateItem");
                        if (tile == null)
                            return false;
                        Control history = library.Controls.Find("pnlExFileSystemMenu", true)[0].Controls.Cast<Control>()
                            .First(c => c.GetType().Name == "NavigationUserControl" && (string)c.GetType().GetProperty("Title").GetValue(c) == "历史导入文件");
                        UiThread.Raise(history, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        UiThread.Raise(tile, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                        return true;
                    },
                    () =>
                    {
                        // 投标文件格式 opens on the structure's second item, 施工组织设计, with its table list.
                        frame = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmFrame");
                        if (frame == null || frame.Controls.Find("FrmTenderStruct", true).Length == 0 || frame.Controls.Find("pnlLoading", true)[0].Visible)
                            return false;
                        editPath = (string)_maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("EditPath").GetValue(null);
                        return clickEdit();
                    },
                    () =>
                    {
                        Form table = editor();
                        if (table == null)
                            return false;
                        SourceGrid.Grid grid = (SourceGrid.Grid)table.Controls.Find("gridMulPrice", true)[0];
                        UiThread.Raise(table.Controls.Find("lblAddRow", true)[0], "OnClick", EventArgs.Empty);
                        Assert.Equal(3, grid.RowsCount);
                        grid[2, 0].Value = "挖掘机";
                        grid[2, 1].Value = "2";
                        table.BeginInvoke(new MethodInvoker(((Button)table.Controls.Find("btnFinish", true)[0]).PerformClick));
                        return true;
                    },
                    () => editor() == null && clickEdit(),
                    () =>
                    {
                        Form table = editor();
                        if (table == null)
                            return false;
                        SourceGrid.Grid grid = (SourceGrid.Grid)table.Controls.Find("gridMulPrice", true)[0];
                        reopened = Enumerable.Range(0, grid.RowsCount).Select(r => grid[r, 0].Value + "/" + grid[r, 1].Value).ToArray();
                        table.BeginInvoke(new MethodInvoker(((Button)table.Controls.Find("btnCancel", true)[0]).PerformClick));
                        return true;
                    },
                    () =>
                    {
                        if (editor() != null)
                            return false;
                        frame.Close();
                        return true;
                    }));
            }
            finally
            {
                Process updater = (Process)_maker.GetType("WELRITEC.BiddingFileMaker.Program")
                    .GetField("AppUpdateProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                if (updater != null && !updater.HasExited)
                    updater.Kill();
            }
            Assert.Equal(new[] { "机械名称/数量", "/", "挖掘机/2" }, reopened);
            Assert.Contains("挖掘机", File.ReadAllText(Path.Combine(editPath, "Chapters", "tables", "主要施工机械表.xml")));
            Assert.Contains("挖掘机", new Aspose.Words.Document(Path.Combine(editPath, "Chapters", "施工组织设计.docx")).GetText());
        }

        /// <summary>
        /// Job 4, build a table: the columns chosen one after another in the table editor (序号; then 机械名称 and 规格型号
        /// together, both left-aligned 名称 columns; then 序号 again) keep their column types; 确认 saves them so.
        /// </summary>
        [Fact]
        public void ColumnsChosenInTheTableEditorKeepTheirTypes()
        {
            string xml = Path.Combine(_start._env._root, "主要施工机械表.xml");
            Func<string, string, string, string> column = (name, alignment, type) => "<td isNeedFill=\"true\" isMust=\"false\" colHeaderAlignment=\"alignmentCenter\" contentAlignment=\""
                + alignment + "\" colType=\"" + type + "\" width=\"33.0%\">" + name + "</td>";
            File.WriteAllText(xml, "<?xml version=\"1.0\" encoding=\"utf-8\"?><table rowCount=\"2\" width=\"700\" forbidAddNewRow=\"false\" columnCount=\"3\" tableType=\"类型\">"
                + "<tr isTitle=\"true\" height=\"40\">" + column("序号", "alignmentCenter", "index") + column("机械名称", "alignmentLeft", "name")
                + column("规格型号", "alignmentLeft", "name") + "</tr><tr isTitle=\"false\" height=\"27\"><td></td><td></td><td></td></tr></table>", System.Text.Encoding.UTF8);
            Type editor = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.TableLibManager.dll")).GetType("WELRITEC.TableLibManager.FrmListTable");
            UiThread.Run(() =>
            {
                using (Form table = (Form)Activator.CreateInstance(editor, "主要施工机械表", xml))
                {
                    table.Show();
                    SourceGrid.Grid grid = (SourceGrid.Grid)table.Controls.Find("gridMulPrice", true)[0];
                    foreach (int[] chosen in new[] { new[] { 0 }, new[] { 1, 2 }, new[] { 0 } })
                    {
                        grid.Selection.Focus(SourceGrid.Position.Empty, true);
                        foreach (int c in chosen)
                            grid.Selection.Focus(new SourceGrid.Position(1, c), false);
                        UiThread.Raise(grid, "OnClick", EventArgs.Empty);
                    }
                    ((Button)table.Controls.Find("btnFinish", true)[0]).PerformClick();
                }
            });
            System.Xml.Linq.XElement saved = System.Xml.Linq.XDocument.Load(xml).Root;
            Assert.Equal(new[] { "index", "name", "name" },
                saved.Element(saved.Name.Namespace + "tr").Elements(saved.Name.Namespace + "td").Select(td => (string)td.Attribute("colType")));
        }

        /// <summary>
        /// A general table's checkbox and button columns, built with no click handler as the table editor builds them,
        /// are a checkbox holding its state and a button cell holding its text.
        /// </summary>
        [Fact]
        public void AGeneralTablesCheckboxAndButtonColumnsKeepTheirCells()
        {
            var row = new WELRITEC.BidPriceLibrary.Model.SourceGridRow { Level = "1" };
            SourceGrid.Cells.Cell box = WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.GeneralTableSourceGridFileHelper.GenerateCell(row,
                new WELRITEC.BidPriceLibrary.Model.SourceGridCloumn { Type = "checkbox", ContentValue = "true" });
            SourceGrid.Cells.Cell button = WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.GeneralTableSourceGridFileHelper.GenerateCell(row,
                new WELRITEC.BidPriceLibrary.Model.SourceGridCloumn { Type = "button", ContentValue = "编辑" });
            Assert.IsType<SourceGrid.Cells.CheckBox>(box);
            Assert.Equal(true, box.Value);
            Assert.Equal("编辑", button.Value);
        }
    }
}

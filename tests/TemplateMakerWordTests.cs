using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Aspose.Words;
using ObjectListViewEx;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Model;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The template maker's Word chapter: WELRITEC.BiddingTemplateMaker.exe (039's Program) started with the
    /// parameters the library screen's 编辑 gives a 招标文件 material, its frame (FrmFrame) with the chapters of the
    /// template's FileNavigation.xml, the Word chapter's editor (165's FrmForWordNewEdit) with its data-item bookmarks, and
    /// 导出文件, which merges the chapters into the bidding file.
    /// </summary>
    public class TemplateMakerWordTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly string _template;
        private readonly string _export;

        public TemplateMakerWordTests()
        {
            // Each start of the tool is a process of its own: the manager it keeps (with the navigation it read) goes with it.
            typeof(FrmFrame).Assembly.GetType("WELRITEC.BiddingTemplateMakerNew.FrmMainControl").GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            _template = Path.Combine(_env._work, "BiddingFile", "BF1");
            _export = Path.Combine(_env._root, "export");
            Directory.CreateDirectory(Path.Combine(_template, "Chapters"));
            Directory.CreateDirectory(_export);
            File.WriteAllText(Path.Combine(_template, "SingleFileBaseInfo.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><templateList><template><id>BF1</id>"
                + "<name>范本甲</name><TemplateCode>BiddingFile</TemplateCode><TemplateName>招标文件</TemplateName></template></templateList>");
            File.WriteAllText(Path.Combine(_template, "FileNavigation.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>"
                + Chapter("c1", "招标公告") + Chapter("c2", "投标人须知") + "</chapterList>");
            Word("c1", "第一章 招标公告", "projectName:项目名称", "tenderer:招标人");
            Word("c2", "第二章 投标人须知", "projectName:项目名称");
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        private static string Chapter(string id, string title)
        {
            return $"<chapter><id>{id}</id><name>userDefinedChapter_{id}</name><title>{title}</title><chapterType>docx</chapterType>"
                + $"<filePath>Chapters\\{id}.docx</filePath><level>1</level><parentId>{id}</parentId></chapter>";
        }

        /// <summary>
        /// A chapter's document: its heading, and per data item a bookmark gxebd_&lt;id&gt;_1 and its entry in the DataItemList variable.
        /// </summary>
        private void Word(string id, string heading, params string[] items)
        {
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.Writeln(heading);
            string list = "";
            foreach (string[] item in items.Select(i => i.Split(':')))
            {
                builder.Write(item[1] + "：");
                builder.StartBookmark("gxebd_" + item[0] + "_1");
                builder.Write("【" + item[1] + "】");
                builder.EndBookmark("gxebd_" + item[0] + "_1");
                builder.Writeln();
                list += $"<dataItem><id>{item[0]}</id><name>{item[1]}</name><type>基本信息</type><editType>edit</editType></dataItem>";
            }
            doc.Variables.Add("DataItemList", "<dataItemList>" + list + "</dataItemList>");
            doc.Save(Path.Combine(_template, "Chapters", id + ".docx"));
        }

        private static Func<bool> Box(DialogResult answer, string text)
        {
            return () =>
            {
                FrmMessage box = M.Open<FrmMessage>();
                if (box == null || !M.Find(box, "label1").Text.Contains(text)) return false;
                box.DialogResult = answer;
                return true;
            };
        }

        /// <summary>
        /// The template maker opens on the template's first Word chapter (招标公告) with its two data items' bookmarks; the
        /// bookmark of 招标人 deleted (【删除】, answered 是) leaves the chapter's document without it and without the data item;
        /// 导出文件 into a chosen folder gives 范本甲.docx and .pdf holding both chapters in the navigation's order, each under
        /// its chapter's bookmark; closing is asked and the tool ends.
        /// </summary>
        [Fact]
        public void AWordChaptersBookmarkIsDeletedAndTheChaptersMergeIntoTheBiddingFile()
        {
            string[] listed = null;
            InTool(_template, "BF1", frame =>
            {
                TreeListView tree = null;
                Assert.True(UiThread.PumpUntil(() => frame.FrmMain != null && (tree = (TreeListView)M.Field(frame.FrmMain, "dataItemTreeListView")).GetItemCount() > 0, 30000),
                    "the Word chapter's bookmarks: " + (frame.FrmMain == null ? "no editor" : tree?.GetItemCount() + " rows"));
                // 显示书签列表, as the user shows the lists; the rows are read once the editor's loading is over.
                ((CheckBox)M.Find(frame.FrmMain, "ckBookMarkList")).Checked = true;
                Func<BookmarkItem[]> items = () =>
                {
                    tree.ExpandAll();
                    return Enumerable.Range(0, tree.GetItemCount()).Select(i => tree.GetModelObject(i)).OfType<BookmarkItem>().ToArray();
                };
                Assert.True(UiThread.PumpUntil(() => !((Control)M.Field(frame.FrmMain, "asynchLoaderInsertFile")).Visible && items().Length == 2, 30000),
                    "the data items' bookmarks: " + tree.GetItemCount());
                listed = items().Select(b => b.BookMarkItemName).ToArray();
                int row = Enumerable.Range(0, tree.GetItemCount()).First(i => (tree.GetModelObject(i) as BookmarkItem)?.DataItemId == "tenderer");
                OLVColumn oper = (OLVColumn)M.Field(frame.FrmMain, "olvDataOperator");
                System.Drawing.Rectangle cell = tree.GetCellBounds(tree.GetItem(row), oper.Index);
                int y = cell.Y + cell.Height / 2;
                int x = Enumerable.Range(cell.X, cell.Width).First(at => tree.OlvHitTest(at, y).UserData is OperType t && t == OperType.Delete);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                M.Answer(() =>
                {
                    UiThread.Raise(tree, "OnMouseMove", click);
                    UiThread.Raise(tree, "OnMouseDown", click);
                    UiThread.Raise(tree, "OnMouseUp", click);
                }, Box(DialogResult.Yes, "招标人"));

                M.Answer(() => UiThread.Raise(M.Find(frame, "roundPanelUserControl1"), "OnMouseClick", click),
                    () =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                        if (dialog == null) return false;
                        FolderBrowserDialog browser = (FolderBrowserDialog)typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm")
                            .GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(browser, _export);
                        ((Button)typeof(FolderBrowserDialog).GetField("okButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(browser)).PerformClick();
                        return true;
                    },
                    Box(DialogResult.No, "成功导出文件"));
            });
            Assert.Equal(new[] { "gxebd_projectName_1", "gxebd_tenderer_1" }, listed.OrderBy(n => n, StringComparer.Ordinal));

            Document chapter = new Document(Path.Combine(_template, "Chapters", "c1.docx"));
            Assert.Null(chapter.Range.Bookmarks["gxebd_tenderer_1"]);
            Assert.NotNull(chapter.Range.Bookmarks["gxebd_projectName_1"]);
            Assert.DoesNotContain("tenderer", chapter.Variables["DataItemList"]);

            Document merged = new Document(Path.Combine(_export, "范本甲", "范本甲.docx"));
            string text = merged.Range.Text;
            Assert.True(text.IndexOf("第一章 招标公告", StringComparison.Ordinal) >= 0 && text.IndexOf("第一章 招标公告", StringComparison.Ordinal) < text.IndexOf("第二章 投标人须知", StringComparison.Ordinal), text);
            Assert.Equal(new[] { "招标公告", "投标人须知" }, merged.Range.Bookmarks.Select(b => b.Name));
            Assert.True(File.Exists(Path.Combine(_export, "范本甲", "范本甲.pdf")));
        }

        /// <summary>
        /// Starts the tool (039's Program) on the template, runs the steps on its window, closes it ("确定要退出工具？" answered
        /// 是) and sees the tool end.
        /// </summary>
        internal static void InTool(string template, string id, Action<FrmFrame> steps)
        {
            // The parameters the library screen's 编辑 hands the tool for a 招标文件 material.
            string args = MaterialsTemplateController.Manager.GetTemplateToolParaStr(template, "招标文件", "BiddingFile", "", "", "货物类", "B", id, "true", "") + "&name=范本甲";
            MethodInfo main = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingTemplateMaker.exe"))
                .GetType("WELRITEC.BiddingTemplateMakerNew.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Exception failed = null;
            Thread tool = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { new[] { args } }); }
                catch (Exception e) { failed = e; }
            });
            tool.SetApartmentState(ApartmentState.STA);
            tool.IsBackground = true;
            tool.Start();
            FrmFrame frame = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                // The list changes while the tool's thread opens its windows.
                try { return (frame = Application.OpenForms.OfType<FrmFrame>().FirstOrDefault(f => f.Visible)) != null || failed != null; }
                catch (InvalidOperationException) { return false; }
            }, 60000),
                "the template maker did not open: " + failed + UiThread.OpenWindows());
            Exception error = null;
            bool ended = false;
            try
            {
                IAsyncResult done = frame.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        steps(frame);
                        using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 })
                        {
                            answer.Tick += (o, ev) =>
                            {
                                FrmMessage box = M.Open<FrmMessage>();
                                if (box != null) ((Button)M.Find(box, "btOk")).PerformClick();
                            };
                            answer.Start();
                            frame.Close();
                        }
                    }
                    catch (Exception e) { error = e; }
                }));
                if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(150)))
                {
                    string open = UiThread.OpenWindows();
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                    throw new TimeoutException("the template maker's steps did not end; open windows: " + open);
                }
                if (error != null)
                    throw new Exception(error.Message, error);
            }
            finally
            {
                // The tool's Application.Run ends with its window; after failed steps the window is disposed (no 退出 box to answer).
                if (!(ended = tool.Join(TimeSpan.FromSeconds(10))))
                {
                    try { frame.BeginInvoke(new MethodInvoker(frame.Dispose)); } catch (InvalidOperationException) { }
                    if (!tool.Join(TimeSpan.FromSeconds(10)))
                    {
                        tool.Abort();
                        Assert.True(tool.Join(TimeSpan.FromSeconds(20)), "the tool's thread still runs; open: " + UiThread.OpenWindows() + "; " + error);
                    }
                }
            }
            Assert.True(ended, "the tool did not end when its window closed");
        }

        /// <summary>
        /// A template with the chapters of a new one (the empty bidding file of its professional type) and no Chapters folder:
        /// 新建章节 lists the new chapter, which opens in the Word editor, and 导入本地文件 of a .docx makes the chapter's file and
        /// its PDF, the editor's "正在生成文件" gone.
        /// </summary>
        [Fact]
        public void ANewChapterOfANewTemplateTakesAnImportedWordFile()
        {
            string template = Path.Combine(_env._work, "BiddingFile", "BF2");
            Directory.CreateDirectory(template);
            File.Copy(Path.Combine(WELRITEC.MaterialsManager.Common.Consts.TemplateManage_CanUpdateConfigFilePath, "BiddingFile_HWL", "FileNavigation.xml"), Path.Combine(template, "FileNavigation.xml"));
            string import = Path.Combine(_export, "新章节.docx");
            Document doc = new Document();
            new DocumentBuilder(doc).Writeln("第三章 新章节");
            doc.Save(import);
            bool loading = true;
            InTool(template, "BF2", frame =>
            {
                M.Answer(() => UiThread.Raise(M.Find(frame, "pnlNewFile"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), () =>
                {
                    Form add = M.Open<WELRITEC.BiddingTemplateMaker.FrmAddNavigation>();
                    if (add == null) return false;
                    M.Find(add, "txtTitle").Text = "新章节";
                    ((Button)M.Find(add, "btnOk")).PerformClick();
                    return true;
                });
                UiThread.Raise(((System.Collections.Generic.List<WELRITEC.BiddingTemplateMaker.Controls.NavigationUserControl>)M.Field(frame, "_navigationUserControls")).First(n => n.Title == "新章节"),
                    "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(UiThread.PumpUntil(() => frame.FrmMain != null && ((string)M.Field(frame.FrmMain, "currentFileFullName")).EndsWith(".docx")
                    && !((string)M.Field(frame.FrmMain, "currentFileFullName")).EndsWith("招标公告.docx") && !frame.pnlLoading.Visible, 30000), "the new chapter's editor");
                Control loader = (Control)M.Field(frame.FrmMain, "asynchLoaderInsertFile");
                M.Answer(() => UiThread.Raise(M.Find(frame.FrmMain, "lblImportFromFile"), "OnClick", EventArgs.Empty), () =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (dialog == null) return false;
                    FileDialog open = (FileDialog)typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm")
                        .GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open)).Text = import;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open)).PerformClick();
                    return true;
                });
                loading = loader.Visible;
            });
            Assert.False(loading, "正在生成文件 stays");
            string chapter = Assert.Single(Directory.GetFiles(Path.Combine(template, "Chapters"), "*.docx"));
            Assert.Contains("第三章 新章节", new Document(chapter).Range.Text);
            Assert.True(File.Exists(Path.ChangeExtension(chapter, ".pdf")), "the chapter's PDF");
        }

        /// <summary>
        /// 全部替换 of a text by a data item whose name holds that text (项目 by 项目名称): each place becomes one
        /// bookmark of the item and the replacing ends.
        /// </summary>
        [Fact]
        public void ReplacingAllByADataItemWhoseNameHoldsTheTextEnds()
        {
            Document made = new Document();
            new DocumentBuilder(made).Write("甲方项目乙方项目丙方");
            object file = Path.Combine(_env._root, "replace.docx"), missing = Type.Missing;
            made.Save((string)file);
            Microsoft.Office.Interop.Word.Document doc = new Microsoft.Office.Interop.Word.ApplicationClass().Documents.Open(ref file, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            var item = new WELRITEC.MinTemplateModels.DataItems.DataItem { DataItemId = "xm", DataItemName = "项目名称" };
            int count = -1;
            Thread replacing = new Thread(() => count = FrmForWordMainControl.FrmMainControlManager().ReplaceAllAndAddBKMark("项目", item, doc, 0)) { IsBackground = true };
            replacing.Start();
            Assert.True(replacing.Join(20000), "the replacing goes on");
            Assert.Equal(2, count);
        }
    }
}
